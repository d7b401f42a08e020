/*
 * An enemy that alternates between crawling toward the player and pausing. Update first points
 * Trance at the sheet chosen by the previous update's act, then runs the red behaviour on stage 9
 * or the green one otherwise, and finally counts down mutekicount. animupdate is called separately
 * and is what actually moves pos. Initialize must run before Load, because it creates the
 * animations that Load fills, and stage must be set before Load because it picks the sheets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
    internal class Slime
    {
        #region Field

        public bool slimeactiv = true;

        private SpriteAnimation Stop;

        private SpriteAnimation Move;

        /// <summary>
        /// Refers to either Stop or Move and holds no frames of its own; the instance made in
        /// Initialize is replaced on the first Update.
        /// </summary>
        private SpriteAnimation Trance;

        public Vector2 pos;

        /// <summary>
        /// Home position that animupdate snaps back to once the player is more than 1000 units
        /// away; it is not assigned anywhere in this class.
        /// </summary>
        public Vector2 motopos;

        public Vector2 speed;

        public Vector2 size;

        private int stopcount;

        public bool mstop;

        private float movex = 2.0f;

        public bool slimuki;

        public bool dead;

        public int greenHP = 1;

        public int redHP = 3;

        /// <summary>
        /// Drops by one per Update from 10. Hithantei stays true for the first nine updates and
        /// turns false on the tenth. Draw skips odd values, so the slime flickers until the count
        /// reaches 0.
        /// </summary>
        public int mutekicount = 10;

        private SpriteFont font;

        private Action act = Action.Move;

        private byte rcount;

        private byte lcount;

        public int stage;

        public bool Hithantei;

        #endregion Field

        #region Method

        public void Initialize()
        {
            this.size = new Vector2(32, 32);
            this.speed = new Vector2(0, 0);
            this.Move = new SpriteAnimation();
            this.Stop = new SpriteAnimation();
            this.Trance = new SpriteAnimation();

            this.mstop = false;
            if(Game1.HardMode)
            {
                this.greenHP = 3;
            }
            else
            {
                this.greenHP = 1;
            }
        }

        public void Load(ContentManager c)
        {
            // Only stages 0, 1 and 8 load sheets here: stage 0 loads the gray pair, and stages 1
            // and 8 load the same colored pair.
            switch (this.stage)
            {
                case 0:
                    Stop.Initialize(c, "enemy/slime/grayslimestop", 3, 3, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/slime/grayslime", 7, 7, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    break;

                case 1:
                    Stop.Initialize(c, "enemy/slime/slimestop", 3, 3, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/slime/slime", 7, 7, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    break;

                case 8:
                    Stop.Initialize(c, "enemy/slime/slimestop", 3, 3, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/slime/slime", 7, 7, 1,
                        new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    break;
            }
            this.font = c.Load<SpriteFont>("SpriteFont1");
        }

        public void Update(Vector2 playPos, byte playStage)
        {
            switch (this.act)
            {
                case Action.Stop:
                    // act is set later in this same call, so the sheet shown lags a behaviour
                    // change by one update.
                    this.Trance = this.Stop;
                    break;

                case Action.Move:
                    this.Trance = this.Move;
                    break;
            }
            // Stage 9 uses the red pattern, which turns sooner, moves for longer and pauses for
            // less time. Every other stage uses the green pattern.
            if(playStage != 9)
            {
                this.greenslime(playPos);
            }
            else
            {
                this.redslime(playPos);
            }

            if(this.mutekicount > 0)
            {
                this.mutekicount--;
            }
            if(this.mutekicount >= 1)
            {
                this.Hithantei = true;
            }
            if(this.mutekicount <= 0)
            {
                this.Hithantei = false;
            }
        }

        public void Draw(SpriteBatch s, int scrollX, int scrollY, byte playStage)
        {
            if(this.mutekicount % 2 == 0)
            {
                if(playStage != 9)
                {
                    Trance.Draw(s, (this.pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0.0f,
                    new Vector2(1, 1) * Game1.scale, this.slimuki, Color.White);
                }
                else
                {
                    Trance.Draw(s, (this.pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0.0f,
                    new Vector2(1, 1) * Game1.scale, this.slimuki, Color.Red);
                }
            }
        }

        public void animupdate(Vector2 playPos)
        {
            // The slime animates and moves only while the player is within 512 units on either
            // side. pos subtracts speed, so a positive speed.X moves it left. speed.Y drops by 0.2
            // per call, so pos.Y grows by 0.2, 0.4, 0.6 and so on. Between 512 and 1000 units the
            // slime freezes, and past 1000 it returns to motopos while keeping its speed.
            if (playPos.X + 512 > this.pos.X && playPos.X < this.pos.X + 512)
            {
                Trance.Update();
                this.pos -= this.speed;
                this.speed.Y -= 0.2f;
            }
            else if (playPos.X + 1000 < this.pos.X || playPos.X > this.pos.X + 1000)
            {
                this.pos = this.motopos;
            }
        }

        private void greenslime(Vector2 playPos)
        {
            if(!this.dead)
            {
                if(!this.mstop)
                {
                    this.act = Action.Move;
                    // stopcount measures the move phase. On the 101st update it exceeds 100, sets
                    // mstop and resets, and the stop block below then runs in that same call.
                    this.stopcount++;
                    this.slimeactiv = true;
                    if(playPos.X < this.pos.X)
                    {
                        this.rcount = 0;
                        // lcount counts consecutive updates with the player on the left, and only
                        // past 40 does the slime head left. Until then it keeps its previous
                        // speed, so it overshoots a player who crosses over. If the player's X
                        // equals pos.X, neither counter changes.
                        this.lcount++;
                        this.act = Action.Move;
                        if (this.lcount > 40)
                        {
                            this.speed.X = this.movex;
                            this.slimuki = false;
                        }
                    }
                    else if(playPos.X > this.pos.X)
                    {
                        this.lcount = 0;
                        this.rcount++;
                        this.act = Action.Move;
                        if (this.rcount > 40)
                        {
                            this.speed.X = -this.movex;
                            this.slimuki = true;
                        }
                    }
                    if(this.stopcount > 100)
                    {
                        this.mstop = true;
                        this.stopcount = 0;
                    }
                }
                // The stop phase zeroes speed.X for about 101 updates, including the one that
                // entered it. Stopping does not reset lcount or rcount, so movement resumes at
                // once if the same side's counter is already past 40.
                if(this.mstop)
                {
                    this.act = Action.Stop;
                    this.stopcount++;
                    this.speed.X = 0;
                    this.slimeactiv = false;
                    if (this.stopcount > 100)
                    {
                        this.mstop = false;
                        this.stopcount = 0;
                    }
                }
            } 
        }

        private void redslime(Vector2 playPos)
        {
            if (!this.dead)
            {
                if (!this.mstop)
                {
                    this.act = Action.Move;
                    this.stopcount++;
                    this.slimeactiv = true;
                    if (playPos.X < this.pos.X)
                    {
                        // The red slime faces the player immediately and starts moving after 20
                        // updates instead of 40.
                        this.slimuki = false;
                        this.rcount = 0;
                        this.lcount++;
                        this.act = Action.Move;
                        if (this.lcount > 20)
                        {
                            this.speed.X = this.movex;
                        }
                    }
                    else if (playPos.X > this.pos.X)
                    {
                        this.slimuki = true;
                        this.lcount = 0;
                        this.rcount++;
                        this.act = Action.Move;
                        if (this.rcount > 20)
                        {
                            this.speed.X = -this.movex;
                        }
                    }
                    // The red slime moves for 151 updates and then stops for 76, because its stop
                    // branch exits once stopcount exceeds 75.
                    if (this.stopcount > 150)
                    {
                        this.mstop = true;
                        this.stopcount = 0;
                    }
                }
                if (this.mstop)
                {
                    this.act = Action.Stop;
                    this.stopcount++;
                    this.speed.X = 0;
                    this.slimeactiv = false;
                    if (this.stopcount > 75)
                    {
                        this.mstop = false;
                        this.stopcount = 0;
                    }
                }
            }
        }
        #endregion Method

        #region Enumer

        /// <summary>
        /// Chooses which sheet Update copies into Trance.
        /// </summary>
        private enum Action
        {
            Stop, Move
        }
    }

    #endregion Enumer
}
