using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class Laser
	{
		//shockman（zakob stage4）のビーム
		Texture2D texture;

		public Vector2 pos;
		public Vector2 size;
		public Vector2 motopos;
		public Vector2 motosize;

		public float longer;//ビームの長さ（motosize.X いくつ分か）
		bool lastMuki;

		public void Load(ContentManager c, Vector2 segmentSize)
		{
			texture = c.Load<Texture2D>("enemy/zakoa/stage4/laser");
			motosize = segmentSize;
		}

		/// <summary>
		/// The beam starts at the emitter side of the 11x8 shockman sprite and runs left when muki.
		/// On a turn it starts again from the enemy, so the old length never shows on the new side.
		/// </summary>
		public void Update(bool muki, Vector2 zakobPos)
		{
			if (muki != lastMuki)
				longer = 0;
			lastMuki = muki;
			motopos = zakobPos + new Vector2(muki ? 0 : 11, 3);
			size = new Vector2(longer * motosize.X, motosize.Y);
			pos = muki ? motopos - new Vector2(size.X, 0) : motopos;
		}

		public void Draw(SpriteBatch s, int scrollX, int scrollY)
		{
			s.Draw(texture, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, null, Color.White,
				0, Vector2.Zero, size / new Vector2(texture.Width, texture.Height) * Game1.scale, SpriteEffects.None, 0);
		}
	}
}
