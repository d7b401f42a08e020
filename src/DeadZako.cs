using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	/// <summary>
	/// The death of a zako or the breaking of a block, played once where it stood. Game1 calls
	/// every Update/Draw pair on every slot, so each pair acts only when its own loader made its
	/// sprite. The effect pops up, falls like the stage 3 boss in DeadBoss and fades out over 60
	/// updates.
	/// </summary>
	class DeadZako
	{
		SpriteAnimation slime;
		SpriteAnimation grayslime;
		SpriteAnimation zakoa;
		SpriteAnimation zakob;
		Texture2D blockb;
		Texture2D block2b;

		public Vector2 speed = new Vector2(0, 5);
		public bool slimuki;
		public int stage;
		public Vector2 pos;
		public Vector2 deadpos;
		public Vector2 size;
		/// <summary>
		/// Shift from pos to the drawing point, for zakoa sheets with a centred origin.
		/// </summary>
		Vector2 drawOffset;
		/// <summary>
		/// Updates left; nothing is drawn once it reaches 0.
		/// </summary>
		int count = 60;

		/// <summary>
		/// stage is set by Game1 before this and is left as it is.
		/// </summary>
		public void Initialize(Vector2 initpos, int scrollX)
		{
			pos = initpos;

			size = new Vector2(8, 8);

			deadpos = pos - new Vector2(scrollX, 0);
		}

		public void slimeLoad(ContentManager c)
		{
			slime = new SpriteAnimation();
			slime.Initialize(c, "enemy/slime/slime", 7, 7, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
		}

		public void grayslimeLoad(ContentManager c)
		{
			grayslime = new SpriteAnimation();
			grayslime.Initialize(c, "enemy/slime/grayslime", 7, 7, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
		}

		/// <summary>
		/// The Move sheet of ZakoA for the stage. Other stages leave the sprite uninitialized, so
		/// it draws nothing.
		/// </summary>
		public void zakoaload(ContentManager c)
		{
			zakoa = new SpriteAnimation();
			switch (stage)
			{
				case 1:
					zakoa.Initialize(c, "enemy/zakoa/stage1/ringomove", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
					break;
				case 2:
					zakoa.Initialize(c, "enemy/zakoa/stage2/sabotencho", 1, 1, 1, new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);
					drawOffset = new Vector2(16, 16);
					break;
				case 3:
					zakoa.Initialize(c, "enemy/zakoa/stage3/fish", 4, 4, 1, new Vector2(64, 64), new Vector2(0, 0), 0.05f, true);
					break;
				case 4:
					zakoa.Initialize(c, "enemy/zakoa/stage4/hotaru", 4, 1, 4, new Vector2(24, 20), new Vector2(12, 10), 0.05f, true);
					drawOffset = new Vector2(10, 10);
					break;
				case 5:
					zakoa.Initialize(c, "enemy/zakoa/stage5/bird", 4, 4, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
					break;
				case 6:
					zakoa.Initialize(c, "enemy/zakoa/stage6/kaerujump", 8, 8, 1, new Vector2(48, 45), new Vector2(8, 13), 0.15f, true);
					break;
				case 9:
					zakoa.Initialize(c, "enemy/knight/knight2move", 6, 6, 1, new Vector2(48, 32), new Vector2(0, 0), 0.2f, true);
					break;
			}
		}

		/// <summary>
		/// The Move sheet of ZakoB for the stage, as zakoaload.
		/// </summary>
		public void zakobload(ContentManager c)
		{
			zakob = new SpriteAnimation();
			switch (stage)
			{
				case 1:
					zakob.Initialize(c, "enemy/zakoa/stage1/kusakariman", 2, 2, 1, new Vector2(64, 64), new Vector2(0, 32), 0.09f, true);
					break;
				case 2:
					zakob.Initialize(c, "enemy/zakoa/stage2/armadillo_roll", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
					break;
				case 3:
					zakob.Initialize(c, "enemy/zakoa/stage3/snowman", 11, 11, 1, new Vector2(64, 64), new Vector2(0, 0), 0.3f, true);
					break;
				case 4:
					zakob.Initialize(c, "enemy/zakoa/stage4/shockman", 1, 1, 1, new Vector2(11, 8), new Vector2(0, 0), 0.3f, true);
					break;
				case 6:
				case 9:
					zakob.Initialize(c, "enemy/zakoa/stage6/wizatack", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
					break;
				case 11:
					zakob.Initialize(c, "enemy/shotman/shotman", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.3f, true);
					break;
			}
		}

		/// <summary>
		/// Breakable block of strength 0.
		/// </summary>
		public void blockbLoad1(ContentManager c)
		{
			blockb = c.Load<Texture2D>("map/stage0/breakblock");
		}

		/// <summary>
		/// Blocks of strength 2, speed blocks and the walls removed by blockBrake.
		/// </summary>
		public void blockbLoad2(ContentManager c)
		{
			block2b = c.Load<Texture2D>("map/stage0/blockb");
		}

		public void slimeUpdate() { animUpdate(slime); }
		public void grayslimeUpdate() { animUpdate(grayslime); }
		public void zakoaUpdate() { animUpdate(zakoa); }
		public void zakobUpdate() { animUpdate(zakob); }
		public void blockbUpdate() { if (blockb != null) move(); }
		/// <summary>
		/// Game1 calls this twice a frame for slots below both block counts, so there the
		/// effect runs at double speed.
		/// </summary>
		public void block2bUpdate() { if (block2b != null) move(); }

		public void slimeDraw(SpriteBatch s, int scrollX, int scrollY) { animDraw(slime, s, scrollX, scrollY); }
		public void grayslimeDraw(SpriteBatch s, int scrollX, int scrollY) { animDraw(grayslime, s, scrollX, scrollY); }
		public void zakoaDraw(SpriteBatch s, int scrollX, int scrollY) { animDraw(zakoa, s, scrollX, scrollY); }
		public void zakobDraw(SpriteBatch s, int scrollX, int scrollY) { animDraw(zakob, s, scrollX, scrollY); }
		public void blockbDraw(SpriteBatch s, int scrollX, int scrollY) { blockDraw(blockb, s, scrollX, scrollY); }
		public void block2bDraw(SpriteBatch s, int scrollX, int scrollY) { blockDraw(block2b, s, scrollX, scrollY); }

		void animUpdate(SpriteAnimation a)
		{
			if (a != null)
			{
				a.Update();
				move();
			}
		}

		/// <summary>
		/// speed.Y starts at 5 and drops by 0.2 per update, so pos rises for 25 updates and then
		/// falls.
		/// </summary>
		void move()
		{
			if (count > 0)
			{
				pos -= speed;
				speed.Y -= 0.2f;
				count--;
			}
		}

		void animDraw(SpriteAnimation a, SpriteBatch s, int scrollX, int scrollY)
		{
			if (a != null && count > 0)
			{
				a.Draw(s, (pos + drawOffset - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, slimuki, Color.White * (count / 60f));
			}
		}

		/// <summary>
		/// The block breaks into its four 16x16 quarters; the left and right halves move apart by
		/// 1 per update.
		/// </summary>
		void blockDraw(Texture2D img, SpriteBatch s, int scrollX, int scrollY)
		{
			if (img != null && count > 0)
			{
				for (int i = 0; i < 4; i++)
				{
					Vector2 p = pos + new Vector2(i % 2 * 16 + (i % 2 * 2 - 1) * (60 - count), i / 2 * 16);
					s.Draw(img, (p - new Vector2(scrollX, -scrollY)) * Game1.scale, new Rectangle(i % 2 * 16, i / 2 * 16, 16, 16), Color.White * (count / 60f), 0, Vector2.Zero, Game1.scale, SpriteEffects.None, 0);
				}
			}
		}
	}
}
