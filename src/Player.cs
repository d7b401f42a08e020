/*
 * Drives a side-scrolling player character frame by frame: walking, gravity, jumping, dashing,
 * charged slashes, a motion-input wave attack, a timed barrier, knockback and scripted poses, and
 * the sprite animation that matches each. Initialize must run before Load, because Load fills the
 * animation and sound objects that Initialize creates. Update must run before Draw, so that the
 * current animation is set. Each frame Update moves the player by the speed left from the previous
 * frame and applies gravity. It then either reads input through normal and skillcommand or, while
 * playstop is set, steps one timed sequence; AtackUpdate turns a released charge into such a
 * sequence. The charge level is shared through the static Game1.chargetime, which also picks the
 * attack animation and slash sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Renvadex
{
    class Player
    {
        /// <summary>
        /// World position. Update adds speed to it every frame, and Draw subtracts scrollX from X
        /// and adds scrollY to Y before scaling.
        /// </summary>
        public Vector2 pos;
        /// <summary>
        /// Per-frame velocity. Update grows Y by gravity and clamps it, and normal sets X from
        /// moveX or lowers it through friction.
        /// </summary>
        public Vector2 speed;
        /// <summary>
        /// Grows by chargeSpeed each frame ATTACK is held in normal, and Game1.chargetime is set to
        /// charge / 150 by integer division. Example: chargespeed 5 needs 30 frames to reach 150,
        /// giving chargetime 1.
        /// </summary>
        public int charge;
        /// <summary>
        /// normal stops adding to charge once it reaches this value, so charge can overshoot it by
        /// at most one chargespeed step.
        /// </summary>
        public int chargemax = 150;
        /// <summary>
        /// Set while ATTACK is held in normal. Cleared on release, on a wave attack, on hit when
        /// Key.GET.Up(Keys.C) holds, and during eventmove.
        /// </summary>
        public bool chargemode;
        public Vector2 size;
        /// <summary>
        /// Tint passed to every Draw call of the player, the dash effects and the barrier.
        /// </summary>
        Color color = Color.White;
        /* アニメーション */
        SpriteAnimation stop;
        SpriteAnimation stop2;
        SpriteAnimation move;
        SpriteAnimation atack2c0;
        SpriteAnimation atack2c1;
        SpriteAnimation atack2c2;
        SpriteAnimation atack2hadou;
        SpriteAnimation atack2Rainbow;
        SpriteAnimation shot;
        SpriteAnimation special;
        SpriteAnimation jump;
        SpriteAnimation jumpstart;
        SpriteAnimation dash;
        SpriteAnimation dasheffect1;
        SpriteAnimation dasheffect2;
        SpriteAnimation dasheffect3;
        SpriteAnimation hitmotion;
        SpriteAnimation warp1;
        SpriteAnimation warp2;
        SpriteAnimation swiming;
        SpriteAnimation battle;
        SpriteAnimation battle2;
        SpriteAnimation pinch;
        /// <summary>
        /// The one animation Update advances and Draw renders. It is reassigned from act every
        /// Update, so it stays null until the first Update.
        /// </summary>
        SpriteAnimation trance;
        /// <summary>
        /// Drawn once for each remaining barrier piece, at a slightly smaller scale each time.
        /// </summary>
        SpriteAnimation barrieranim;
        /// <summary>
        /// Pose chosen by the input and sequence logic. The switch in Update maps each value to an
        /// animation.
        /// </summary>
        enum Action//アクション
        {
            Stop,
            Move,
            Atack,
            Special,
            Jump,
            Dash,
            Hitm,
            Warp,
            Battle,
            Pinch
        }
        
        /// <summary>
        /// Starts as Warp (Initialize sets it again), so the first frames show the warp animations
        /// until input or the start sequence changes it.
        /// </summary>
        Action act = Action.Warp;
        /// <summary>
        /// Taps recorded by skillcommand for motion inputs, with NO used as the cleared state.
        /// </summary>
        enum COMMAND
        {
            UP,
            DOWN,
            LEFT,
            RIGHT,
            ATTACK,
            JUMP,
            BARRIER,
            NO
        }
        /// <summary>
        /// command holds the newest tap and commandback the one before it. Update resets command to
        /// NO on every frame that hadoucount is zero.
        /// </summary>
        COMMAND command = COMMAND.NO;
        COMMAND commandback = COMMAND.NO;
        public byte blackpoint = 10;
        /// <summary>
        /// Lowered by 2 each time normal raises a barrier. Being an sbyte it holds -128 to 127.
        /// </summary>
        public sbyte BP;
        SpriteFont font;
        public bool active = true;
        /* プレイヤーのメインクラス */
        public void Initialize(Vector2 initpos)
        {
           

            

            // Resets pose, counters and flags, and builds new empty animation and sound objects.
            // Calling this again discards anything Load filled in, so Load has to follow.
            act = Action.Warp;
            eventcount = 0;
            actflg = false;
            playstop = false;
            size = new Vector2(24, 32);
            pos = initpos;
            // Starts falling at 5 per frame. Horizontal speed is zeroed each Update until
            // setGround is true.
            speed = new Vector2(3, 5);

            stop = new SpriteAnimation();
		    stop2 = new SpriteAnimation();
            move = new SpriteAnimation();
            atack2c0 = new SpriteAnimation();
            atack2c1 = new SpriteAnimation();
            atack2c2 = new SpriteAnimation();
            atack2hadou = new SpriteAnimation();
            atack2Rainbow = new SpriteAnimation();
            shot = new SpriteAnimation();
            special = new SpriteAnimation();
            jump = new SpriteAnimation();
            jumpstart = new SpriteAnimation();
            dash = new SpriteAnimation();
            dasheffect1 = new SpriteAnimation();
            dasheffect2 = new SpriteAnimation();
            dasheffect3 = new SpriteAnimation();
            hitmotion = new SpriteAnimation();
            warp1 = new SpriteAnimation();
            warp2 = new SpriteAnimation();
            swiming = new SpriteAnimation();
            battle = new SpriteAnimation();
		    battle2 = new SpriteAnimation();
            pinch = new SpriteAnimation();
            trance = new SpriteAnimation();
            barrieranim = new SpriteAnimation();
            // Empty Sound objects; Load gives each one its asset, and the volume for two of them.
            secharge = new Sound();
            sejump = new Sound();
            seslash1 = new Sound();
            seslash2 = new Sound();
            seslash3 = new Sound();
            seslash4 = new Sound();
            sedash = new Sound();

            hadoucount = 0;
			kadozuricount = 0;
            charge=0;
            // A restart removes any remaining barrier; barriercount is left as it was.
            barriepiece = 0;
        }
        /// <summary>
        /// Direction of the extra 3-pixel push that Update applies while the player is rising and
        /// kadozuricount is above zero.
        /// </summary>
        public enum KADOZURI//角蹴りの方向
        {
            LEFT,
            RIGHT,
            NO
        }
        public KADOZURI kadozuri = KADOZURI.NO;


        /// <summary>
        /// Jump impulse: a jump sets speed.Y to -moveY. With gravity adding 0.5 per frame, 7.9
        /// reaches zero after about 16 frames.
        /// </summary>
        public float moveY = 7.9f;//通常時のジャンプ力
        /// <summary>
        /// Horizontal walking speed copied into speed.X. normal resets it to 4 whenever no dash is
        /// active, and a dash raises it toward a cap of 10, or 16 with speedboost.
        /// </summary>
        public float moveX = 3;//通常時の移動速度
        /// <summary>
        /// Set to 1.0 by a ground jump and lowered by 0.07 per Update. A new ground jump waits
        /// until it is 0 or below, which takes about 15 frames, and the Jump pose is kept while it
        /// is positive.
        /// </summary>
        private float jumpcount; //通常ジャンプ確認
        /// <summary>
        /// True once the air jump has been used. Cleared whenever jumpflg is false, and in
        /// RainbowMode whenever falling faster than 5.5, which allows another air jump.
        /// </summary>
        public bool doubleJump;//２段ジャンプできるか
        /// <summary>
        /// Double-tap window for a left dash. Releasing left sets it to 2, and it falls by 0.2 only
        /// on frames when no direction is held. Pressing left again while it is between 0 and 2
        /// (about ten idle frames) starts a dash. Holding the key keeps it unchanged, so the dash
        /// goes on.
        /// </summary>
        private float leftdash;//左連続キー入力カウント
        private float rightdash;//右連続キー入力カウント
        /// <summary>
        /// Frames left before one barrier piece is used up. It restarts at 900 (15 * 60) each time
        /// a piece is spent.
        /// </summary>
        public int barriercount;//バリアカウント
        /// <summary>
        /// Barrier layers still active. A new barrier can only be raised once this reaches 0.
        /// </summary>
        public int barriepiece;//バリア残量
        public bool battleon;//ボス戦開始
        /// <summary>
        /// While above 0 the player counts as in water. Update lowers it by 0.4 per frame, so a
        /// value of 2 lasts 5 frames.
        /// </summary>
        public float watercount;//水中ジャンプ台
        /// <summary>
        /// Frames spent standing still. The long idle animation is shown from 600, and the count
        /// wraps to 0 after 650.
        /// </summary>
        private short stopcount;//立ち止まっているカウント
        public bool atackflg;//弾丸構え
        public bool specialflg;//スペシャル発動確認
        /// <summary>
        /// Recomputed every Update as atackflg or specialflg.
        /// </summary>
        public bool actflg;//特殊動作中か
        /// <summary>
        /// While true normal is skipped, and Update runs one timed sequence chosen by busterEnd,
        /// atackflg, specialflg, hit, start, battleon and eventmove.
        /// </summary>
        public bool playstop;//performance mode
        public bool release;//ボタン押し終わったか
        /// <summary>
        /// Recomputed every Update as hitcount &gt;= 1.
        /// </summary>
        public bool muteki;//無敵状態
        public bool hit;//被ダメ中
        public bool start;//スタート演出
        /* カウント */
        public float hitcount;        
        public bool fastcharge;
        public bool speedboost;
        public bool eventmove;
        public bool speedstop;
        public bool barrier;
        /// <summary>
        /// True during the follow-up shot of a double attack. While set, Update holds speed.Y at 0
        /// and shows the shot animation.
        /// </summary>
        private bool busterEnd;/* フルチャージ演出時に使用 */
        public bool busterRelease;

        /// <summary>
        /// Frame counter of the current playstop sequence; most sequences end when it passes 20.
        /// Starting values other than 0 change the length: -10 gives 31 frames and 5 gives 16.
        /// </summary>
        public int eventcount;

        /// <summary>
        /// Airborne flag. Within this class it is only set to true: by a jump, or by falling faster
        /// than 1.00001 out of water.
        /// </summary>
        public bool jumpflg;
        /// <summary>
        /// Allows the air jump and, together with Game1.HadoukenAllMode, motion inputs while
        /// airborne.
        /// </summary>
        public bool highjump;
        public bool armorbody;
        public bool reflection;
        private bool inWater;
        private Sound seslash1;
        private Sound seslash2;
        private Sound seslash3;
        private Sound seslash4;
        private Sound sejump;
        private Sound secharge;
        private Sound sedash;
        /// <summary>
        /// Loads every animation and sound through the content manager, so Initialize must have
        /// created them first. The attack, shot, clear, warp-up and swim animations are set to
        /// PlayOnce with IsKeepEndFrame, and normal and skillcommand call PlayOnce again each time
        /// one of those moves starts.
        /// </summary>
        public void Load(ContentManager c)
        {
            /* アニメーションの読み込み（初期化） */
            stop.Initialize(c, "player/playerstop", 4, 4, 1, new Vector2(32, 32), new Vector2(2, 0), 0.09f, true);
            // Long idle animation, picked by Update once stopcount reaches 600.
            stop2.Initialize(c, "player/playerstop4", 6, 6, 1, new Vector2(32, 32), new Vector2(2, 0), 0.09f,false);
            move.Initialize(c, "player/playermove", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 0.2f, true);
            atack2c0.Initialize(c, "player/kougeki1", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 0.8f, false);
            atack2c1.Initialize(c, "player/kougeki2", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 1.0f, false);
            atack2c2.Initialize(c, "player/kougeki3", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 1.0f, false);
            atack2hadou.Initialize(c, "player/kougekihadou", 5, 5, 1, new Vector2(32, 32), new Vector2(2, 0), 0.4f, false);
            atack2Rainbow.Initialize(c, "player/rainbow/kougeki", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 1.0f, false);
            shot.Initialize(c, "player/shot", 5, 5, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, false); shot.PlayOnce(); shot.IsKeepEndFrame = true;
            special.Initialize(c, "player/playerclear", 2, 2, 1, new Vector2(32, 32), new Vector2(2, 0), 0.1f, true);
            jump.Initialize(c, "player/playerjump", 4, 4, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            jumpstart.Initialize(c, "player/playerjumpstart", 1, 1, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            dash.Initialize(c, "player/dash", 10, 10, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            dasheffect1.Initialize(c, "player/dasheffect1", 6, 6, 1, new Vector2(32, 32), new Vector2(2, 0), 0.25f, true);
            dasheffect2.Initialize(c, "player/dasheffect2", 5, 5, 1, new Vector2(32, 32), new Vector2(2, 0), 0.25f, true);
            dasheffect3.Initialize(c, "player/dasheffect3", 3, 3, 1, new Vector2(32, 32), new Vector2(0, 0), 0.25f, true);
            hitmotion.Initialize(c, "player/playerhit", 1, 1, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            warp1.Initialize(c, "player/warp1", 1, 1, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, true);
            warp2.Initialize(c, "player/warp2", 6, 6, 1, new Vector2(32, 32), new Vector2(2, 0), 0.3f, false);
            swiming.Initialize(c, "player/swiming", 7, 7, 1, new Vector2(32, 32), new Vector2(2, 0), 0.2f, false);
            battle.Initialize(c, "player/playerstop2", 4, 4, 1, new Vector2(32, 32), new Vector2(2, 0), 0.09f, true);
            // Wider 40-pixel frame; Update uses it for the Battle pose only on stage 8.
            battle2.Initialize(c, "player/playerstop3", 4, 4, 1, new Vector2(40, 32), new Vector2(2, 0), 0.09f, true);
            pinch.Initialize(c, "player/playerevent1", 4, 4, 1, new Vector2(32, 32), new Vector2(2, 0), 0.09f, true);
            // 48-pixel barrier frames with a larger offset than the 32-pixel player frames, so
            // they surround the player sprite.
            barrieranim.Initialize(c, "player/barrier", 4, 4, 1, new Vector2(48, 48), new Vector2(10, 8), 0.1f, true);

            atack2c0.PlayOnce();//シュゲキのフレーム
            seslash1.Load(c, "sound/se/slash");
            seslash2.Load(c, "sound/se/charge1");
            seslash3.Load(c, "sound/se/chargekaihou");
            // The strongest slash sound plays at reduced volume.
            seslash4.Load(c, "sound/se/chargekaihou2"); seslash4.originVolume = 0.3f;
            sedash.Load(c, "sound/se/dash");
            sejump.Load(c, "sound/se/jump");
            secharge.Load(c, "sound/se/charge"); secharge.originVolume = 0.5f;
            special.IsKeepEndFrame = true;//クリア時、最終フレームで止める
            warp2.IsKeepEndFrame = true;//ワープアップ時、最終フレームで止める
            warp2.PlayOnce();
            swiming.IsKeepEndFrame = true;
            swiming.PlayOnce();
            atack2c0.IsKeepEndFrame = true;
            atack2c1.IsKeepEndFrame = true;
            atack2c2.IsKeepEndFrame = true;
            atack2hadou.IsKeepEndFrame = true;
            atack2Rainbow.IsKeepEndFrame = true;
            font = c.Load<SpriteFont>("SpriteFont1");
        }
        /// <summary>
        /// Frames left in the motion-input window opened by DOWN. While it is above 0, normal
        /// ignores held ATTACK for charging.
        /// </summary>
        byte hadoucount=0;
		public byte kadozuricount=0;
        /// <summary>
        /// Runs once per frame. The animation is chosen before movement, and position moves by the
        /// speed left from the previous frame before input changes it. Gravity and clamps come
        /// next, then either normal (free and grounded) or the active playstop sequence, then the
        /// invincibility and barrier timers. When setGround is false, normal is skipped and
        /// horizontal motion is cancelled.
        /// </summary>
        public void Update(bool setGround, int chargeSpeed, bool gameStop, int clearCount, bool RainbowMode, byte playStage)
        {

            // Sounds and the effect animations advance every frame, whether or not they are
            // playing or drawn.
            seslash1.Update();
            seslash2.Update();
            seslash3.Update();
            seslash4.Update();
            shot.Update();
            sejump.Update();
            secharge.Update();
            sedash.Update();

            barrieranim.Update();
            dasheffect1.Update();
            dasheffect2.Update();
            dasheffect3.Update();
            /* 無敵用カウント */
            if (hitcount > 0)
            {
                hitcount--;
            }

            // The countdown runs here, before normal, so a window of 8 leaves 7 frames for the
            // next tap.
            if (hadoucount > 0)
            {//はどうけんコマンド受付カウント
                hadoucount--;
            }
            else
            {
                hadoucount = 0;
                // command is cleared before skillcommand records this frame's tap, so a stale
                // command cannot complete a motion once the window has lapsed.
                command = COMMAND.NO;
            }

            // Maps act to an animation. Cases that match no branch, such as Atack outside
            // playstop, leave the previous animation in place.
            switch (act)
            {
                case Action.Stop:
                    // Swimming frames are shown only while moving vertically in water; the long
                    // idle animation only once stopcount reaches 600.
                    if (inWater && speed.Y != 0)
                        trance = swiming;
                    else
                        if (stopcount >= 600)
                            trance = stop2;
                    else
                        trance = stop;
                    break;
                case Action.Move:
                    if (inWater && speed.Y != 0)
                        trance = swiming;
                    else
                    trance = move;
                    break;
                case Action.Atack:
                    // Attack frames follow the charge level: 0, 1 and 2 use the three slash
                    // animations, 3 the wave, and anything above 3 (RainbowMode sets 5) the
                    // rainbow slash.
                    if (playstop)
                    {
                        if (busterEnd == true)
                        {
                            trance = shot;
                        }
                        else if (Game1.chargetime == 0)
                        {
                            trance = atack2c0;
                        }
                        else if (Game1.chargetime == 1)
                        {
                            trance = atack2c1;
                        }
                        else if (Game1.chargetime == 2)
                        {
                            trance = atack2c2;
                        }
                        else if (Game1.chargetime == 3)
                        {
                            trance = atack2hadou;
                        }
                        else if (Game1.chargetime > 3)
                        {
                            trance = atack2Rainbow;
                        }
                    }
                    break;
                case Action.Special:
                    trance = special;
                    break;
                case Action.Jump:
                    // On the first jump the single-frame jumpstart is shown; after the air jump
                    // the looping jump animation is used.
                    if (inWater && speed.Y != 0)
                        trance = swiming;
                    else
                        if (jumpflg && !doubleJump)
                            trance = jumpstart;
                        else
                    trance = jump;
                    break;
                case Action.Dash:
                    trance = dash;
                    break;
                case Action.Hitm:
                    trance = hitmotion;
                    break;
                case Action.Warp:
                    trance = warp1;
                    // warp1 while airborne, then warp2 once landed, held on its last frame.
                    if (!jumpflg)
                        trance = warp2;
                    break;
                case Action.Battle:
					if(playStage!=8)
                    trance = battle;
					else
					trance=battle2;
                    break;
                case Action.Pinch:
                    trance = pinch;
                    break;
            }
            // Only the chosen animation advances. When setGround is false it is then replaced by
            // warp1, which is drawn without being advanced this frame.
            trance.Update();
            if (!setGround)
            {
                trance=warp1;
                speed.X = 0;
            }
            
            // Game1.doro divides horizontal movement by 3: a speed of 9 moves 3 pixels.
            if (!Game1.doro)
            {
                pos.X += speed.X;
            }
            else
            {
                pos.X += (speed.X / 3);
            }
            // Water halves vertical movement and empties both dash windows, so no dash can start
            // in water.
            if (!inWater)
            {
                pos.Y += speed.Y;
            }
            else
            {
                pos.Y += speed.Y / 2;
                rightdash = 0;
                leftdash = 0;
            }



            // inWater is updated after this frame's movement, so the new value takes effect from
            // the next frame.
            if (watercount > 0)
            {
                watercount -= 0.4f;
                inWater = true;
            }
            else
            {
                inWater = false;
            }
            if (jumpcount >= 0)
            {
                jumpcount -= 0.07f;
            }
            

            // Gravity of 0.5 per frame is added only while speed.Y is at most 12, so plain falling
            // levels off at 12.5. The clamps below limit speeds that were set directly, such as
            // the DOWN fast-fall.
            if (speed.Y <= 12)
            {
                speed.Y += 0.5f;
            }
            if (speed.Y > 25)
            {
                speed.Y = 26;
            }
            if (speed.Y < -10)
            {
                speed.Y = -10;
            }

			if(kadozuricount>0){
				kadozuricount--;
			}
			
            // Wall-kick push: while rising with kadozuricount above 0, the player moves 3 extra
            // pixels in the kadozuri direction. It is cleared as soon as the rise stops or the
            // count runs out.
            if (jumpflg == true)
            {
                if (speed.Y < 0&&kadozuricount>0)
                {
                    if (kadozuri==KADOZURI.RIGHT)
                    {
                        pos.X += 3;
                    }
                    else if(kadozuri==KADOZURI.LEFT)
                    {
                        pos.X -= 3;
                    }
                }
                else
                {
					kadozuri=KADOZURI.NO;
                }
            }
            // Left edge of the field. Hitting it also drops moveX to 3, ending any dash.
            if (pos.X < 0)
            {
                pos.X = 0;
                moveX = 3;
            }

            

            // Keeps the player from going above the top, except on stage 2 or while clearCount is
            // positive.
            if (pos.Y < 0 && playStage != 2 && clearCount <= 0)
            {/* ネットーでフィールドの上にいくと落ちないようにする */
                pos.Y = 0;
            }
            if (!inWater)
            {
                // Out of water, falling faster than 1.00001 per frame marks the player airborne
                // and ends the doro slowdown.
                if (speed.Y >= 1.00001f)
                {
                    jumpflg = true;
                    Game1.doro = false;
                }
            }


            if (atackflg == true || specialflg == true)
            {
                actflg = true;
            }
            else if (atackflg == false && specialflg == false)
            {
                actflg = false;
            }

            // During the follow-up shot the player hangs in the air. The shot animation is
            // restarted only while eventcount is negative.
            if (busterEnd)
            {
                speed.Y = 0;
				if(eventcount<0){
					shot.PlayOnce();
				}
            }
            if (!playstop)
            {
                if (setGround)
                {
                    /* 通常状態 */
                    this.normal(chargeSpeed, gameStop, RainbowMode, playStage);
                }
            }
            // Sequences are checked in a fixed priority. The first three need hit to be false, so
            // a hit interrupts any attack or special.
            if (playstop)
            {


                // Follow-up shot of a double attack: 21 frames standing still, then control
                // returns with charge emptied.
                if (busterEnd && !hit)
                {
                    act = Action.Atack;
                    speed.X = 0;
                    eventcount++;
                    atackflg = false;
                    if (eventcount > 20)
                    {//指定カウントでプレイヤー動作可能に
                        moveX = 4;
                        playstop = false;
                        charge = 0;
                        eventcount = 0;
                        busterEnd = false;

                    }

                }
                else if (atackflg && !hit)
                {
                    act = Action.Atack;
                    speed.X = 0;
                    eventcount++;

                    // A level-3 attack refreshes hitcount to 10 each frame, so invincibility
                    // covers the whole attack and about 10 frames after it.
                    if (Game1.chargetime == 3)
                    {
                        hitcount = 10;
                        muteki = true;
                    }

                    // Double attack: after 15 frames of an uncharged slash, holding ATTACK
                    // switches to the shot. eventcount restarts at 0, and from the next frame the
                    // busterEnd branch takes over.
                    if (Game1.DoubleAttack && eventcount > 15 && Game1.chargetime == 0)
                    {
                        if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.ATTACK) && !busterEnd)
                        {
                            shot.PlayOnce();
                            busterEnd = true;
                            eventcount = 0;
                            busterRelease = true;
                        }

                    }
                    // A normal attack lasts 21 frames (eventcount 1 to 21) before moveX, charge
                    // and the flags are reset.
                    if (eventcount > 20)
                    {//指定カウントでプレイヤー動作可能に
                        moveX = 4;
                        playstop = false;
                        atackflg = false;
                        charge = 0;
                        eventcount = 0;
                        busterEnd = false;

                    }

                }
                else if (specialflg && !hit)
                {
                    // Special pose, entered when normal raises a barrier; it lasts 21 frames.
                    act = Action.Special;
                    speed.X = 0;
                    eventcount++;

                    if (eventcount > 20)
                    {//指定カウントでプレイヤー動作可能に
                        moveX = 4;
                        playstop = false;
                        specialflg = false;
                        eventcount = 0;
                    }

                }
                else if (hit)
                {
       
                        // Knockback runs on every frame of hit: sounds are stopped, gamepad
                        // vibration is requested, and hitcount is reset to 140. Invincibility
                        // therefore lasts the 21 knockback frames plus 140 more.
                        sestop();
                    if (GamePad.GetState(PlayerIndex.One).IsConnected)
                    {
                        GamePad.SetVibration(PlayerIndex.One, 1f, 1f);
                    }
                    release = false;
                    atackflg = false;
                    specialflg = false;
                    hitcount = 140;
                    act = Action.Hitm;
                    speed.Y = 0;
                    speed.X = 0;
                    busterEnd = false;
                    moveX = 4;
                    // reverse is true when facing left, so the 2-pixel push moves the player away
                    // from the facing side.
                    if (reverse)
                    {
                        pos.X += 2;
                    }
                    else
                    {
                        pos.X -= 2;
                    }
                    // Releasing ATTACK during the knockback throws away the stored charge.
                    if (KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.ATTACK)) charge = 0;
                    eventcount++;
                    if (eventcount > 20)
                    {//指定カウントでプレイヤー動作可能に
                        hit = false;
                        playstop = false;

                        eventcount = 0;
                    }

                    if (Key.GET.Up(Keys.C))
                    {
                        chargemode = false;
                    }
                }
                else if (start)
                {
                    // Entry warp: 31 frames in the Warp pose before control is given.
                    act = Action.Warp;
                    eventcount++;

                    if (eventcount > 30)
                    {//指定カウントでプレイヤー動作可能に
                        start = false;
                        playstop = false;

                        eventcount = 0;
                    }
                }
                else if (battleon)
                {
                    // This branch never clears playstop; the player stays in the Battle pose until
                    // battleon or playstop is changed from outside.
                    act = Action.Battle;
                }
                else if (eventmove)
                {
                        // Scripted movement: all attack state and charge are dropped and the dash
                        // pose is held.
                        sestop();
                    release = false;
                    atackflg = false;
                    specialflg = false;
                    chargemode = false;
                    charge = 0;
                    Game1.chargetime = 0;
                    act = Action.Dash;
                }
                else 
                {
                    act = Action.Stop;
                }
            }
            else if (specialflg)
            {
                specialflg = false;
            }

            if (hitcount >= 1)
            {
                muteki = true;
            }
            else
            {
                muteki = false;
            }

            // Each barrier piece lasts 900 frames. With two pieces (RainbowMode) the first falls
            // after 900 frames and the second after another 900.
            if (barriepiece >= 1)
            {
                barriercount--;
                if (barriercount <= 0)
                {
                    barriepiece--;
                    barriercount = 15 * 60;
                }
            }
            else
            {
                barriercount = 0;
            }

        }


        /// <summary>
        /// Releasing ATTACK while a charge is active is what starts the attack sequence. normal
        /// only builds the charge, and here playstop and release are set. The slash sound is chosen
        /// by chargetime, and only on the first frame (eventcount 0) while the game is running.
        /// </summary>
        public void AtackUpdate(bool gameStop)
        {
            /* 胴以外発動中,ヒット中、演出中 入力制限 */
            if (!Game1.HadoukenAllMode && KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.ATTACK) && atackflg && !hit && !playstop)
            {
                release = true;
                playstop = true;
                chargemode = false;
                if (!gameStop && eventcount == 0)
                {
                    secharge.Stop();
                    if (Game1.chargetime == 0)
                    {
                        seslash1.PlayQuick();
                    }
                    else if (Game1.chargetime == 1)
                    {
                        seslash2.PlayQuick();
                    }
                    else if (Game1.chargetime == 2)
                    {
                        seslash3.PlayQuick();
                    }
                    else if (Game1.chargetime >= 3)
                    {
                        seslash4.PlayQuick();
                    }
                }
            }

            // A paused game silences every player sound.
            if (gameStop)
            {
                sestop();
            }
        }


        /// <summary>
        /// Free-movement input, run only from Update when not in playstop and setGround is true.
        /// Its order is: horizontal direction, idle counter, jumps, fast-fall, dash, barrier,
        /// charge, then skillcommand.
        /// </summary>
        void normal(int chargespeed, bool gameStop, bool RainbowMode, byte playStage)
        {
            /* 両方のキーが押されたら */
            if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) && KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT))
            {
                speed.X = 0;
                act = Action.Stop;
            }//右だけがおされたら
            else if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_LEFT))
            {
                speed.X = moveX;
                act = Action.Move;
                reverse = false;
                if (jumpflg == true || jumpcount > 0)
                    act = Action.Jump;
            }//左だけがおされたら
            else if (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_RIGHT))
            {
                speed.X = -moveX;
                act = Action.Move;
                reverse = true;
                if (jumpflg == true || jumpcount > 0)
                    act = Action.Jump;
            }//右 離した　左が押してない
            else if (KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.MOVE_RIGHT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_LEFT))
            {
                leftdash = 0;
                rightdash = 2;
            }//左 離した　右が押してない
            else if (KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.MOVE_LEFT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_RIGHT))
            {
                leftdash = 2;
                rightdash = 0;
            }
            else//そのほか
            {
                // With no direction held, speed.X decays toward 0: by 0.2 per frame on stage 3 out
                // of water, otherwise by 1. A speed of 4 stops in 20 frames on stage 3 and in 4
                // frames elsewhere.
                if (!inWater && playStage == 3)
                {
                    if (speed.X < 0.2 && speed.X > -0.2)
                        speed.X = 0;
                    else if (speed.X >= 0.2)
                        speed.X -= 0.2f;
                    else if (speed.X <= -0.2)
                        speed.X += 0.2f;
                }
                else
                {
                    if (speed.X < 1 && speed.X > -1)
                        speed.X = 0;
                    else if (speed.X >= 1)
                        speed.X -= 1;
                    else if (speed.X <= -1)
                        speed.X += 1;
                }
                // The dash windows shrink only on these idle frames.
                if (leftdash > 0)
                    leftdash -= 0.2f;
                if (rightdash > 0)
                    rightdash -= 0.2f;

                act = Action.Stop;
                if (jumpflg == true || jumpcount > 0)
                    act = Action.Jump;
            }

            // Update selects the Stop pose before this runs. stop2 is restarted every frame up to
            // 600 and shown from 600, so it plays for about 50 frames before stopcount wraps at
            // 650.
            if (speed.X == 0)
            {
                speed.X = 0;
                act = Action.Stop;
                if (jumpflg == true || jumpcount > 0)
                {
                    act = Action.Jump;
                    stopcount = 0;
                }
                else
                {
                    if (stopcount >= 650)
                    {
                        stopcount = 0;
                    }
                    else
                    {
                        stopcount++;
                        if (stopcount <= 600)
                            stop2.PlayOnce();

                    }
                }
            }
            else
            {
                stopcount = 0;
            }

            /* ジャンプ */

            if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP) && !jumpflg && jumpcount <= 0)
            {
                pos.Y -= 5;
                speed.Y = -moveY;
                jumpflg = true;
                jumpcount = 1.0f;
                act = Action.Jump;
                sejump.PlayQuick();
                if (inWater)
                {
                    swiming.PlayOnce();
                }
            }
            else if (jumpflg == true && doubleJump == false && KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP) && highjump)
            {
                pos.Y -= 5;
                speed.Y = -moveY;
                doubleJump = true;
                act = Action.Jump;
                sejump.PlayQuick();
            }

            //ジャンプしていない状態では、２段ジャンプオフ
            if (jumpflg == false)
            {
                doubleJump = false;
            }
            if (RainbowMode == true && speed.Y > 5.5f)
            {
                doubleJump = false;
            }

            // DOWN in the air adds a full jump impulse downward; on the ground it only shifts
            // command into commandback.
            if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.DOWN) && jumpflg == true)
            {
                speed.Y += moveY;
            }
            else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.DOWN) && jumpflg == false)
            {
                commandback = command;
            }

            /* ダッシュ */
            if ((KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT) && leftdash > 0 && leftdash < 2) ||
                (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) && rightdash > 0 && rightdash < 2))
            {/* どちらかが 0~2 */


                // Acceleration applies only on the ground with a single direction held. Rates are
                // 0.3 in RainbowMode, 0.05 without speedboost, 0.3 with speedboost on doro, and
                // 0.15 otherwise. From 4, reaching 10 at 0.05 takes 120 frames.
                if ((KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_LEFT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_RIGHT)) ||
                    (KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.MOVE_RIGHT) && KeyInput.GetInstance().IsUp(0, KeyInput.GAME_KEY.MOVE_LEFT)))//徐々に加速
                {
                    if (!jumpflg)
                    {
                        act = Action.Dash;
                        if (RainbowMode == true)
                        {
                            moveX += 0.3f;
                        }
                        else if (!speedboost)
                        {
                            moveX += 0.05f;
                        }
                        else if (Game1.doro)
                        {
                            moveX += 0.3f;
                        }
                        else
                        {
                            moveX += 0.15f;
                        }
                    }
                }
                if (speedboost)
                {
                    if (moveX >= 16)//ダッシュ最大速度
                        moveX = 16;
                }
                else
                {
                    if (moveX >= 10)//ダッシュ最大速度
                        moveX = 10;
                }

                //離したか最大速度か、バスター演出時
                if ((KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.MOVE_LEFT)) || (KeyInput.GetInstance().IsRelease(0, KeyInput.GAME_KEY.MOVE_RIGHT)) || playstop)
                {
                    moveX = 4;
                }

                if ((jumpflg == true || jumpcount > 0))//ジャンプ中、ジャンプアニメ
                    act = Action.Jump;

            }//ダッシュ
            else//上記でない場合
            {
                moveX = 4;
                sedash.Stop();
            }

            // Within this method moveX can pass 10 only when speedboost raises the cap to 16, so
            // the dash sound loops only at boosted speeds.
            if (moveX > 10)
            {
                sedash.Play();
            }
            else
            {
                sedash.Stop();
            }


            // Raising a barrier needs the ability, no boss fight, no attack, and no piece left. It
            // costs 2 BP and enters the 21-frame special sequence.
            if (barrier && !battleon && KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.BARRIER) && !atackflg && barriepiece <= 0)
            {/* バリア */
                moveX = 4;
                speed.Y = 1;
                specialflg = true;
                playstop = true;
                BP -= 2;
                barriercount = 15 * 60;
                if (RainbowMode == true)
                    barriepiece = 2;
                else
                    barriepiece = 1;
            }


            // Holding ATTACK restarts the startup animation for the current charge level and keeps
            // charging. It is ignored during a special or while a motion window is open.
            if (!Game1.HadoukenAllMode && KeyInput.GetInstance().IsNow(0, KeyInput.GAME_KEY.ATTACK) && !specialflg && hadoucount <= 0)
            {//シュゲキ
                if (busterEnd == true)
                {
                    shot.PlayOnce();
                }
                else if (Game1.chargetime == 0)
                {
                    atack2c0.PlayOnce();
                }
                else if (Game1.chargetime == 1)
                {
                    atack2c1.PlayOnce();
                }
                else if (Game1.chargetime == 2)
                {
                    atack2c2.PlayOnce();
                }
                else if (Game1.chargetime >= 3)
                {
                    atack2Rainbow.PlayOnce();
                }

                atackflg = true;

                chargemode = true;

                // RainbowMode jumps straight to chargetime 5 (rainbow slash) and skips charge and
                // the charge sound.
                if (RainbowMode == true)
                {
                    Game1.chargetime = 5;
                }
                else
                {
                    if (charge < chargemax && Game1.chargetime <= 100)
                    {
                        charge += chargespeed;
                    }

                    if (!gameStop)
                    {
                        secharge.Play();
                    }
                    // Integer division: charge 149 gives level 0 and 150 gives level 1.
                    Game1.chargetime = charge / 150;
                }

            }
			// Motion inputs are read every free grounded frame, after the charge logic.
			skillcommand(RainbowMode);
            
			
        }



		/// <summary>
		/// Records one tap per frame, in priority order UP, DOWN, LEFT, RIGHT, ATTACK, JUMP, and
		/// checks the wave-attack motion. Example: DOWN sets hadoucount 8; RIGHT with commandback
		/// DOWN resets it to 8; then ATTACK with commandback RIGHT fires. Each step must come
		/// within the window.
		/// </summary>
		void skillcommand(bool RainbowMode){
            /* 技入力 */
			if (jumpflg && (!Game1.HadoukenAllMode || !highjump)) return;
				
			/* はどうけんこまんど */
			 
                if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.UP))
                {
                    commandback = command; command = COMMAND.UP;
                }
                else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.DOWN))
                {
                    commandback = command; command = COMMAND.DOWN;
                }
                else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_LEFT))
                {
                    commandback = command; command = COMMAND.LEFT;
                }
                else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_RIGHT))
                {
                    commandback = command; command = COMMAND.RIGHT;
                }
                else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ATTACK))
                {
                    commandback = command; command = COMMAND.ATTACK;
                }
                else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.JUMP))
                {
                    commandback = command; command = COMMAND.JUMP;
                }

                /* デバッグ 全開放時 */
                
                if (RainbowMode && Game1.HadoukenAllMode)
                {
                    if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ATTACK))
                    {
                        playstop = true;
                        release = true;
                        chargemode = false;
                        atackflg = true;
                        
                        shot.PlayOnce();
                        charge = 300;
                        Game1.chargetime = 3;
                        eventcount = 5;
                        atack2hadou.PlayOnce();
                        seslash4.PlayQuick();
                        return;
                    }
                }
                else if (Game1.Hadouken)
                {
                    /* はどうけんはっしゃ */
                    if ((KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_LEFT) && commandback == COMMAND.RIGHT) ||
                        (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_RIGHT) && commandback == COMMAND.LEFT))
                    {
                        if (hadoucount > 0)
                        {
                            hadoucount = 0;
                            return;
                        }
                    }

                    // Firing sets charge 300, so Update shows the wave animation at level 3 and
                    // gives invincibility. eventcount -10 stretches the sequence to 31 frames.
                    if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ATTACK))
                    {
                        if (commandback == COMMAND.LEFT || commandback == COMMAND.RIGHT)
                        {
                            if (hadoucount > 0)
                            {
                                playstop = true;
                                release = true;
                                chargemode = false;
                                atackflg = true;
                                shot.PlayOnce();
                                charge = 300;
                                Game1.chargetime = 3;
                                eventcount = -10;
                                atack2hadou.PlayOnce();
                                
                                seslash4.PlayQuick();
                                return;
                            }
                        }


                    }

                    /* せんせいはつどう */
                    if (commandback == COMMAND.DOWN)
                    {
                        if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_LEFT) ||
                            KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.MOVE_RIGHT))
                        {
                            if (hadoucount > 0)
                            {
                                hadoucount = 8;
                                return;
                            }
                        }
                    }

                    // DOWN opens the window. The return paths above skip this step, so it runs
                    // only when nothing else matched.
                    if (command == COMMAND.DOWN)
                    {
                        hadoucount = 8;
                    }
                }
            
		}
        /*描画*/
        public void Draw(SpriteBatch s, int scrollX, int scrollY)
        {
            // Position and scale are both multiplied by Game1.scale, so the sprite and its
            // placement grow together.
            Vector2 DrawPos = new Vector2(pos.X - scrollX, pos.Y + scrollY);
            // Blinks while invincible: frames where hitcount is a multiple of 3 are skipped, so
            // the player shows on two frames of every three.
            if (!muteki || hitcount % 3 != 0)
            {//無敵中に一定間隔で描画しない
                trance.Draw(s, DrawPos * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, color);
                if (!playstop)
                {
                    // Speed trails: dasheffect1 between 6 and 12 in either direction, dasheffect2
                    // beyond 12. The ground dust needs at least 4.1, so walking at moveX 4 shows
                    // none.
                    if ((speed.X <= 12 && speed.X >= 6) || (speed.X >= -12 && speed.X <= -6))
                    {
                        dasheffect1.Draw(s, DrawPos * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, color);
                    }
                    else if (speed.X > 12 || speed.X < -12)
                    {
                        dasheffect2.Draw(s, DrawPos * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, color);
                    }

                    if (speed.X >= 4.1f || speed.X <= -4.1f)
                    {
                        if (jumpflg == false)
                        {
                            if (reverse == true)
                            {
                                // The dust is placed 32 pixels behind the player, on the side
                                // opposite the facing direction.
                                dasheffect3.Draw(s, (DrawPos + new Vector2(32, 0)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, color);
                            }
                            else
                            {
                                dasheffect3.Draw(s, (DrawPos - new Vector2(32, 0)) * Game1.scale, 0, new Vector2(1, 1) * Game1.scale, reverse, color);
                            }
                        }
                    }

                }

            }
            // Barrier rings are drawn even while the player blinks, each one 4% smaller: scale 1
            // for the first piece, 0.96 for the second.
            for (int i = 0; i < barriepiece; i++)
            {
                barrieranim.Draw(s, (DrawPos + new Vector2(0.6f, 0.6f)) * Game1.scale, 0, new Vector2(1 - 0.04f * i, 1 - 0.04f * i) * Game1.scale, reverse, color);
            }
        }

        /// <summary>
        /// True when facing left (set by moving left). It flips every drawn sprite and sets the
        /// knockback direction.
        /// </summary>
        public bool reverse = false;

        /// <summary>
        /// Stops all seven player sounds. It is called on hit, during eventmove, and while the game
        /// is paused.
        /// </summary>
        public void sestop()
        {
            seslash1.Stop();
            seslash2.Stop();
            seslash3.Stop();
            seslash4.Stop();
            sejump.Stop();
            secharge.Stop();
            sedash.Stop();
        }
    }
}
