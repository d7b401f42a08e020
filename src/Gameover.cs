/*
 * Runs the ending screen: a full-screen background animation, a figure the player can walk left
 * and right, a password panel, and four digit blocks whose digits come from the Game1.getItem
 * flags. Initialize must run first, since it creates the animations and blocks that Update and
 * Draw use. Update sets the digits, picks the background from endon and, only while endon is true,
 * reads the left and right keys to move the figure. Draw then paints background, figure, panel and
 * blocks in that order, so each later one covers the earlier ones.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
    class Gameover
    {
        enum Scene
        {
            End,
            No
        }

        enum Action
        {
            Stop,
            Move

        }

        private SpriteAnimation end;
        private SpriteAnimation No;
        private SpriteAnimation trance;
        SpriteAnimation stop;
        SpriteAnimation move;
        SpriteAnimation trance2;
        SpriteAnimation pass;

        Action act;
        Scene scene;

        public Vector2 playerpos;
        public byte changecount;
        private Vector2 speed;
        bool reverse;
        public bool endon;

        /// <summary>
        /// パスワードブロック
        /// </summary>
        AniBlock[] numblock = new AniBlock[10];
        /// <summary>
        /// Places the figure at Y 370, 30 pixels higher than the 400 set by Initialize.
        /// </summary>
        public void posinitialize()
        {
            playerpos = new Vector2(256, 370);
        }
        public void Initialize(ContentManager content)
        {
            changecount = 0;

            scene = Scene.End;
            act = Action.Stop;
            playerpos = new Vector2(256, 400);

            end = new SpriteAnimation();
            No = new SpriteAnimation();
            trance = new SpriteAnimation();
            pass = new SpriteAnimation();
            end.Initialize(content, "map/end/end", 2, 2, 1, new Vector2(512, 448), new Vector2(0, 0), 0.1f, true);
            No.Initialize(content, "map/end/No", 1, 1, 1, new Vector2(512, 448), new Vector2(0, 0), 0.09f, true);
            stop = new SpriteAnimation();
            move = new SpriteAnimation();
            stop.Initialize(content, "map/end/playerendstop", 4, 4, 1, new Vector2(32, 48), new Vector2(0, 0), 0.09f, true);
            move.Initialize(content, "map/end/playerendmove", 10, 10, 1, new Vector2(32, 48), new Vector2(0, 0), 0.2f, true);
            pass.Initialize(content, "map/end/password", 1, 1, 1, new Vector2(359, 100), new Vector2(0, 0), 0.2f, true);

            trance2 = new SpriteAnimation();
            // Fills only slots 0 to 3, which are also the only slots Update and Draw touch. X runs
            // 96, 192, 288, 384, so block 0 is leftmost.
            for (int i = 0; i < 4; i++)
            {
                numblock[i] = new AniBlock();
                numblock[i].colorinitialize(content);
                numblock[i].pos.X = 96 + (96 * i);
                numblock[i].pos.Y = 300;
            }
        }
        public void Update(int scrollX, int scrollY)
        {
            // The digit rules sit inside the loop, so each call assigns them four times with the
            // same result. Block 0's numUpdate runs before this call's assignment and sees the
            // previous call's value, while block 3's runs after it.
            for (int i = 0; i < 4; i++)
            {
                numblock[i].numUpdate();

                // With flags 1 to 6 all true the blocks read 5, 4, 0, 2 from left to right; with
                // all false they read 6, 2, 2, 4.
                if (Game1.getItem[1]){
                    numblock[3].num = 2;
                }
                else
                {
                    numblock[3].num = 4;
                }

                if (Game1.getItem[2] && Game1.getItem[3])
                {
                    numblock[2].num = 0;
                }
                else if (Game1.getItem[3])
                {
                    numblock[2].num = 6;
                }
                else if (Game1.getItem[2])
                {
                    numblock[2].num = 3;
                }
                else
                {
                    numblock[2].num = 2;
                }

                if (Game1.getItem[4] == true && Game1.getItem[5] == true)
                {
                    numblock[1].num = 4;
                }
                else if (Game1.getItem[5] == true)
                {
                    numblock[1].num = 1;
                }
                else if (Game1.getItem[4])
                {
                    numblock[1].num = 5;
                }
                else
                {
                    numblock[1].num = 2;
                }

                if (Game1.getItem[6] == true)
                {
                    numblock[0].num = 5;
                }
                else
                {
                    numblock[0].num = 6;
                }

            }
            // This switch uses the scene set on the previous call, because scene is updated from
            // endon only below. The No background is selected here but never advanced.
            switch (scene)
            {
                case (Scene.End):
                    trance = end;
                    trance.Update();
                    break;
                case (Scene.No):
                    trance = No;
                    break;
            }
            if (endon)
            {
                scene = Scene.End;
            }
            else
            {
                scene = Scene.No;
            }

            if (endon)
            {
                // Advances the animation selected on the previous call, since the switch below
                // reassigns trance2 afterwards.
                trance2.Update();
                switch (act)
                {
                    case (Action.Stop):
                        trance2 = stop;
                        break;
                    case (Action.Move):
                        trance2 = move;
                        break;
                }
                // speed.Y is never assigned in this class and stays 0, so this clamp keeps Y at
                // 380 or less. The starting Y of 400 becomes 380 on the first call with endon set.
                if (playerpos.Y >= 380)
                {
                    playerpos.Y = 380;
                }
                //移動
                playerpos = playerpos + speed;
                //左移動
                if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_RIGHT))
                {
                    // This speed takes effect on the next call, because the position was already
                    // moved by the previous speed above. 0.1 times 30 gives 3 pixels per call.
                    speed.X = -0.1f * 30;
                    //動く扱い
                    act = Action.Move;
                    // Passed to trance2.Draw as the flip flag. Stopping does not change it, so a
                    // standing figure keeps the direction it last walked in.
                    reverse = true;
                }
                else if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_LEFT))
                {
                    speed.X = 0.1f * 30;
                    //動く扱い
                    act = Action.Move;
                    reverse = false;
                }
                else
                {
                    // Reached when both keys are pressed or neither is, so the figure halts and
                    // the stop animation is selected.
                    speed.X = 0;
                    act = Action.Stop;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch,int scrollY)
        {
            // The background is drawn at the top-left corner and only scaled, so scrolling does
            // not move it.
            trance.Draw(spriteBatch, new Vector2(0, 0), 0, new Vector2(1.0f, 1.0f) * Game1.scale, false, Color.White);
            trance2.Draw(spriteBatch, playerpos * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, reverse, Color.White);
            pass.Draw(spriteBatch, new Vector2(80, 250) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, false, Color.White);
            for (int i = 0; i < 4; i++)
            {
                numblock[i].numDraw(spriteBatch, 0, 0);
            }

        }
    }
}
