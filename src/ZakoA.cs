/*
 * Drives one small enemy whose HP, hitbox size, sprites and movement all depend on the stage
 * field. stage must be set before Initialize and Load, because both switch on it. Each frame,
 * Update picks Trance from act, runs the stage's routine, which sets speed, act, muki and the
 * phase flags, and then counts mutekicount down into Hithantei. animupdate advances the animation
 * and subtracts speed from pos, so a positive speed.X moves left and a positive speed.Y moves up.
 * Draw places Trance with scroll and scale, skipping frames while mutekicount is odd.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
    class ZakoA
    {
        enum Action
        {
            Stop,
            Move,
            Attack

        }
        /// <summary>
        /// Starts as Move, so the first Update picks the Move animation, which is the only one Load
        /// sets up for stages 2 to 5.
        /// </summary>
        Action act = Action.Move;

        /// <summary>
        /// スプライトアニメーションの使用駅
        /// </summary>
        SpriteAnimation Stop;
        SpriteAnimation Move;
        SpriteAnimation Attack;
        SpriteAnimation Trance;

        /// <summary>
        /// 位置
        /// </summary>
        public Vector2 pos;
        /// <summary>
        /// Home position. animupdate restores it when the player is far away, stage 2 bounces back
        /// to its Y, and bird pins its Y to it every frame.
        /// </summary>
        public Vector2 motopos;
        /// <summary>
        /// 速度
        /// </summary>
        public Vector2 speed;
        public Vector2 size;

        /// <summary>
        /// Counts frames spent in the current phase; every routine resets it to 0 when mstop flips.
        /// </summary>
        int stopcount;
        /// <summary>
        /// Switches a routine between its active phase, where it moves, and a rest phase, where
        /// speed.X is held at 0.
        /// </summary>
        public bool mstop;
        public bool muki;
        public bool dead;
        /// <summary>
        /// Count consecutive frames with the player to the left (lcount) or right (rcount), and a
        /// routine sets speed.X only once a count passes its threshold. As bytes they wrap from 255
        /// to 0, after which speed.X keeps its last value until the threshold is passed again.
        /// </summary>
        byte rcount;
        byte lcount;
        public int HP;
        public bool Hithantei;
        /// <summary>
        /// Frames since the last jump; it advances only in the active phase.
        /// </summary>
        int jumpcount;
        SpriteFont font;
        //横移動速度
        float movex = 2;
        public int stage;

        /// <summary>
        /// Initialize sets this to true for stage 2 only.
        /// </summary>
        public bool nocollision;
        /// <summary>
        /// True during a routine's active phase and false during its rest phase.
        /// </summary>
        public bool slimeactiv = true;
        /// <summary>
        /// Base HP per stage; Initialize copies these into HP and doubles the value in hard mode.
        /// </summary>
        public ushort ringoHP = 2;
        public ushort saboHP = 3;
        public ushort fishHP = 5;
        public ushort hotaruHP = 1;
        public ushort birdHP = 1;
        public ushort kaeruHP = 2;
        /// <summary>
        /// Update lowers this by 1 per call before testing it. Starting from 10, Hithantei is true
        /// for the first nine calls and false from the tenth, and Draw blinks while the count is
        /// odd.
        /// </summary>
        public ushort mutekicount = 10;
        /// <summary>
        /// Rotation passed to Trance.Draw. hotaru sets it to the player's direction in degrees,
        /// stage 2 sets 0 while rising or 180 while falling, and other stages leave it at 0.
        /// </summary>
        float angle;

        /// <summary>
        /// Also creates the animation objects that Load fills in, so it must run first. Stages
        /// without a case keep size 32 by 32 and leave HP unchanged, which is 0 on a fresh object.
        /// </summary>
        public void Initialize()
        {
            size = new Vector2(32, 32);
            speed = new Vector2(0, 0);
            Move = new SpriteAnimation();
            Stop = new SpriteAnimation();
            Attack = new SpriteAnimation();
            Trance = new SpriteAnimation();
            mstop = false;
            switch (stage)
            {
                case (1):
                    HP = ringoHP;
                    break;
                case (2):
                    HP = saboHP;
                    nocollision = true;
                    break;
                case (3):
                    HP = fishHP;
                    size = new Vector2(64, 64);
                    break;
                case (4):
                    HP = hotaruHP;
                    size = new Vector2(20, 20);
                    break;
                case 5:
                    HP = birdHP;
                    break;
                case 6:
                    HP = kaeruHP;
                    size = new Vector2(32, 32);
                    break;
                case 9:
                    HP = 5;
                    size = new Vector2(48, 32);
                    break;
                case 14:
                    HP = 5;
                    size = new Vector2(64, 64);
                    break;
            }
            // Applied after the stage switch: stage 3 starts with 5 HP normally and 10 in hard
            // mode.
            if (Game1.HardMode)
            {
                HP = HP * 2;

            }
        }
        public void Load(ContentManager c)
        {
            // Stages 2 to 5 set up only Move. Their routines only ever set act to Move, so Stop is
            // never chosen for them.
            switch (stage)
            {
                case 1:
                    Stop.Initialize(c, "enemy/zakoa/stage1/ringoman", 5, 5, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/zakoa/stage1/ringomove", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);

                    break;
                case 2:
                    Move.Initialize(c, "enemy/zakoa/stage2/sabotencho", 1, 1, 1, new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);
                    break;
                case 3:
                    Move.Initialize(c, "enemy/zakoa/stage3/fish", 4, 4, 1, new Vector2(64, 64), new Vector2(0, 0), 0.05f, true);
                    break;
                case 4:
                    Move.Initialize(c, "enemy/zakoa/stage4/hotaru", 4, 1, 4, new Vector2(24, 20), new Vector2(12, 10), 0.05f, true);
                    break;
                case 5:
                    Move.Initialize(c, "enemy/zakoa/stage5/bird", 4, 4, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);

                    break;
                case 6:
                    Stop.Initialize(c, "enemy/zakoa/stage6/kaerustop", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/zakoa/stage6/kaerujump", 8, 8, 1, new Vector2(48, 45), new Vector2(8, 13), 0.15f, true);

                    break;
                case 9:
                    Stop.Initialize(c, "enemy/knight/kight2stop", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/knight/knight2move", 6, 6, 1, new Vector2(48, 32), new Vector2(0, 0), 0.2f, true);
                    break;
                case 14:
                    Stop.Initialize(c, "enemy/zakoa/stage9/roper_atack", 4, 4, 1, new Vector2(64, 64), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/zakoa/stage9/roper", 6, 6, 1, new Vector2(64, 64), new Vector2(0, 0), 0.2f, true);
                    break;

            }
            font = c.Load<SpriteFont>("SpriteFont1");
        }
        public void Update(Vector2 playPos)
        {

            // Uses act from the previous call, since the stage routine below is what changes it.
            // Attack has no case here, so it would leave Trance as it is.
            switch (act)
            {
                case (Action.Stop):
                    Trance = Stop;
                    break;
                case (Action.Move):
                    Trance = Move;
                    break;
            }
            switch (stage)
            {
                case 1:
                    ringoman(playPos);
                    break;
                case (2):
                    sabotencho();
                    break;
                case (3):
                    fish(playPos);
                    break;
                case (4):
                    hotaru(playPos);
                    break;
                case (5):
                    bird(playPos);
                    break;
                case (6):
                    frog(playPos);
                    break;
                case (9):
                    nisenight(playPos);
                    break;
                case (14):
                    nisenight(playPos);
                    break;
            }
            //無敵時間
            if (mutekicount > 0)
            {
                // Decremented only while above 0, so the unsigned counter does not wrap.
                mutekicount--;
            }
            if (mutekicount >= 1)
            {
                Hithantei = true;
            }
            else
            {
                Hithantei = false;
            }
        }
        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            Vector2 drawPos;
            // Stages 2 and 4 are drawn offset by half their size. Stage 4, at 20 by 20, is drawn
            // 10 pixels right of and 10 below pos.
            if (stage == 2 || stage == 4)
                drawPos = pos + size / 2;
            else
                drawPos = pos;
            //一定の間隔で点滅させます
            if (mutekicount % 2 == 0)
            {
                // scrollY is added rather than subtracted: (drawPos - (scrollX, -scrollY)) = (drawPos.X -
                // scrollX, drawPos.Y + scrollY).
                Trance.Draw(s, (drawPos - new Vector2(scrollX, -scrollY)) * Game1.scale, angle, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
            }
        }
        /// <summary>
        /// Must be called in addition to Update for the enemy to move. Within 512 pixels of the
        /// player horizontally, it animates and applies speed; beyond 1000, it snaps back to
        /// motopos; in between, it is frozen. With the player at X 0, an enemy at X 700 stays put
        /// and one at X 1200 returns home.
        /// </summary>
        public void animupdate(Vector2 playPos)
        {
            //範囲内か
            if (playPos.X + 512 > pos.X && playPos.X < pos.X + 512)
            {
                Trance.Update();
                // Stage 3 changes only X here, so the gravity that fish adds to speed.Y never
                // moves it vertically.
                if (stage != 3)
                {
                    pos -= speed;
                }
                else
                {
                    if (stage == 5)
                    {
                        pos.X -= speed.X;
                    }
                    else
                    {
                        pos.X -= speed.X;
                    }
                }
                // Stage 2 bounces in place: at or below its start Y it gets speed.Y 9, which then
                // drops by 0.2 per frame. It rises for about 45 frames before falling back, and
                // angle switches to 180 once the speed is no longer positive.
                if (stage == 2)
                {
                    //スタート位置まで戻る
                    if (pos.Y >= motopos.Y)
                    {
                        speed.Y = 9;
                    }
                    else
                    {
                        speed.Y -= 0.2f;
                    }
                    if (speed.Y > 0)
                    {
                        angle = 0;
                    }
                    else
                    {
                        angle = 180;
                    }

                }
            }

            else if (playPos.X + 1000 < pos.X || playPos.X > pos.X + 1000)
            {
                // Only pos is reset; speed, counters, facing and phase keep their values.
                pos = motopos;
            }
        }
        /// <summary>
        /// ゾーナ１（リンゴマン）
        /// </summary>
        /// <param name="playPos"></param>
        private void ringoman(Vector2 playPos)
        {
            // Gravity runs even when dead. A jump below sets speed.Y to 8, which animupdate turns
            // into upward motion.
            speed.Y -= 0.5f;
            if (!dead)
            {

                if (!mstop)
                {
                    // The active phase lasts until stopcount passes 100. The mstop check below
                    // then runs in the same call, so the rest phase begins at once with stopcount
                    // 1.
                    stopcount++;
                    slimeactiv = true;
                    jumpcount++;
                    // When the player has exactly the same X, neither branch runs and both
                    // counters keep their values.
                    if (playPos.X < pos.X)
                    {
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        // After 31 straight frames with the player to the left, speed.X becomes 2.
                        // animupdate subtracts that, so the enemy walks left toward the player.
                        if (lcount > 30)
                        {
                            speed.X = movex;
                            muki = false;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 30)
                        {
                            speed.X = -movex;
                            muki = true;
                        }
                    }

                    // Jumps every 51 frames of active phase; the count pauses during rest and is
                    // not reset by it.
                    if (jumpcount > 50)
                    {
                        speed.Y = 8;
                        jumpcount = 0;

                        act = Action.Move;

                    }
                    else
                    {
                        act = Action.Move;
                    }
                    if (stopcount > 100)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                // Rest phase: shows the Stop animation and halts sideways motion until stopcount
                // passes 100 again. The next call then resumes chasing.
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
        /// ゾーナ2（サボテン）
        /// </summary>
        private void sabotencho()
        {
            // All of stage 2's movement comes from the bounce in animupdate; this routine only
            // keeps act and slimeactiv set while alive.
            if (!dead)
            {
                act = Action.Move;
                slimeactiv = true;
            }
        }

        /// <summary>
        /// ゾーナ3（魚）
        /// </summary>
        /// <param name="playPos"></param>
        private void fish(Vector2 playPos)
        {
            // Follows the same chase pattern as ringoman but with a 35-frame delay, speed 3 and
            // 110-frame phases. It has no jump, and act stays Move while resting.
            speed.Y -= 0.5f;
            if (!dead)
            {

                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    if (playPos.X < pos.X)
                    {
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        if (lcount > 35)
                        {
                            speed.X = movex + 1;
                            muki = false;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 35)
                        {
                            speed.X = -movex - 1;
                            muki = true;
                        }
                    }

                    if (stopcount > 110)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                if (mstop)
                {
                    act = Action.Move;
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
        /// ゾーナ4（ホタル）
        /// </summary>
        /// <param name="playPos"></param>
        private void hotaru(Vector2 playPos)
        {

            //水平方向の角度θ
            //Y軸の差分を求める
            var dy = playPos.Y - pos.Y;

            //X軸の差分を求める
            var dx = playPos.X - pos.X;

            //ATAN関数でθを求める
            var theta = Math.Atan2(dy, dx);
            // Atan2 returns radians from minus pi to pi, so angle runs from -180 to 180 degrees; a
            // player straight below gives 90.
            angle = (float)theta * 180 / (float)Math.PI;
            //θからX方向、Y方向の移動量を算出する
            Vector2 DirPos = new Vector2(
                            (float)Math.Cos((float)theta) * 3,
                            (float)Math.Sin((float)theta) * 3);

            if (!dead)
            {

                if (!mstop)

                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    // Moves pos directly by 3 pixels toward the player each active frame, without
                    // using speed or the distance check in animupdate.
                    pos += DirPos;
                    // Chases for about 50 frames, then rests for 110 while angle keeps tracking
                    // the player.
                    if (stopcount > 50)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                if (mstop)
                {
                    act = Action.Move;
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
        /// ゾーナ5（鳥）
        /// </summary>
        /// <param name="playPos"></param>
        private void bird(Vector2 playPos)
        {
            if (!dead)
            {
                // Y is pinned to the home row every frame, so the bird only moves sideways.
                pos.Y = motopos.Y;
                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    if (playPos.X < pos.X)
                    {
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        // Needs 61 frames with the player on one side before turning, then flies
                        // at 7 pixels per frame.
                        if (lcount > 60)
                        {
                            speed.X = movex + 5;
                            muki = false;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 60)
                        {
                            speed.X = -movex - 5;
                            muki = true;
                        }
                    }

                    if (stopcount > 110)
                    {
                        mstop = true;
                        stopcount = 0;
                    }
                }
                if (mstop)
                {
                    act = Action.Move;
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
        /// ゾーナ6（カエル）
        /// </summary>
        /// <param name="playPos"></param>
        private void frog(Vector2 playPos)
        {
            speed.Y -= 0.5f;
            if (!dead)
            {

                if (!mstop)
                {
                    act = Action.Move;
                    stopcount++;
                    slimeactiv = true;
                    jumpcount++;
                    // The horizontal direction is chosen only at take-off, every 51 active frames,
                    // with a 10-pixel dead zone. Inside that zone speed.X keeps its previous
                    // value, which is 0 after a rest.
                    if (jumpcount > 50)
                    {
                        speed.Y = 10;
                        jumpcount = 0;
                        if (playPos.X + 10 < pos.X)
                        {
                            speed.X = movex;
                            muki = false;
                        }
                        else if (playPos.X - 10 > pos.X)
                        {
                            speed.X = -movex;
                            muki = true;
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
                    if (stopcount > 100)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
            }

        }
        /// <summary>
        /// ゾーナ9，14（にせナイト）
        /// </summary>
        /// <param name="playPos"></param>
        private void nisenight(Vector2 playPos)
        {
            // speed.Y is cleared on every call, so this enemy never moves vertically.
            speed.Y = 0;

            if (!dead)
            {

                if (!mstop)
                {
                    stopcount++;
                    slimeactiv = true;
                    jumpcount++;
                    if (playPos.X < pos.X)
                    {
                        rcount = 0;
                        lcount++;
                        act = Action.Move;
                        if (lcount > 30)
                        {
                            // With the player to the left, speed.X becomes 4, moving the enemy
                            // left, and muki is set to true; ringoman sets muki to false for the
                            // same case.
                            speed.X = movex + 2;
                            muki = true;
                        }
                    }
                    else if (playPos.X > pos.X)
                    {
                        lcount = 0;
                        rcount++;
                        act = Action.Move;
                        if (rcount > 30)
                        {
                            speed.X = -movex - 2;
                            muki = false;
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
                    // Rests for 75 frames, against 100 frames of activity.
                    if (stopcount > 75)
                    {
                        mstop = false;
                        stopcount = 0;
                    }
                }
            }
        }
    }
}
