/*
 * Plays the looping warp gate animation at the checkpoint position. Initialize creates the
 * animation, so it must come before Update or Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	/// <summary>
	/// The 96x96 warp gate the player comes out of at pos + (32, 40).
	/// </summary>
	class StartBlock
	{
		public Vector2 pos;
		SpriteAnimation img;

		public void Initialize (ContentManager content, Vector2 checkPoint, byte playStage)
		{
			pos = checkPoint;
			img = new SpriteAnimation ();
			img.Initialize (content, "title/warp1", 5, 5, 1, new Vector2 (96, 96), Vector2.Zero, 0.15f, true);
		}

		public void Update (byte playStage)
		{
			img.Update ();
		}

		public void Draw (SpriteBatch spriteBatch, int scrollX, int scrollY)
		{
			// X subtracts scrollX but Y adds scrollY, as the other draw methods do, before
			// Game1.scale is applied.
			Vector2 pos = new Vector2 (this.pos.X - scrollX, this.pos.Y + scrollY);
			img.Draw (spriteBatch, pos * Game1.scale, 0f, new Vector2 (1, 1) * Game1.scale, false, Color.White);
		}
	}
}
