/*
 * Spawns and animates a one-shot burst of small sprite fragments at a point. Crashes.Create loads
 * one texture and adds 110 Crash pieces to its list in three batches, each batch with its own
 * random launch velocity. Update advances every piece and removes those whose lifetime has run
 * out. Draw renders the remaining pieces offset by the camera scroll. Calling Create again adds a
 * second burst to the same list; new pieces get the newly loaded texture, while older pieces keep
 * their own reference.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Renvadex {
    class Crashes {

        /// <summary>
        /// Texture given to every piece made by Create; each Crash keeps its own reference to it.
        /// </summary>
        private Texture2D img;

        private List<Crash> crash = new List<Crash>();

        public void Create(ContentManager Content, Vector2 pos, string path) {
            img = Content.Load<Texture2D>(path);

            // First batch of 30 launches nearly straight up: x about ±0.2, y about -8 to -6, so
            // these pieces fly highest.
            for (int i = 0; i < 30; i++) {
                Crash a = new Crash();
                a.Initialize(pos, Color.White);
                a.velocity = new Vector2(Game1.rand.Next(-50, 50) / 250f, -7 + Game1.rand.Next(-50, 50) / 50f);
                a.rot = Game1.rand.Next(0, 360) * (float)Math.PI / 180f;
                a.scale = Game1.rand.Next(30, 150) / 100f;
                a.img = img;
                crash.Add(a);



            }
            // 50 pieces with a wide sideways spread of about ±3 and y near -5, giving a fan-shaped
            // spray.
            for (int i = 0; i < 50; i++) {


                Crash a = new Crash();
                a.Initialize(pos, Color.White);
                a.velocity = new Vector2(Game1.rand.Next(-150, 150) / 50f, -5 + Game1.rand.Next(-50, 50) / 50f);
                a.rot = Game1.rand.Next(0, 360) * (float)Math.PI / 180f;
                a.scale = Game1.rand.Next(30, 150) / 100f;
                a.img = img;
                crash.Add(a);





            }
            // 30 pieces thrown sideways at up to about ±5 with no upward speed, so they only drop
            // under gravity.
            for (int i = 0; i < 30; i++) {

                Crash a = new Crash();
                a.Initialize(pos, Color.White);
                a.velocity = new Vector2(Game1.rand.Next(-150, 150) / 30f, 0);
                a.rot = Game1.rand.Next(0, 360) * (float)Math.PI / 180f;
                a.scale = Game1.rand.Next(30, 150) / 100f;
                a.img = img;
                crash.Add(a);


            }
        }

        public void Update() {
            // RemoveAt(i--) steps the index back so the element that shifts into slot i is not
            // skipped.
            for (int i = 0; i < crash.Count; i++) {
                if (crash[i].Update()) {
                    crash.RemoveAt(i--);
                }
            }

        }



        public void Draw(SpriteBatch s, int scrollX, int scrollY) {
            for (int i = 0; i < crash.Count; i++) {
                crash[i].Draw(s, Color.White, scrollX, scrollY);
            }
        }

    }



    class Crash {


        public Texture2D img;
        public Vector2 pos;
        public Vector2 velocity;

        public float rot;
        public float scale;

        /// <summary>
        /// Lifetime counter, decremented once per Update; the piece reports itself finished once
        /// this drops below 50, which is after 51 updates.
        /// </summary>
        private byte deletecount = 100;

        /// <summary>
        /// Opacity factor for the draw colour, recomputed as deletecount / 400, so it falls from
        /// about 0.25 to about 0.12 over the piece's life.
        /// </summary>
        private float toumei = 1;

        public void Initialize(Vector2 initpos, Color initcolor) {
            pos = initpos;
            rot = Game1.rand.Next(0, 360) * (float)Math.PI / 180f;
            scale = Game1.rand.Next(30, 150) / 100f;
        }

        /// <summary>
        /// Gravity is applied before damping: adding 0.2 and then multiplying by 0.95 every update
        /// drives the fall speed toward 3.8, because v = (v + 0.2) × 0.95 settles at 0.19 / 0.05. A
        /// return value of true tells Crashes to remove the piece.
        /// </summary>
        public bool Update() {
            velocity.Y += 0.2f;
            velocity *= 0.95f;
            pos += velocity;

            deletecount--;
            toumei = deletecount / 400f;
            if (deletecount < 50) {
                return true;
            }

            return false;
        }


        public void Draw(SpriteBatch s, Color color, int scrollX, int scrollY) {
            Vector2 posiDraw = new Vector2(pos.X - scrollX, pos.Y - scrollY);
            // Only the 6×6 top-left region of the texture is drawn, rotated about its top-left
            // corner. The position is scroll-adjusted first and then multiplied by Game1.scale, as
            // the size is.
            s.Draw(img, posiDraw * Game1.scale, new Rectangle(0, 0, 6, 6), color * toumei, rot, new Vector2(0, 0), scale * Game1.scale, SpriteEffects.None, 1);
        }


    }
}
