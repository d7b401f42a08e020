using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class AniBlock
	{
		public SpriteAnimation img;
		public Vector2 pos;
		public Vector2 moto;
		public Vector2 size = new Vector2 (32, 32);
		public int stage; //1 bou2, 2 lava, 3 toge, 4 biribiri, 5 toge
		public bool rakka;
		public bool rakkastop;
		public int num;
		bool down;
		bool fall;
		float speed;
		Texture2D colorimg;
		// Digit colours of the password blocks, num 0 to 6.
		static Color[] colors = { Color.Red, Color.Orange, Color.Yellow, Color.LawnGreen, Color.Aqua, Color.DodgerBlue, Color.MediumOrchid };

		public void Update (Vector2 playPos)
		{
			if (img != null)
				img.Update ();

			// Stage 1 moves 2 per frame between moto.Y and 130 below it. A shot can lift it
			// above moto.Y; it then turns and goes down again.
			if (stage == 1) {
				if (down) {
					pos.Y += 2;
					if (pos.Y >= moto.Y + 130)
						down = false;
				} else {
					pos.Y -= 2;
					if (pos.Y <= moto.Y)
						down = true;
				}
			}

			// A falling spike drops once the player is below it and within 64 on X, speeding up
			// to 8 per frame, until rakkastop is set.
			if (rakka && !rakkastop) {
				if (Math.Abs (playPos.X - pos.X) < 64 && playPos.Y > pos.Y)
					fall = true;
				if (fall) {
					if (speed < 8)
						speed += 0.3f;
					pos.Y += speed;
				}
			}
		}

		public void Draw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 pos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);
			img.Draw (s, pos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);
		}

		public void colorinitialize (ContentManager content)
		{
			colorimg = content.Load<Texture2D> ("map/colorblock");
			num = 0;
		}

		/// <summary>
		/// The digits run 0 to 6; one past 6 goes back to 0.
		/// </summary>
		public void numUpdate ()
		{
			if (num > 6 || num < 0)
				num = 0;
		}

		public void numDraw (SpriteBatch s, int scrollX, int scrollY)
		{
			Vector2 pos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);
			s.Draw (colorimg, pos * Game1.scale, null, colors [num], 0f, Vector2.Zero, Game1.scale, SpriteEffects.None, 0);
		}
	}
}
