/*
 * Runs the title screen in two phases, chosen by the titlechange flag. In the first phase, four
 * bar textures slide inward and the logo drops in. A strip of story panels then scrolls left one
 * panel at a time, with animated player sprites on it, until Enter fades the screen out or the
 * strip ends. In the second phase the player walks and jumps in a small scene: bumping four number
 * blocks from below sets a code, and bumping a fifth runs password(), which writes Game1 item
 * flags and clearStage. Walking right to warppos counts down to letsplay, and holding Shift and/or
 * Control while tapping keys feeds kakushicommand, which can turn on Game1 modes. Initialize must
 * run before Update and Draw, because it creates every sprite, sound and block they use.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Renvadex {
	internal class Title {
		/// <summary>
		/// Initialize assigns only slots 0 to 5: slots 0 to 3 are the number blocks, slot 4 is the
		/// check block (set to null once accepted), and slot 5 plays its break animation.
		/// </summary>
		public AniBlock[] numblock = new AniBlock[10];
		/// <summary>
		/// Once the player's X reaches warppos.X, the warp countdown starts; Draw also anchors the
		/// warp sprites here, offset by (32, 38).
		/// </summary>
		private Vector2 warppos = new Vector2(450f, 385f);
		/// <summary>
		/// Player hitbox size passed to Collision.BlockHit for every block test.
		/// </summary>
		private Vector2 playersize = new Vector2(32f, 32f);
		//位置調整
		private Vector2 block = new Vector2(224f, 360f);
		//判定調整
		private Vector2 blocksize = new Vector2(32f, 32f);
		
		

		private Collision collision;
		private ColorChange colorChange;
		
		SpriteAnimation title;
		SpriteAnimation title2;
		SpriteAnimation title2error;
		SpriteAnimation title3;
		Texture2D[] bou;

		/// <summary>
		/// Shared origin of the logo and the story strip. It starts one full screen (448) above the
		/// view and falls 4 per frame, so it lands at Y 0 after 112 frames; then its X scrolls
		/// left.
		/// </summary>
		Vector2 rogopos = new Vector2(0f, -448f);

		//特殊コマンド用
		Title.COMMAND command = Title.COMMAND.NO;
		/// <summary>
		/// History of the last three command keys: command is the newest, commandback the one
		/// before, and commandbackback the one before that. NO marks an empty slot.
		/// </summary>
		Title.COMMAND commandback = Title.COMMAND.NO;
		Title.COMMAND commandbackback = Title.COMMAND.NO;

		Vector2 bouuppos = new Vector2(412f, 428f);
		Vector2 boudownpos = new Vector2(100f, -480f);
		Vector2 bouleftpos = new Vector2(482f, 100f);
		Vector2 bourightpos = new Vector2(-472f, 348f);
		/// <summary>
		/// Scale of the title3 frame in the intro. It grows by sizex every frame once the logo has
		/// landed, and sizex stays 0 until the strip has finished.
		/// </summary>
		Vector2 gakubutisize = new Vector2(1f, 1f);
		/// <summary>
		/// Screen positions and rotations in degrees of the four bars, set by PosInitialize and
		/// moved inward by Update.
		/// </summary>
		Vector2[] boupos;
		float[] bouangle;
		SpriteAnimation passwordback;
		SpriteAnimation titlepass;
		SpriteAnimation titlemkop;
		Color color = Color.White;

		SpriteAnimation warp1;
		SpriteAnimation warp2;
		//player
		SpriteAnimation jump;
		SpriteAnimation stop;
		SpriteAnimation move;
		SpriteAnimation hit;
		SpriteAnimation bed;
		SpriteAnimation attack;
		SpriteAnimation dash;
		SpriteAnimation trance2;
		SpriteAnimation startcontinue;
		/// <summary>
		/// Starts out of view at (-358, -96). After the password is accepted, it drops 16 per frame
		/// while the player is airborne, so twelve airborne frames take it from -96 to 96.
		/// </summary>
		Vector2 contpos;
		SpriteFont font;
		/// <summary>
		/// Top-left position of the player in the title scene. The floor is at Y 385, and X is not
		/// clamped on the right, because reaching warppos ends play.
		/// </summary>
		Vector2 player;
		Vector2 speed;
		/// <summary>
		/// Chooses which player sprite trance2 points at each frame.
		/// </summary>
		enum Action {
			Stop,
			Move,
			Jump,
			Attack,
			Bed,
			Dash,
			Hit,
		}
		//isWarp
		public bool warp0;
		//startFlags
		public bool letsplay;
		/// <summary>
		/// Frames spent at the warp: the BlackOut fade starts at 80 and letsplay is set at 120.
		/// </summary>
		byte warpcount;
		bool jumpflg;
		/// <summary>
		/// Horizontal camera offset, from 0 to 512 in steps of 8. It rises while the player is at X
		/// 0 or less (the block area) and falls back otherwise, so a full slide takes 64 frames.
		/// </summary>
		int scrollX;
		/// <summary>
		/// Copies of the four block digits taken at the start of each Update, before this frame's
		/// bumps, and read by password().
		/// </summary>
		int passA;
		int passB;
		int passC;
		int passD;
		
		//PassWord
		int cheatRainbow;
		/// <summary>
		/// Set by password() when any digit fails. The next Update clears the digits and items 1 to
		/// 6 and plays the error sound.
		/// </summary>
		bool notPassWord;
		public bool passWordOk;
		Sound seBrake;
		Sound sePassOk;
		Sound sePassOk2;
		Sound seError;
		Sound seJump;
		//cheat
		public bool cheatPass;

		/// <summary>
		/// Frame counter for the intro strip's pause-then-scroll cycle.
		/// </summary>
		public int titlecount;
		public bool titlechange;


		SpriteAnimation waku;
		SpriteAnimation story1;
		SpriteAnimation story2;
		SpriteAnimation story3;
		SpriteAnimation story4;
		SpriteAnimation story5;
		SpriteAnimation story6;
		SpriteAnimation story7;
		SpriteAnimation story8;
		SpriteAnimation storyback1;
		SpriteAnimation storyback2;
		/// <summary>
		/// Per-frame growth of gakubutisize; it becomes nonzero only at the very end of the strip.
		/// </summary>
		float sizex;
		float sizey;
		public bool bgmon;
		/// <summary>
		/// True while the keys pressed so far match the start of a secret sequence for the
		/// modifiers currently held.
		/// </summary>
		bool hiddenCommand;
		bool reverse;
		Action act;
		/// <summary>
		/// Resets flags and the player, loads every sprite, sound and font the screen uses, and
		/// lays out the blocks. It must finish before Update or Draw, which dereference all of
		/// these without checks.
		/// </summary>
		public void Initialize(ContentManager content, Vector2 windowSize) {

			bgmon = false;
			titlechange = false;
			hiddenCommand = false;
			color = Color.White;
			colorChange = new ColorChange();
			act = Action.Stop;
			warpcount = 0;
			collision = new Collision();
			player = new Vector2(256f, 385f);
			title = new SpriteAnimation();
			title2 = new SpriteAnimation();
			title2error = new SpriteAnimation();
			passwordback = new SpriteAnimation();
			titlepass = new SpriteAnimation();
			titlemkop = new SpriteAnimation();
			title.Initialize(content, "title/title", 2, 2, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			title2.Initialize(content, "title/titleteam", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			title2error.Initialize(content, "title/titleteamerror", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			passwordback.Initialize(content, "title/password", 2, 2, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			titlepass.Initialize(content, "title/pass", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			titlemkop.Initialize(content, "title/titlemkop", 6, 6, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.05f, true);
			//player
			stop = new SpriteAnimation();
			move = new SpriteAnimation();
			jump = new SpriteAnimation();
			hit = new SpriteAnimation();
			bed = new SpriteAnimation();
			attack = new SpriteAnimation();
			dash = new SpriteAnimation();
			jump.Initialize(content, "player/playerjumpstart", 1, 1, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.3f, true);
			stop.Initialize(content, "player/playerstop", 4, 4, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.09f, true);
			move.Initialize(content, "player/playermove", 5, 5, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.2f, true);
			hit.Initialize(content, "title/story/storyhit", 2, 2, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.03f, true);
			bed.Initialize(content, "title/story/bed", 3, 3, 1, new Vector2(33f, 33f), new Vector2(0f, 0f), 0.02f, true);
			attack.Initialize(content, "player/kougeki1", 10, 10, 1, new Vector2(32f, 32f), new Vector2(2f, 0f), 0.4f, true);
			dash.Initialize(content, "player/dash", 10, 10, 1, new Vector2(32f, 32f), new Vector2(2f, 0f), 0.3f, true);
			//continue
			startcontinue = new SpriteAnimation();
			startcontinue.Initialize(content, "title/continue", 1, 1, 1, new Vector2(128f, 64f), new Vector2(0f, 0f), 0.3f, true);
			contpos = new Vector2(-358f, -96f);
			//warp
			warp1 = new SpriteAnimation();
			warp2 = new SpriteAnimation();
			warp1.Initialize(content, "title/warp1", 5, 5, 1, new Vector2(96f, 96f), new Vector2(0f, 0f), 0.15f, true);
			warp2.Initialize(content, "title/warp2", 7, 7, 1, new Vector2(96f, 96f), new Vector2(0f, 0f), 0.15f, false);
			warp2.IsKeepEndFrame = true;
			trance2 = new SpriteAnimation();
			//title2
			title3 = new SpriteAnimation();
			title3.Initialize(content, "title/gakubuti", 1, 1, 1, new Vector2(512f, 448f), new Vector2(256f, 224f), 0.05f, true);
			// The bar textures must load before PosInitialize, which reads bou[i].Width.
			bou = new Texture2D[4];
			for (int i = 0; i < bou.Length; i++) {
				bou[i] = content.Load<Texture2D>("title/titlebou");
			}
			bouangle = new float[4];
			boupos = new Vector2[4];
			PosInitialize(windowSize);
			//story
			waku = new SpriteAnimation();
			waku.Initialize(content, "title/waku", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story1 = new SpriteAnimation();
			story1.Initialize(content, "title/story/story1", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story2 = new SpriteAnimation();
			story2.Initialize(content, "title/story/story2", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story3 = new SpriteAnimation();
			story3.Initialize(content, "title/story/story3", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story4 = new SpriteAnimation();
			story4.Initialize(content, "title/story/story4", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story5 = new SpriteAnimation();
			story5.Initialize(content, "title/story/story5", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story6 = new SpriteAnimation();
			story6.Initialize(content, "title/story/story6", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story7 = new SpriteAnimation();
			story7.Initialize(content, "title/story/story7", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			story8 = new SpriteAnimation();
			story8.Initialize(content, "title/story/story8", 1, 1, 1, new Vector2(512f, 448f), new Vector2(0f, 0f), 0.05f, true);
			storyback1 = new SpriteAnimation();
			storyback1.Initialize(content, "map/stage1/back", 1, 1, 1, new Vector2(512f, 240f), new Vector2(0f, 0f), 0.05f, true);
			storyback2 = new SpriteAnimation();
			storyback2.Initialize(content, "map/stage0/back", 1, 1, 1, new Vector2(512f, 240f), new Vector2(0f, 0f), 0.05f, true);
			// Number blocks 0 to 3 sit at y 300 and x = -458 + 96*i, giving -458, -362, -266 and
			// -170. The check block continues the spacing at -74, and block 5 overlaps it there.
			for (int i = 0; i < 4; i++) {
				numblock[i] = new AniBlock();
				numblock[i].colorinitialize(content);
				numblock[i].pos.X = -458 + 96 * i;
				numblock[i].pos.Y = 300f;
			}
			numblock[4] = new AniBlock();
			numblock[4].img = new SpriteAnimation();
			numblock[4].img.Initialize(content, "title/color/colorok", 1, 1, 1, new Vector2(32f, 32f), new Vector2(0f, 0f), 0.3f, true);
			numblock[4].pos.X = -74f;
			numblock[4].pos.Y = 300f;

			numblock[5] = new AniBlock();
			numblock[5].img = new SpriteAnimation();
			numblock[5].img.Initialize(content, "title/color/colorokdead", 8, 8, 1, new Vector2(96f, 96f), new Vector2(32f, 32f), 0.5f, false);
			numblock[5].pos.X = -74f;
			numblock[5].pos.Y = 300f;
			
			seBrake = new Sound();
			seBrake.Load(content, "sound/se/hit");
			sePassOk = new Sound();
			sePassOk.Load(content, "sound/se/get");
			sePassOk2 = new Sound();
			sePassOk2.Load(content, "sound/se/passok1");
			sePassOk2.originVolume = 0.2f;
			seError = new Sound();
			seError.Load(content, "sound/se/error");
			seJump = new Sound();
			seJump.Load(content, "sound/se/jump");
			font = content.Load<SpriteFont>("SpriteFont1");
		}
		/// <summary>
		/// Puts each bar just outside one edge of the window: bar 0 left of the screen at y 124,
		/// bar 1 at the right edge at y 324, bar 2 above at x 356 and bar 3 below at x 126. Bars 2
		/// and 3 are turned 90 degrees, and Draw rotates each bar about its centre.
		/// </summary>
		private void PosInitialize(Vector2 windowSize) {
			for (int i = 0; i < boupos.Length; i++) {
				switch (i) {
					case 0:
						// 左
						boupos[i] = new Vector2(-bou[i].Width, 124f);
						bouangle[i] = 180f;
						continue;
					case 1:
						//右
						boupos[i] = new Vector2(windowSize.X, (124f + 200f));
						bouangle[i] = 180f;
						continue;
					case 2:
						//上
						boupos[i] = new Vector2(356f, -bou[i].Width);
						bouangle[i] = 90f;
						continue;
					case 3:
						//下
						boupos[i] = new Vector2(126f, windowSize.Y + bou[i].Width / 2);
						bouangle[i] = 90f;
						continue;
				}
			}
		}
		/// <summary>
		/// The playPos argument is overwritten with the player's position, so numblock[5] always
		/// gets the player's position whatever the caller passes.
		/// </summary>
		public void Update(int scrollY, Vector2 playPos) {
			playPos = player;
			if (!titlechange) {
				// The logo falls until it reaches Y 0, and the rest of the intro waits for that.
				if (rogopos.Y < 0f) {
					rogopos.Y += 4f;
				} else {
					gakubutisize += new Vector2(sizex, sizex);
					// Enter starts the BlackOut fade, and the phase switches once the fade is
					// fully opaque.
					if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.ENTER)) {
						BlackOut.switchon = true;
					}
					if (BlackOut.opaque >= 1f) {
						titlechange = true;
					}
					// Trace: titlecount counts 1 to 300 with the strip still. Frames 301 to 364
					// then each move it 8 left, 64 frames × 8 = 512, exactly one panel, and the
					// counter resets at 364. On the eighth panel the move stops at X -4088 with
					// the counter at 363, so there is no reset. Frames 641 to 663 then raise
					// sizex, and 664 sets titlechange.
					titlecount++;
					if (titlecount > 300) {
						bgmon = true;
						if (rogopos.X > -4084f) {
							rogopos.X += -8f;
							if (titlecount > 363) {
								titlecount = 0;
							}
						} else if (titlecount > 663) {
								titlechange = true;
						} else if (titlecount > 640) {
							sizex += 0.001f;
							sizey += 0.001f;
						}
					}
					//player
					stop.Update();
					move.Update();
					hit.Update();
					bed.Update();
					attack.Update();
					dash.Update();
				}
				// Bars move 10 per frame toward the centre only after the logo has landed, and
				// they stop when bar 0's X reaches 768. All four move for the same number of
				// frames.
				if(boupos[0].X < 768f && rogopos.Y >= 0f) {
					for (int i = 0; i < boupos.Length; i++) {
						switch (i) {
							case 0:
								boupos[i] += new Vector2(10f, 0f);
								continue;
							case 1:
								boupos[i] += new Vector2(-10f, 0f);
								continue;
							case 2:
								boupos[i] += new Vector2(0f, 10f);
								continue;
							case 3:
								boupos[i] += new Vector2(0f, -10f);
								continue;
						}
					}
				}
			} else {

				// The sound objects are updated only in the playable phase.
				scrollY = 0;
				seBrake.Update();
				sePassOk.Update();
				seError.Update();
				seJump.Update();
				sePassOk2.Update();
				
				//ここで配列いれかえてる
				passA = numblock[0].num;
				passB = numblock[1].num;
				passC = numblock[2].num;
				passD = numblock[3].num;
				// Undoes a failed check: zeroes all four digits and clears Game1.getItem 1 to 6.
				if (notPassWord) {
					for (int i = 0; i < 4; i++) {
						numblock[i].num = 0;
						for (int j = 1; j <= 6; j++) {
							Game1.getItem[j] = false;
						}
					}
					notPassWord = false;
					seError.PlayQuick();
				}
				blockcollision();
				for (int i = 0; i < 4; i++) {
					numblock[i].numUpdate();
				}
				numblock[5].Update(playPos);

				// Once the player reaches the warp, warp0 stays true and the movement branch below
				// never runs again, so the player is frozen there while warpcount climbs.
				if (player.X >= warppos.X) {
					warp0 = true;
					if (warp0) {
						warp2.Update();
						warpcount++;
						if (warpcount >= 120) {
							letsplay = true;
						} else if (warpcount >= 80) {
							BlackOut.switchon = true;
						}
					}
				} else if (!warp0) {
					warp2.PlayOnce();
					warp1.Update();
					title.Update();
					titlemkop.Update();
					//player
					trance2.Update();
					switch (act) {
						case Action.Stop:
							trance2 = stop;
							break;
						case Action.Move:
							trance2 = move;
							break;
						case Action.Jump:
							trance2 = jump;
							break;
						case Action.Attack:
							trance2 = attack;
							break;
						case Action.Bed:
							trance2 = bed;
							break;
						case Action.Hit:
							trance2 = hit;
							break;
						case Action.Dash:
							trance2 = dash;
							break;
					}
					// Gravity is 0.5 per frame while the player is above 385; on landing, Y snaps
					// to 385 and vertical speed is zeroed.
					player += speed;
					//y
					if (player.Y < 385f) {
						speed.Y += 0.5f;
						jumpflg = true;
						act = Action.Jump;
						if (passWordOk == true) {
							if (contpos.Y < 96f) {
								contpos.Y += 16f;
							}
						}
					} else {
						jumpflg = false;
						speed.Y = 0f;
						player.Y = 385f;
					}
					//countNumber
					if (player.X <= 0f) {
						if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP) && !jumpflg) {
							//値はてきとう
							player.Y += 5f;
							speed.Y = -7.9f;
							seJump.PlayQuick();
						}
						if (scrollX < 512) {
							scrollX += 8;
						}
					} else {
						if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP) && !jumpflg) {
							player.Y += 5f;
							speed.Y = -5.9f;
							seJump.PlayQuick();
						}
						if (scrollX > 0) {
							scrollX -= 8;
						}
					}
					//x
					if (Key.GET.Up(Keys.LeftShift) &&
						Key.GET.Up(Keys.RightShift) &&
						Key.GET.Up(Keys.LeftControl) &&
						Key.GET.Up(Keys.RightControl)) {
						// Walking left stops at X -512. Holding both directions cancels each one,
						// because each branch requires the opposite arrow to be up.
						if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT) && 
							Key.GET.Up(Keys.Right) &&
							player.X > -512f) {

							speed.X = -3f;
							reverse = true;
							if (!jumpflg) {
								act = Action.Move;
							} else {
								act = Action.Jump;
							}
						} else if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) &&
							Key.GET.Up(Keys.Left)) {
							speed.X = 3f;
							reverse = false;
							if (!jumpflg) {
								act = Action.Move;
							} else {
								act = Action.Jump;
							}
						} else {
							speed.X = 0f;
							if (!jumpflg) {
								act = Action.Stop;
							} else {
								act = Action.Jump;
							}
						}
					} else {
						speed.X = 0f;
					}
					// kakushicommand runs after movement. The check after it re-derives act for
					// frames where speed.X was zeroed by the modifier branch.
					kakushicommand();
					if(speed.X == 0f) {
						speed.X = 0f;
						if (!jumpflg) {
							act = Action.Stop;
						} else {
							act = Action.Jump;
						}
					}
				}
				// In HardMode the background layers are tinted with a rainbow colour each frame.
				if(Game1.HardMode) {
					color = colorChange.colorRainbow(0.6f, 2, 0.8f);
				}
			}
		}
		/// <summary>
		/// Draws the playable scene when titlechange is set, and otherwise the bars, logo and story
		/// strip. playError swaps in the error version of the logo.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, int scrollY,bool playError) {
			if (titlechange) {
				title.Draw(spriteBatch, new Vector2(scrollX, 0f) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, color);
				passwordback.Draw(spriteBatch, new Vector2(scrollX, 0f) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, color);
				// The password panel sits one screen to the left, so it slides into view as
				// scrollX rises to 512.
				titlepass.Draw(spriteBatch, new Vector2((-512 + scrollX), 0f) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, color);
				// The player is drawn only for the first ten warp frames, then disappears into the
				// warp.
				if (warpcount <= 9) {
					trance2.Draw(spriteBatch, (player + new Vector2(scrollX, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				}
				if (player.X >= warppos.X) {
					warp2.Draw(spriteBatch, (warppos - new Vector2((32 - scrollX), 38)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				} else {
					warp1.Draw(spriteBatch, (warppos - new Vector2((32 - scrollX), 38)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				}
				//warp
				for (int i = 0; i < 4; i++) {
					numblock[i].numDraw(spriteBatch, -scrollX, scrollY);
				}
                // The null check is needed because blockcollision removes the check block once it
                // is accepted.
                if (numblock[4] != null) {
					numblock[4].Draw(spriteBatch, -scrollX, scrollY);
                }
                numblock[5].Draw(spriteBatch, 0, 0);
				startcontinue.Draw(spriteBatch, (contpos - new Vector2(-scrollX, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				// Draw also clears Game1.DoubleAttack whenever HadoukenAllMode is on, so after
				// that frame the DoubleAttack hint is not shown.
				if (Game1.HadoukenAllMode) {
					spriteBatch.DrawString(font, "Rainbow Hadou only mode", new Vector2(250f, 55f) * Game1.scale, Color.Red, 0f, Vector2.Zero, new Vector2(0.4f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
					if (Game1.DoubleAttack == true) {
						Game1.DoubleAttack = false;
					}
				}
				if (Game1.Hadouken)
					spriteBatch.DrawString(font, "↓,→,Attack = Rainbow Hadou", new Vector2(250f, 35f)*Game1.scale, Color.Black, 0f, Vector2.Zero, new Vector2(0.4f, 0.5f)*Game1.scale, SpriteEffects.None, 0);
				if (Game1.DoubleAttack) {
					spriteBatch.DrawString(font, "Attack,Attack = Leucon Buster", new Vector2(250f, 60f) * Game1.scale, Color.Black, 0f, Vector2.Zero, new Vector2(0.4f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
				}
			} else {
				for (int i = 0; i < bou.Length; i++) {
					spriteBatch.Draw(bou[i],boupos[i]*Game1.scale,null,Color.White, bouangle[i]*(float)Math.PI/180f,new Vector2(bou[i].Width/2, bou[i].Height/2),Game1.scale,SpriteEffects.None, 0f);
				}
				if (playError) {
					title2error.Draw(spriteBatch, rogopos * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				} else {
					title2.Draw(spriteBatch, rogopos * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				}
				//stage
				for (int i = 1; i < 10; i++) {
					if (i < 3) {
						storyback1.Draw(spriteBatch, (rogopos + new Vector2(512 * i, 0)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
					} else {
						storyback2.Draw(spriteBatch, (rogopos + new Vector2(512 * i, 0)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
					}
				}
				//story
				for (int i = 1; i < 10; i++) {
					waku.Draw(spriteBatch, (rogopos + new Vector2(512 * i, 0)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				}
				//story1
				stop.Draw(spriteBatch, (rogopos + new Vector2(652f, 208f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				move.Draw(spriteBatch, (rogopos + new Vector2(1164f, 208f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				hit.Draw(spriteBatch, (rogopos + new Vector2(1676f, 208f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				//story1mozi
				story1.Draw(spriteBatch, (rogopos + new Vector2(512f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//Chap2
				story2.Draw(spriteBatch, (rogopos + new Vector2(1024f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				story3.Draw(spriteBatch, (rogopos + new Vector2(1536f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//story4mozi
				story4.Draw(spriteBatch, (rogopos + new Vector2(2048f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//Chap3
				story5.Draw(spriteBatch, (rogopos + new Vector2(2560f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//story6mozi
				story6.Draw(spriteBatch, (rogopos + new Vector2(3072f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//Chap4
				story7.Draw(spriteBatch, (rogopos + new Vector2(3584f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//story8mozi
				story8.Draw(spriteBatch, (rogopos + new Vector2(4088f, 0f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, false, Color.White);
				//story2mozi
				bed.Draw(spriteBatch, (rogopos + new Vector2(2278f, 180f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				bed.Draw(spriteBatch, (rogopos + new Vector2(2790f, 180f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				//story3mozi
				attack.Draw(spriteBatch, (rogopos + new Vector2(3288f, 208f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				dash.Draw(spriteBatch, (rogopos + new Vector2(3812f, 208f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				//story5mozi
				stop.Draw(spriteBatch, (rogopos + new Vector2(4340f, 385f)) * Game1.scale, 0f, new Vector2(1f, 1f) * Game1.scale, reverse, Color.White);
				//choutyu
				title3.Draw(spriteBatch, new Vector2(256f, 224f)*Game1.scale, 0f, gakubutisize*Game1.scale, false, Color.White);
			}
		}

		/// <summary>
		/// Resolves the player against blocks 0 to 4. The axis is picked by comparing the
		/// corner-to-corner distances: if |dy| is larger, the hit is vertical. Example: player
		/// (-450, 330) against block (-458, 300) gives dx 8 and dy 30, a hit from below. The player
		/// is pushed below the block, upward speed is zeroed and the digit goes up by one. Side
		/// hits push the player out with 3 px of overlap left.
		/// </summary>
		private void blockcollision() {
			for (int i = 0; i < 4; i++) {
				if (numblock[i] != null && collision.BlockHit(player, playersize, Vector2.Zero, numblock[i].pos, numblock[i].size)) {
					if (Math.Abs(player.X - numblock[i].pos.X) < Math.Abs(player.Y - numblock[i].pos.Y)) {
						if (player.Y > numblock[i].pos.Y) {
							//下に衝突
							//減速もろもろ
							player.Y = numblock[i].pos.Y + numblock[i].size.X;
							speed.Y = 0f;
							//ここでプレイヤーの判断
							player.Y += 5f;
							// After the password is accepted the digits are frozen, and a bump
							// only plays the error sound.
							if (passWordOk == false) {
								numblock[i].num++;
								sePassOk2.PlayQuick();
							} else {
								//passOkになった時にプレイヤーが叩いたら
								seError.PlayQuick();
							}
						} else if (player.Y < numblock[i].pos.Y) {
							//上に衝突
							player.Y = numblock[i].pos.Y - playersize.Y;
						}
					} else {
						if (player.X > numblock[i].pos.X) {
							//左側に衝突
							player.X = numblock[i].pos.X + numblock[i].size.X - 3;
						} else {
							//右側に衝突
							player.X = numblock[i].pos.X - playersize.X + 3;
						}
					}
				}
			}
			// Hitting the check block from below runs password(). On success it removes the block,
			// plays the break animation and sets passWordOk.
			if (numblock[4] != null&&collision.BlockHit(player, playersize, Vector2.Zero, numblock[4].pos, numblock[4].size)) {
				if (Math.Abs(player.X - numblock[4].pos.X) < Math.Abs(player.Y - numblock[4].pos.Y)) {
					if (player.Y > numblock[4].pos.Y) {
						//下に衝突
						player.Y = numblock[4].pos.Y + numblock[4].size.X;
						speed.Y = 0f;
						//ここでプレイヤーの判断
						player.Y += 5f;
						password();
						//画像の挿入
						if (!notPassWord) {
							// 画像消去
							numblock[4] = null;
							// パスワード全正解時のアニメーション
							numblock[5].img.PlayOnce();
							// 画像消去音
							seBrake.PlayQuick();
							// パスワード正解フラグオン
							passWordOk = true;
							// パスワード正解音
							sePassOk.PlayQuick();
						}
						// password() adds to clearStage for each digit that matches before any
						// reset, so a failed check resets it to 0 here.
						if (notPassWord) {
							if ((Key.GET.Down(Keys.Space))) {
								cheatRainbow++;
							}
							Game1.clearStage = 0;
						}
						//隠しパスワード
						if (cheatRainbow == 10) {
							// 画像消去
							numblock[4] = null;
							// パスワード全正解時のアニメーション
							numblock[5].img.PlayOnce();
							// 画像消去音
							seBrake.PlayQuick();
							//パスワード正解音
							sePassOk.PlayQuick();
							//パスワード正解フラグオン
							cheatPass = true;

						}
					} else if (player.Y < numblock[4].pos.Y) {
						//上に衝突
						player.Y = numblock[4].pos.Y - playersize.Y;
					}
				} else {
					if (player.X > numblock[4].pos.X) {
						//左側に衝突
						player.X = numblock[4].pos.X + numblock[4].size.X - 3;
					} else {
						//右側に衝突
						player.X = numblock[4].pos.X - playersize.X + 3;
					}
				}
			}
		}
		/// <summary>
		/// Checks each digit against a fixed set of accepted values. Each accepted value sets
		/// certain Game1.getItem flags and adds one to clearStage for each flag it sets true; any
		/// other value sets notPassWord. All four checks run even after one fails. Example: digits
		/// 5, 4, 0, 2 set items 1 to 6 true and add 6 to clearStage.
		/// </summary>
		private void password() {
			// Digit A: 5 or 0 sets item 6 and adds 1; 4 or 6 clears item 6.
			if (passA - 2 == 3) {
				Game1.getItem[6] = true;
				Game1.clearStage++;
			} else if (passA - 2 == 2) {
				Game1.getItem[6] = false;
			} else if (passA == 0) {
				Game1.getItem[6] = true;
				Game1.clearStage++;
			} else if (passA - 4 == 2) {
				Game1.getItem[6] = false;
			} else {
				notPassWord = true;
			}
			// Digit B: 4 sets items 5 and 4 (+2), 1 sets only item 5, 5 sets only item 4, and 2
			// sets neither.
			if (passB - 1 == 3) {
				Game1.getItem[5] = true;
				Game1.getItem[4] = true;
				Game1.clearStage += 2;
			} else if (passB - 1 == 0) {
				Game1.getItem[5] = true;
				Game1.getItem[4] = false;
				Game1.clearStage++;
			} else if (passB - 2 == 3) {
				Game1.getItem[5] = false;
				Game1.getItem[4] = true;
				Game1.clearStage++;
			} else if (passB - 2 == 0) {
				Game1.getItem[5] = false;
				Game1.getItem[4] = false;
			} else {
				notPassWord = true;
			}
			// Digit C: 0 sets items 3 and 2 (+2), 6 sets only item 3, 3 sets only item 2, and 2
			// sets neither.
			if (passC == 0) {
				Game1.getItem[3] = true;
				Game1.getItem[2] = true;
				Game1.clearStage += 2;
			} else if (passC - 4 == 2) {
				Game1.getItem[3] = true;
				Game1.getItem[2] = false;
				Game1.clearStage++;
			} else if (passC == 3) {
				Game1.getItem[3] = false;
				Game1.getItem[2] = true;
				Game1.clearStage++;
			} else if (passC == 2) {
				Game1.getItem[3] = false;
				Game1.getItem[2] = false;
			} else {
				notPassWord = true;
			}
			// Digit D: 2 sets item 1 (+1) and 4 clears it.
			if (passD - 2 == 0) {
				Game1.getItem[1] = true;
				Game1.clearStage++;
			} else if (passD - 4 == 0) {
				Game1.getItem[1] = false;
			} else {
				notPassWord = true;
			}
		}
		// 特殊コマンド入力用メソッド
		private void kakushicommand() {
			if ((Key.GET.Push(Keys.Up))){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.UP;
			} else if (Key.GET.Push(Keys.Down)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.DOWN;
			} else if (Key.GET.Push(Keys.Left)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.LEFT;
			} else if (Key.GET.Push(Keys.Right)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.RIGHT;
			} else if (Key.GET.Push(Keys.C)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.C;
			} else if (Key.GET.Push(Keys.X)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.X;
			} else if (Key.GET.Push(Keys.Z)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.Z;
			} else if (Key.GET.Push(Keys.V)){
				commandbackback = commandback;
				commandback = command;
				command = Title.COMMAND.V;
			}
			//キーが押されているとき
			if (	(Key.GET.Down(Keys.LeftShift) || Key.GET.Down(Keys.RightShift))
				&& (Key.GET.Down(Keys.LeftControl) || Key.GET.Down(Keys.RightControl))) {
				if(hiddenCommand && commandback == Title.COMMAND.RIGHT && command == Title.COMMAND.C) {
					Game1.HardMode = true;
					color = Color.Bisque;
					hiddenCommand = false;
				} else if (hiddenCommand && commandback == Title.COMMAND.LEFT && command == Title.COMMAND.RIGHT) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.DOWN && command == Title.COMMAND.LEFT) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.UP && command == Title.COMMAND.DOWN) {
					hiddenCommand = true;
				} else if (command == Title.COMMAND.UP) {
					hiddenCommand = true;
				} else {
					hiddenCommand = false;
					command = Title.COMMAND.NO;
					commandback = Title.COMMAND.NO;
					commandbackback = Title.COMMAND.NO;
				}
			} else if (Key.GET.Down(Keys.LeftControl) || Key.GET.Down(Keys.RightControl)) {
				// Control only: Z, Z, X, C, V turns on Hadouken. Once Hadouken is on, Down, Right,
				// C turns on HadoukenAllMode instead.
				if (Game1.Hadouken == false) {
					if (hiddenCommand && commandback == Title.COMMAND.C && command == Title.COMMAND.V) {
						Game1.Hadouken = true;
						hiddenCommand = false;
					} else if (hiddenCommand && commandback == Title.COMMAND.X && command == Title.COMMAND.C) {
						hiddenCommand = true;
					} else if (hiddenCommand && commandbackback == Title.COMMAND.Z && commandback == Title.COMMAND.Z && command == Title.COMMAND.X) {
						hiddenCommand = true;
					} else if (hiddenCommand && commandback == Title.COMMAND.Z && command == Title.COMMAND.Z) {
						hiddenCommand = true;
					} else if (command == Title.COMMAND.Z) {
						hiddenCommand = true;
					} else {
						hiddenCommand = false;
						command = Title.COMMAND.NO;
						commandback = Title.COMMAND.NO;
						commandbackback = Title.COMMAND.NO;
					}
				} else {
					if (hiddenCommand && commandback == Title.COMMAND.RIGHT && command == Title.COMMAND.C) {
						Game1.HadoukenAllMode = true;
						hiddenCommand = false;
					} else if (hiddenCommand && commandback == Title.COMMAND.DOWN && command == Title.COMMAND.RIGHT) {
						hiddenCommand = true;
					} else if (command == Title.COMMAND.DOWN) {
						hiddenCommand = true;
					} else {
						hiddenCommand = false;
						command = Title.COMMAND.NO;
						commandback = Title.COMMAND.NO;
						commandbackback = Title.COMMAND.NO;
					}
				}
			} else if (Key.GET.Down(Keys.LeftShift) || Key.GET.Down(Keys.RightShift)) {
				// Shift only: Up, Z, Down, Z, Left, X, Right, C turns on DoubleAttack.
				if (hiddenCommand && commandback == Title.COMMAND.RIGHT && command == Title.COMMAND.C) {
					Game1.DoubleAttack = true;
					hiddenCommand = false;
				} else if (hiddenCommand && commandback == Title.COMMAND.X && command == Title.COMMAND.RIGHT) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.LEFT && command == Title.COMMAND.X) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.Z && command == Title.COMMAND.LEFT) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.DOWN && command == Title.COMMAND.Z) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.Z && command == Title.COMMAND.DOWN) {
					hiddenCommand = true;
				} else if (hiddenCommand && commandback == Title.COMMAND.UP && command == Title.COMMAND.Z) {
					hiddenCommand = true;
				} else if (command == Title.COMMAND.UP) {
					hiddenCommand = true;
				} else {
					hiddenCommand = false;
					command = Title.COMMAND.NO;
					commandback = Title.COMMAND.NO;
					commandbackback = Title.COMMAND.NO;
				}
			} else {
				hiddenCommand = false;
				command = Title.COMMAND.NO;
				commandback = Title.COMMAND.NO;
				commandbackback = Title.COMMAND.NO;
			}
		}
		//上下左右とc,x,z,v
		enum COMMAND {
			UP = 0,
			DOWN = 1,
			LEFT = 2,
			RIGHT = 3,
			C = 4,
			X = 5,
			Z = 6,
			V = 7,
			NO = 8,
		}
	}
}
