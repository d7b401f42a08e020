/*
 * Draws a background layer, animated or still, with an optional cloud strip, and moves them each
 * frame according to the play stage passed in. Update scrolls both and, in stages 12 and 13, steps
 * a rainbow tint held in Red, Green and Blue that Draw then applies. Draw maps world positions to
 * the screen through the scroll values and Game1.scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class Back
	{
		/// <summary>
		/// Target channel levels for the rainbow tint, on the 0 to 1 float colour scale.
		/// </summary>
		const float max = 0.1f;
		const float half = 0.05f;
		const float zero = 0;

		public Texture2D img;
		public SpriteAnimation animImg;
		public Vector2 size = new Vector2 (32, 32);
		public Texture2D cloud;

		public bool anim;
		public Vector2 pos;
		public Vector2 motoPos;
		public Vector2 cloudPos;

		Color color = Color.White;
		/// <summary>
		/// How far each colour channel moves per frame toward its target.
		/// </summary>
		float pluscolor = 0.0025f;

		float Red;
		float Green;
		float Blue;
		byte colorNum;
		ushort colorCount;

		public void Update (float maxBackPosX, byte playStage)
		{
			if (this.anim) {
				this.animImg.Update ();
			}
			// Stage 7 scrolls the layer left 2 per frame and wraps it from past -512 back to 512.
			if (playStage == 7) {
				if (this.pos.X < -512) {
					this.pos.X = 512;
				}
				this.pos.X -= 2;
			}

			if (playStage == 12 || playStage == 13) {
				colorRainbow ();
			}

			// On the wrap frame the cloud does not also move, so it lands exactly on maxBackPosX.
			if (this.cloudPos.X <= -512) {
				this.cloudPos.X = maxBackPosX;
			} else {
				this.cloudPos.X -= 2;
			}

		}

		public void Draw (SpriteBatch spriteBatch, int scrollX, int scrollY, byte playStage)
		{

			Vector2 backpos;
			// Stage 9 scrolls the layer at half speed, with integer division dropping the odd
			// unit; stage 7 ignores scrolling because Update already moves it.
			if (playStage == 9) {
				backpos = new Vector2 (this.pos.X - (scrollX / 2), this.pos.Y + (scrollY / 2));
			} else if (playStage == 7) {
				backpos = new Vector2 (this.pos.X, this.pos.Y);

			} else {
				backpos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);

			}

			Vector2 cloudpos = new Vector2 (cloudPos.X - scrollX, cloudPos.Y + scrollY);
			

			// Stages 12 and 13 draw only the tinted image, at a further 0.6 factor, with no
			// animation or clouds.
			if (playStage == 12 || playStage == 13) {
				spriteBatch.Draw (img, backpos * Game1.scale, null, color * 0.6f, 0, new Vector2 (0f, 0f), Game1.scale, SpriteEffects.None, 0);
			} else if (this.anim) {
				animImg.Draw (spriteBatch, backpos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);
			} else {
				spriteBatch.Draw (img, backpos * Game1.scale, null, color, 0, new Vector2 (0f, 0f), Game1.scale, SpriteEffects.None, 0);
				if (cloud != null) {
					spriteBatch.Draw (cloud, cloudpos * Game1.scale, null, color, 0, new Vector2 (0f, 0f), Game1.scale, SpriteEffects.None, 0);
				}
			}
		}

		void colorRainbow ()
		{
			// Each of the ten hue phases lasts 10 frames; at count 100 colorNum is 10, no case
			// runs and the count restarts.
			colorCount++;
			colorNum = (byte)(colorCount / 10);
			color = new Color (Red, Green, Blue, 0.6f);

			if (colorNum > 9) {
				colorCount = 0;
			}
			switch (colorNum) {
			case 0:
				colorChange (max, zero, zero);
				break;
			case 1:
				colorChange (max, half, zero);
				break;
			case 2:
				colorChange (max, max, zero);
				break;
			case 3:
				colorChange (half, max, zero);
				break;
			case 4:
				colorChange (zero, max, zero);
				break;
			case 5:
				colorChange (zero, max, half);
				break;
			case 6:
				colorChange (zero, half, max);
				break;
			case 7:
				colorChange (zero, zero, max);
				break;
			case 8:
				colorChange (half, zero, max);
				break;
			case 9:
				colorChange (max, zero, half);
				break;
			}


		}

		void colorChange (float r, float g, float b)
		{
			// A channel rises by pluscolor while below r + pluscolor and otherwise falls, so it
			// climbs to the target and then hovers within one step; 0 to max takes about 40
			// frames.
			if (Red - pluscolor < r) {
				Red += pluscolor;
			} else if (Red + pluscolor > r) {
				Red -= pluscolor;
			} else {
				Red = r;
			}
			if (Green - pluscolor < g) {
				Green += pluscolor;
			} else if (Green + pluscolor > g) {
				Green -= pluscolor;
			} else {
				Green = g;
			}
			if (Blue - pluscolor < b) {
				Blue += pluscolor;
			} else if (Blue + pluscolor > b) {
				Blue -= pluscolor;
			} else {
				Blue = b;
			}
		}

	}
}
