/*
 * Shows a boss's death animation at the place where it fell, drawn relative to the camera scroll.
 * Initialize must run before Load, because it creates the SpriteAnimation that Load sets up by
 * stage number and starts playing once. Each Update advances the animation, and on stage 3 it also
 * carries the body along a rising, then falling, arc. Draw maps the world position to the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Renvadex
{
    class DeadBoss
    {
        SpriteAnimation boss;

        /// <summary>
        /// Only stage 3 uses this. It is subtracted from pos each Update while its Y drops by 0.2,
        /// so the body rises 5, then 4.8, then 4.6 and so on, and turns to fall after about 25
        /// updates.
        /// </summary>
        public Vector2 speed = new Vector2(0, 5);
        public bool muki;
        public Color color = Color.White;
        public Vector2 pos;
        public Vector2 deadpos;
        public Vector2 size;

        public void Initialize(Vector2 initpos, int scrollX)
        {
            pos = initpos;

            size = new Vector2(8, 8);

            boss = new SpriteAnimation();

            // initpos with scrollX removed from X, e.g. (400,100) at scroll 160 gives (240,100).
            deadpos = pos - new Vector2(scrollX, 0);
        }

        /// <summary>
        /// Chooses the death sheet by stage number and starts it once. Stage 9 reuses the knight
        /// sheet with 4 frames instead of 7, and the knight sheets pass 48,32 where the others pass
        /// 32,32.
        /// </summary>
        public void Load(ContentManager c, byte playStage)
        {
            switch (playStage)
            {
                case 1:
                    boss.Initialize(c, "enemy/dead/knighdead",
                        7, 7, 1, new Vector2(48,32), new Vector2(0,0), 0.1f, false);
                    break;
                case 2:
                    boss.Initialize(c, "enemy/dead/golemdead",
                        15, 15, 1, new Vector2(32, 32), new Vector2(0, 0), 0.15f, false);
                    break;
                case 3:
                    boss.Initialize(c, "enemy/dead/penguindead",
                        1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, false);
                    break;
                case 4:
                    boss.Initialize(c, "enemy/dead/Voltdead",
                    10, 10, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, false);
                    break;
                case 5:
                    boss.Initialize(c, "enemy/dead/torijindead",
                    8, 8, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, false);
                    break;
                case 6:
                    boss.Initialize(c, "enemy/dead/witchdead",
                    11, 11, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, false);
                    break;
                case 9:
                    boss.Initialize(c, "enemy/dead/knighdead",
                        4, 4, 1, new Vector2(48, 32), new Vector2(0, 0), 0.1f, false);
                    break;
                default:
                    break;
            }
            boss.PlayOnce();
        }

        public void Update(byte playStage)
        {
            boss.Update();
            if (playStage == 3)
            {
                pos -= speed;
                speed.Y -= 0.2f;
            }
        }

        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            // World to screen: X minus scrollX, Y plus scrollY, then both multiplied by
            // Game1.scale.
            boss.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, muki, Color.White);
        }
    }
}
