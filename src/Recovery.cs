/*
 * A pickup that pulses in size and, unless big, runs out. Update counts endcount down from 500 and
 * blinks the sprite during the last 120 counts. A big pickup resets endcount on every update, so
 * it never runs down. big must be set before Initialize, because that is where the 64-unit size is
 * chosen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
    internal class Recovery
    {
        public SpriteAnimation img;
        public Vector2 size = new Vector2(16, 16);

        public Vector2 pos;

        private float bigsmall;
        private byte count;
        public int endcount = 500;
        private Color color;
        public bool big;
        private float flashing;

        public void Initialize(ContentManager c, Vector2 initpos)
        {
            this.img = new SpriteAnimation();
            this.color = Color.White;
            this.bigsmall = 1.0f;
            this.count = 0;
            this.img.Initialize(c, "item/recovery", 4, 4, 1, new Vector2(32f, 32f),
                    new Vector2(16f, 16f), 0.1f, true);
            if (this.big)
            {
                this.size = new Vector2(64, 64);
            }
            this.pos = initpos;
            this.endcount = 500;
        }

        public void Update()
        {
            this.img.Update();
            this.endcount--;
            // Below 120, even counts give alpha 0 and odd counts give alpha 1, so the pickup
            // blinks every other update before running out.
            if (this.endcount < 120 && this.endcount % 2 == 0)
            {
                this.flashing = 0f;
            }
            else
            {
                this.flashing = 1f;
            }
            if (this.big)
            {
                this.endcount = 500;
            }
            // The pulse runs on a 19-update cycle: counts 1 to 9 shrink the scale by 0.01 each, to
            // about 0.91. Counts 10 to 18 grow it back to about 1.0, and count 19 resets to 0
            // without changing the scale.
            this.count++;
            if (this.count < 10)
            {
                this.bigsmall -= 0.01f;
            }
            else if (this.count < 19)
            {
                this.bigsmall += 0.01f;
            }
            else
            {
                this.count = 0;
            }
        }

        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            // Adds half the size to get the centre. X subtracts scrollX while Y adds scrollY,
            // which is the same sign convention Slime.Draw uses.
            Vector2 pos = new Vector2(this.pos.X + this.size.X / 2 - scrollX, this.pos.Y + this.size.Y / 2 + scrollY);
            if (!this.big)
            {
                this.img.Draw(s, pos * Game1.scale, 0f,
                    new Vector2(this.bigsmall, this.bigsmall) * Game1.scale, false, this.color * this.flashing);
            }
            else
            {
                // A big pickup is drawn at twice the pulse scale and without the blinking alpha.
                this.img.Draw(s, pos * Game1.scale, 0f,
                    new Vector2(this.bigsmall * 2f, this.bigsmall * 2f) * Game1.scale, false, this.color);
            }
        }
    }
}
