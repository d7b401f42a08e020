/*
 * Plays a scripted effect in which seven item sprites appear one by one circling the player. They
 * then spiral inward, spin faster and flash, leaving a rainbow ball that sinks to the player. Load
 * must run before Update or Draw. The arrays use indices 1 to 7, and slot 0 stays empty. angle[1]
 * serves as the clock for every stage of the effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class ItemFusion
	{
		Texture2D[] item;
		Texture2D flash;
		float itemcount = 1;
		float[] angle;
		float angleplus;
		Vector2 flashsize;
		public float flashtouka;
		float itemtouka;
		public Vector2 pos;
		Vector2[] orijin;
		SpriteAnimation itemrain;
		Sound syutugen;
		Sound fusion;
		public static int testcount;



		public void Load (ContentManager c)
		{
			item = new Texture2D[8];
			orijin = new Vector2[8];
			angle = new float[8];
			for (int i = 1; i <= 7; i++) {
				item [i] = c.Load<Texture2D> ("item/item" + i);
				// An origin 160 below the sprite's top makes it circle pos at that radius.
				orijin [i] = new Vector2 (16, 160);
				angle [i] = 51;
			}
			flash = c.Load<Texture2D> ("item/eventflash");

			itemrain = new SpriteAnimation ();
			itemrain.Initialize (c, "item/rainbowball", 7, 7, 1, new Vector2 (32, 32), new Vector2 (16, 16), 0.1f, true);

			syutugen = new Sound ();
			syutugen.Load (c, "sound/se/sepuu");

			fusion = new Sound ();
			fusion.Load (c, "sound/se/sewind");


			angleplus = 0;

			itemcount = 1;

			flashsize = new Vector2 (1, 1);

			flashtouka = 1;
			itemtouka = 0;

		}

		public void Update (Vector2 playPos)
		{
			testcount++;
			fusion.Update ();
			syutugen.Update ();

			itemrain.Update ();
			// itemcount is angle[1] / 51, so a new item appears every 51 frames. Item i starts at
			// 51 degrees when item 1 reaches 51 * i, which leaves the seven spaced 51 degrees
			// apart. The sound plays when the ratio is whole.
			if (itemcount <= 7) {
				itemcount = angle [1] / 51;
				if (itemcount % 1 == 0) {
					syutugen.PlayQuick ();
				}
			}

			// Once the radius has shrunk, spin grows 0.25 per frame to 80. The flash then grows
			// and, past 3 times size, fades by 0.005 per frame, while the ball fades in and then
			// sinks 1 per frame.
			if (orijin [1].X < 1) {
				if (angleplus < 80) {
					angleplus += 0.25f;
					fusion.PlayQuick ();
				} else {
					flashsize += new Vector2 (0.1f, 0.1f);
					if (flashsize.X > 3) {
						flashtouka -= 0.005f;
					}
					itemtouka += 0.005f;
					if (flashtouka <= 0 && pos.Y < playPos.Y) {
						pos.Y += 1;
					}
				}
			} else {
				pos = playPos - new Vector2 (-16, 0);
			}
			angle [1] += 1 + angleplus;
			for (int i = 2; i <= itemcount; i++) {
				angle [i] += 1 + angleplus;
			}

			for (int i = 1; i <= 7; i++) {
				if (itemcount >= 7) {			
					if (orijin [i].X >= 1) {
						orijin [i] -= new Vector2 (0.05f, 0.5f);
					}
				}
			}
		}

		public void Draw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 pos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);

			for (int i = 1; i <= itemcount; i++) {
				s.Draw (item [i], pos * Game1.scale, new Rectangle (0, 0, 32, 32), Color.White * flashtouka, angle [i] * 3.14f / 180f, orijin [i], new Vector2 (1, 1) * Game1.scale, SpriteEffects.None, 0);
			}
			if (angleplus >= 80) {
				s.Draw (flash, pos * Game1.scale, null, Color.White * flashtouka, 0, new Vector2 (16, 16), flashsize * Game1.scale, SpriteEffects.None, 0);
			}
			itemrain.Draw (s, pos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White * itemtouka);
		}
	}
}
