/*
 * Holds two death animations for the player and keeps them at the player's position. Initialize
 * must run before Update, Draw or Draw2, and Update advances both animations and stores the
 * position that the two draw methods use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Renvadex
{
    class Playerdead
    {
        public void Initialize(ContentManager c)
        {
            playerdead = new SpriteAnimation();
            playerdead2 = new SpriteAnimation();
            playerdead.Initialize(c, "player/playerdead", 12, 12, 1, new Vector2(128, 128), new Vector2(48, 48), 0.2f, false);
            playerdead2.Initialize(c, "player/playerdead2", 24, 12, 2, new Vector2(128, 128), new Vector2(48, 48), 0.3f, false);
        }

        public void Update(Vector2 playPos)
        {
            playerdead.Update();
            playerdead2.Update();
            // deadcount starts at 0, so only the first Update (when deadcount becomes 1) starts
            // both animations with PlayOnce, and later frames only advance them. Setting deadcount
            // back to 0 starts them again.
            deadcount++;
            if (deadcount < 2)
            {
                playerdead.PlayOnce();
                playerdead2.PlayOnce();
            }
            pos = playPos;
        }

        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            // Subtracting (scrollX, -scrollY) takes scrollX off X and adds scrollY to Y before
            // scaling; for example, pos (200, 100), scroll (50, 20) and scale 2 draw at (300,
            // 240).
            playerdead.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
                0, new Vector2(1, 1) * Game1.scale,
                false, Color.White);

        }
        public void Draw2(SpriteBatch s, int scrollX, int scrollY)
        {
            playerdead2.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
                0, new Vector2(1, 1) * Game1.scale,
                false, Color.White);
        }
        SpriteAnimation playerdead;
        SpriteAnimation playerdead2;
        public Vector2 pos;
        public int deadcount;
    }
}
