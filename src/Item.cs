/*
 * A floating pickup with two animations that bobs up and down and, in stage 9, can drop back to
 * its home height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class Item
	{
		public Vector2 size = new Vector2 (32, 32);
		public SpriteAnimation img;
		public SpriteAnimation img2;
		public Vector2 pos;
		public Vector2 motopos;
		public int finalcount;
		public bool final;

		byte count;

		public void Update ()
		{

			img.Update ();
			img2.Update ();
			count++;
			// count runs from 1 to 100 and then resets, moving the item 10 down and then 10 up in
			// each cycle.
			if (count <= 50) {
				pos.Y += 0.2f;	
			} else if (count <= 100) {
				pos.Y -= 0.2f;
			} else {
				count = 0;
			}
		}

		public void downupdate (byte playStage)
		{
			if (playStage == 9) {
				// Falls 4 per frame until at or below motopos.Y, so it can stop under 4 past it.
				if (finalcount > 4000 || final) {
					if (motopos.Y > pos.Y) {
						pos.Y += 4;
					}
				}
			}
		}

		public void Draw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 itempos = new Vector2 (pos.X - scrollX, pos.Y + scrollY);

			img.Draw (s, itempos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);

			Vector2 itempos2 = new Vector2 (pos.X + 16 - scrollX, pos.Y + scrollY+16);

			img2.Draw (s, itempos2 * Game1.scale, 0f, new Vector2 (1.5f, 1.5f) * Game1.scale, false, Color.White);

		}
	}
}
