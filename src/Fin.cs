/*
 * Runs the ending sequence: a scrolling walk past every stage backdrop, staff credits typed out
 * letter by letter, and a result screen with unlock hints. Initialize loads every sprite and
 * resets state, and Update and Draw are then called each frame. The endroll field counts down from
 * 8 to 0, one step per 241 updates, and drives everything else: the current backdrop and floor,
 * the player's pose and motion, the credit fade and the credit page. At 8 the player falls in from
 * above the screen; from 7 to 1 the player walks right with the view following and can jump; at 0
 * the player dashes left until off-screen. Then the result text fades in and reset is raised.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Renvadex {
    class Fin {

        enum Action {
            Stop,
            Move,
            Dash,
            Warp,
            Jump,
        }

        /// <summary>
        /// Phase counter, from 8 down to 0. It also indexes back and block, with phase 8 reusing
        /// index 7.
        /// </summary>
        private byte endroll = 8;

        /// <summary>
        /// Updates per typed character; at 5, a 20-character line takes 100 updates to appear.
        /// </summary>
        private const byte textTimeMax = 5;

        /// <summary>
        /// Enemy row drawn side by side starting at enemypos.
        /// </summary>
        private SpriteAnimation[] enemy;
        private SpriteAnimation backtrance;

        /// <summary>
        /// back[0] is the animated night sky; back[1] to back[7] are the stage backdrops.
        /// </summary>
        private SpriteAnimation[] back;

        private SpriteAnimation back2;

        /// <summary>
        /// Opacity of the back2 sky layer; it rises only on the result screen.
        /// </summary>
        private float skyAlpha;

        /// <summary>
        /// Pose chosen by Update; melanAction maps it to one of the five player animations.
        /// </summary>
        private Action act = Action.Warp;

        private SpriteAnimation blocktrance;

        private SpriteAnimation[] block;

        private SpriteFont font;

        /// <summary>
        /// Horizontal camera offset. It grows by 3 per update while the player walks, matching
        /// speed.X, so the player stays at the same screen x.
        /// </summary>
        private float scroll;

        /// <summary>
        /// Updates spent in the current phase; once it passes 240 the phase advances.
        /// </summary>
        private byte endrollcount;

        private SpriteAnimation stop;

        private SpriteAnimation move;

        private SpriteAnimation dash;

        private SpriteAnimation warp;

        private SpriteAnimation jump;

        /// <summary>
        /// Animation actually drawn for the player; it is one of stop, move, dash, warp or jump.
        /// </summary>
        private SpriteAnimation melan;

        public Vector2 playerpos;

        private SpriteAnimation Title;

        private SpriteAnimation part1;

        private SpriteAnimation black;

        /// <summary>
        /// Left end of the enemy row, starting at x 1024 and moving 5 left per update in the dash
        /// phase.
        /// </summary>
        private Vector2 enemypos;

        public bool endon;

        /// <summary>
        /// Per-update player displacement: Y comes from jumping and gravity, X is 3 while walking
        /// and falls during the dash.
        /// </summary>
        private Vector2 speed;

        /// <summary>
        /// True while the player is airborne; gravity is applied only then.
        /// </summary>
        bool jumpflg;

        public bool reset;

        /// <summary>
        /// Two large heading lines followed by four small hint lines, rebuilt every update on the
        /// result screen.
        /// </summary>
        private string[] clearMessage = new string[6];

        public bool pass;

        /// <summary>
        /// Fade for the result text. It is separate from skyAlpha, which fades the
        /// night-sky layer.
        /// </summary>
        private float Alpha;

        private ColorChange colorChange;

        private Sound sejump;

        /// <summary>
        /// Flip flag passed to the player's Draw; Update sets it true every frame.
        /// </summary>
        private bool reverse;

        //クレジット
        private Texture2D creditBar;

        /// <summary>
        /// Full text of the current credit page. creditPos copies a growing prefix of it into
        /// tranceJobText and tranceNameText, which Draw shows.
        /// </summary>
        private string creditJobText = "";
        private string creditNameText = "";

        private string tranceJobText = "";
        private string tranceNameText = "";

        /// <summary>
        /// Fade for the credit bar and text; it rises during phases 7 and 6 and falls once the
        /// phase reaches 0.
        /// </summary>
        private float colorAlpha;

        /// <summary>
        /// Current credit page. credit fills pages 1 to 4, page 0 stays blank, and Draw hides the
        /// credits from page 5 on.
        /// </summary>
        private byte creditNum;
        /// <summary>
        /// Typing ticks spent with the page fully shown; after 56 ticks the page advances.
        /// </summary>
        private byte creditCount;

        private byte textTime;

        /// <summary>
        /// Characters revealed so far, clamped to the length of each string.
        /// </summary>
        private int textJobNum;
        private int textNameNum;




        /// <summary>
        /// Places the player on the ground at (256, 370); Initialize instead starts the player
        /// above the screen at y -50.
        /// </summary>
        public void posinitialize() {
            playerpos = new Vector2(256f, 370f);
        }


        /// <summary>
        /// Must run before Update or Draw, since it creates every SpriteAnimation they use. It also
        /// resets the phase to 8, the motion, the fades and the credit progress.
        /// </summary>
        public void Initialize(ContentManager content) {
            enemypos = new Vector2(1024f, 388f);
            speed = Vector2.Zero;
            jumpflg = false;
            scroll = 0;
            skyAlpha = 0;
            Alpha = 0;

            endroll = 8;
            endrollcount = 0;

            act = Action.Stop;
            reset = false;

            playerpos = new Vector2(256f, -50f);

            backtrance = new SpriteAnimation();
            back = new SpriteAnimation[8];

            back2 = new SpriteAnimation();

            blocktrance = new SpriteAnimation();
            block = new SpriteAnimation[8];

            enemy = new SpriteAnimation[11];

            //allbackのアニメーション
            for (int i = 0; i < back.Length; i++) {
                back[i] = new SpriteAnimation();
                // Index 0 loads the 4-frame night sky; indices 1 to 7 load each stage's backdrop
                // by number.
                if (i > 0) {
                    back[i].Initialize(content, "map/stage" + i + "/back1", 1, 1, 1, new Vector2(512, 448), new Vector2(0, 0), 0.1f, true);
                } else {
                    back[i].Initialize(content, "map/yozora1", 4, 4, 1, new Vector2(512, 448), new Vector2(0, 0), 0.1f, true);
                }

                back2.Initialize(content, "map/yozora2", 4, 4, 1, new Vector2(512, 448), new Vector2(0, 0), 0.1f, true);
            }

            for (int i = 0; i < block.Length; i++) {
                block[i] = new SpriteAnimation();
                // Stages 4 and 6 load a file named block, stage 7 a 12-frame animated tile, and
                // the others blockheimen; all tiles are 32×32.
                if (i == 4 || i == 6) {
                    block[i].Initialize(content, "map/stage" + i + "/block", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                    continue;
                } else if (i == 7) {
                    block[i].Initialize(content, "map/stage" + i + "/block2-2", 12, 12, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                } else {
                    block[i].Initialize(content, "map/stage" + i + "/blockheimen", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                }

            }

            // Every slot is allocated first so Update can call Update on each entry.
            for (int i = 0; i < enemy.Length; i++) {
                enemy[i] = new SpriteAnimation();
            }
            enemy[0].Initialize(content, "enemy/slime/slime", 7, 7, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
            enemy[1].Initialize(content, "enemy/slime/grayslime", 7, 7, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);

            enemy[2].Initialize(content, "enemy/zakoa/stage1/ringomove", 2, 2, 1, new Vector2(32, 32), new Vector2(0, 0), 0.09f, true);
            enemy[3].Initialize(content, "enemy/zakoa/stage2/sabotencho", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
            enemy[4].Initialize(content, "enemy/zakoa/stage3/fish", 4, 4, 1, new Vector2(64, 64), new Vector2(0, 32), 0.05f, true);
            enemy[5].Initialize(content, "enemy/zakoa/stage5/bird", 4, 4, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
            enemy[6].Initialize(content, "enemy/zakoa/stage6/kaerujump", 8, 8, 1, new Vector2(48, 45), new Vector2(8, 13), 0.15f, true);
            enemy[7].Initialize(content, "enemy/zakoa/stage1/kusakariman", 2, 2, 1, new Vector2(64, 64), new Vector2(0, 32), 0.09f, true);
            enemy[8].Initialize(content, "enemy/zakoa/stage3/snowman", 11, 11, 1, new Vector2(64, 64), new Vector2(0, 32), 0.3f, true);
            enemy[9].Initialize(content, "enemy/zakoa/stage6/wizatack", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);




            // The five player poses; stop, move and dash share the offset (2, -16), while warp and
            // jump use (2, 0).
            stop = new SpriteAnimation();
            move = new SpriteAnimation();
            dash = new SpriteAnimation();
            warp = new SpriteAnimation();
            jump = new SpriteAnimation();

            stop.Initialize(content, "player/playerstop", 4, 4, 1, new Vector2(32, 32), new Vector2(2, -16), 0.09f, true);
            move.Initialize(content, "player/playermove", 10, 10, 1, new Vector2(32, 32), new Vector2(2, -16), 0.2f, true);
            dash.Initialize(content, "player/dash", 10, 10, 1, new Vector2(32, 32), new Vector2(2, -16), 0.3f, true);
            warp.Initialize(content, "player/warp1", 1, 1, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            jump.Initialize(content, "player/playerjump", 4, 4, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);


            // melan starts empty until the first melanAction assigns one of the poses.
            melan = new SpriteAnimation();

            black = new SpriteAnimation();

            black.Initialize(content, "fin/black", 1, 1, 1, new Vector2(512, 120), new Vector2(-1, 0), 0.3f, true);

            Title = new SpriteAnimation();

            part1 = new SpriteAnimation();
            Title.Initialize(content, "fin/title", 1, 1, 1, new Vector2(358, 72), new Vector2(0, 0), 0.3f, true);
            part1.Initialize(content, "fin/title2", 1, 1, 1, new Vector2(300, 54), new Vector2(0, 0), 0.3f, true);

            font = content.Load<SpriteFont>("SpriteFont1");

            sejump = new Sound();
            sejump.Load(content, "sound/se/jump");

            colorChange = new ColorChange();

            creditBar = content.Load<Texture2D>("bo");

            // Credits restart on the blank page 0. Its empty strings count as fully shown at once,
            // so the page advances after about 280 updates.
            creditCount = 0;
            creditNum = 0;

            colorAlpha = 0;

            textJobNum = 0;
            textNameNum = 0;
        }


        /// <summary>
        /// The time and death parameters are used only for the result text. The phase timer is
        /// stepped before the backdrop is chosen, so a new phase shows in the same update.
        /// </summary>
        public void Update(byte second, byte minute, byte hour, ushort deadCount) {
            backtrance.Update();
            back2.Update();

            blocktrance.Update();

            // The counter must exceed 240, so each phase lasts 241 updates; endroll stops at 0.
            if (endroll > 0) {
                endrollcount++;
                if (endrollcount > 240) {
                    endrollcount = 0;
                    endroll--;
                }
            }

            int i;
            for (i = 0; i < enemy.Length; i++) {
                enemy[i].Update();
            }

            // Phase 8 reuses stage 7's scenery, so stage 7 shows for two phases and phase 0 ends
            // on the night sky in back[0].
            switch (endroll) {
                case 8:
                    backtrance = back[7];
                    blocktrance = block[7];
                    break;
                default:
                    backtrance = back[endroll];
                    blocktrance = block[endroll];
                    break;
            }


            // melanAction runs before act is updated below, so the drawn pose lags the chosen act
            // by one update.
            melanAction();
            playerpos += speed;


            // Gravity applies only while airborne and while the fall speed is at most 12. Phase 8
            // uses 0.1 for a slow drop from y -50; otherwise it is 0.5, so a -7.9 jump peaks after
            // about 16 updates.
            if (jumpflg) {
                if (speed.Y <= 12) {
                    if (endroll != 8) {
                        speed.Y += 0.5f;
                    } else {
                        speed.Y += 0.1f;
                    }
                }
            } else {
                speed.Y = 0;
            }

            // The ground is y 372. In phase 8 jumpflg is set again every update, but once grounded
            // the check below resets act to Stop and zeroes speed.Y, so the 0.1 of gravity never
            // moves the player.
            if (playerpos.Y > 372) {
                playerpos.Y = 372;
                jumpflg = false;
            } else if (endroll == 8) {
                jumpflg = true;
                act = Action.Warp;
            } else if (endroll != 0 && KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP) && !jumpflg) {
                speed.Y = -7.9f;
                jumpflg = true;
                sejump.PlayQuick();
            }

            // creditPos runs in every phase, so typing and fading also advance in phases 8 and 0.
            creditPos();

            if (endroll >= 8) {
                if (playerpos.Y >= 372) {
                    act = Action.Stop;
                    playerpos.Y = 372;
                    speed.Y = 0;
                }
            } else if (endroll > 0) {
                speed.X = 3;
                if (jumpflg) {
                    act = Action.Jump;
                } else {
                    act = Action.Move;
                }
                scroll += 3;

                credit();
            } else if (playerpos.X < 0) {

                // Reached once the player is past the left edge. The text fades in over about 200
                // updates, the sky over about 80, and the messages are rebuilt each update.
                fadeInResult();
                skyAlpha += 0.0125f;

                clearMessageInitialize(second, minute, hour, deadCount);

                if (Alpha >= 1) {
                    reset = true;
                }

            } else {
                // speed.X drops from 3 by 0.1 per update, reaching 0 after 30 updates and then
                // pushing left. Because scroll no longer moves, the player visibly crosses the
                // screen.
                speed.X -= 0.1f;
                act = Action.Dash;
                enemypos.X -= 5;
            }

            reverse = true;
        }




        /// <summary>
        /// Draws in this order: backdrop tiles, sky layer, player, floor, enemies, credit bar and
        /// text, then the result text.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 windowSize) {
            for (int i = 0; i < 20; i++) {           //背景
                // Tile i sits at scroll - 512·i; with scroll 600, tile 1 spans 88 to 600 and tile
                // 2 covers the left edge.
                backtrance.Draw(spriteBatch, new Vector2(scroll - 512 * i, 0) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
            }

            back2.Draw(spriteBatch, new Vector2(0, 0) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White * skyAlpha);

            melan.Draw(spriteBatch, (playerpos - new Vector2(scroll, 0)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, Color.White);

            // 259 tiles, 32 apart at y 420, running leftward from x 480 + scroll.
            for (int i = 1; i < 260; i++) {
                blocktrance.Draw(spriteBatch, new Vector2(512f + scroll - 32 * i, 420) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
            }

            for (int i = 0; i < enemy.Length; i++) {
                // Entries 0 to 8 stand 32 apart; from index 9 on they are raised 64 and drawn with
                // the flip flag set.
                if (i < 9) {
                    enemy[i].Draw(spriteBatch, (enemypos + new Vector2(32 * i, 0)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, false, Color.White);
                } else {
                    enemy[i].Draw(spriteBatch, (enemypos + new Vector2(32 * i, -64)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, true, Color.White);
                }

            }


            // Stretched by the window width horizontally and by 4 vertically, tinted black and
            // faded by colorAlpha.
            spriteBatch.Draw(creditBar, new Vector2(0, 250), null, Color.Black * colorAlpha, 0, Vector2.Zero, new Vector2(windowSize.X, 4) * Game1.scale, SpriteEffects.None, 0);

            if (creditNum < 5) {
                spriteBatch.DrawString(font, tranceJobText, new Vector2(250, 230) * Game1.scale, Color.White * colorAlpha, 0, new Vector2(200, 60), new Vector2(0.6f, 0.6f) * Game1.scale, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, tranceNameText, new Vector2(250, 260) * Game1.scale, Color.White * colorAlpha, 0, new Vector2(200, 60), new Vector2(0.6f, 0.6f) * Game1.scale, SpriteEffects.None, 0);
            }

            for (int i = 0; i < 2; i++) {
                // Slots that are not yet filled are drawn as empty strings, since clearMessage is
                // set only once the result screen starts.
                spriteBatch.DrawString(font, clearMessage[i] ?? "", new Vector2(80, 40 + 40 * i) * Game1.scale, colorChange.colorRainbow(0.6f, 1, 0.8f) * Alpha, 0, Vector2.Zero, new Vector2(1, 1) * Game1.scale, SpriteEffects.None, 0);
            }
            for (int i = 2; i < clearMessage.Length; i++) {
                spriteBatch.DrawString(font, clearMessage[i] ?? "", new Vector2(20, 220 + 25 * i) * Game1.scale, colorChange.colorRainbow(0.6f, 1, 0.8f) * Alpha, 0, Vector2.Zero, new Vector2(0.6f, 0.6f) * Game1.scale, SpriteEffects.None, 0);
            }
        }


        private void clearMessageInitialize(byte second, byte minute, byte hour, ushort deadCount) {
            clearMessage[0] = "Thanks for playing!";
            clearMessage[1] =
                "\n Result\n" +
                "  Time " + hour + " : " + minute + "\n" +
                "  Dead " + deadCount;

            clearMessage[2] = "           Try these commands on title!";

            // The praise line needs hard mode, at most 20 minutes and at most 3 deaths.
            if (Game1.HardMode && hour == 0 && minute <= 20 && deadCount <= 3 && !pass) {
                clearMessage[3] =
                    "\nYou are a super player!";
            } else {
                clearMessage[3] =
                    "\nShift + Ctrl + ↑,↓,←,→,C = HARD MODE ";
            }
            if (Game1.Hadouken && !pass) {
                clearMessage[4] =
                    "\nRainbow Hadou mode + Ctrl + ↓,→,C";
            } else {
                if ((deadCount <= 3 || (Game1.HardMode && hour == 0 && minute < 30) || (Game1.HardMode && deadCount <= 10)) && !pass) {
                    clearMessage[4] =
                        "\nCtrl + Z,Z,X,C,V = Rainbow Hadou";
                } else {
                    clearMessage[4] =
                        "\nNo password clear & Within 3 continue";
                }
            }


            // HardMode alone unlocks this line, even with pass set.
            if (Game1.HardMode || (hour == 0 && minute <= 20 && !pass)) {
                clearMessage[5] =
                    "\nShift + ↑,Z,↓,Z,←,X,→,C = Leucon Buster";
            } else {
                clearMessage[5] =
                    "\nNo password clear & Within 20 minute\n                   or HARD MODE CLEAR";
            }


        }

        /// <summary>
        /// Advances the pose that was current, then switches melan to the pose for act; each pose
        /// keeps its own frame state between switches.
        /// </summary>
        private void melanAction() {
            melan.Update();

            switch (act) {

                case Action.Stop:
                    melan = stop;
                    break;

                case Action.Move:
                    melan = move;
                    break;

                case Action.Dash:
                    melan = dash;
                    break;

                case Action.Warp:
                    melan = warp;
                    break;

                case Action.Jump:
                    melan = jump;
                    break;

                default:
                    break;
            }
        }

        private void fadeInResult() {
            if (Alpha < 1) {
                // At 0.005 per update, Alpha reaches 1 after about 200 updates.
                Alpha += 0.005f;
            }
        }

        private void credit() {
            // Only pages 1 to 4 set texts; other values keep the previous texts, so page 0 stays
            // blank and pages from 5 on keep page 4's text, which Draw hides.
            switch (creditNum) {
                case 4:
                    creditJobText = "効果音素材";
                    creditNameText = "          フリー音楽素材 Senses Circuit\n        http://www.senses-circuit.com/";

                    break;

                case 3:
                    creditJobText = "効果音素材";
                    creditNameText = "          魔王魂     効果音ラボ\n         SKIPMORE";
                    break;

                case 2:
                    creditJobText = "音楽と効果音素材";
                    creditNameText = "          MusMus";
                    break;

                case 1:
                    creditJobText = "プログラムとグラフィック";
                    creditNameText = "         やまだたろう";
                    break;
            }
        }

        private void creditPos() {
            // The credits fade in by 0.05 per update, taking 20 updates, during phases 7 and 6.
            if (endroll > 5 && endroll < 8) {
                if (colorAlpha < 1) {
                    colorAlpha += 0.05f;
                }
            } else if (endroll <= 0 && colorAlpha >= 0) {
                colorAlpha -= 0.05f;
            }


            textTime++;

            if (textTime >= textTimeMax) {
                textTime = 0;

                textJobNum++;
                textNameNum++;

                // Once both strings are fully shown, each tick counts toward a 56-tick hold (280
                // updates) before the page advances and typing restarts.
                if (textJobNum >= creditJobText.Length && textNameNum >= creditNameText.Length) {
                    creditCount++;
                    if (creditCount > 55) {
                        textJobNum = 0;
                        textNameNum = 0;
                        creditCount = 0;
                        creditNum++;
                    }
                }

                // The counters keep rising during the hold, so they are clamped to keep Substring
                // in range.
                if (textJobNum >= creditJobText.Length) {
                    textJobNum = creditJobText.Length;
                }

                if (textNameNum >= creditNameText.Length) {
                    textNameNum = creditNameText.Length;
                }


                tranceJobText = creditJobText.Substring(0, textJobNum);
                tranceNameText = creditNameText.Substring(0, textNameNum);
            }
        }
    }
}
