/*
 * Runs an in-game overlay with three parts: an item-get notice that zooms in and then types out
 * its title and body, a pause screen that lists owned items under a movable cursor with
 * descriptions, and a dark mask drawn around the player on stage 4. Initialize must run before
 * Update or Draw. Each Update refreshes the notice text from getItemNum and advances the scene
 * picked on the previous call. Only after that does it pick the next scene from kokuchion and
 * pauseMode, so a change in those flags shows one Update later. Draw renders the sprites and text
 * that Update stored in fields.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Renvadex
{
	class Kokuchi
	{
		/// <summary>
		/// Updates per revealed character. For example, a 20-character body needs 100 updates once
		/// the zoom reaches 1.
		/// </summary>
		const byte textTimeMax = 5;
		string getText;
		string kokutiText;
		SpriteAnimation kokuti = new SpriteAnimation();
		Texture2D selectItem;
		/// <summary>
		/// Pause cursor over item slots 1 to 6. It starts at 0 and can stop at 0 or 7 when no slot
		/// is owned; selectItemDescription clears the text for those values.
		/// </summary>
		sbyte selectItemNum;
		SpriteAnimation pause;
		SpriteAnimation[] statusAnim;
		Vector2[] statusPos;
		string statusName;
		string statusDescription;
		string statusRainbowModeDescription;
		/// <summary>
		/// eventCount must exceed this before the enter prompt replaces the blank Nopush sprite, so
		/// at 120 the prompt appears from count 121.
		/// </summary>
		public byte pushOkMaxCount = 120;
		SpriteAnimation No;
		SpriteAnimation black;
		/// <summary>
		/// Centered panel sprite, reassigned every Update to kokuti, pause or No. Draw compares it
		/// with No by reference.
		/// </summary>
		SpriteAnimation trance;
		SpriteAnimation pushenter;
		/// <summary>
		/// Full-screen layer drawn at the origin: No while idle, pushenter once the notice allows
		/// input.
		/// </summary>
		SpriteAnimation Nopush;
		Texture2D[] specialControl;
		/// <summary>
		/// Panel scale. Scene.No sets it to 0, and the notice grows it by 0.025 per Update until it
		/// reaches 1, about 40 updates.
		/// </summary>
		public float zoom = 1;
		public bool kokuchion;

		SpriteFont font;

		byte textTime;
		/// <summary>
		/// Number of body characters revealed so far; textGetNum does the same for the title.
		/// </summary>
		int textNum;
		string tranceText;
		int textGetNum;
		string tranceGetText;

		/// <summary>
		/// Chooses the notice text in textChange: 1 to 6 for items, 7 and 8 for two notices without
		/// variants. Any other value keeps the last text.
		/// </summary>
		public byte getItemNum;

		enum Scene
		{
			Kokuti,
			Paues,
			GameEnd,
			No
		}
		Scene scene = Scene.No;
		

		public void Initialize(ContentManager content)
		{
			scene = Scene.No;
			pause = new SpriteAnimation();
			// Sized 8 so item numbers index directly; only slots 1 to 6 are filled.
			statusAnim = new SpriteAnimation[8];
			statusPos = new Vector2[8];
			pushenter = new SpriteAnimation();
			trance = new SpriteAnimation();
			Nopush = new SpriteAnimation();
			black = new SpriteAnimation();
			No = new SpriteAnimation();
			kokuchion = false;
			selectItem = content.Load<Texture2D>("bo");
			kokuti.Initialize(content, "ui/kokuchi/kokuti", 1, 1, 1, new Vector2(512, 448), new Vector2(256, 224), 0.09f, true);
			pushenter.Initialize(content, "ui/kokuchi/enter", 6, 6, 1, new Vector2(512, 448), new Vector2(0, 0), 0.09f, true);
			pause.Initialize(content, "ui/pause", 5, 5, 1, new Vector2(512, 448), new Vector2(256, 224), 0.03f, true);
			for (int i = 1; i <= 6; i++)
			{
				statusAnim[i] = new SpriteAnimation();
				statusAnim[i].Initialize(content, "item/item" + i, 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
			}

			black.Initialize(content, "ui/black", 1, 1, 1, new Vector2(1024, 896), new Vector2(512, 448), 3*0.01f, true);
			No.Initialize(content, "ui/kokuchi/no", 1, 1, 1, new Vector2(1,1), new Vector2(0, 0), 0.09f, true);
			font = content.Load<SpriteFont>("SpriteFont1");
			specialControl = new Texture2D[4];
			for (int i = 0; i < specialControl.Length; i++)
			{
				specialControl[i] = content.Load<Texture2D>("ui/specialControl"+i);
			}

			// Empty strings let Update call Substring safely while getItemNum matches no case.
			getText = "";
			kokutiText = "";
		}

		public void Update(short eventCount, bool pauseMode, bool RainbowMode)
		{
			black.Update();
			textChange();
			switch (scene)
			{
				case Scene.Kokuti:
					// trance is set every frame because the Scene.No branch swaps it out.
					trance = kokuti;
					if (eventCount > pushOkMaxCount)
					{
						Nopush = pushenter;
						Nopush.Update();
					}
					// The text reveal waits until the zoom-in has finished.
					if (zoom >= 1)
					{
						textTime++;
						if (textTime >= textTimeMax)
						{
							textTime = 0;
							textNum += 1;
							// Clamped to Length so the reveal stops at the end of the string.
							if (textNum >= kokutiText.Length)
							{
								textNum = kokutiText.Length;
							}

							textGetNum += 1;
							if (textGetNum >= getText.Length)
							{
								textGetNum = getText.Length;
							}
						}
					}
					if (zoom < 1)
					{
						zoom += 0.025f;
					}
					// textChange may have shortened the text since the last clamp, so the
					// lengths are clamped again here.
					tranceText = kokutiText.Substring(0, Math.Min(textNum, kokutiText.Length));
					tranceGetText = getText.Substring(0, Math.Min(textGetNum, getText.Length));
					
					break;
				case Scene.Paues:
					trance = pause;
					trance.Update();
					SelectItem();
					selectItemDescription();
					// When RainbowMode is off, this text keeps whatever it last held.
					if (RainbowMode)
					{
						selectItemRawinbowModeDescription();
					}
					zoom = 1;
					break;
				case Scene.GameEnd:
					trance = No;
					break;
				// Resets the reveal counters and zoom so the next notice starts hidden and empty.
				case Scene.No:
					Nopush = No;
					trance = No;
					textTime = 0;
					textNum = 0;
					textGetNum = 0;
					zoom = 0;
					break;
			}
			// kokuchion takes precedence over pauseMode, and the chosen scene runs on the next
			// Update.
			if (kokuchion)
			{
				scene = Scene.Kokuti;
			}
			else if (pauseMode)
			{
				scene = Scene.Paues;
			}
			else
			{
				scene = Scene.No;
			}
		}

		public void Draw(SpriteBatch spriteBatch, short eventCount, bool muteki)
		{
			// Scaling by zoom makes the panel grow out of its center at (256, 224).
			trance.Draw(spriteBatch, new Vector2(256, 224) * Game1.scale, 0, new Vector2(zoom, zoom) * Game1.scale, false,Color.White);
			if (kokuchion)
			{
				// Each line is skipped until its first character is revealed. Both lines share
				// origin (200, 60) and 0.6 scale, placed at different points.
				if (textGetNum > 0)
				{
					spriteBatch.DrawString(
						font,
						tranceGetText,
						new Vector2(266, 200) * Game1.scale,
						Color.White,
						0,
						new Vector2(200, 60),
						new Vector2(0.6f, 0.6f) * Game1.scale,
						SpriteEffects.None,
						0);
				}
				if (textNum > 0)
				{
					spriteBatch.DrawString(
						font,
						tranceText,
						new Vector2(206, 224) * Game1.scale,
						Color.Black,
						0,
						new Vector2(200, 60),
						new Vector2(0.6f, 0.6f) * Game1.scale,
						SpriteEffects.None,
						0);
				}
			}

			Nopush.Draw(spriteBatch, new Vector2(0, 0) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
			// True in GameEnd and No, where the first specialControl texture is drawn as a hint.
			if (trance == No)
			{
				spriteBatch.Draw(specialControl[0], new Vector2(350, 5) * Game1.scale, null, Color.White, 0, Vector2.Zero, new Vector2(0.5f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
			}
			if (scene == Scene.Paues)
			{
				// statusPos is filled by the loop below, so the highlight uses positions from the
				// previous Draw.
				if (Game1.getItem[selectItemNum])
				{
					spriteBatch.Draw(selectItem, statusPos[selectItemNum] * Game1.scale, null, Color.Black, 0, Vector2.Zero, new Vector2(2, 2) * Game1.scale, SpriteEffects.None, 0);
				}
			
				// Three icons per row, 140 apart. For example, item 5 lands at (80 + 140 * 1, 175)
				// = (220, 175).
				for (int i = 1; i <= 6; i++)
				{
					if (Game1.getItem[i])
					{
						if (i <= 3)
						{
							statusPos[i] = new Vector2(80 + 140 * (i - 1), 100);
						}
						else
						{
							statusPos[i] = new Vector2(80 + 140 * (i - 4), 175);
						}
						statusAnim[i].Draw(spriteBatch, statusPos[i] * Game1.scale, 0, new Vector2(2, 2) * Game1.scale, false, Color.White);
					}

				}
				// The null check covers frames before selectItemDescription has assigned the
				// field.
				spriteBatch.DrawString(
					font,
					statusName ?? "",
					new Vector2(160, 260) * Game1.scale,
					Color.Black,
					0,
					new Vector2(0, 0),
					new Vector2(0.6f, 0.6f) * Game1.scale,
					SpriteEffects.None,
					0);
				spriteBatch.DrawString(
					font,
					statusDescription ?? "",
					new Vector2(60, 290) * Game1.scale,
					Color.Black,
					0,
					new Vector2(0, 0),
					new Vector2(0.6f, 0.6f) * Game1.scale,
					SpriteEffects.None,
					0);
				spriteBatch.DrawString(
					font,
					statusRainbowModeDescription ?? "",
					new Vector2(60, 350) * Game1.scale,
					Color.Black,
					0,
					new Vector2(0, 0),
					new Vector2(0.6f, 0.6f) * Game1.scale,
					SpriteEffects.None,
					0);
			}
		}

		public void BlackDraw(SpriteBatch spriteBatch,int scrollX, int scrollY,Vector2 playPos,byte playStage)
		{
			// Only stage 4 gets the mask, and the sprite is offset by the scroll and 16 pixels
			// from the player position.
			if (playStage == 4)
			{
				// Draws eight layers, scales 5 down to 1.5 in steps of 0.5.
				for (float i = 5; i > 1; i -= 0.5f)
				{
					black.Draw(spriteBatch, (playPos + new Vector2(-scrollX+16, scrollY+16)) * Game1.scale, 0, new Vector2(i, i) * Game1.scale, false, Color.White);
				}
			}
		}



		void SelectItem()
		{
			if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_RIGHT))
			{
				// Moves to the next owned item to the right; when no owned item lies to the
				// right, the cursor wraps around to slot 1.
				if (selectItemNum < 6 && Array.IndexOf(Game1.getItem, true, selectItemNum + 1, 6 - selectItemNum) > 0)
				{
					selectItemNum++;
					while (!Game1.getItem[selectItemNum])
					{
						if (selectItemNum > 6)
						{
							return;
						}
                      selectItemNum++;
					}
				}
				else
				{
					// When no slot from 1 to 6 is owned, the scan ends with the cursor at 7.
					selectItemNum = 1;
					while (!Game1.getItem[selectItemNum])
					{
						selectItemNum++;
						if (selectItemNum >= 7)
						{
							return;
						}
					}
				}
				return;
			}

			if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_LEFT))
			{
				// When no owned item lies to the left, the cursor wraps to the highest one.
				if (selectItemNum > 1 && Array.LastIndexOf(Game1.getItem, true, selectItemNum - 1, selectItemNum - 1) > 0)
				{
					selectItemNum--;
					while (!Game1.getItem[selectItemNum])
					{
						if (selectItemNum < 1)
						{
							return;
						}
						selectItemNum--;
					}
				}
				else
				{
					// Starts from slot 6 and scans down; if nothing is owned, the cursor ends at
					// 0.
					selectItemNum = 6;
					if (!Game1.getItem[6])
					{
						while (!Game1.getItem[selectItemNum])
						{
							selectItemNum--;
							if (selectItemNum <= 0)
							{
								return;
							}
						}
					}
				}
			}

		}

		void textChange()
		{
			// Called every Update, so the text follows HadoukenAllMode and gamepad connection as
			// they change.
			switch (getItemNum)
			{
				case 1:
					getText = "    Over Charge";
					kokutiText = "2段階までチャージが\nできるようになりました";
						if (Game1.HadoukenAllMode)
						{
							kokutiText = "Rainbow Hadou がたてにひろがりました";
						}
					break;
				case 2:
					getText = "    Barrier";
					kokutiText = "Zキーでバリアを出せるようになりました\n(バリアポイントをつかいます)";
						// Gamepad text replaces the keyboard text whenever player one's pad is
						// connected.
						if (GamePad.GetState(PlayerIndex.One).IsConnected)
						{
							kokutiText = "Bボタンでバリアを出せるようになりました\n(バリアポイントをつかいます)";
						}
					break;
				case 3:
					getText = "    Double Jump";
					kokutiText = "ジャンプ中にもういっかいだけ\nジャンプができるようになりました";
						if (Game1.HadoukenAllMode)
						{
							kokutiText = "2段ジャンプができるようになって\nジャンプRainbow Hadou ができるように！";
						}
					break;
				case 4:
					getText = "    Reflection";
					kokutiText = "敵の弾に攻撃をあてることで\n弾を反射できるようになりました";
						if (Game1.HadoukenAllMode)
						{
							kokutiText = "Rainbow Hadou が\n弾を反射できるようになりました";
						}
					break;
				case 5:
					getText = "    Super Dash";
					kokutiText = "ダッシュスピードが上がりました";
						if (Game1.HadoukenAllMode)
						{
							kokutiText = "ダッシュスピードと\nRainbow Hadou がはやくなりました";
						}
					break;
				case 6:
					getText = "    Melan Revival";
					kokutiText = "HPが0になったときに1回だけ\n復活できるようになりました";
						if (Game1.HadoukenAllMode)
						{
							kokutiText = "復活するときに\nRainbow Hadou をうちます";
						}
					break;
				case 7:
					getText = "";
					kokutiText = "いろ を すべて とりもどした\nいえ に かえろう";
					break;
				case 8:
					getText = "RainbowMode";
					kokutiText = "すべてのいろのチカラがつよくなった";
					break;
			}
		}

		void selectItemDescription()
		{
			// Cases 1 and 3 use gamepad wording only when HadoukenAllMode is off, while case 2
			// checks the pad in every mode.
			switch (selectItemNum)
			{
				case 1:
					statusName = "    Over Charge";
					statusDescription = "Cキー長押しでのチャージ攻撃が2段階まででき\nパワフルな攻撃ができるようになる";
						if (Game1.HadoukenAllMode)
						{
							statusDescription = "Rainbow Hadou がたてにひろがりました";
						}
						else
						{
							if (GamePad.GetState(PlayerIndex.One).IsConnected)
							{
								statusDescription = "Xボタン長押しでのチャージ攻撃が2段階まででき\nパワフルな攻撃ができるようになる";
							}
						}
					break;
				case 2:
					statusName = "    Barrier";
					statusDescription = "Zキーでバリアポイントをつかってバリアを出す\n15秒間たつか攻撃をくらうときえる";
						if (GamePad.GetState(PlayerIndex.One).IsConnected)
						{
							statusDescription = "Bボタンでバリアポイントをつかってバリアを出す\n15秒間たつか攻撃をくらうときえる";
						}
					break;
				case 3:
					statusName = "    Double Jump";
					statusDescription = "ジャンプ中にXキーで\nさらにもういっかいだけジャンプできる";
						if (Game1.HadoukenAllMode)
						{
							statusDescription = "2段ジャンプとジャンプRainbow Hadou\nができるようになる";
						}
						else
						{
							if (GamePad.GetState(PlayerIndex.One).IsConnected)
							{
								statusDescription = "ジャンプ中にAボタンで\nさらにもういっかいだけジャンプできる";
							}
						}
					break;
				case 4:
					statusName = "    Reflection";
					statusDescription = "敵の弾に攻撃をあてることで弾を反射できる";
						if (Game1.HadoukenAllMode)
						{
							statusDescription = "Rainbow Hadou が敵の弾を反射する";
						}
					break;
				case 5:
					statusName = "    Super Dash";
					statusDescription = "ダッシュのかそくスピードと\nさいこうスピードがあがる";
						if (Game1.HadoukenAllMode)
						{
							statusDescription = "ダッシュスピードがあがり敵にあたっていない\nRainbow Hadouのスピードがあがっていく";
						}
					break;
				case 6:
					statusName = "    Melan Revival";
					statusDescription = "HPが0になったときに1回だけ\n2.5このハートで復活する";
						if (Game1.HadoukenAllMode)
						{
							statusDescription = "HPが0になったときに1回だけ復活する\nそのときにRainbow Hadouをうつ";
						}
					break;
				// Covers cursor values 0 and 7, left when no item is owned.
				default:
					this.statusName = "";
					this.statusDescription = "";
					break;
			}
		}

		void selectItemRawinbowModeDescription()
		{
			// Only slot 1 has a HadoukenAllMode variant here.
			switch (selectItemNum)
			{
				case 1:
					statusRainbowModeDescription = "チャージのいらないむてきのHYPERがうてる";
						if (Game1.HadoukenAllMode)
						{
							statusRainbowModeDescription = "コマンドがいらなくなりはやくうてるようになる";
						}
					break;
				case 2:
					statusRainbowModeDescription = "バリアが2つになり2回まで\nダメージをふせぐことができるようになる";
					break;
				case 3:
					statusRainbowModeDescription = "タイミングよくジャンプボタンを押すことで\nむげんにジャンプできる";
					break;
				case 4:
					statusRainbowModeDescription = "たてへの反射ができるようになる";
					break;
				case 5:
					statusRainbowModeDescription = "ダッシュのかそくスピードがさらに上がる";
					break;
				case 6:
					statusRainbowModeDescription = "ハートが5こで復活する";
					break;
				default:
					statusRainbowModeDescription = "";
					break;
			}
		}


	}
}
