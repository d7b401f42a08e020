/*
 * Fades a black screen overlay in and out. Setting the shared static switchon makes Update raise
 * opacity on each call until it reaches 1, then clear the flag so later calls lower it again. Draw
 * tints the texture black at that opacity. Opaque starts at 1, so the screen begins black and
 * fades in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Renvadex
{
    class BlackOut
    {
        private Texture2D img;

        public void Load(Microsoft.Xna.Framework.Content.ContentManager c) //Can be used for changing between maps/dungeons and taking power off the hero before boss fights etc
        {
            img = c.Load<Texture2D>("bo");
        }
        public static bool switchon = false;
        public static float opaque = 1f;
        public void Update()
        {
            if (switchon == true)
            {
                if (opaque >= 1f) //max is 1
                {
                    switchon = false;
                }
                if (opaque <= 1f)
                {
                    // At 0.025 per call, going from 0 to 1 takes 40 updates.
                    opaque = opaque + 0.025f;
                }
            }
            else
            {
                if (opaque >= 0) 
                {
                    opaque = opaque - 0.025f;
                }
            }
        }
        public void Draw(SpriteBatch s,Vector2 windowSize)
        {
            // The window size, times Game1.scale, is passed as the scale factor.
            s.Draw(img, Vector2.Zero, null, Color.Black * opaque, 0, Vector2.Zero, new Vector2(windowSize.X, windowSize.Y) * Game1.scale, SpriteEffects.None, 0);
        }
    }
}
