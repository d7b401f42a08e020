/*
 * Shows the start banner once. Initialize picks the sheet, makes it hold its final frame and
 * starts a single play. Update then advances it, and Draw places it at pos scaled by Game1.scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
    internal class Ready
    {
        public SpriteAnimation anim;
        public Vector2 pos;

        public void Initialize(ContentManager c, byte playStage)
        {
            // An x of -75 puts the banner's left edge off screen.
            pos = new Vector2(-75.0f, 124.0f);
            anim = new SpriteAnimation();
            anim.IsKeepEndFrame = true;
            // Stage 0 gets the gray sheet, and every stage from 1 up gets the colored one.
            if (playStage >= 1)
            {
                anim.Initialize(c, "map/startanim", 8, 4, 2, new Vector2(641.0f, 195.0f),
                    new Vector2(0, 0), 0.25f, false);
            }
            else
            {
                anim.Initialize(c, "map/startanimgray", 8, 4, 2, new Vector2(641.0f, 195.0f),
                    new Vector2(0, 0), 0.25f, false);
            }
            anim.PlayOnce();
        }

        public void Update()
        {
            anim.Update();
        }

        public void Draw(SpriteBatch s)
        {
            anim.Draw(s, new Vector2(this.pos.X, this.pos.Y) * Game1.scale, 0.0f, new Vector2(1.0f, 1.0f) * Game1.scale, false, Color.White);
        }
    }
}
