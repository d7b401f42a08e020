using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	/// <summary>
	/// Death animations of zakos killed by a shot, played once over the enemy's top left. Each
	/// Create adds one to those already running, and each is dropped when it has played.
	/// </summary>
	class EnemyDead
	{
		List<SpriteAnimation> anim = new List<SpriteAnimation>();
		List<Vector2> pos = new List<Vector2>();

		/// <summary>
		/// Game1.Initialize calls this with Vector2.Zero before any enemy exists, so that call only
		/// loads the sheet.
		/// </summary>
		public void Create(ContentManager Content, Vector2 initpos)
		{
			SpriteAnimation a = new SpriteAnimation();
			a.Initialize(Content, "enemy/dead/zakodead", 8, 8, 1, new Vector2(32, 32), new Vector2(0, 0), 0.25f, false);
			if (initpos == Vector2.Zero)
				return;
			a.PlayOnce();
			anim.Add(a);
			pos.Add(initpos);
		}

		public void Update()
		{
			for (int i = anim.Count - 1; i >= 0; i--)
			{
				anim[i].Update();
				if (anim[i].IsEnd)
				{
					anim.RemoveAt(i);
					pos.RemoveAt(i);
				}
			}
		}

		public void Draw(SpriteBatch s, int scrollX, int scrollY)
		{
			for (int i = 0; i < anim.Count; i++)
			{
				anim[i].Draw(s, (pos[i] - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
			}
		}
	}
}
