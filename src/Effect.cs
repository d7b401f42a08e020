/*
 * Draws a charge effect that follows the player, choosing one of three sprite animations from
 * Game1.chargetime on every frame. Initialize must run before Load, because Load sets up the
 * animation objects that Initialize creates. Update must run before Draw, because trance is
 * assigned only in Update. Update stores the player position shifted by origin, and Draw turns it
 * into a screen position by subtracting scrollX, adding scrollY and multiplying by Game1.scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Renvadex
{
    class Effect
    {
        /// <summary>
        /// スプライトアニメーションの使用駅
        /// </summary>
        SpriteAnimation charge1;
        SpriteAnimation charge2;
        SpriteAnimation charge3;
        SpriteAnimation trance;

        private Texture2D C1;

        /// <summary>
        /// 位置
        /// </summary>
        public Vector2 pos;
        SpriteFont font;
        /// <summary>
        /// Update adds this to the player position, and the C1 draw subtracts 16 again. With
        /// playPos (100, 200), pos is (116, 216), and C1's corner lands back at (100, 200) before
        /// scrolling.
        /// </summary>
        Vector2 origin = new Vector2(16f, 16f);
        /// <summary>
        /// アニメーションの初期化
        /// </summary>
        public void Initialize(Vector2 initpos)
        {

            pos = initpos;
            charge1 = new SpriteAnimation();
            charge2 = new SpriteAnimation();
            charge3 = new SpriteAnimation();
        }
        public void Load(ContentManager c)
        {
            charge1.Initialize(c, "player/charge1", 5, 5, 1, new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);
            charge2.Initialize(c, "player/charge2", 5, 5, 1, new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);
            charge3.Initialize(c, "player/charge3", 10, 10, 1, new Vector2(20, 20), new Vector2(11, 10), 0.2f, true);
            C1 = c.Load<Texture2D>("player/C1");
            font = c.Load<SpriteFont>("SpriteFont1");
        }
        public void Update(Vector2 playPos)
        {
            // chargetime 2 selects charge2 and 3 or more selects charge3. Every other value,
            // including zero and negatives, falls back to charge1.
            if (Game1.chargetime == 2)
            {
                trance = charge2;
            }
            else if (Game1.chargetime >= 3)
            {
                trance = charge3;
            }
            else
            {
                trance = charge1;
            }
            // Only the selected animation advances; the other two keep their current frame until
            // chosen again.
            trance.Update();
            pos = playPos + origin;

        }
        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            if (Game1.chargetime == 1)
            {
                trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f + Game1.chargetime / 8, 1.0f + Game1.chargetime / 8) * Game1.scale, false, Color.White);
            }
            else if (Game1.chargetime == 2)
            {
                trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f + Game1.chargetime / 8, 1.0f + Game1.chargetime / 8) * Game1.scale, false, Color.White);
            }
            else if (Game1.chargetime >= 3)
            {
                // This branch divides chargetime by 4 where the other three divide by 8; otherwise
                // all four calls are the same.
                trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f + Game1.chargetime / 4, 1.0f + Game1.chargetime / 4) * Game1.scale, false, Color.White);
            }
            else
            {
                trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f + Game1.chargetime / 8, 1.0f + Game1.chargetime / 8) * Game1.scale, false, Color.White);
            }
            if (Game1.chargetime == 1)
            {
                // Drawn after the animation so it sits on top, and only while chargetime is
                // exactly 1.
                s.Draw(C1, (pos - new Vector2(16 + scrollX, 16 - scrollY)) * Game1.scale, null, Color.White, 0, new Vector2(0, 0), Game1.scale, SpriteEffects.None, 0);
            }
        }
    }
}
