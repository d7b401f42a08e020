/*
 * A single enemy class whose sprites, hit points and behavior are chosen by the stage number,
 * which must be set before Initialize and Load. Initialize creates the animation objects and sets
 * size and HP, then Load fills those same objects from content, so the order is Initialize, Load,
 * and then the per-frame calls. Each frame, Update runs the stage's routine, which sets act,
 * facing, speed, the move and stop phase and the shotok flag, and then counts mutekicount down.
 * animupdate applies speed to pos while the player is near, and Draw renders the chosen animation
 * with scrolling and scale. Public flags such as shotok, laseron, slimeactiv and Hithantei are for
 * other code to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Renvadex
{
    class ZakoB
    {
        public ZakoB()
        {
        }
        /// <summary>
        /// Resets speed and the stop phase, creates the four animation objects that Load sets up,
        /// and scales HP by modeHP. A stage with no case here keeps whatever HP it already had.
        /// </summary>
        public void Initialize()
        {
            if (stage == 3)
            {
                size = new Vector2(64, 64);
            }
            else 
            {
                size = new Vector2(32, 32);
            }
            speed = new Vector2(0, 0);
            Move = new SpriteAnimation();
            Stop = new SpriteAnimation();
            Attack = new SpriteAnimation();
            Trance = new SpriteAnimation();
            mstop = false;
            // Hard mode doubles hit points; for example, stage 1 gives 4 × 1 = 4 HP normally and 4
            // × 2 = 8 in hard mode.
            if (Game1.HardMode)
            {
                modeHP = 2;
            }
            else 
            {
                modeHP = 1;
            }
            switch (stage)
            {
                case 1:
                    HP = kusakariHP*modeHP;
                    // Stage 1 replaces the 32 by 32 size chosen above.
                    size = new Vector2(64, 32);
                    break;
                case 2:
                    HP = ariHP*modeHP;
                    break;
                case 3:
                    HP = snowHP*modeHP;
                    break;
                case 4:
                    HP = shockHP*modeHP;
                    break;
                case 6:
                    HP = wizHP*modeHP;
                    break;
                case 9:
                    HP = 3 * modeHP;
                    break;
                case 11:
                    HP = modeHP;
                    break;
                case 14:
                    HP = 4 * modeHP;
                    break;
            }

        }

        /// <summary>
        /// Must follow Initialize, which creates the objects these calls set up. Stages 3, 4 and 11
        /// set up only Move, and their routines only ever set act to Move.
        /// </summary>
        public void Load(ContentManager c)
        {
            switch (stage)
            {
                case 1:
                    // Stop and Move share one sheet here and differ only in the 0.2 and 0.09
                    // arguments.
                    Stop.Initialize(c, "enemy/zakoa/stage1/kusakariman", 2, 2, 1, new Vector2(64, 64), new Vector2(0, 32), 0.2f, true);
                    Move.Initialize(c, "enemy/zakoa/stage1/kusakariman", 2, 2, 1, new Vector2(64, 64), new Vector2(0, 32), 0.09f, true);
                    break;
                case 2:
                    Move.Initialize(c, "enemy/zakoa/stage2/armadillo_roll", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
                    Stop.Initialize(c, "enemy/zakoa/stage2/armadillo_stop", 8, 8, 1, new Vector2(32, 32), new Vector2(0, 0), 0.07f, true);
                    break;
                case 3:
                    Move.Initialize(c, "enemy/zakoa/stage3/snowman", 11, 11, 1, new Vector2(64, 64), new Vector2(0, 0), 0.3f, true);
                    break;
                case 4:
                    Move.Initialize(c, "enemy/zakoa/stage4/shockman", 1, 1, 1, new Vector2(11, 8), new Vector2(0, 0), 0.3f, true);
                    break;
                case 6:
                    Move.Initialize(c, "enemy/zakoa/stage6/wizatack", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
                    Stop.Initialize(c, "enemy/zakoa/stage6/wiz", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.07f, true);
                    break;
                // Stage 9 reuses the stage 6 sprites and, in Update, the same wiz routine.
                case 9:
                    Move.Initialize(c, "enemy/zakoa/stage6/wizatack", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
                    Stop.Initialize(c, "enemy/zakoa/stage6/wiz", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.07f, true);
                    break;
                case 11:
                    Move.Initialize(c, "enemy/shotman/shotman", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.3f, true);
                    break;
                case 14:
                    Stop.Initialize(c,"enemy/slime/slimestop",3,3,1,new Vector2(32, 32),new Vector2(0, 0),0.09f,true);
                    Move.Initialize(c, "enemy/slime/slime", 7, 7, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    break;
            }
            font = c.Load<SpriteFont>("SpriteFont1");
        }

        public void Update(Vector2 playPos)
        {
            // Trance is chosen from act before the stage routine runs, so any change of act made
            // below shows only on the next Update.
            switch (act)
            {
                case Action.Stop:
                    Trance = Stop;
                    break;
                case Action.Move:
                    Trance = Move;
                    break;
            }
            switch (stage)
            {
                case 1:
                    kusakariman(playPos);
                    break;
                case 2:
                    arijigoku(playPos);
                    break;
                case 3:
                    snowman(playPos);
                    break;
                case 4:
                    shockman(playPos);
                    break;
                case 6:
                    wiz(playPos);
                    break;
                case 9:
                    wiz(playPos);
                    break;
                case 11:
                    shotman();
                    break;
                case 14:
                    redslime(playPos);
                    break;
            }
			// mutekicount stops at 0 and does not go below it. Hithantei is true while it is 1 or
			// more, so the default of 10 keeps Hithantei true for the first nine Updates: 10
			// becomes 9, and so on down to 2 becoming 1, and the tenth Update reaches 0.
			if (mutekicount > 0) mutekicount--;
			if (mutekicount >= 1)Hithantei = true;
			if (mutekicount <= 0)Hithantei = false;
        }

        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
			// Skipping odd mutekicount values makes the sprite blink every other frame while the
			// count runs down, and it draws steadily once the count reaches 0.
			if (mutekicount % 2 == 0)
			{
				// Stage 14 always draws red. Other stages draw white above 1 HP and red at 1 HP or
				// below.
				if (stage != 14)
					if (HP > 1)
						Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
							0, new Vector2(1, 1) * Game1.scale,
							muki, Color.White);
					else
						Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
							0, new Vector2(1, 1) * Game1.scale,
							muki, Color.Red);
				else
					Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
							0, new Vector2(1, 1) * Game1.scale,
							muki, Color.Red);
			}
		}

        /// <summary>
        /// Moves the enemy only while it is less than 512 pixels from the player horizontally. For
        /// example, with the player at X 1000, an enemy at 1400 moves, one at 1600 stays frozen,
        /// and one at 2100, more than 1000 away, jumps back to motopos unless laseron is set.
        /// </summary>
        public void animupdate(Vector2 playPos)
        {
            if (playPos.X + 512 > pos.X && playPos.X < pos.X + 512)
            {
                Trance.Update();
                // Stages 6 and 9 apply only speed.X, since wiz places them directly.
                if (stage != 6 && stage != 9)
                {
                    pos -= speed;
                }
                else
                {
                    pos.X -= speed.X;
                }
                // For stages other than 4, 6 and 9, speed.Y drops by 0.5 each active frame, and
                // pos -= speed turns that into a growing rise in pos.Y of 0.5, then 1, then 1.5.
                // Stage 4 moves vertically only inside shockman.
                if (stage != 4) speed.Y -= 0.5f;
            }
            else if (playPos.X + 1000 < pos.X || playPos.X > pos.X + 1000)
            {
                if (!laseron)
                {
                    pos = motopos;
                }
            }
        }

        /// <summary>
        /// Stage 1 walker that faces the player every frame and alternates a move phase and a stop
        /// phase of about 100 frames each. The shot timer advances only in the move phase.
        /// </summary>
        private void kusakariman(Vector2 playPos)
        {
            if (!dead)
            {
                if (playPos.X < pos.X)
                {
                    muki = false;
                }
                else 
                {
                    muki = true;
                }
                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    if (playPos.X < pos.X)
                    {
                        muki = false;
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        // The player must stay on one side for over 120 frames before the enemy
                        // commits to that direction. The byte counters wrap after 255, which
                        // briefly lets the check fail again. animupdate subtracts speed, so a
                        // positive speed.X walks left, toward the player.
                        if (lcount > 120)
                        {
                            speed.X = movex;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        muki = true;
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 120)
                        {
                            speed.X = -movex;
                        }

                    }
                    // On the frame this sets mstop, the stop block below also runs, so speed.X is
                    // zeroed on that same frame.
                    if (stopcount > 100)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                    // shotok is true on one frame out of every 51 in the move phase: shotcount
                    // climbs to 51, which exceeds kankaku (50), and then starts again from 0.
                    shotcount++;
                    if (shotcount > kankaku )
                    {
                        shotok = true;
                        shotcount = 0;
                    }
                    else
                    {
                        shotok = false;
                    }
                }

                if (mstop)
                {
                    act = Action.Stop;
                    stopcount++;
                    speed.X = 0;
                    slimeactiv = false;
                    if (stopcount > 100)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Stage 2 chases at speed 3 (movex + 1) for about 220 frames, then stands for about 110.
        /// Inside the 40 pixel zone, speed.X keeps whatever value it had last.
        /// </summary>
        private void arijigoku(Vector2 playPos)
        {
            if (!dead)
            {
                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    if (playPos.X + 40 < pos.X)
                    {
                        // animupdate subtracts speed, so this moves toward the player. The 40
                        // pixel dead zone keeps it from jittering when close.
                        speed.X = movex + 1;
                        muki = false;
                    }
                    else if (playPos.X - 40 > pos.X)
                    {
                        speed.X = -movex - 1;
                        muki = true;
                    }
                    if (stopcount > 220)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                if (mstop)
                {
                    act = Action.Stop;
                    stopcount++;
                    speed.X = 0;
                    slimeactiv = false;
                    if (stopcount > 110)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Stage 3 does not set speed and always stays in Move. It sets shotok on every 51st frame
        /// and faces the player. It sets mstop every 61 frames but never reads or clears it.
        /// </summary>
        private void snowman(Vector2 playPos)
        {
            if (!dead)
            {
                act = Action.Move;
                shotcount++;
                stopcount++;
                if (shotcount > kankaku )
                {
                    shotok = true;
                    shotcount = 0;
                }
                else
                {
                    shotok = false;
                }
                if (stopcount > 60)
                {
                    mstop = true;
                    stopcount = 0;
                }
                if (playPos.X < pos.X)
                {
                    muki = false;
                }
                else
                {
                    muki = true;
                }
            }
        }

        /// <summary>
        /// Stage 4 bobs vertically one pixel per frame: pos.Y falls for 201 frames, then rises for
        /// 201, with the byte count reset each time. laseron stops animupdate from sending it back
        /// to motopos. Its facing is the reverse of kusakariman's.
        /// </summary>
        private void shockman(Vector2 playPos)
        {
            if (!dead)
            {
                laseron = true;
                if (playPos.X < pos.X)
                {
                    muki = true;
                }
                else
                {
                    muki = false;
                }
                act = Action.Move;
                count++;
                if (!reverse)
                {
                    pos.Y -= 1;
                    if (count > 200)
                    {
                        count = 0;
                        reverse = true;
                    }
                }
                else if (reverse)
                {
                    pos.Y += 1;
                    if (count > 200)
                    {
                        count = 0;
                        reverse = false;
                    }
                }
            }
        }

        /// <summary>
        /// Stage 11 stays in place and sets shotok on every 91st frame, because its threshold is
        /// kankaku + 40.
        /// </summary>
        private void shotman()
        {
            if (!dead)
            {
                act = Action.Move;
                shotcount++;
                if (shotcount > kankaku + 40 )
                {
                    shotok = true;
                    shotcount = 0;
                }
                else
                {
                    shotok = false;
                }
            }
        }
        /// <summary>
        /// Used by stages 6 and 9. It wakes once pos.X is less than playPos.X + 600, and it stays
        /// awake because activ is never cleared.
        /// </summary>
        private void wiz(Vector2 playPos)
        { 
            if(pos.X < playPos.X + 600)
            {
                activ = true;
            }
            if (activ)
            {
                if (!mstop)
                {
                    act = Action.Move;
                    shotcount++;
                    stopcount++;
                    if (shotcount > kankaku)
                    {
                        shotok = true;
                        shotcount = 0;
                    }
                    else
                    {
                        shotok = false;
                    }
                    // While the player is within 512 pixels of motopos on both axes, each move
                    // frame places the wiz 120 pixels from the player on the side it was already
                    // on. For example, with the player at (300, 200) and the wiz at X 500, it
                    // lands at (420, 200) with muki set to true.
                    if (motopos.X + 512 > playPos.X && 
                        motopos.X - 512 < playPos.X &&
                        motopos.Y + 512 > playPos.Y && 
                        motopos.Y - 512 < playPos.Y)
                    {
                        if (playPos.X < pos.X)
                        {
                            pos = playPos + new Vector2(120, 0);
                            muki = true;
                        }
                        else if (playPos.X > pos.X)
                        {
                            pos = playPos - new Vector2(120, 0);
                            muki = false;
                        }
                    }
                    // The move phase lasts about 61 frames and the stop phase about 121. The stop
                    // phase zeroes shotcount, so the shot timer starts from 0 after each stop.
                    if (stopcount > 60)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                else if(mstop)
                {
                    act = Action.Stop;
                    stopcount++;
                    speed.X = 0;
                    shotcount = 0;
                    if (stopcount > 120)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
                if (mutekicount <= 0) Hithantei = false;
                // At 1 HP or less the threshold drops from 50 to 25, so shotok comes every 26th
                // move frame. kankaku is never raised again.
                if (HP <= 1) kankaku = 25; 
            }
        }

        /// <summary>
        /// Stage 14 uses the same walk-and-stop pattern as kusakariman, but with a 30 frame turn
        /// delay and a stop of about 75 frames. It does not touch shotok.
        /// </summary>
        private void redslime(Vector2 playPos)
        {
            if (!dead)
            {
                if (playPos.X < pos.X)
                {
                    muki = false;
                }
                else
                {
                    muki = true;
                }
                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    if (playPos.X < pos.X)
                    {
                        muki = false;
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        // A shorter 30 frame delay than kusakariman. With movex at 2 it moves
                        // toward the player.
                        if (lcount > 30)
                        {
                            speed.X = movex;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        muki = true;
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 30)
                        {
                            speed.X = -movex;
                        }
                    }
                    if (stopcount > 100)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }

                if (mstop)
                {
                    act = Action.Stop;
                    stopcount++;
                    speed.X = 0;
                    slimeactiv = false;
                    if (stopcount > 75)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
            }
        }

        SpriteAnimation Stop;
        SpriteAnimation Move;
        SpriteAnimation Attack;
        SpriteAnimation Trance;
        public bool slimeactiv = true;
        public Vector2 pos;
        /// <summary>
        /// Position that animupdate returns the enemy to when the player is more than 1000 pixels
        /// away, and the centre of the box that wiz uses to decide when to follow the player.
        /// </summary>
        public Vector2 motopos;
        public Vector2 speed;
        public Vector2 size;
        int stopcount;
        public bool mstop;
        public bool muki;
        public bool dead;
        /// <summary>
        /// Multiplier on each stage's base HP: 1 normally and 2 in hard mode.
        /// </summary>
        public ushort modeHP;
        public int HP;
        public bool Hithantei;
        int shotcount;
        public bool shotok;
        bool reverse;
        float movex = 2;
        bool activ;
        public bool laseron;
        /// <summary>
        /// Byte counters: count times shockman's 201-frame legs, and lcount and rcount time the
        /// turn delays.
        /// </summary>
        byte count;
        byte rcount;
        byte lcount;
        public ushort kusakariHP = 4;
        public ushort ariHP = 2;
        public ushort snowHP = 4;
        public ushort shockHP = 99;
        public ushort wizHP = 2;
        /// <summary>
        /// Counts down by one per Update. While it is above 0, Hithantei stays true and Draw
        /// blinks.
        /// </summary>
        public ushort mutekicount = 10;
        SpriteFont font;
        Action act = Action.Move;
        /// <summary>
        /// Shot threshold: shotok is set on the frame shotcount exceeds it, and then shotcount
        /// starts again from 0.
        /// </summary>
        int kankaku = 50;
        /// <summary>
        /// Chooses sprites, HP and behavior. Only stages 1, 2, 3, 4, 6, 9, 11 and 14 have cases in
        /// Initialize, Load and Update.
        /// </summary>
        public byte stage;
        private enum Action { Stop, Move, Attack }
    }
}
