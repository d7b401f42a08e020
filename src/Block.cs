/*
 * Holds one level block or sign: its position, solidity flag ground, fade level Transparency,
 * animations and an optional tutorial text. The caller sets the public fields and calls
 * Initialize. Each frame it then calls Update and whichever of tranceupdate, blockupdate and
 * lastupdate apply, and draws with Draw, AnimDraw or TranceDraw. Behaviour is chosen by the play
 * stage number passed in and by flags such as death, last, warpon and jun. In stage 6, blockupdate
 * makes blocks numbered by jun appear and vanish in turn. Update swings some blocks vertically and
 * shows a message when messageNum is nonzero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class Block
	{
		public enum TYPE
		{
			NORMAL,
			Break,
			Speed,
			Clear,
			Warp,
			Move,
		}

		public enum Wind
		{
			Left,
			Right,
			Up,
			Down,
		}

		public Vector2 size = new Vector2 (32, 32);
		public Vector2 orijin = new Vector2 (16, 16);

		public bool activ = true;
		public bool ground = true;
		public byte kyoudo;
		public bool speedatack;
		public bool doro;

		public Vector2 pos;
		public Vector2 motopos;

		public TYPE type;
		public Wind wind;

		public Texture2D img;

		public SpriteAnimation animimg;
		public SpriteAnimation animimg2;
		public SpriteAnimation trance;
		SpriteFont font;

		public Color color = Color.White;

		public byte warpstage;
		public byte bossstage;
		public float speed = 1.8f;
		bool anime;
		byte count;
		/// <summary>
		/// Slot 1 to 4 in the stage 6 appear-and-vanish cycle; 0 leaves the block out of it.
		/// </summary>
		public byte jun;
		public byte vanishTime;
		public int rock;

		public bool warpon;
		public bool lift;
		public bool gosiam;
		public bool last;
		public bool delete;
		public bool death;
		public bool start;
		public bool nokill;
		public bool hanten;

		public int stage; //ステージ
		public float angle; // 角度
		public bool kakusituuro;

		public float Transparency = 1;
		public byte messageNum;
		bool messageChange;
		byte messageCount;
		Vector2 messagePos = Vector2.Zero;
		string message1;
		string message2;

		public bool TransparencyBlock;
		public bool TransparencyOn;


		public void Initialize (string path, bool initanime, Vector2 initpos, Vector2 initsize, TYPE type, ContentManager c)
		{
			pos = initpos;
			size = initsize;
			anime = initanime;
			orijin = new Vector2 (size.X / 2, size.Y / 2);

			if (anime) {
				animimg = new SpriteAnimation ();
			} else {
				img = c.Load<Texture2D> (path);
			}

			// The font is loaded only here, so messageNum must be set before Initialize for
			// DrawMessage to have a font.
			if (this.messageNum > 0) {
				this.font = c.Load<SpriteFont> ("SpriteFont1");
			}
		}

		public void Update (int scrollX, int scrollY, byte playStage)
		{
			// animimg must be assigned before the first Update, since it is advanced
			// unconditionally.
			animimg.Update ();

			// The text is rebuilt every frame to follow scrolling. messageChange flips every 181
			// frames, alternating the two texts of messages 1 and 3.
			if (messageNum > 0) {
				this.UpdateMessage (scrollX, scrollY);
				this.messageCount++;
				if (this.messageCount > 180) {
					this.messageChange = !this.messageChange;
					this.messageCount = 0;
				}
			}

			// A death block animates with animimg, or animimg2 when nokill is set. In stage 4 it
			// also swings between 200 above and 200 below motopos.Y at speed per frame, with start
			// meaning it is rising.
			if (death) {
				if (!nokill) {
					trance = animimg;
					
				} else {
					trance = animimg2;
				}
				if (playStage == 4) {
					if (start) {
						if (motopos.Y - 200 < pos.Y) {
							pos.Y -= speed;
						} else {
							start = false;
						}
					} else {
						if (motopos.Y + 200 > pos.Y) {
							pos.Y += speed;
						} else {
							start = true;
						}
					}
				}
			}
			// A last block rises 2 per frame until it is at or above its home height motopos.Y, so
			// it may stop under 2 above it.
			if (last && motopos.Y < pos.Y) {
				pos.Y -= 2;
			}
		}

		public void Spinupdate ()
		{

		}

		public void lastupdate (bool siamriskRoom, byte playStage)
		{
			// In stage 9, being in siamriskRoom makes the block solid and opaque; otherwise
			// nothing changes.
			if (playStage == 9) {
				if (siamriskRoom) {
					ground = true;
					Transparency = 1;
				} 
			}
		}

		public void tranceupdate ()
		{
			// warpon selects the second animation; only the chosen one is advanced, so the other
			// pauses.
			if (warpon) {
				trance = animimg2;
			} 
			else {
				trance = animimg;
			}
			trance.Update ();
		}


		public void blockupdate (byte playStage)
		{
			// vanishTime is one quarter of the cycle. count runs from 0 to vanishTime * 4 + 1 and
			// then resets; the longest cycle, 241, still fits in the byte.
			if (stage == 6) {
				if (Game1.HardMode) {	
					vanishTime = 40;
				} else {
					vanishTime = 60;
				}
				if (jun >= 1) {
					if (count <= vanishTime * 4) {
						count++;
					} else {
						count = 0;
					}
					// Each jun is solid for one quarter and drawn at 0.2 during the quarter before
					// it as a warning; otherwise it is not solid and invisible. With vanishTime
					// 60, jun 3 is faint at counts 61 to 120 and solid at 121 to 180, while jun 1
					// is solid at 0 to 60 and faint at 181 to 240.
					if (jun == 1) {
						if (count > vanishTime * 3 && count <= vanishTime * 4) {
							Transparency = 0.2f;
						} else if (count <= vanishTime) {
							ground = true;
							Transparency = 1;
						} else {
							
							ground = false;
							Transparency = 0;
						}
					}
					if (jun == 2) {
						if (count <= vanishTime) {
							Transparency = 0.2f;
						} else if (count > vanishTime && count <= vanishTime * 2) {
							ground = true;
							Transparency = 1;
						} else {
							ground = false;
							Transparency = 0;
						}
					}
					if (jun == 3) {
						if (count > vanishTime && count <= vanishTime * 2) {
							Transparency = 0.2f;
						} else if (count > vanishTime * 2 && count <= vanishTime * 3) {
							ground = true;
							Transparency = 1;
						} else {
							ground = false;
							Transparency = 0;
						}
					}
					if (jun == 4) {
						if (count > vanishTime * 2 && count <= vanishTime * 3) {
							Transparency = 0.2f;
						} else if (count > vanishTime * 3 && count <= vanishTime * 4) {
							ground = true;
							Transparency = 1;
						} else {
							ground = false;
							Transparency = 0;
						}
					}

				}
			}
			// Stage 14 fades enabled transparency blocks by 0.1 per frame, about 10 frames from
			// opaque.
			if (playStage == 14 && TransparencyBlock && TransparencyOn) {
				
				Transparency -= 0.1f;
				
			}


		}


		public void Draw (SpriteBatch spriteBatch, int scrollX, int scrollY)
		{
			Vector2 blockpos = new Vector2 (0, 0);

			// Adding 16 offsets the centre origin, so a 32 by 32 block's top left lands at pos.
			// The angle is in degrees and is converted using 3.14 for pi.
			blockpos = new Vector2 (this.pos.X + 16 - scrollX, this.pos.Y + 16 + scrollY);

			spriteBatch.Draw (img, blockpos * Game1.scale, null, color * Transparency, angle * 3.14f / 180f, orijin, Game1.scale, SpriteEffects.None, 0);
			
		}

		public void AnimDraw (SpriteBatch s, int scrollX, int scrollY)
		{
			// Unlike Draw, the animation is placed at pos with no centre offset.
			Vector2 blockpos = new Vector2 (pos.X - scrollX, pos.Y + scrollY);
			animimg.Draw (s, blockpos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, color);
			if (messageNum > 0) {
				DrawMessage (s);
			}
		}

		public void TranceDraw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 blockpos = new Vector2 (pos.X - scrollX, pos.Y + scrollY);
			trance.Draw (s, blockpos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, color);
		}

		void UpdateMessage (int scrollX, int scrollY)
		{
			Microsoft.Xna.Framework.Input.GamePadState gamePadState;
			// messagePos sits at a fixed offset from the block, shifted by the scroll: most
			// messages use 80 left and 92 up. A connected first gamepad swaps the keyboard prompt
			// for the controller text.
			switch (this.messageNum) {
			case 1:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);

				if (Game1.HardMode) {
					this.message1 = "たすけは必要ないよね！？\nいそいでメラン！";
					this.message2 = "\n\nYou don't need my help?\nHurry up, Melan! ";
				} else {
					if (this.messageChange) {
						this.message1 = "← → キーで移動するよ！\nXキーでジャンプだ！";
						gamePadState = Microsoft.Xna.Framework.Input.GamePad.GetState (Microsoft.Xna.Framework.PlayerIndex.One);
						if (gamePadState.IsConnected) {
							this.message1 = "左スティックで移動だよ！\n2回かたむけるとダッシュ！";
						}
						this.message2 = "\n\nPress the Arrow key to Move \nPress the X key to Jump.";
					} else {
						this.message1 = "← → キーを2回押すと\nダッシュをするよ！";
						gamePadState = Microsoft.Xna.Framework.Input.GamePad.GetState (Microsoft.Xna.Framework.PlayerIndex.One);
						if (gamePadState.IsConnected) {
							this.message1 = "Aボタンでジャンプだ！";
						}
						this.message2 = "\n\nDouble key press the \nArrow key to Dash.";
					}
				}
				break;
			case 2:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (-15 + scrollX, 60 - scrollY);
				this.message1 = "Cキーで攻撃\n長押しでチャージだ！";
				gamePadState = Microsoft.Xna.Framework.Input.GamePad.GetState (Microsoft.Xna.Framework.PlayerIndex.One);
				if (gamePadState.IsConnected) {
					this.message1 = "Xボタンで攻撃\n長押しでチャージだ！";
				}
				this.message2 = "\n\nPress the C key to Attack \npress & hold the C key to Charge.";
				break;
			case 3:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (-15 + scrollX, 60 - scrollY);
				if (this.messageChange) {
					this.message1 = "この壁はなんだろう\nひびがはいってるね";
					this.message2 = "\n\nWhat are these walls? ";
				} else {
					this.message1 = "攻撃すると壊れるかも";
					this.message2 = "\n\nThese can be broken.";
				}
				break;
			case 4:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "チャージの2段階攻撃は\n硬いブロックを壊せるよ";
				if (Game1.HadoukenAllMode) {
					this.message1 = "Rainbow Hadouは\nサイキョーだ！";
				}
				this.message2 = "";
				break;
			case 5:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "バリアは無敵！\nダメージを無効化だ！";
				this.message2 = "";
				break;
			case 6:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "ジャンプ中にジャンプだ!\nこれで高いところもOK!";
				if (Game1.HadoukenAllMode) {
					this.message1 = "おちながら\nRainbow Hadouだ！";
				}
				this.message2 = "";
				break;
			case 7:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "敵の弾は反射できる！\n剣本体に当てるんだ！";
				if (Game1.HadoukenAllMode) {
					this.message1 = "Rainbow Hadouは\nサイキョーだ！";
				}
				this.message2 = "";
				break;
			case 8:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "スピードブロックを壊せ！\nドロのうえでも走るんだ！";
				this.message2 = "";
				break;
			case 9:
				this.messagePos = (this.pos) - new Microsoft.Xna.Framework.Vector2 (80 + scrollX, 92 - scrollY);
				this.message1 = "メランは復活する！\n・・・1度かぎりだけどね";
				if (Game1.HadoukenAllMode) {
					this.message1 = "復活とカウンターだ！";
				}
				this.message2 = "";
				break;
			}
		}

		void DrawMessage (SpriteBatch spriteBatch)
		{
			// Both strings share messagePos. message2's leading newlines push it below message1,
			// and its narrower 0.38 horizontal scale fits the longer English line. A null message,
			// as for a messageNum above 9, draws as empty.
			spriteBatch.DrawString (this.font, this.message1 ?? "", (this.messagePos) * Renvadex.Game1.scale, Microsoft.Xna.Framework.Color.Black, 0f, Vector2.Zero, new Microsoft.Xna.Framework.Vector2 (0.5f, 0.4f) * Renvadex.Game1.scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
			spriteBatch.DrawString (this.font, this.message2 ?? "", (this.messagePos) * Renvadex.Game1.scale, Microsoft.Xna.Framework.Color.Black, 0f, Vector2.Zero, new Microsoft.Xna.Framework.Vector2 (0.38f, 0.4f) * Renvadex.Game1.scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0f);
		}



	}
}
