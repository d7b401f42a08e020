/*
 * Runs the stage-select screen. It shows the selected stage's background, a ball for each
 * uncollected stage, a pulsing cursor that glides to the selection, and a boss preview with its
 * name in the centre. Initialize loads everything and must come first. Update either counts down
 * the screen switch started by Enter and then raises screenSwitching, or applies the selection
 * rules: stage 8 is forced after six clears, stage 7 is forced in one early case, and otherwise
 * arrow keys move between stages 1 to 6, skipping collected ones. Draw applies the same inputs, so
 * the balls it shows match those rules.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Renvadex
{
    class StageSelect
    {
        /// <summary>
        /// Per-stage arrays are indexed by stage number 1 to 8. The loading loop starts at 1, so
        /// slot 0 of back stays empty.
        /// </summary>
        Texture2D[] back = new Texture2D[9];
        SpriteAnimation[] boss = new SpriteAnimation[9];
        SpriteAnimation[] block = new SpriteAnimation[9];
        /// <summary>
        /// Indexed by selectNum - 1 in Draw, so stage 1 uses bossname0.
        /// </summary>
        Texture2D[] bossName = new Texture2D[8];
        Texture2D[] menu = new Texture2D[3];

        Texture2D ball;

        /// <summary>
        /// Unscaled ball positions. Odd stages form the left column and even stages the right, with
        /// rows 1–2, 3–4 and 5–6 from top to bottom, which is why up and down move by two. Slots 7
        /// and 8 share the centre, where the boss preview is also drawn.
        /// </summary>
        Vector2[] pos = new Vector2[9];
        Vector2 origin = new Vector2(15, 15);

        /// <summary>
        /// Starts at (0,0), so on entry the cursor glides in from the top-left corner.
        /// </summary>
        Vector2 selectPos;
        Vector2 goPos;
        Vector2 goSpeed;

        SpriteFont font;

        Texture2D cloud;
        Vector2 cloudPos;

        float Rot;

        Color[] color;
        Color selectColor;

        float zoom = 1.0f;

        /// <summary>
        /// Half-width of the square around the target inside which the cursor snaps onto it.
        /// </summary>
        const float snapRange = 30.0f;

        bool selectEnd;

        /// <summary>
        /// Enter starts a 180-frame wait with BlackOut.switchon held on. When the wait ends,
        /// screenSwitching turns true for the caller to act on.
        /// </summary>
        bool screenSwitchingWaiting;
        public bool screenSwitching;
        byte screenSwitchingCount;

        bool zoomReverse;

        Sound seMove;
        Sound seEnter;

        /// <summary>
        /// Ranges from 1 to 8. It indexes back, boss, pos and color directly, and bossName after
        /// subtracting one.
        /// </summary>
        public byte selectNum = 1;

        /// <summary>
        /// Loads every asset and sets the fixed positions and colours. Only blocks 2 and 3 get
        /// sheets, because Draw tiles blocks only for those stages. Stages 7 and 8 do not follow
        /// the stageN/back1 naming.
        /// </summary>
        public void Initialize(ContentManager content)
        {
            font = content.Load<SpriteFont>("SpriteFont1");

            ball = content.Load<Texture2D>("map/ball/white");

            for (int i = 1; i < back.Length; i++)
            {
                if (i == 7)
                {
                    back[i] = content.Load<Texture2D>("map/stage7/back");
                    continue;
                }
                else if (i == 8)
                {
                    back[i] = content.Load<Texture2D>("bo");
                    continue;
                }
                back[i] = content.Load<Texture2D>("map/stage" + i + "/back1");
            }
            for (int i = 0; i < block.Length; i++)
            {
                block[i] = new SpriteAnimation();
            }
            block[2].Initialize(content, "map/stage2/sandanim",
             11, 11, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
            block[3].Initialize(content, "map/common/water",
             11, 11, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

            cloud = content.Load<Texture2D>("map/stage5/cloud1");

            for (int i = 0; i < boss.Length; i++)
            {
                boss[i] = new SpriteAnimation();
            }
            boss[1].Initialize(content, "enemy/knight/kightstop",
                1, 1, 1, new Vector2(48, 32), origin, 0.09f, true);
            boss[2].Initialize(content, "enemy/boss/golem/stop",
                1, 1, 1, new Vector2(48, 32), origin, 0.2f, false);
            boss[3].Initialize(content, "enemy/boss/penguinman/stop",
                1, 1, 1, new Vector2(32, 32), origin, 0.09f, true);
            boss[4].Initialize(content, "enemy/boss/volt/volt",
                1, 1, 1, new Vector2(32, 32), origin, 0.2f, true);
            boss[5].Initialize(content, "enemy/boss/torijin/torijinattack",
                1, 1, 1, new Vector2(32, 32), origin, 0.09f, true);
            boss[6].Initialize(content, "enemy/boss/witch/witchstop",
                1, 1, 1, new Vector2(32, 32), origin, 0.09f, true);
            boss[7].Initialize(content, "enemy/boss/leucon/warp2",
                2, 2, 1, new Vector2(32, 32), origin, 0.09f, true);
            boss[8].Initialize(content, "enemy/boss/leucon/warp2",
                2, 2, 1, new Vector2(32, 32), origin, 0.09f, true);

            pos[1] = new Vector2(110, 90);
            pos[2] = new Vector2(402, 90);
            pos[3] = new Vector2(70, 224);
            pos[4] = new Vector2(442, 224);
            pos[5] = new Vector2(110, 358);
            pos[6] = new Vector2(402, 358);
            pos[7] = new Vector2(255, 224);
            pos[8] = new Vector2(255, 224);

            color = new Color[9];
            color[1] = Color.LawnGreen;
            color[2] = Color.Orange;
            color[3] = Color.Aqua;
            color[4] = Color.Yellow;
            color[5] = Color.DodgerBlue;
            color[6] = Color.MediumOrchid;
            color[7] = Color.Gray;
            color[8] = Color.Gray;

            for (int i = 0; i < menu.Length; i++)
            {
                menu[i] = content.Load<Texture2D>("map/select/stageselect" + i);
            }

            for (int i = 0; i < bossName.Length; i++)
            {
                bossName[i] = content.Load<Texture2D>("map/select/bossname" + i);
            }

            selectColor = Color.Black;

            screenSwitching = false;
            screenSwitchingCount = 0;

            seMove = new Sound();
            seEnter = new Sound();

            seMove.Load(content, "sound/se/warp");
            seEnter.Load(content, "sound/se/chargekaihou");
        }

        /// <summary>
        /// While the switch wait is running, this method only counts and returns, so input,
        /// animation and cursor movement all pause. Otherwise it runs in this order: the Enter
        /// check, the pulse, the forced or key-driven selection, then the cursor glide and the
        /// cloud drift.
        /// </summary>
        public void Update(bool[] getItem, bool rannyu, byte clearStage)
        {
            if (screenSwitchingWaiting)
            {
                // Counts from 1 to 180 while keeping BlackOut.switchon set. The 181st call after
                // Enter raises screenSwitching and resets the counter.
                if (screenSwitchingCount < 180)
                {
                    screenSwitchingCount++;
                    BlackOut.switchon = true;
                    return;
                }
                else
                {
                    screenSwitching = true;
                    screenSwitchingWaiting = false;
                    screenSwitchingCount = 0;
                    return;
                }
            }

            // Enter does not return, so the rest of this frame still runs, including navigation.
            if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ENTER))
            {
                screenSwitchingWaiting = true;
                seEnter.PlayQuick();
            }

            zoomSelectBall();

            if (clearStage >= 6)
            {
                selectEnd = true;
            }
            else
            {
                selectEnd = false;
            }

            for (int i = 0; i < boss.Length; i++)
            {
                boss[i].Update();
            }

            for (int i = 0; i < block.Length; i++)
            {
                block[i].Update();
            }
            // Priority: six or more clears force the centre stage 8. Otherwise, with rannyu false
            // and exactly two clears, stage 7 is forced. Only after that can the player move.
            if (selectEnd)
            {
                selectNum = 8;
            }
            else if (!rannyu && clearStage == 2)
            {
                selectNum = 7;
            }
            else
            {
                if (!selectEnd)
                {
                    selectNumChange(getItem);
                }
            }
            posChange();
            cloudFlowing();
        }

        /// <summary>
        /// Draws the cursor before the stage balls, then the boss preview and name, then the three
        /// menu images at half scale.
        /// </summary>
        public void Draw(SpriteBatch s, bool[] getItem, bool rannyu, byte clearStage)
        {
            s.Draw(back[selectNum], Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(1, 1) * Game1.scale, SpriteEffects.None, 0);

            // Stages 2 and 3 tile their animated ground in 16 columns by 5 rows of 32-unit tiles,
            // with rows at y from 416 up to 288.
            if (selectNum == 2 || selectNum == 3)
            {
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        block[selectNum].Draw(s, new Vector2(32 * i, 416 - 32 * j) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
                    }
                }
            }

            if (selectNum == 5)
            {
                s.Draw(cloud, cloudPos * Game1.scale, null, Color.White, 0, Vector2.Zero, new Vector2(1, 1) * Game1.scale, SpriteEffects.None, 0);
            }

            // The cursor is tinted black, centred on its texture, and scaled by the 0.8 to 1.0
            // pulse.
            s.Draw(ball, selectPos * Game1.scale, null, selectColor, 0, new Vector2(ball.Width / 2, ball.Height / 2), new Vector2(zoom, zoom) * Game1.scale, SpriteEffects.None, 0);

            for (int i = 1; i < pos.Length; i++)
            {
                // Slots 7 and 8 appear only under the conditions that force the selection there.
                // The test groups as (!rannyu && clearStage == 2) || selectEnd.
                if (i > 6)
                {
                    if (!rannyu && clearStage == 2 || selectEnd)
                    {
                        s.Draw(ball, pos[i] * Game1.scale, null, color[i], 0, new Vector2(ball.Width / 2, ball.Height / 2), new Vector2(0.8f, 0.8f) * Game1.scale, SpriteEffects.None, 0);
                    }
                }
                else
                {
                    // This reads getItem at indices 1 to 6, so the array needs at least 7 entries.
                    // A collected stage's ball is hidden.
                    if (!getItem[i])
                    {
                        s.Draw(ball, pos[i] * Game1.scale, null, color[i], 0, new Vector2(ball.Width / 2, ball.Height / 2), new Vector2(0.8f, 0.8f) * Game1.scale, SpriteEffects.None, 0);
                    }
                }
            }

            boss[selectNum].Draw(s, pos[7] * Game1.scale, 0, new Vector2(3, 3) * Game1.scale, false, Color.White);

            // The 100 drop is added after pos[7] is scaled, so it is in screen pixels. The
            // top-centre origin centres the name under the boss.
            s.Draw(bossName[selectNum - 1], new Vector2(0, 100) + pos[7] * Game1.scale, null, Color.White, 0, new Vector2(bossName[selectNum - 1].Width / 2, 0), new Vector2(1, 1) * Game1.scale, SpriteEffects.None, 0);

            s.Draw(menu[0], new Vector2(185, 10) * Game1.scale, null, Color.White, 0, Vector2.Zero, new Vector2(0.5f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
            s.Draw(menu[1], new Vector2(225, 25) * Game1.scale, null, Color.White, 0, Vector2.Zero, new Vector2(0.5f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
            s.Draw(menu[2], new Vector2(185, 50) * Game1.scale, null, Color.White, 0, Vector2.Zero, new Vector2(0.5f, 0.5f) * Game1.scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Moves the cloud 4 units left on every Update, whatever the selection, although Draw
        /// shows it only on stage 5. Once X falls below -cloud.Width, it restarts at X =
        /// cloud.Width.
        /// </summary>
        void cloudFlowing()
        {
            cloudPos.X -= 4;
            if (cloudPos.X < -cloud.Width)
            {
                cloudPos.X = cloud.Width;
            }
        }

        /// <summary>
        /// Ping-pongs zoom in steps of 0.0125 between 0.8 and 1.0. Since 0.2 / 0.0125 = 16, each
        /// direction takes about 16 frames.
        /// </summary>
        void zoomSelectBall()
        {
            if (zoomReverse)
            {
                zoom += 0.0125f;
                if (zoom >= 1.0f)
                {
                    zoomReverse = false;
                }
            }
            else
            {
                zoom -= 0.0125f;
                if (zoom <= 0.8f)
                {
                    zoomReverse = true;
                }
            }
        }

        /// <summary>
        /// Moves the cursor 50 units per frame toward pos[selectNum] along the Atan2 direction, and
        /// snaps to it once the target is within snapRange on both axes. Example: from (110,90) to
        /// (402,90) the angle is 0, so X goes 160, 210, 260, 310, 360 and 410. At 410 the target is
        /// 8 away, so the next frame snaps to 402.
        /// </summary>
        void posChange()
        {
            goPos = pos[selectNum];
            Rot = (float)Math.Atan2(goPos.Y - selectPos.Y, goPos.X - selectPos.X);
            goSpeed = new Vector2((float)Math.Cos(Rot), (float)Math.Sin(Rot));
            if (goPos.X < selectPos.X + snapRange && goPos.X > selectPos.X - snapRange &&
                goPos.Y < selectPos.Y + snapRange && goPos.Y > selectPos.Y - snapRange    )
            {
                selectPos = goPos;
                return;
            }
            selectPos += goSpeed * 50;
        }

        /// <summary>
        /// Left and right step by one. Up and down step by two, which moves one row within the same
        /// column. All of them wrap between 1 and 6 and pass over stages whose getItem flag is set.
        /// </summary>
        void selectNumChange(bool[] getItem)
        {
            seMove.Update();
  
            if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_LEFT))
            {
                seMove.PlayQuick();
                // From 2 to 6, this steps back one and then repeats the skip check getItem.Length
                // - 1 times, so runs of collected stages are passed over. Going below 1 wraps to
                // 6. Example: at 3 with stage 2 collected, the selection goes 3, then 2, then 1.
                if (selectNum <= 6 && selectNum > 1)
                {
                    selectNum--;
                    for (int i = 1; i < getItem.Length; i++)
                    {
                        if (getItem[selectNum])
                        {
                            selectNum--;
                            if (selectNum < 1)
                            {
                                selectNum = 6;
                            }
                        }
                    }
                }
                else
                {
                    // From 1, or from 7 or 8, left restarts at 6 and walks down past collected
                    // stages.
                    selectNum = 6;
                    for (int i = 1; i < getItem.Length; i++)
                    {
                        if (getItem[selectNum])
                        {
                            selectNum--;
                        }
                    }
                }
                return;
            }
            else if(KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_RIGHT))
            {
                seMove.PlayQuick();
                // Mirrors left: from 1 to 5 it steps forward, skips collected stages and wraps
                // past 6 to 1. From 6, 7 or 8 it restarts at 1.
                if (selectNum < 6 && selectNum >= 1)
                {
                    selectNum++;
                    for (int i = 1; i < getItem.Length; i++)
                    {
                        if (getItem[selectNum])
                        {
                            selectNum++;
                            if (selectNum > 6)
                            {
                                selectNum = 1;
                            }
                        }
                    }
                }
                else
                {
                    selectNum = 1;
                    for (int i = 1; i < getItem.Length; i++)
                    {
                        if (getItem[selectNum])
                        {
                            selectNum++;
                        }
                    }
                }
                return;
            }
            else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.UP))
            {
                seMove.PlayQuick();
                // Takes two steps back, skipping collected stages after the second, and either
                // step can wrap to 6. Example: up from 1 gives 0, which wraps to 6, then 5, the
                // bottom of the same column.
                for(int i = 0; i < 2; i++)
                {
                    selectNum--;
                    if(i == 1)
                    {
                        for (int j = 0; j < getItem.Length; j++)
                        {
                            if (getItem[selectNum])
                            {
                                selectNum--;
                            }
                        }
                    }
                    if (selectNum < 1)
                    {
                        selectNum = 6;
                        for (int j = 0; j < getItem.Length; j++)
                        {
                            if (getItem[selectNum])
                            {
                                selectNum--;
                            }
                        }
                    }
                }
            }
            else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.DOWN))
            {
                seMove.PlayQuick();
                // Down mirrors up: it moves forward two slots, skips collected stages after the
                // second step, and wraps to 1. A step past 6 is left to the wrap.
                for (int i = 0; i < 2; i++)
                {
                    selectNum++;
                    if (i == 1)
                    {
                        for (int j = 0; j < getItem.Length; j++)
                        {
                            if (selectNum <= 6 && getItem[selectNum])
                            {
                                selectNum++;
                            }
                        }
                    }
                    if (selectNum > 6)
                    {
                        selectNum = 1;
                        for (int j = 0; j < getItem.Length; j++)
                        {
                            if (getItem[selectNum])
                            {
                                selectNum++;
                            }
                        }
                    }
                }
            }
            else
            {
                // With no key pressed, a selection resting on a collected stage is pushed forward,
                // wrapping past 6 to 1.
                for (int i = 0; i < getItem.Length; i++)
                {
                    if (getItem[selectNum])
                    {
                        selectNum++;
                    }
                }
                if (selectNum > 6)
                {
                    selectNum = 1;
                }
            }
        }
    }
}
