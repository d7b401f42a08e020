/*
 * Draws the on-screen gauges: a row of five empty hearts with HP filled in as half hearts, barrier
 * icons for BP, and an item icon. Load loads the textures and creates the three looping
 * animations, so it must run before Update or any draw call. Update advances each animation by one
 * step per call, alongside the draws. Every position is a fixed screen coordinate multiplied by
 * Game1.scale, so the whole layout scales with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
    internal class LifeGauge
    {
        #region Field

        private Texture2D lifeImg;

        private Texture2D lifegauge;

        private Texture2D bpgauge;

        private SpriteAnimation hart;

        private SpriteAnimation barriepoint;

        private Texture2D hartempty;

        public Vector2 pos = new Vector2(0f, 0f);

        private SpriteAnimation melanReturn;

        #endregion Field

        #region Method

        public void Initialize()
        {
        }

        public void Load(ContentManager c)
        {
            this.lifeImg = c.Load<Texture2D>("ui/life");
            this.lifegauge = c.Load<Texture2D>("ui/lifegauge");
            this.bpgauge = c.Load<Texture2D>("ui/bpgauge");
            this.hart = new SpriteAnimation();
            hart.Initialize(c, "ui/hart", 4, 4, 1, new Vector2(32f, 64f),
                new Vector2(0f, 0f), 0.09f, true);
            this.barriepoint = new SpriteAnimation();
            barriepoint.Initialize(c, "player/barrier", 4, 4, 1,
                new Vector2(48f, 48f), new Vector2(0f, 0f), 0.09f, true);
            this.hartempty = c.Load<Texture2D>("ui/hartempty");
            this.melanReturn = new SpriteAnimation();
            melanReturn.Initialize(c, "item/item6", 2, 2, 1,
                new Vector2(32f, 32f), new Vector2(0f, 0f), 0.09f, true);
        }

        public void Update()
        {
            this.hart.Update();
            this.barriepoint.Update();
            this.melanReturn.Update();
        }

        public void Draw(SpriteBatch s, sbyte HP)
        {
            // The five empty slots sit 24 units apart starting at x=32, so the last one is at
            // x=128 before scaling.
            for (int i = 0; i < 5; i++)
            {
                s.Draw(this.hartempty, new Vector2(32 + 24 * i, 20) * Game1.scale, null, Color.White,
                    0, Vector2.Zero, new Vector2(0.8f, 0.8f) * Game1.scale, SpriteEffects.FlipHorizontally, 0);
            }
            // Each HP point is half a heart, stepped 12 units, so two points fill one 24-unit
            // slot: HP 5 draws halves at x=32, 44, 56, 68 and 80, which is two whole hearts plus
            // one half. HP of zero or below draws nothing, and values above 10 run past the five
            // slots.
            for (int i = 0; i < HP; i++)
            {
                // Odd indices pass true as the bool argument, so the second half of each pair is
                // drawn the opposite way to the first.
                if (i % 2 == 1)
                {
                    this.hart.Draw(s, new Vector2(32 + 12 * i , 20) * Game1.scale, 0f,
                    new Vector2(0.4f, 0.4f) * Game1.scale, true, Color.White);
                }
                else
                {
                    this.hart.Draw(s, new Vector2(32 + 12 * i, 20) * Game1.scale, 0f,
                    new Vector2(0.4f, 0.4f) * Game1.scale, false, Color.White);
                }
            }
        }

        public void DrawBP(SpriteBatch s, sbyte BP)
        {
            int x = 0;
            // Integer division gives one barrier icon per two BP and drops the remainder: BP 5
            // draws icons at x=32 and x=56. BP below 2 draws nothing.
            for (; x < (BP / 2); x++)
            {
                barriepoint.Draw(s, new Vector2(32 + 24 * (x) , 46) * Game1.scale, 0f,
                    new Vector2(0.5f, 0.5f) * Game1.scale, false, Color.White);
            }
        }

        public void DrawItem6(SpriteBatch s)
        {
            melanReturn.Draw(s, new Vector2(10, 36) * Game1.scale, 0f,
                    new Vector2(0.6f, 0.6f) * Game1.scale, false, Color.White);
        }

        #endregion Method
    }
}
