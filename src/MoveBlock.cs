/*
 * A moving platform and a pop-up block that share one animation. Update shuttles pos back and
 * forth, and UpdownUpdate raises or lowers posud depending on where the player is.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class MoveBlock
	{
		public SpriteAnimation img;
		public Vector2 size = new Vector2 (32, 32);
		public Vector2 size2 = new Vector2 (32, 32);
		int movecount;
		public Vector2 pos;
		public Vector2 posud;
		public Vector2 motoposud;
		public bool upgo;
		public bool Leftgo;
		public bool checklock;

		public void Initialize ()
		{
			movecount = 0;
		}

		public void Update ()
		{
			img.Update ();
			movecount++;
			// Each 300-frame cycle spends 150 frames going out, at 1 right or 0.5 up per frame,
			// and 150 coming back, with Leftgo set while returning.
			if (movecount <= 150) {
				if (!upgo) {
					pos.X += 1;
				} else {
					pos.Y -= 0.5f;
				}
				Leftgo = false;
			} else {
				if (!upgo) {
					pos.X -= 1;
				} else {
					pos.Y += 0.5f;
				}
				Leftgo = true;
				if (movecount >= 300) {
					movecount = 0;
				}
			}
		}

		public void UpdownUpdate (Vector2 playPos)
		{
			// Rises 8 per frame, up to 96 above motoposud, while the player is left of it and it
			// is unlocked. Once the player passes posud.X + 27, it sets Game1.stopcount to 60 and
			// locks until the player is back left of posud.X.
			if (posud.X + 28 > playPos.X && !checklock) {
				if (motoposud.Y - 96 < posud.Y) {
					posud.Y -= 8;
				}
			} else {			
				if (motoposud.Y > posud.Y) {
					posud.Y += 8;
				}
			}

			if (posud.X + 27 < playPos.X && !checklock) {
				Game1.stopcount = 60;
				checklock = true;
			} else if (posud.X > playPos.X && checklock) {
				checklock = false;
			}
		}

		public void Draw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 pos = new Vector2 (posud.X - scrollX, posud.Y + scrollY);
			img.Draw (s, pos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);
		}

		public void MoveDraw (SpriteBatch s, int scrollX, int scrollY, byte playStage)
		{
			if (playStage == 9) {			
				Vector2 pos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);
				img.Draw (s, pos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);
			}
		}
	}
}
