/*
 * Runs one boss enemy per stage. Initialize sets hit-box sizes and creates the animation and sound
 * objects, Load fills them with that stage's sprite sheets and sounds, and Update, Draw and DrawHP
 * run once per frame. Update picks the animation from act, moves pos by speed with gravity, and
 * then calls the stage's behaviour method. That method switches between a timed mstop pause and an
 * attack pattern chosen through randactiv. The pattern helpers share counters such as mstopcount,
 * shotcount, chargecount and tosshincount, and they set public flags such as shotok, Atack2 and
 * golembarrie. Hits arrive through Hithantei and jakuten and start a countdown in hitcount, which
 * drives invincibility and the flashing in Draw.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
    /// <summary>
    /// Each frame Update applies pos -= speed, so a positive speed.X moves the boss toward smaller
    /// X and a positive speed.Y toward smaller Y. Gravity lowers speed.Y by 0.5 per frame unless
    /// gravityzero is set. The stage field must be assigned before Initialize, and Initialize must
    /// run before Load.
    /// </summary>
    class Boss
    {
        /// <summary>
        /// DrawHP draws this texture once per point of HP, with each pip 4 pixels above the one
        /// before.
        /// </summary>
        Texture2D lifeImg; //HP表示に使う画像
        /// <summary>
        /// Frame drawn behind the pips; Load picks the lifegaugeboss2 sheet for stage 9 and
        /// lifegaugeboss for every other stage.
        /// </summary>
        Texture2D lifegauge; //HP表示に使う画像


        /// <summary>
        /// Update shows this animation for act Stop once bossstart is true; before that it shows
        /// Stop2 instead.
        /// </summary>
        SpriteAnimation Stop; //補食
        /// <summary>
        /// Shown in place of Stop while bossstart is false. Stage 8 plays it once and keeps its end
        /// frame.
        /// </summary>
        SpriteAnimation Stop2; //補食２のswitchを回避する
        SpriteAnimation Move;//敵歩く
        SpriteAnimation Hit;//被弾モーション
        SpriteAnimation Atack;//攻撃
        SpriteAnimation Atackkamae;//攻撃前
        /// <summary>
        /// Projectile sprite that knight and Leucon3 create when chargecount reaches 70. Draw shows
        /// it at posatack from chargecount 72 on. It is set to null after chargecount passes 120,
        /// and on every frame once HP is 0 or less.
        /// </summary>
        public SpriteAnimation Atack2;//攻撃
        SpriteAnimation Escape;//攻撃前
        /// <summary>
        /// Draw always draws through this reference. Each Update points it at one of the animation
        /// fields according to act, so it holds no frames of its own.
        /// </summary>
        SpriteAnimation Trance;// 処理を通すためのやつ
        /// <summary>
        /// Advanced only while Leucon2, Leucon3, torijinwalk or torijinwalk2 run. Draw shows it for
        /// stage 5, and for leucon bosses with Game1.getItem[5], whenever speed.X is nonzero.
        /// </summary>
        SpriteAnimation dasheffect;
        /// <summary>
        /// Rotation passed to every body-part Draw call. Only the volt walkers set it, as the angle
        /// to the player in degrees.
        /// </summary>
        float kakudo;
        float laserkakudo;

        /// <summary>
        /// Torso sheets for the two-part bosses of stages 9 and 14. body points at the one to draw:
        /// right after Load, left while stage 9 moves, nright during siamriskstop, and deadbody
        /// once stage 9 is out of HP.
        /// </summary>
        SpriteAnimation left;
        SpriteAnimation right;
        SpriteAnimation nright;
        SpriteAnimation deadbody;
        SpriteAnimation body;

        /// <summary>
        /// Parts of the stage 14 boss. Update recomputes their positions every frame from bodyPos
        /// and the circling spin offset, and Draw layers them around the head.
        /// </summary>
        SpriteAnimation handFront;
        Vector2 handFrontPos;
        SpriteAnimation handBack;
        Vector2 handBackPos;
        SpriteAnimation eye;
        Vector2 eyePos;
        /// <summary>
        /// Stage 14 only. Initialize sets these sizes, and Load uses each one as the frame size and
        /// half of it as the origin.
        /// </summary>
        Vector2 handSize;
        Vector2 eyeSize;

        // バリア
        SpriteAnimation barrie;

        /// <summary>
        /// spin grows by 0.2 each frame and wraps. spinSpeed is (2·cos spin, −2·sin spin), so the
        /// hands trace a circle of radius 2 pixels.
        /// </summary>
        float spin;
        Vector2 spinSpeed;

        //位置情報
        public Vector2 pos;
        /// <summary>
        /// Position of the torso. For stages 9 and 14 Update rebuilds it every frame from pos, so
        /// this initial value only matters for other stages.
        /// </summary>
        public Vector2 bodyPos = new Vector2(700, 800);
        //スピード情報
        public Vector2 speed;
        //配置位置の保存
        public Vector2 poszenkai;
        /// <summary>
        /// Draw position for Atack2. It is copied from poszenkai when a charge attack fires; the
        /// knight then slides it 12 pixels per frame.
        /// </summary>
        public Vector2 posatack;
        //座標の移動値を保存する。
        public Vector2 motopos;
        //円放置時のサイズを変えたかった。
        public Vector2 size;
        //あたり判定のサイズを小さくしたかっただけ
        public Vector2 sizeKougeki;
        // シャムリスクの胴体の大きさ
        public Vector2 bodysize;
        //ビリっと
        public Vector2 attackSize;
        //動きを停止する感覚
        public byte mstopcount;
        /// <summary>
        /// Hard mode sets this to 50. It is subtracted from the stop-phase limits and added to the
        /// jakuten release point, so Leucon1 waits for a count above 75 instead of above 125.
        /// </summary>
        byte mstopcountMinus;
        //動きを停止しているかどうか
        public bool mstop;
        //向き
        public bool muki;
        //向き２
        public bool mukiatack;
        //無敵かどうか
        public bool muteki;
        //当たり判定かどうか
        public bool Hithantei;

        /// <summary>
        /// Frames since the last jump in jumpuousaou. A new jump needs at least 40 frames and more
        /// than 100 pixels of horizontal distance to the player.
        /// </summary>
        int jumpcount;
        //HPを減らされて無敵の感覚
        int hitcount;

        /// <summary>
        /// Consecutive frames the player has stayed right (rcount) or left (lcount) of the boss;
        /// each resets the other. Being bytes, they wrap to 0 after 255.
        /// </summary>
        byte rcount;
        byte lcount;


        /// <summary>
        /// Update sets this to true once bossstart is true. Until then each behaviour method skips
        /// its pause and pattern logic.
        /// </summary>
        public bool moveon;
        /// <summary>
        /// Each behaviour reassigns this every frame. It is usually 1 while paused and 2 for
        /// charges and dashes; golem uses 3 while a barrier is up.
        /// </summary>
        public sbyte damage = 1; //与えるダメージ

        /// <summary>
        /// Index into the current boss's pattern switch. Most stop phases redraw it on the frame
        /// the pause ends and bump it so that it differs from randbefore.
        /// </summary>
        public int randactiv;
        /// <summary>
        /// Pattern of the previous frame. Starting at -1 means no real pattern index can equal it.
        /// </summary>
        int randbefore = -1;

        /// <summary>
        /// Limit shared by most pattern helpers. When mstopcount passes it they set mstop, clear
        /// kyousei and zero the count. Bosses whose own check fires above 60 usually stop before
        /// this is reached.
        /// </summary>
        int stopkankaku = 100; //停止する間隔
        /// <summary>
        /// Starts at 3; Initialize raises it to 55 for stage 9.
        /// </summary>
        public int HP = 3;
        public int mutekicount = 10;

        SpriteAnimation charge;//エネルギー

        /// <summary>
        /// Chooses sizes, assets, behaviour method and drawing branches throughout the class.
        /// Initialize and Load both read it, so it must be set before either runs.
        /// </summary>
        public byte stage;//現在何面か

        /// <summary>
        /// Frame counter for the knight and Leucon3 charge attacks. It decides when Atack2 spawns
        /// (70), when it shows (72) and when it is dropped (past 120). The stop phases and HP 0
        /// reset it.
        /// </summary>
        byte chargecount;
        /// <summary>
        /// Added to speed.Y on each jump. With gravity at 0.5 per frame the rise lasts about 20
        /// frames (9.8 / 0.5 = 19.6).
        /// </summary>
        float moveY = 9.8f;
        /// <summary>
        /// Walking speed. Update sets it to 3 for stage 0 and to 5 or 9 for stages 1 and 2. Other
        /// stages keep the initial 5.
        /// </summary>
        int movex = 5;
        /// <summary>
        /// Base interval for the shot patterns, which fire relative to it. For example, kankaku -
        /// 10 = 40 means a shot on the 41st frame.
        /// </summary>
        int kankaku = 50;
        /// <summary>
        /// Number of barrier layers Draw stacks. golembarrieup sets 1, and leuconshot2 sets 2 when
        /// Game1.getItem[2] is set. The Leucon2 and Leucon3 pauses and HP 0 clear it.
        /// </summary>
        public byte golembarrie = 0;//バリア
        /// <summary>
        /// Frames into a golem rush: up to 15 frames of creeping, then a burst of speed on frame
        /// 16. The stop phases reset it.
        /// </summary>
        byte tosshincount;

        /// <summary>
        /// Until this is true, the Stop state shows Stop2 and moveon stays false.
        /// </summary>
        public bool bossstart = false;
        /// <summary>
        /// While true, Update adds 100 to mstopcount every frame, which pushes the running phase
        /// past its limit. Each helper clears it when it enters a pause.
        /// </summary>
        bool kyousei = false;
        /// <summary>
        /// Frame counter for the shooting and homing patterns. It is compared against kankaku
        /// offsets and reset to 0 when a shot fires.
        /// </summary>
        int shotcount = 0;

        /// <summary>
        /// Set to true on the frames a pattern fires, and set back to false on most frames between
        /// shots.
        /// </summary>
        public bool shotok = false;//一時的にfalseになる
        /// <summary>
        /// Update recomputes this from HP every frame; DrawHP uses it for pips beyond the
        /// fifteenth.
        /// </summary>
        Color hpColor = Color.White;

        /// <summary>
        /// While true, Update forces act to Hit and clears voltwalk. It turns itself off once
        /// hitcount falls to 30 + mstopcountMinus.
        /// </summary>
        public bool jakuten = false;
        /// <summary>
        /// Set to true by witchuousaou while it lifts the witch above Y 100, and cleared on every
        /// frame of the witch's pause.
        /// </summary>
        public bool under = false;

        /// <summary>
        /// Phase of the witch's hover. From 1 to 50 it moves down 0.2 per frame, from 51 to 100 up
        /// 0.2, then it resets.
        /// </summary>
        byte count = 0;

        Sound dosun;
        Sound chargeoto;
        Sound chargekaihou;
        Sound bosse1;
        Sound bosse2;
        Sound bosse3;

        /// <summary>
        /// Load sets this for stages 7 and 8. It lets Draw show the dash effect.
        /// </summary>
        public bool leucon = false;

        /// <summary>
        /// Set by the volt walkers and by siamrisk every frame; cleared while jakuten holds.
        /// </summary>
        public bool voltwalk = false;

        /// <summary>
        /// After the stage 8 boss reaches 0 HP, Leucon3 counts this up by one per frame until it
        /// reaches 30.
        /// </summary>
        public float stage8bosscount = 0;

        public bool siamdown = false;
        

        /// <summary>
        /// Angle from the boss to the player, from Math.Atan2 in radians, and its cosine and sine.
        /// The homing patterns scale these into speed changes.
        /// </summary>
        float Rot;
        float gox;
        float goy;  

        /// <summary>
        /// When true, Update stops applying gravity. Volt, torijinwalk2 and shinSiamrisk set it;
        /// only the torijin pause clears it.
        /// </summary>
        bool gravityzero;
        /// <summary>
        /// Penguinman sets this to true for pattern 2, and to false for pattern 0 and during its
        /// pause.
        /// </summary>
        public bool rayfall;

        /// <summary>
        /// act selects which animation Update assigns to Trance. The behaviour methods and helpers
        /// overwrite it during the frame.
        /// </summary>
        enum Action
        {
            Stop,//停止状態
            Move,//移動　
            Hit,//ヒット
            Atack,//アタック
            Escape,
        }
        /// <summary>
        /// Every boss starts with act at Stop.
        /// </summary>
        Action act = Action.Stop;

        /// <summary>
        /// Sets the hit-box sizes for the current stage, creates every animation and sound object,
        /// and picks the first pattern. Load later initializes these same objects in place, so
        /// calling Load first would find them unset.
        /// </summary>
        public void Initialize()
        {
            // Hard mode shortens every pause through mstopcountMinus.
            if (Game1.HardMode)
            {
                mstopcountMinus = 50;
            }
            else
            {
                mstopcountMinus = 0;
            }
            // The default 16×64 equals the frame size of the knight's Atack2 shockwave created in
            // knight.
            attackSize = new Vector2(16f, 64f);

            // Stages 5 and 8 are tested before stage < 10, so they keep their own attackSize.
            // Stages 2, 3, 4, 6, 7 and 9 fall into the stage < 10 branch, and stage 9 is
            // overridden again at the end. Stages 10 to 13 and above 14 only get sizeKougeki; size
            // is left as it was.
            if (stage == 0)
            {
                size = new Vector2(30, 32);
                sizeKougeki = new Vector2(30f, 32f);
            }
            else if (stage == 1)
            {
                size = new Vector2(32, 32);
                sizeKougeki = new Vector2(48f, 32f);
            }
            //ボス鳥人は、あたり判定を他のこといておく
            else if (stage == 5)
            {
                attackSize = new Vector2(32f, 32f);
                size = new Vector2(32, 32);
                sizeKougeki = new Vector2(32f, 32f);
            }
            else if (stage == 8)
            {
                // 512×32 equals the frame size of the laser that Leucon3 creates as Atack2.
                attackSize = new Vector2(512f, 32f);
                size = new Vector2(32, 32);
                sizeKougeki = new Vector2(32f, 32f);
            }
            else if (stage < 10)
            {
                size = new Vector2(32, 32);
                sizeKougeki = new Vector2(32f, 32f);
            }
            else if (stage == 14)
            {
                // Load uses this size as the frame size of the stage 14 head, so it must be set
                // here before Load runs.
                size = new Vector2(232f, 128f);
                sizeKougeki = new Vector2(32f, 32f);
                handSize = new Vector2(144, 64);
                eyeSize = new Vector2(20, 20);
                bodysize = new Vector2(224, 268);
            }
            else 
            {
                sizeKougeki = new Vector2(48f, 32f);
            }



            // A starting speed.Y of 5 moves the boss 5 pixels toward smaller Y on the first frame.
            // Gravity then turns it around.
            speed = new Vector2(0, 5);

            Stop = new SpriteAnimation();
            Stop2 = new SpriteAnimation();
            Move = new SpriteAnimation();//ブロック小をあてはめ
            Hit = new SpriteAnimation();//ブロック小をあてはめ
            Escape = new SpriteAnimation();
            Trance = new SpriteAnimation();
            // Every boss starts in the pause phase of its behaviour.
            mstop = true;
            Atack = new SpriteAnimation();//アタックを当てはめる。
            Atackkamae = new SpriteAnimation();
            dasheffect = new SpriteAnimation();
            left = new SpriteAnimation();//胴体の左側（したっかわになると開く奴）
            right = new SpriteAnimation();//胴体の右側それ以下指定忘れたらコンパイルエラー出る
            nright = new SpriteAnimation();//被弾したらこっちに移動
            deadbody = new SpriteAnimation();
            body = new SpriteAnimation();
            body = new SpriteAnimation();
            handFront = new SpriteAnimation();
            handBack = new SpriteAnimation();
            eye = new SpriteAnimation();
            // バリア関係
            barrie = new SpriteAnimation();

            // First pattern index, used when the first pause ends with the no-repeat check against
            // it.
            randactiv = Game1.rand.Next(2, 3);
            charge = new SpriteAnimation();
            dosun = new Sound();
            chargeoto = new Sound();
            chargekaihou = new Sound();
            bosse1 = new Sound();
            bosse2 = new Sound();
            bosse3 = new Sound();


            // The head hit box is 184×98 and the body 184×174. sizeKougeki is 184×272, which
            // covers both, since 98 + 174 = 272 and Update places bodyPos 98 below pos.
            if (stage == 9)
            {
                HP = 55;
                size = new Vector2(184, 98);
                sizeKougeki = new Vector2(184, 272);
                bodysize = new Vector2(184, 174);
            }

        }
        /// <summary>
        /// Loads the HP textures and the stage's sheets and sounds into the objects created by
        /// Initialize. Stages 10 to 13 load nothing beyond the HP textures.
        /// </summary>
        public void Load(ContentManager c)
        {
            lifeImg = c.Load<Texture2D>("ui/lifeenemy");//HP画像を読み込む宣言
            if (stage != 9)
            {
                lifegauge = c.Load<Texture2D>("ui/lifegaugeboss");
            }
            else
            {
                lifegauge = c.Load<Texture2D>("ui/lifegaugeboss2");
            }

            switch (stage)
            {
                //ボスレオコン
                case 0:
                    // Stage 0 uses the warp sheet for Stop2 and Hit. Escape holds the single warp1
                    // frame shown while the boss leaves at 0 HP.
                    Stop2.Initialize(c, "enemy/boss/leucon/warp2", 2, 2, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Stop.Initialize(c, "enemy/boss/leucon/playerstop", 4, 4, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Move.Initialize(c, "enemy/boss/leucon/playermove", 4, 4, 1, new Vector2(32) , new Vector2(2, 0), 0.2f,true); //真ん中の数字は枚絵の枚数。
                    Hit.Initialize(c, "enemy/boss/leucon/warp2", 2, 2, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true);
                    Escape.Initialize(c, "enemy/boss/leucon/warp1", 1, 1, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true);
                    Atackkamae.Initialize(c, "enemy/boss/leucon/kamae", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    bosse1.Load(c, "sound/se/shot1");
                    //弾けっこのやつ
                    Atack.Initialize(c, "enemy/boss/leucon/shot", 10, 10, 1, new Vector2(32) , new Vector2(2, 0), 0.4f,false);
                    // The shot patterns call Atack.PlayOnce again on each shot, which restarts
                    // this animation.
                    Atack.PlayOnce();
                    Atack.IsKeepEndFrame = true;
                    break;

                //ボスナイト
                case 1:
                    Stop.Initialize(c, "enemy/knight/kightstop", 1, 1, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.09f, true);
                    Stop2.Initialize(c, "enemy/knight/kightstop", 1, 1, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/knight/knightmove2", 6, 6, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.2f, true);
                    Hit.Initialize(c, "enemy/knight/knighhit", 1, 1, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.2f, true);
                    Atack.Initialize(c, "enemy/knight/knightatack", 4, 4, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.2f, false);
                    // dosun is loaded here but none of the knight methods in this class play it.
                    // chargekaihou is the sound knightchargeatack plays at chargecount 70 to 72.
                    dosun.Load(c, "sound/se/dosun");
                    chargeoto.Load(c, "sound/se/slash");
                    chargekaihou.Load(c, "sound/se/chargekaihou");
                    charge.Initialize(c, "player/charge2", 5, 5, 1, new Vector2(32) , new Vector2(0, 0), 0.2f,true);
                    Atack.IsKeepEndFrame = true;
                    break;

                //ボスゴーレム
                case 2:
                    Stop.Initialize(c, "enemy/boss/golem/stop", 1, 1, 1, new Vector2(32) , new Vector2(0, 0), 0.09f,true);
                    Stop2.Initialize(c, "enemy/boss/golem/stop", 1, 1, 1, new Vector2(32) , new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/boss/golem/atack", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    Hit.Initialize(c, "enemy/boss/golem/hit", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    Atack.Initialize(c, "enemy/boss/golem/golembarrie", 2, 2, 1, new Vector2(48f, 32f), new Vector2(8, 0), 0.2f, false);
                    Atack.PlayOnce();
                    Atack.IsKeepEndFrame = true;
                    // The barrier sheet is drawn once per golembarrie layer in Draw.
                    barrie.Initialize(c, "player/barrier", 4, 4, 1, new Vector2(48), new Vector2(10, 8), 0.1f, true);
                    bosse1.Load(c, "sound/se/aura1");
                    bosse2.Load(c, "sound/se/highspeed-movement1");
                    chargekaihou.Load(c, "sound/se/chargekaihou");
                    charge.Initialize(c, "player/charge2", 5, 5, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    break;

                //ボスペンギンマン
                case 3:
                    Stop.Initialize(c, "enemy/boss/penguinman/stop", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.09f, true);
                    Stop2.Initialize(c, "enemy/boss/penguinman/stop", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/boss/penguinman/move", 1, 1, 1, new Vector2(48f, 32f), new Vector2(0, 0), 0.2f, true);
                    Hit.Initialize(c, "enemy/boss/penguinman/stop", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    bosse1.Load(c, "sound/se/shot1");
                    bosse2.Load(c, "sound/se/step-into1");
                    Atack.Initialize(c, "enemy/boss/penguinman/attack", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, false);
                    Atack.IsKeepEndFrame = true;
                    break;

                //ボスボルト
                case 4:
                    Stop.Initialize(c, "enemy/boss/volt/volt", 8, 8, 1, new Vector2(32), new Vector2(16 , 16), 0.2f, true);
                    Stop2.Initialize(c, "enemy/boss/volt/volt", 8, 8, 1, new Vector2(32), new Vector2(16, 16), 0.2f, true);
                    Move.Initialize(c, "enemy/boss/volt/voltwalk", 8, 8, 1, new Vector2(32), new Vector2(16, 16), 0.2f, true);
                    Hit.Initialize(c, "enemy/boss/volt/volt", 1, 1, 1, new Vector2(32), new Vector2(16, 16), 0.2f, true);
                    bosse1.Load(c, "sound/se/magic-electron1");
                    // Volt's shot sound is played at reduced volume.
                    bosse1.originVolume = 0.3f;
                    Atack.Initialize(c, "enemy/boss/volt/volt", 1, 1, 1, new Vector2(32) , new Vector2(16, 16), 0.2f,false);
                    Atack.IsKeepEndFrame = true;
                    break;

                //ボス鳥人
                case 5:
                    Stop.Initialize(c, "enemy/boss/torijin/torijinattack", 1, 1, 1, new Vector2(32) , new Vector2(0, 0), 0.09f,true);
                    Stop2.Initialize(c, "enemy/boss/torijin/torijinattack", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/boss/torijin/toritate", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    Hit.Initialize(c, "enemy/boss/torijin/torijinattack", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    dasheffect.Initialize(c, "player/dasheffect2", 5, 5, 1, new Vector2(32) , new Vector2(2, 0), 0.25f,true);
                    bosse1.Load(c, "sound/se/boomerang1");
                    bosse2.Load(c, "sound/se/highspeed-movement1");
                    Atack.Initialize(c, "enemy/boss/torijin/torijinattack", 4, 4, 1, new Vector2(32) , new Vector2(0, 0), 0.1f,false);
                    Atack.IsKeepEndFrame = true;
                    Atack.PlayOnce();
                    break;
                //ボス魔女
                case 6:
                    Stop.Initialize(c, "enemy/boss/witch/witchstop", 1, 1, 1, new Vector2(32) , new Vector2(0, 0), 0.09f,true);
                    Stop2.Initialize(c, "enemy/boss/witch/witchstop", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.09f, true);
                    Move.Initialize(c, "enemy/boss/witch/move", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    Hit.Initialize(c, "enemy/boss/witch/witchdown", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    bosse1.Load(c, "sound/se/shot1");
                    Atack.Initialize(c, "enemy/boss/witch/attack", 1, 1, 1, new Vector2(32) , new Vector2(0, 0), 0.2f,true);
                    Atack.IsKeepEndFrame = true;
                    break;

                case 7:
                    // Turns on the dash effect drawing in Draw for this Leucon variant.
                    leucon = true;
                    Stop2.Initialize(c, "enemy/boss/leucon/warp2", 2, 2, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Stop.Initialize(c, "enemy/boss/leucon/playerstop", 4, 4, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Move.Initialize(c, "enemy/boss/leucon/dash", 10, 10, 1, new Vector2(32) , new Vector2(2, 0), 0.3f, true); //真ん中の数字は枚絵の枚数。
                    dasheffect.Initialize(c, "player/dasheffect2", 5, 5, 1, new Vector2(32), new Vector2(2, 0), 0.25f, true);
                    Hit.Initialize(c, "enemy/boss/leucon/warp2", 2, 2, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true);
                    Escape.Initialize(c, "enemy/boss/leucon/warp1", 1, 1, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true);
                    Atackkamae.Initialize(c, "enemy/boss/leucon/kamae", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    barrie.Initialize(c, "player/barrier", 4, 4, 1, new Vector2(48), new Vector2(10, 8), 0.1f, true);
                    bosse1.Load(c, "sound/se/gun2");
                    bosse2.Load(c, "sound/se/highspeed-movement1");
                    //弾けっこのやつ
                    Atack.Initialize(c, "enemy/boss/leucon/shot", 10, 10, 1, new Vector2(32) , new Vector2(2, 0), 0.4f,false);
                    Atack.PlayOnce();
                    Atack.IsKeepEndFrame = true;
                    break;

                case 8:
                    leucon = true;
                    Stop2.Initialize(c, "enemy/boss/leucon/kamae", 1, 1, 1, new Vector2(32), new Vector2(2, 0), 0.09f,false); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Stop.Initialize(c, "enemy/boss/leucon/playerstop", 4, 4, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Move.Initialize(c, "enemy/boss/leucon/dash", 10, 10, 1, new Vector2(32) , new Vector2(2, 0), 0.3f, true); //真ん中の数字は枚絵の枚数。
                    dasheffect.Initialize(c, "player/dasheffect2", 5, 5, 1, new Vector2(32) , new Vector2(2, 0), 0.25f,true);
                    Hit.Initialize(c, "enemy/boss/leucon/warp2", 2, 2, 1, new Vector2(32) , new Vector2(2, 0), 0.09f,true);
                    Escape.Initialize(c, "enemy/boss/leucon/leuconevent1", 4, 4, 1, new Vector2(32) , new Vector2(2, 0), 0.045f,true);
                    Atackkamae.Initialize(c, "enemy/boss/leucon/kamae", 1, 1, 1, new Vector2(32), new Vector2(0, 0), 0.2f, true);
                    barrie.Initialize(c, "player/barrier", 4, 4, 1, new Vector2(48), new Vector2(10, 8), 0.1f, true);
                    bosse1.Load(c, "sound/se/gun2");
                    bosse2.Load(c, "sound/se/highspeed-movement1");
                    //弾けっこのやつ
                    Atack.Initialize(c, "enemy/boss/leucon/shot", 10, 10, 1, new Vector2(32) , new Vector2(2, 0), 0.4f,false);
                    // Stage 8's Stop2 plays once and holds its last frame, so the pre-fight pose
                    // stays fixed.
                    Stop2.IsKeepEndFrame = true;
                    Stop2.PlayOnce();
                    Atack.PlayOnce();
                    Atack.IsKeepEndFrame = true;
                    chargeoto.Load(c, "sound/se/slash");    
                    chargekaihou.Load(c, "sound/se/qigong1");
                    charge.Initialize(c, "player/charge2", 5, 5, 1, new Vector2(32) , new Vector2(0, 0), 0.2f,true);
                    // Stage 8 starts with muki set to true.
                    muki = true;
                    break;
                case 9:
                    Stop.Initialize(c, "enemy/boss/siamrisk/syamurisk_head", 6, 6, 1, new Vector2(216, 120), new Vector2(16 , 16), 0.09f, true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Stop2.Initialize(c, "enemy/boss/siamrisk/syamurisk_head", 1, 1, 1, new Vector2(216, 120), new Vector2(16 , 16), 0.09f, true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    left.Initialize(c, "enemy/boss/siamrisk/syamurisk_body", 6, 6, 1, new Vector2(216, 174), new Vector2(16, 0), 0.09f, true);
                    right.Initialize(c, "enemy/boss/siamrisk/syamurisk_body2", 6, 6, 1, new Vector2(216, 174), new Vector2(16, 0), 0.09f, true);
                    nright.Initialize(c, "enemy/boss/siamrisk/syamurisk_body2", 6, 6, 1, new Vector2(216, 174), new Vector2(16, 0), 0.09f, false);
                    deadbody.Initialize(c, "enemy/dead/syamurisk_body-dead", 6, 6, 1, new Vector2(216, 174), new Vector2(16, 0), 0.09f, false);
                    Move.Initialize(c, "enemy/boss/siamrisk/syamurisk_head", 6, 6, 1, new Vector2(216, 120), new Vector2(16 , 16), 0.09f, true); //真ん中の数字は枚絵の枚数。
                    Hit.Initialize(c, "enemy/dead/syamurisk_head-dead", 6, 6, 1, new Vector2(216, 120), new Vector2(16 , 16), 0.09f, false);
                    chargekaihou.Load(c, "sound/se/qigong1");
                    // Stage 9 starts with the right torso. siamrisk switches to left while moving,
                    // and to deadbody at 0 HP.
                    body = right;
                    // nright and deadbody play once and keep their end frame. siamriskstop and the
                    // death state then hold a still last pose.
                    nright.PlayOnce();
                    nright.IsKeepEndFrame = true;
                    Hit.IsKeepEndFrame = true;
                    Hit.PlayOnce();
                    deadbody.IsKeepEndFrame = true;
                    deadbody.PlayOnce();
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                case 13:
                    break;

                case 14:
                    // The stage 14 boss starts at X 1280, and shinSiamrisk drifts it left 0.1 per
                    // frame from there.
                    pos.X = 1280;
                    Stop.Initialize(c, "enemy/boss/siamriskhard/siamrisk-head", 1, 1, 1, size, new Vector2(0, 0), 0.09f, true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    Stop2.Initialize(c, "enemy/boss/siamriskhard/siamrisk-head", 1, 1, 1, size, new Vector2(0, 0), 0.09f, true); //(XXX,YYY)枚絵枚数Xの部分 XX枚絵枚数Y
                    left.Initialize(c, "enemy/boss/siamriskhard/siamrisk-back", 8, 8, 1, bodysize, Vector2.Zero, 0.09f, true);
                    right.Initialize(c, "enemy/boss/siamriskhard/siamrisk-front", 8, 8, 1, bodysize, Vector2.Zero, 0.09f, true);
                    handFront.Initialize(c, "enemy/boss/siamriskhard/siamrisk-hand-front", 1, 1, 1, handSize, handSize/2, 0.09f, true);
                    handBack.Initialize(c, "enemy/boss/siamriskhard/siamrisk-hand-back", 1, 1, 1, handSize, handSize/2, 0.09f, true);
                    eye.Initialize(c, "enemy/boss/siamriskhard/siamrisk-eye", 1, 1, 1, eyeSize, eyeSize/2, 0.09f, true);
                    body = right;
                    break;
            }
               
        }
        /// <summary>
        /// Advances the boss one frame. bossBattle gates the behaviour of every stage except 9.
        /// playStage 13 unlocks extra moves for some bosses and sets movex to 9 for stages 1 and 2.
        /// </summary>
        public void Update(ContentManager c, bool bossBattle, Vector2 playPos, byte playStage)
        {
            // act still holds the value the previous frame's behaviour left. An animation change
            // therefore shows one frame after a pattern asks for it.
            switch (act)
            {
                case Action.Stop://止まってる
                    Trance = Stop;
                    if (!bossstart)
                    {
                        Trance = Stop2;
                    }
                    break;
                case Action.Move://うごいてる
                    Trance = Move;
                    break;
                case Action.Hit://ダメージ
                    Trance = Hit;
                    break;
                case Action.Atack://攻撃
                    // Once shotcount is at or above kankaku the wind-up pose is shown instead of
                    // the shot animation.
                    if (shotcount >= kankaku)
                    {
                        Trance = Atackkamae;
                    }
                    else
                    {
                        Trance = Atack;
                    }
                    break;
                case Action.Escape:
                    Trance = Escape;
                    break;
            }

            //移動
            pos -= speed;
            // Gravity lowers speed.Y by 0.5 per frame. Because pos -= speed, a negative speed.Y
            // increases pos.Y.
            if (!gravityzero)
            {
                speed.Y -= 0.5f;
            }

            // The decrement runs before the damage block. A fresh 120 is therefore first seen as
            // 119 on the next frame, and values below 1 are clamped to 0 further down.
            hitcount--;

            // charge advances every frame for every stage, even though only stage 8 draws it.
            Trance.Update();
            charge.Update();

            // Stop2 is updated every frame even when it is not the active animation, so its
            // play-once frames can advance before it is shown; when it is, Trance has done it.
            if (Trance != Stop2) Stop2.Update();

            // The stage 9 torso follows the head 98 pixels lower and advances its own animation
            // here.
            if (stage == 9)
            {
                this.body.Update();
                bodyPos = this.pos + new Vector2(0, 98);
            }
            else if (stage == 14)
            {
                // Stage 14 lays out its parts from pos: the eye 100 to the right, the torso 20
                // down, and the hands offset from the torso.
                eyePos = this.pos + new Vector2(100, 0);
                this.body.Update();
                bodyPos = this.pos + new Vector2(0, 20);

                // The hand positions use the spinSpeed from the previous frame, since spinSpeed is
                // recomputed on the next lines.
                handBackPos = bodyPos + new Vector2(20, 90) + spinSpeed;
                handFrontPos = bodyPos + new Vector2(40, 80) + spinSpeed;
                spinSpeed.X = (float)Math.Cos(spin) * 2;
                spinSpeed.Y = -(float)Math.Sin(spin) * 2;
                // spin steps 0.2 per frame and resets once it reaches 6. One cycle is about 30
                // frames, slightly short of a full 2π turn.
                if (spin < 6)
                {
                    spin += 0.2f;
                }
                else
                {
                    spin = 0;
                }
            }

            //アバターの位置、ステージにより関数を変える。
            if (bossBattle)
            {
                // Each stage maps to one behaviour method. Stages 9 and 10 to 13 have none here,
                // and stage 9 is handled after this block even outside a boss battle.
                if (stage == 0) //レオコンの動き
                {
                    Leucon1(c, playPos);
                }
                else if (stage == 1)
                {
                    knight(c, playPos, playStage); //騎士の動き
                }
                else if (stage == 2)
                {   
                    golem(c, playPos);//ゴーレムの動き
                }
                else if (stage == 3)
                {
                    penguinman(c, playPos, playStage);//ペンギンマンの動き
                }
                else if (stage == 4)
                {
                    volt(c, playPos);//ボルトの動き
                }
                else if (stage == 5)
                {
                    torijin(c, playPos);//鳥人の動き
                }
                else if (stage == 6)
                {
                    witch(c, playPos);//魔女の動き
                }
                else if (stage == 7)
                {
                    Leucon2(c, playPos);
                }
                else if (stage == 8)
                {
                    Leucon3(c, playPos);
                }
                else if (stage == 14)
                {
                    shinSiamrisk(c);
                }
            }

            // Stage 9 runs its behaviour whether or not bossBattle is set.
            if (stage == 9)
            {
                siamrisk(c, playPos);
            }

            //ダメージ処理
            if (Hithantei == true)
            {

                // When Game1.chargetime is 3 the invincibility lasts 5 frames instead of 120.
                if (Game1.chargetime == 3)
                {
                    hitcount = 5;
                }
                else
                {
                    hitcount = 120;
                }

                // Clearing the flag means each hit sets the counter once rather than every frame.
                Hithantei = false;

                // A weak-point hit forces an immediate pause and cancels any shot in progress by
                // zeroing shotcount and shotok.
                if (jakuten == true)
                {
                    mstop = true;
                    mstopcount = 0;
                    shotok = false;
                    shotcount = 0;
                }
                // Stage 9 replays its current torso animation once on each hit.
                if (stage == 9)
                {
                    body.PlayOnce();
                }

            }

            // With hitcount at 120, jakuten releases once hitcount drops to 30, about 90 frames
            // later. In hard mode it releases at 80, about 40 frames later. With the 5-frame hit
            // it releases in the same Update that set it.
            if (jakuten == true)
            {
                act = Action.Hit;
                voltwalk = false;
                if (hitcount <= 30 + mstopcountMinus)//弱点になるとき
                {
                    jakuten = false;
                }

            }


            // This runs after the behaviour call, so hitcount overrides the muteki = false that
            // the move phases write.
            if (hitcount >= 1)
            {
                muteki = true;
            }
            else
            {
                hitcount = 0;
                muteki = false;
            }



            // Stages 1 and 2 speed up from 5 to 9 when HP is 3 or less, or when playStage is 13.
            if (stage == 2 || stage == 1)
            {
                if (HP <= 3 || playStage == 13)
                {
                    movex = 9;
                }
                else
                {
                    movex = 5;
                }
            }
            if (stage == 0)
            {
                movex = 3;
            }

            // Adding 100 pushes mstopcount past any phase limit on the next check. mstopcount is a
            // byte, so the sum wraps past 255.
            if (kyousei == true)
            {
                mstopcount += 100;
            }
            if (bossstart == true)
            {
                moveon = true;
            }

            // While HP is 0 or less, the shockwave, barrier and attack counters are cleared on
            // every frame.
            if (HP <= 0)
            {
                //盾きっこのやつ強制キャンセラー
                Atack2 = null;
                golembarrie = 0;
                shotcount = 0;
                chargecount = 0;
            }

            // Stage 8 changes colour every 3 HP. For example, HP 20 falls in the range above 18
            // and gives Yellow, and HP 3 or less gives Black.
            if (stage == 8)
            {
                if (HP > 27)
                {
                    hpColor = Color.LawnGreen;
                }
                else if (HP > 24)
                {
                    hpColor = Color.Orange;
                }
                else if (HP > 21)
                {
                    hpColor = Color.Aqua;
                }
                else if (HP > 18)
                {
                    hpColor = Color.Yellow;
                }
                else if (HP > 15)
                {
                    hpColor = Color.DodgerBlue;
                }
                else if (HP > 12)
                {
                    hpColor = Color.MediumOrchid;
                }
                else if (HP > 9)
                {
                    hpColor = Color.Red;
                }
                else if (HP > 6)
                {
                    hpColor = Color.White;
                }
                else if (HP > 3)
                {
                    hpColor = Color.Gray;
                }
                else
                {
                    hpColor = Color.Black;
                }
            }
            else
            {
                // For other stages, HP 16 or more is Green, 7 to 15 Blue, 4 to 6 Yellow, and
                // anything lower Red. For example, HP 10 gives Blue.
                if (HP >= 16)
                {
                    hpColor = Color.Green;
                }
                else if (HP >= 7)
                {
                    hpColor = Color.Blue;
                }
                else if (HP >= 4)
                {
                    hpColor = Color.Yellow;
                }
                else
                {
                    hpColor = Color.Red;
                }
            }


        }
        /// <summary>
        /// Draws the boss only during a boss battle. Every sprite is placed at (X - scrollX, Y +
        /// scrollY) and then multiplied by Game1.scale.
        /// </summary>
        public void Draw(SpriteBatch s, int scrollX, int scrollY, bool bossBattle)
        {
            //レオコン
            if (bossBattle)
            {
                // When hitcount % 3 is 1 the sprite is drawn black. While hitcount counts down
                // from 119 this happens on 118, 115, … 1, one frame in three. At 0 the boss is
                // drawn normally.
                if (hitcount % 3 != 1)
                {
                    // Stage 0 is always drawn white in this branch, regardless of HP.
                    if (stage == 0)
                        Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);

                    else if (HP <= 3 && !mstop)
                    {
                        // Stages 9 and 14 draw the torso first, with stage 14's back hand under
                        // it, so the head drawn next covers them.
                        if (stage == 9 || stage == 14)
                        {
                            if (this.stage == 14)
                            {
                                handBack.Draw(s, (handBackPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                            }
                            body.Draw(s, (bodyPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                        // With HP at 3 or less and the boss moving, the head is tinted red except
                        // on stages 8 and 9. Stage 4 is also shifted 16 pixels right and down.
                        if (stage == 4)
                            Trance.Draw(s, (pos - new Vector2(scrollX - 16, -scrollY - 16)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Red);
                        else if (stage == 8)
                            Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        else if (stage == 9)
                            Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        else
                            Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Red);
                        // The front hand and the eye are drawn last so they sit on top of the
                        // head.
                        if (this.stage == 14)
                        {
                            handFront.Draw(s, (handFrontPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                            eye.Draw(s, (eyePos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                    }
                    else
                    {
                        // Same layering as above, with every part drawn in white.
                        if (stage == 9 || stage == 14)
                        {
                            if (this.stage == 14)
                            {
                                handBack.Draw(s, (handBackPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                            }
                            body.Draw(s, (bodyPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                        if (stage == 4)
                            Trance.Draw(s, (pos - new Vector2(scrollX - 16, -scrollY - 16)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        else if (stage == 8)
                            Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        else
                            Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        if (this.stage == 14)
                        {
                            handFront.Draw(s, (handFrontPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                            eye.Draw(s, (eyePos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                    }
                }
                else
                {
                    // Flash frame: the torso and head are drawn black, while stage 14's hands and
                    // eye stay white.
                    if (stage == 9 || stage == 14)
                    {
                        if (this.stage == 14)
                        {
                            handBack.Draw(s, (handBackPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                        body.Draw(s, (bodyPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Black);
                    }
                    if (stage == 4)
                        Trance.Draw(s, (pos - new Vector2(scrollX - 16, -scrollY - 16)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Black);
                    else if (stage == 8)
                        Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Black);
                    else
                        Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Black);
                    // Stage 0 is drawn a second time in gray over the black one, so its flash
                    // shows gray.
                    if (stage == 0)
                        Trance.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.Gray);
                    if (stage == 14)
                    {
                        handFront.Draw(s, (handFrontPos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        eye.Draw(s, (eyePos - new Vector2(scrollX, -scrollY)) * Game1.scale, kakudo, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                    }
                }
                // Stages 7 and 8 show the dash effect only while moving horizontally and only if
                // Game1.getItem[5] is set.
                if (leucon)
                {
                    if (this.speed.X > 0 || this.speed.X < 0)
                    {
                        if (Game1.getItem[5])
                        {
                            dasheffect.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                        }
                    }
                }
                // Stage 5 shows the dash effect whenever it moves horizontally, with the muki flag
                // inverted.
                if (stage == 5)
                {
                    if (this.speed.X > 0 || this.speed.X < 0)
                    {
                        dasheffect.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, !muki, Color.White);
                    }
                }

                //バリア
                for (int i = 0; i < golembarrie; i++)
                {
                    // Layer i is offset 0.6·i pixels and scaled to 1 − 0.04·i. With golembarrie 2
                    // the second layer sits 0.6 pixels down-right at 96 % size.
                    barrie.Draw(s, (pos - new Vector2(scrollX, -scrollY) + new Vector2(0.6f * i, 0.6f * i)) * Game1.scale, 0, new Vector2(1f - (0.04f * i), 1f - (0.04f * i)) * Game1.scale, muki, Color.White);
                }

                //ビリっと野郎
                if (chargecount >= 72 && Atack2 != null)
                {
                    // Atack2 appears from chargecount 72. Stage 9 draws it at 70 % of full colour,
                    // which also scales alpha, so it looks semi-transparent.
                    if (stage == 9)
                    {
                        Atack2.Draw(s, (posatack - new Vector2(scrollX, -scrollY)) * Game1.scale, laserkakudo, new Vector2(1.0f, 1.0f) * Game1.scale, mukiatack, Color.White * 0.7f);
                    }
                    else
                    {
                        Atack2.Draw(s, (posatack - new Vector2(scrollX, -scrollY)) * Game1.scale, laserkakudo, new Vector2(1.0f, 1.0f) * Game1.scale, mukiatack, Color.White);
                    }
                }

                //エネルギー表記
                if (stage == 8)
                {
                    // Stage 8 shows the charge glow on every frame where chargecount is from 1 to
                    // 72.
                    if (chargecount > 0 && chargecount <= 72)
                    {
                        charge.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                    }
                    else if (chargecount > 0 && chargecount <= 72 && !muki)
                    {
                        charge.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                    }
                    else if (chargecount > 0 && chargecount <= 72 && muki)
                    {
                        charge.Draw(s, (pos - new Vector2(scrollX - 16, -scrollY)) * Game1.scale, 0, new Vector2(1.0f, 1.0f) * Game1.scale, muki, Color.White);
                    }

                }


            }
        }
        /// <summary>
        /// Draws the boss health bar during a battle while HP is above 0. Pips start at y 162 and
        /// stack upward 4 pixels apart. HP beyond 15 is drawn over the first pips in hpColor.
        /// </summary>
        public void DrawHP(SpriteBatch s, bool bossBattle)
        {
            //HPのやつ
            if (bossBattle)
            {
                if (HP > 0)
                {
                    if (stage == 8)
                    {
                        s.Draw(lifegauge, new Vector2(473, 88) * Game1.scale, null, Color.White, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                        // Stage 8 with HP 20 draws 15 MediumOrchid pips from y 162 up to 106, then
                        // 5 Yellow pips over the bottom five at y 162 to 146.
                        if (HP > 15)
                        {
                            for (int i = 0; i < 15; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, Color.MediumOrchid, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }

                            for (int i = 0; i < HP - 15; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, hpColor, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < HP; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, hpColor, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                        }
                    }
                    else if (stage != 9)
                    {
                        s.Draw(lifegauge, new Vector2(473, 88) * Game1.scale, null, Color.White, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                        // Other stages with HP 20 draw 15 Blue pips, then 5 pips in hpColor, Green
                        // at that HP, over the bottom five.
                        if (HP > 15)
                        {
                            for (int i = 0; i < 15; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, Color.Blue, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }

                            for (int i = 0; i < HP - 15; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, hpColor, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < HP; i++)
                            {
                                s.Draw(lifeImg, new Vector2(475, 162 - 4 * i) * Game1.scale, null, hpColor, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                        }
                    }
                    //シャムリシクのHP表記
                    else
                    {
                        s.Draw(lifegauge, new Vector2(473, 88) * Game1.scale, null, Color.White, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                        // Stage 9 stacks all its HP from y 322. With the starting HP of 55 the top
                        // pip is at 322 − 4·54 = 106, the same top as a full 15-pip bar. The whole
                        // bar is blue at 6 or more, yellow at 4 to 5, and red below.
                        for (int i = 0; i < HP; i++)
                        {
                            if (HP >= 6)
                            {
                                s.Draw(lifeImg, new Vector2(475, 322 - 4 * i) * Game1.scale, null, Color.Blue, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                            else if (HP > 3)
                            {
                                s.Draw(lifeImg, new Vector2(475, 322 - 4 * i) * Game1.scale, null, Color.Yellow, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                            else
                            {
                                s.Draw(lifeImg, new Vector2(475, 322 - 4 * i) * Game1.scale, null, Color.Red, 0, new Vector2(0f, 0f), Game1.scale, SpriteEffects.None, 0);
                            }
                        }
                    }

                }
            }

        }

        //レオコンの関数
        void Leucon1(ContentManager c, Vector2 playPos)
        {
            // Stage 0 alternates a pause with either walking toward the player or shooting. At 0
            // HP it switches to Escape and rises off the top of the screen.
            if (HP >= 1)
            {

                if (moveon == true)
                {
                    if (mstop == false)
                    {
                        act = Action.Move;
                        muteki = false;
                        // The patterns usually end the move phase first, when mstopcount passes
                        // stopkankaku (100). This check above 120 is a fallback.
                        if (mstopcount > 120)
                        {
                            mstop = true;
                            mstopcount = 0;
                        }

                        randbefore = randactiv;
                        // Patterns 0 and 3 walk, 1 and 2 shoot.
                        switch (randactiv)
                        {

                            case 0:
                                uousaou(playPos);
                                break;
                            case 1:
                                leuconshot(playPos);
                                break;
                            case 2:
                                leuconshot(playPos);
                                break;
                            case 3:
                                uousaou(playPos);
                                break;
                        }
                    }
                    else if (mstop == true)//動けないとき
                    {
                        act = Action.Stop;
                        mstopcount++;
                        // Zeroing shotcount during the pause makes each shooting phase begin its
                        // 41-frame cycle from the start.
                        shotcount = 0;
                        speed.X = 0;
                        // The pause lasts until the count passes 125, or 75 in hard mode.
                        if (mstopcount > 125 - mstopcountMinus)
                        {
                            mstop = false;
                            mstopcount = 0;

                            // The draw yields 0 or 1, and a repeat is bumped and wrapped. From the
                            // first pause on, the patterns therefore alternate walk, shoot, walk.
                            randactiv = Game1.rand.Next(0, 2);
                            if (randactiv == randbefore)
                            {
                                randactiv = randbefore + 1;
                                if (randactiv > 1)
                                {
                                    randactiv = 0;
                                }
                            }
                        }

                    }
                }

            }
            else
            {
                // At 0 HP the boss climbs 20 pixels per frame. Once pos.Y is at or below 64 it is
                // pinned at -64 with no vertical speed.
                hitcount = 0;
                speed.X = 0;
                act = Action.Escape;
                if (pos.Y <= 64)
                {
                    pos.Y = -64;
                    speed.Y = 0;
                }
                else
                {
                    pos.Y -= 20;
                }


            }
        }

        /// <summary>
        /// Stage 1 pauses, then walks or charges. Its charge patterns spawn a sliding shockwave in
        /// Atack2 driven by chargecount.
        /// </summary>
        void knight(ContentManager c, Vector2 playPos, byte playStage)
        {
            if (moveon == true)
            {
                if (mstop == false)
                {
                    act = Action.Move;
                    muteki = false;
                    if (mstopcount > 120)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }

                    // The shockwave's direction is taken from muki once, at chargecount 71.
                    if (chargecount == 71)
                    {
                        mukiatack = muki;
                    }

                    // Atack2 is created on both frame 70 and frame 71, 16 pixels above the boss,
                    // so the copy in use is the one made at 71.
                    if (chargecount >= 70 && chargecount <= 71)
                    {
                        poszenkai = pos;
                        posatack = poszenkai + new Vector2(0, -16);

                        Atack2 = new SpriteAnimation();
                        Atack2.Initialize(c, "player/syougekiha2", 5, 5, 1, new Vector2(16, 64), new Vector2(0, 0), 0.4f, true);
                    }
                    else if (chargecount >= 71 && chargecount < 120)
                    {
                        // From frame 72 to 119 the shockwave slides 12 pixels per frame, 48 × 12 =
                        // 576 pixels in all. In hard mode it reverses at 100: 28 frames out and 20
                        // back, ending 96 pixels from where it started.
                        if (Game1.HardMode && chargecount == 100)
                        {
                            mukiatack = !mukiatack;
                        }
                        if (mukiatack)
                        {
                            posatack.X -= 12;
                        }
                        else
                        {
                            posatack.X += 12;
                        }
                    }
                    else if (chargecount > 120)
                    {
                        // After frame 120 the shockwave is dropped. On frame 120 itself nothing
                        // changes.
                        Atack2 = null;
                    }


                    randbefore = randactiv;
                    // Walks deal 1 damage and charges deal 2. Pattern 2 jumps only when playStage
                    // is 13.
                    switch (randactiv)
                    {

                        case 0:
                            uousaou(playPos);
                            damage = 1;
                            break;
                        case 1:
                            knightchargeatack(playPos);
                            damage = 2;
                            break;
                        case 2:
                            //ボスラッシュのみ、ジャンプ大往生する
                            if (playStage == 13)
                            {
                                jumpuousaou(playPos);
                            }
                            else
                            {
                                uousaou(playPos);
                            }
                            damage = 1;
                            break;
                        case 3:
                            knightchargeatack2(playPos);
                            damage = 2;
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    // During the pause damage drops to 1 and chargecount is reset, so the next
                    // charge starts from zero.
                    damage = 1;
                    act = Action.Stop;

                    mstopcount++;
                    speed.X = 0;
                    chargecount = 0;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;
                        // Above 3 HP the knight alternates walking (0) and charging (1). At 3 or
                        // less it draws from all four patterns, again with no immediate repeat.
                        if (HP > 3)
                        {
                            randactiv = Game1.rand.Next(0, 2);
                            if (randactiv == randbefore)
                            {
                                randactiv = randbefore + 1;
                                if (randactiv > 1)
                                {
                                    randactiv = 0;
                                }
                            }
                        }
                        else
                        {
                            randactiv = Game1.rand.Next(0, 4);
                            if (randactiv == randbefore)
                            {
                                randactiv = randbefore + 1;
                                if (randactiv > 3)
                                {
                                    randactiv = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 2 pauses, then rushes along the ground, rushes with a jump, or raises its barrier.
        /// Its damage rises while the barrier is up.
        /// </summary>
        void golem(ContentManager c, Vector2 playPos)
        {

            // The barrier animation advances every frame, whether or not it is drawn.
            barrie.Update();

            if (moveon == true)
            {
                // Contact damage is 3 while a barrier layer exists and 2 otherwise. It drops to 1
                // during the pause.
                if (golembarrie > 0)
                {
                    damage = 3;
                }
                else
                {
                    damage = 2;
                }

                if (mstop == false)
                {

                    // act defaults to Stop here; the rush helpers switch it to Move after their
                    // wind-up.
                    act = Action.Stop;
                    muteki = false;
                    // This limit above 60 ends the rushes and the barrier raise before they reach
                    // stopkankaku.
                    if (mstopcount > 60)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }

                    randbefore = randactiv;
                    switch (randactiv)
                    {

                        case 0:
                            golemuousaou(playPos);
                            break;
                        case 1:
                            golemuousaoujump(playPos);
                            break;
                        case 2:
                            golembarrieup();
                            break;
                        case 3:
                            golembarrieup();
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    damage = 1;
                    act = Action.Stop;

                    mstopcount++;
                    speed.X = 0;
                    tosshincount = 0;
                    chargecount = 0;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;


                        // With a barrier up, the next pattern is a random rush (0 or 1). Without
                        // one, the index advances by one. For example, after rush 1 comes 2, the
                        // barrier raise, and after 2 it wraps to 0.
                        if (golembarrie > 0)
                        {
                            randactiv = Game1.rand.Next(0, 2);
                        }
                        else if (golembarrie <= 0)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 2)
                            {
                                randactiv = 0;
                            }
                        }

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 2)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 3 pauses, then fires a volley (patterns 0 and 2, the latter with rayfall) or
        /// dashes at the player using torijinwalk.
        /// </summary>
        void penguinman(ContentManager c, Vector2 playPos, byte playStage)
        {


            if (moveon == true)
            {
                if (mstop == false)
                {

                    act = Action.Stop;
                    muteki = false;
                    if (mstopcount > 60)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }

                    randbefore = randactiv;
                    switch (randactiv)
                    {

                        case 0:
                            damage = 1;

                            this.rayfall = false;
                            penguinmanshot(playPos, playStage);

                            break;
                        case 1:
                            //木人の攻撃に対する甘さを修正するために強くする。
                            damage = 2;
                            torijinwalk(playPos);
                            break;
                        case 2:
                            damage = 1;
                            this.rayfall = true;
                            penguinmanshot(playPos, playStage);
                            break;
                        case 3:
                            //木人の攻撃に対する甘さを修正するために強くする。
                            damage = 2;
                            torijinwalk(playPos);
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    damage = 1;
                    act = Action.Stop;
                    mstopcount++;
                    speed.X = 0;
                    tosshincount = 0;
                    chargecount = 0;
                    this.rayfall = false;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;
                        // The next pattern is drawn from 0 to 2, and a repeat of the previous one
                        // is bumped and wrapped.
                        randactiv = Game1.rand.Next(0, 3);

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 2)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 4 floats: gravity is switched off once the fight starts, and it drifts and homes
        /// toward the player. Its walkers never advance mstopcount, so the move phase ends through
        /// the hit handling or kyousei in Update.
        /// </summary>
        void volt(ContentManager c, Vector2 playPos)
        {

            barrie.Update();

            if (moveon == true)
            {
                // Once set, gravity stays off for the rest of the fight; no volt code clears it.
                gravityzero = true;
                if (mstop == false)
                {
                    muki = true;
                    act = Action.Move;
                    muteki = false;
                    if (mstopcount > 60)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }
                    damage = 2;
                    //木人の攻撃に対する甘さを修正するために強くする。

                    randbefore = randactiv;
                    // Pattern 0 homes slowly and 1 to 3 home quickly. The walkers also redraw
                    // randactiv themselves after each shot, so the pattern can change without a
                    // pause.
                    switch (randactiv)
                    {
                        case 0:
                            voltwalker(playPos);
                            break;
                        case 1:
                            voltwalker2(playPos);
                            break;
                        case 2:
                            voltwalker2(playPos);
                            break;
                        case 3:
                            voltwalker2(playPos);
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    damage = 1;
                    act = Action.Stop;
                    shotcount = 0;
                    mstopcount++;
                    speed.X = 0;
                    tosshincount = 0;
                    chargecount = 0;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;
                        // The next pattern alternates between 0 and 1 with no repeat.
                        randactiv = Game1.rand.Next(0, 2);

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 1)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 5 pauses, then shoots, dashes at the player, or rises and then dashes with gravity
        /// off.
        /// </summary>
        void torijin(ContentManager c, Vector2 playPos)
        {

            barrie.Update();
            if (moveon == true)
            {
                if (mstop == false)
                {

                    act = Action.Stop;
                    muteki = false;
                    if (mstopcount > 60)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }

                    randbefore = randactiv;
                    switch (randactiv)
                    {

                        case 0:
                            damage = 1;
                            torijinshot(playPos);
                            break;
                        case 1:
                            //木人の攻撃に対する甘さを修正するために強くする。
                            damage = 2;
                            torijinwalk(playPos);
                            break;
                        case 2:
                            //木人の攻撃に対する甘さを修正するために強くする。
                            damage = 2;
                            torijinwalk2(playPos);
                            break;
                        case 3:
                            //木人の攻撃に対する甘さを修正するために強くする。
                            damage = 2;
                            torijinwalk2(playPos);
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    // The pause turns gravity back on after torijinwalk2 switched it off.
                    gravityzero = false;
                    damage = 1;
                    act = Action.Stop;
                    shotcount = 0;
                    mstopcount++;
                    speed.X = 0;
                    tosshincount = 0;
                    chargecount = 0;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;
                        // The next pattern is drawn from 0 to 2, and a repeat is bumped and
                        // wrapped.
                        randactiv = Game1.rand.Next(0, 3);

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 2)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 6 hovers. Zeroing speed.Y after Update has already added gravity keeps the next
        /// frame's pos -= speed from moving the witch vertically.
        /// </summary>
        void witch(ContentManager c, Vector2 playPos)
        {
            speed.Y = 0;
            if (moveon == true)
            {
                if (mstop == false)
                {

                    act = Action.Move;
                    muteki = false;
                    if (mstopcount > 120)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }

                    randbefore = randactiv;
                    switch (randactiv)
                    {

                        case 0:
                            witchuousaou(playPos);
                            damage = 1;
                            break;
                        case 1:
                            witchshot(playPos);
                            damage = 1;
                            break;
                        case 2:
                            witchuousaou(playPos);
                            damage = 1;
                            break;
                        case 3:
                            witchshot(playPos);
                            damage = 1;
                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    // While paused, the witch drops 8 pixels per frame until it is within 16 of
                    // motopos.Y, then bobs 10 pixels down and back (50 frames × 0.2 each way).
                    if (motopos.Y - 16 >= pos.Y)
                    {
                        pos.Y += 8;

                    }
                    else
                    {
                        count++;
                        if (count <= 50)
                        {
                            pos.Y += 0.2f;
                        }
                        else if (count <= 100)
                        {
                            pos.Y -= 0.2f;
                        }
                        else
                        {
                            count = 0;
                        }

                    }
                    under = false;
                    damage = 1;
                    act = Action.Stop;

                    mstopcount++;
                    shotcount = 0;
                    speed.X = 0;
                    // The witch's pause lasts until the count passes 80, or 30 in hard mode.
                    if (mstopcount > 80 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;


                        // The next pattern alternates between chasing above the player (0) and
                        // shooting from low (1).
                        randactiv = Game1.rand.Next(0, 2);

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 1)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stage 7 is a faster Leucon that dashes or shoots with a barrier. Its damage doubles when
        /// Game1.getItem[5] is set, and it escapes upward at 0 HP like stage 0.
        /// </summary>
        void Leucon2(ContentManager c, Vector2 playPos)
        {
            if (HP >= 1)
            {

                if (moveon == true)
                {
                    if (mstop == false)
                    {
                        if (Game1.getItem[5])
                        {
                            damage = 2;
                        }
                        else
                        {
                            damage = 1;
                        }

                        dasheffect.Update();
                        act = Action.Move;
                        muteki = false;
                        if (mstopcount > 120)
                        {
                            mstop = true;
                            mstopcount = 0;
                        }

                        randbefore = randactiv;
                        // Patterns 0 and 3 dash, 1 and 2 shoot.
                        switch (randactiv)
                        {
                            case 0:
                                leucondash(playPos);
                                break;
                            case 1:
                                leuconshot2(playPos);
                                break;
                            case 2:
                                leuconshot2(playPos);
                                break;
                            case 3:
                                leucondash(playPos);
                                break;
                        }
                    }
                    else if (mstop == true)//動けないとき
                    {
                        // The pause removes any barrier that leuconshot2 raised.
                        golembarrie = 0;
                        act = Action.Stop;
                        mstopcount++;
                        shotcount = 0;
                        speed.X = 0;
                        if (mstopcount > 125 - mstopcountMinus)
                        {
                            mstop = false;
                            mstopcount = 0;

                            // The next pattern alternates between dash and shot.
                            randactiv = Game1.rand.Next(0, 2);
                            if (randactiv == randbefore)
                            {
                                randactiv = randbefore + 1;
                                if (randactiv > 1)
                                {
                                    randactiv = 0;
                                }
                            }
                        }

                    }

                }

            }
            else
            {
                // At 0 HP it rises 20 pixels per frame and is pinned at -64 once at or above Y 64.
                hitcount = 0;
                speed.X = 0;
                act = Action.Escape;
                if (pos.Y <= 64)
                {
                    pos.Y = -64;
                    speed.Y = 0;
                }
                else
                {
                    pos.Y -= 20;
                }

            }
        }
        /// <summary>
        /// Stage 8 mixes dashes, barrier shots and a charged 512-pixel laser held in Atack2. At 0
        /// HP it plays Escape and runs stage8bosscount up to 30.
        /// </summary>
        void Leucon3(ContentManager c, Vector2 playPos)
        {
            if (HP >= 1)
            {

                if (moveon == true)
                {
                    if (mstop == false)
                    {
                        damage = 2;
                        dasheffect.Update();
                        act = Action.Move;
                        muteki = false;
                        if (mstopcount > 120)
                        {
                            mstop = true;
                            mstopcount = 0;
                        }
                        if (chargecount == 71)
                        {
                            mukiatack = muki;
                        }

                        // On frames 70 and 71 the laser is rebuilt at the side muki faces. With
                        // muki true it starts 512 pixels left of pos and ends at pos; otherwise it
                        // starts 32 to the right.
                        if (chargecount >= 70 && chargecount <= 71)
                        {
                            poszenkai = pos;
                            if (muki)
                            {
                                posatack = poszenkai - new Vector2(512, 0);
                            }
                            else
                            {
                                posatack = poszenkai + new Vector2(32, 0);
                            }
                            Atack2 = new SpriteAnimation();
                            Atack2.Initialize(c, "enemy/boss/leucon/laser", 10, 1, 10, new Vector2(512, 32), new Vector2(0, 0), 0.2f, false);
                            Atack2.IsKeepEndFrame = true;
                            Atack2.PlayOnce();

                        }
                        else if (chargecount >= 120)
                        {
                            Atack2 = null;
                        }
                        else if (chargecount >= 71)
                        {
                            Atack2.Update();
                        }

                        randbefore = randactiv;
                        // Patterns 0 and 3 charge the laser, 1 dashes, and 2 shoots with a
                        // barrier.
                        switch (randactiv)
                        {
                            case 0:
                                leuconshot3(playPos);
                                break;
                            case 1:
                                leucondash(playPos);
                                break;
                            case 2:
                                leuconshot2(playPos);
                                break;
                            case 3:
                                leuconshot3(playPos);
                                break;
                        }
                    }
                    else if (mstop == true)//動けないとき
                    {
                        act = Action.Stop;
                        mstopcount++;
                        golembarrie = 0;
                        shotcount = 0;
                        chargecount = 0;
                        speed.X = 0;
                        if (mstopcount > 125 - mstopcountMinus)
                        {
                            mstop = false;
                            mstopcount = 0;

                            // Above 3 HP the next pattern is drawn from 0 to 2 with no repeat. At
                            // 3 or less the draw is Game1.rand.Next(0, 1), with no repeat check.
                            if (HP > 3)
                            {
                                randactiv = Game1.rand.Next(0, 3);
                                if (randactiv == randbefore)
                                {
                                    randactiv = randbefore + 1;
                                    if (randactiv > 2)
                                    {
                                        randactiv = 0;
                                    }
                                }
                            }
                            else
                            {
                                randactiv = Game1.rand.Next(0, 1);
                            }
                        }

                    }

                }

            }
            else
            {
                hitcount = 0;
                act = Action.Escape;
                shotcount = 0;
                chargecount = 0;
                // The counter stops at 30.
                if (stage8bosscount < 30)
                {
                    stage8bosscount += 1;
                }
            }
        }
        /// <summary>
        /// Stage 9 runs even outside a boss battle. While it has HP it slowly shuffles toward the
        /// player and fires, and at 0 HP it shows the dead sheets and sinks.
        /// </summary>
        void siamrisk(ContentManager c, Vector2 playPos)
        {

            voltwalk = true;
            speed.Y = 0;
            damage = 2;

            if (moveon == true)
            {
                if (HP > 0)
                {
                    if (mstop == false)
                    {

                        act = Action.Move;
                        body = left;
                        muteki = false;
                        // Patterns 0 to 3 move, and pattern 4 freezes on the hit pose using
                        // nright.
                        switch (randactiv)
                        {
                            case 0:
                                siamriskmove(playPos);
                                break;
                            case 1:
                                siamriskmove(playPos);
                                break;
                            case 2:
                                siamriskmove(playPos);
                                break;
                            case 3:
                                siamriskmove(playPos);
                                break;
                            case 4:
                                siamriskstop();
                                break;
                        }
                        // muki is set again after the pattern runs, so this rule, the player more
                        // than 64 pixels right of pos.X, overrides what siamriskmove set.
                        if (playPos.X > pos.X + 64)
                        {
                            muki = true;
                        }
                        else
                        {
                            muki = false;
                        }
                    }
                    else if (mstop == true)//動けないとき
                    {

                        act = Action.Stop;
                        mstopcount++;
                        speed.X = 0;
                        shotcount = 0;
                        chargecount = 0;
                        // Stage 9's pause ignores hard mode and always lasts until the count
                        // passes 100.
                        if (mstopcount > 100)
                        {
                            mstop = false;
                            mstopcount = 0;
                        }
                        // randactiv is redrawn on every paused frame, so only the draw from the
                        // last paused frame counts.
                        randactiv = Game1.rand.Next(0, 2);
                    }

                }
                else
                {
                    act = Action.Hit;
                    body = deadbody;
                    speed.X = 0;
                    // The head sinks 1 pixel per frame until it is 400 below motopos.Y.
                    if (motopos.Y + 400 > pos.Y)
                    {
                        pos.Y += 1;
                    }
                    shotcount = 0;
                }
            }
        }

        /// <summary>
        /// Stage 14 is pinned at Y 50 every frame and drifts left 0.1 pixels per frame, about 10
        /// pixels every 100 frames. Its move patterns do nothing yet, so only the pause and pattern
        /// timing run.
        /// </summary>
        void shinSiamrisk(ContentManager c)
        {
            // Setting Y here, after Update has applied speed, cancels any vertical motion.
            pos.Y = 50;
            pos.X -= 0.1f;
            barrie.Update();
            if (moveon == true)
            {
                gravityzero = true;

                act = Action.Stop;
                body = right;

                if (mstop == false)
                {


                    muki = false;
                    muteki = false;
                    if (mstopcount > 60)
                    {
                        mstop = true;
                        mstopcount = 0;
                    }
                    damage = 2;
                    //木人の攻撃に対する甘さを修正するために強くする。

                    randbefore = randactiv;
                    switch (randactiv)
                    {
                        case 0:

                            break;
                        case 1:

                            break;
                        case 2:

                            break;
                        case 3:

                            break;
                    }
                }
                else if (mstop == true)//動けないとき
                {
                    damage = 1;
                    act = Action.Stop;
                    shotcount = 0;
                    mstopcount++;
                    speed.X = 0;
                    tosshincount = 0;
                    chargecount = 0;
                    if (mstopcount > 100 - mstopcountMinus)
                    {
                        mstop = false;
                        mstopcount = 0;
                        randactiv = Game1.rand.Next(0, 2);

                        if (randactiv == randbefore)
                        {
                            randactiv = randbefore + 1;
                            if (randactiv > 1)
                            {
                                randactiv = 0;
                            }
                        }
                    }
                }
            }


        }






        //全ボスに共通
        void uousaou(Vector2 playPos)
        {
            // Shared walk toward the player. Movement starts after the player has stayed on one
            // side for more than 30 − HP/2 frames. For example, HP 3 gives 30 − 1 = 29, so the
            // boss moves from the 30th frame.
            mstopcount++;
            if (playPos.X < pos.X)
            {
                this.muki = true;
                this.rcount = 0;
                lcount++;
                // speed.X = movex moves the boss left, toward the player, because Update subtracts
                // speed from pos.
                if (lcount > 30 - HP / 2)
                {
                    speed.X = movex;
                }
            }
            else if (playPos.X > pos.X)
            {
                this.muki = false;
                lcount = 0;
                rcount++;
                if (rcount > 30 - HP / 2)
                {
                    speed.X = -movex;
                }
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }

        }
        /// <summary>
        /// Same walk as uousaou with a threshold of 15 − HP/2. It also jumps every 40 frames when
        /// the player is more than 100 pixels away horizontally.
        /// </summary>
        void jumpuousaou(Vector2 playPos)
        {
            mstopcount++;
            if (playPos.X < pos.X)
            {
                this.muki = true;
                this.rcount = 0;
                lcount++;
                if (lcount > 15 - HP / 2)
                {
                    speed.X = movex;
                }
            }
            else if (playPos.X > pos.X)
            {
                this.muki = false;
                lcount = 0;
                rcount++;
                if (rcount > 15 - HP / 2)
                {
                    speed.X = -movex;
                }
            }

            if (jumpcount >= 40 && (playPos.X + 100 < pos.X || playPos.X - 100 > pos.X))
            {
                speed.Y += moveY;
                jumpcount = 0;
            }
            else
            {
                jumpcount++;
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }

        }
        /// <summary>
        /// Leucon1's shot pattern. Shots fire at shotcount 41, then the count resets, so one shot
        /// every 41 frames. The sound plays on counts 36 to 40, just before each shot.
        /// </summary>
        void leuconshot(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            act = Action.Atack;
            if (playPos.X < pos.X)
            {
                muki = true;
            }
            else if (playPos.X > pos.X)
            {
                muki = false;
            }

            if (shotcount <= kankaku)
            {
                if (shotcount > kankaku - 10)
                {
                    // shotok is raised only on the firing frame and cleared again on most frames
                    // after.
                    shotok = true;
                    shotcount = 0;
                    Atack.PlayOnce();

                }
                else if (shotcount >= kankaku - 14)
                {
                    bosse1.PlayQuick();

                }
                else
                {
                    shotok = false;

                }
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Knight charge: the boss creeps toward the player at movex/3 (1 at movex 5), hops on
        /// frames 50 to 52, steps movex/2 toward the player on frames 53 to 70, then plants and
        /// plays the attack.
        /// </summary>
        void knightchargeatack(Vector2 playPos)
        {
            chargecount++;
            mstopcount++;

            if (chargecount < 52)
            {
                if (playPos.X < pos.X)
                {
                    muki = true;
                    rcount = 0;
                    lcount++;
                    if (lcount > 8)
                    {
                        speed.X = movex / 3;
                    }
                }
                else if (playPos.X > pos.X)
                {
                    muki = false;
                    lcount = 0;
                    rcount++;
                    if (rcount > 8)
                    {
                        speed.X = -movex / 3;
                    }
                }
            }
            if (chargecount >= 50 && chargecount <= 52)
            {
                // speed.Y = 5 is written on three frames in a row, so the hop starts at 5 on frame
                // 52.
                speed.Y = 5;
            }
            if (chargecount > 52 && chargecount <= 70)
            {
                if (pos.X > playPos.X)
                {
                    // movex/2 uses integer division: 5 gives 2 and 9 gives 4, so the lunge covers
                    // 18 × 2 = 36 or 18 × 4 = 72 pixels.
                    pos.X -= movex / 2;
                }
                else
                {
                    pos.X += movex / 2;
                }
            }
            // From frame 61 the boss stops and shows the attack. PlayOnce runs only on frames 61
            // and 62, since the range starting at 60 sits inside this block.
            if (chargecount > 60)
            {
                act = Action.Atack;
                speed.X = 0;

                if (chargecount >= 60 && chargecount <= 62)
                {
                    Atack.PlayOnce();
                }
            }
            if (chargecount >= 70 && chargecount <= 72)
            {
                chargekaihou.PlayQuick();
            }
        }

        /// <summary>
        /// Same timing as knightchargeatack, but the lunge steps the full movex: 18 × 5 = 90
        /// pixels, or 162 at movex 9.
        /// </summary>
        void knightchargeatack2(Vector2 playPos)
        {
            chargecount++;
            mstopcount++;

            if (chargecount < 52)
            {
                if (playPos.X < pos.X)
                {
                    muki = true;
                    rcount = 0;
                    lcount++;
                    if (lcount > 8)
                    {
                        speed.X = movex / 3;
                    }
                }
                else if (playPos.X > pos.X)
                {
                    muki = false;
                    lcount = 0;
                    rcount++;
                    if (rcount > 8)
                    {
                        speed.X = -movex / 3;
                    }
                }
            }
            if (chargecount >= 50 && chargecount <= 52)
            {
                speed.Y = 5;
            }
            if (chargecount > 52 && chargecount <= 70)
            {
                if (pos.X > playPos.X)
                {
                    pos.X -= movex;
                }
                else
                {
                    pos.X += movex;
                }
            }
            if (chargecount > 60)
            {
                act = Action.Atack;
                speed.X = 0;

                if (chargecount >= 60 && chargecount <= 62)
                {
                    Atack.PlayOnce();
                }
            }
            if (chargecount >= 70 && chargecount <= 72)
            {
                chargekaihou.PlayQuick();
            }

        }

        /// <summary>
        /// Golem rush: for 15 frames it shows Stop and creeps 1 pixel per frame toward the player.
        /// On frame 16 it launches at speed 10, or 15 at HP 2 or less. That speed is kept until the
        /// pause zeroes it.
        /// </summary>
        void golemuousaou(Vector2 playPos)
        {
            mstopcount++;
            tosshincount++;
            if (tosshincount > 15)
            {
                act = Action.Move;
            }
            else
            {
                act = Action.Stop;
                if (playPos.X < pos.X)
                {
                    pos.X -= 1;
                }
                else
                {
                    pos.X += 1;
                }

            }
            // The rush sound is triggered on frames 15 to 17.
            if (tosshincount >= 15 && tosshincount <= 17)
            {
                bosse2.PlayQuick();
            }

            if (playPos.X < pos.X)
            {
                // The launch window is only tosshincount 16, so direction and speed are fixed once
                // and not re-aimed.
                if (tosshincount > 15 && tosshincount < 17)
                {
                    muki = false;
                    if (HP > 2)
                    {
                        speed.X = (10);
                    }
                    else
                    {
                        speed.X = (15);
                    }
                }
            }
            else if (playPos.X > pos.X)
            {
                if (tosshincount > 15 && tosshincount < 17)
                {
                    muki = true;
                    if (HP > 2)
                    {
                        speed.X = (-10);
                    }
                    else
                    {
                        speed.X = (-15);
                    }
                }
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Same rush as golemuousaou with a hop on the first frame (speed.Y 3) and a jump (speed.Y
        /// 9) on frames 15 to 17.
        /// </summary>
        void golemuousaoujump(Vector2 playPos)
        {
            mstopcount++;
            tosshincount++;
            if (tosshincount > 15)
            {
                act = Action.Move;
            }
            else
            {
                act = Action.Stop;
                if (playPos.X < pos.X)
                {
                    pos.X -= 1;
                }
                else
                {
                    pos.X += 1;
                }
                if (tosshincount <= 1)
                {
                    speed.Y = 3;
                }
            }
            if (tosshincount >= 15 && tosshincount <= 17)
            {
                speed.Y = 9;
                bosse2.PlayQuick();

            }

            if (playPos.X < pos.X)
            {
                if (tosshincount > 15 && tosshincount < 17)
                {
                    muki = false;
                    if (HP > 2)
                    {
                        speed.X = (10);
                    }
                    else
                    {
                        speed.X = (15);
                    }
                }
            }
            else if (playPos.X > pos.X)
            {
                if (tosshincount > 15 && tosshincount < 17)
                {
                    muki = true;
                    if (HP > 2)
                    {
                        speed.X = (-10);
                    }
                    else
                    {
                        speed.X = (-15);
                    }
                }
            }
            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Raises the golem's barrier. mstopcount climbs 2 per frame, so the animation and sound
        /// start on the first frame. The barrier turns on at the 15th frame (count 30), and golem's
        /// limit above 60 ends the pattern after about 31 frames.
        /// </summary>
        void golembarrieup()
        {
            mstopcount += 2;
            act = Action.Atack;
            //一回だけモーションフィー

            if (mstopcount <= 3)
            {
                Atack.PlayOnce();
                bosse1.PlayQuick();
            }
            if (mstopcount >= 30)
            {
                golembarrie = 1;
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Penguinman volley. It jumps on frames 10 to 12, fires at shotcount 21, 31 and 41, and at
        /// 11 as well when playStage is 13. The last shot sets mstopcount to 100, so penguinman's
        /// limit above 60 starts the pause on the next frame.
        /// </summary>
        void penguinmanshot(Vector2 playPos, byte playStage)
        {
            mstopcount++;
            shotcount++;
            act = Action.Atack;
            if (playPos.X < pos.X)
            {
                // Unlike leuconshot, muki is false when the player is to the left.
                muki = false;
            }
            else if (playPos.X > pos.X)
            {
                muki = true;
            }
            if (mstopcount >= 10 && mstopcount <= 12)
            {
                speed.Y = 8;
            }

            if (shotcount > kankaku - 10)
            {
                shotok = true;
                shotcount = 0;
                mstopcount = 100;
                Atack.PlayOnce();
            }
            else if (shotcount > kankaku - 20 && shotcount < kankaku - 18)
            {
                shotok = true;
                Atack.PlayOnce();
                bosse1.PlayQuick();
            }
            else if (shotcount > kankaku - 30 && shotcount < kankaku - 28)
            {
                shotok = true;
                Atack.PlayOnce();
                bosse1.PlayQuick();
            }
            else if (shotcount > kankaku - 40 && shotcount < kankaku - 38)
            {
                if (playStage == 13)
                {
                    shotok = true;
                    Atack.PlayOnce();
                    bosse1.PlayQuick();
                }
                // Outside playStage 13 this window only plays the sound, without firing.
                bosse1.PlayQuick();
            }
            else
            {
                shotok = false;
            }


            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Volt's slow homing. For 50 frames it brakes each axis by 0.1 toward zero. From 51 to 146
        /// it accelerates 0.05 per frame toward the player, up to 4.8 in all. It fires after 150
        /// and then picks a new pattern itself.
        /// </summary>
        void voltwalker(Vector2 playPos)
        {
            shotcount++;
            voltwalk = true;
            act = Action.Move;
            if (shotcount > kankaku + 100)
            {
                shotok = true;
                shotcount = 0;
                randactiv = Game1.rand.Next(0, 2);
                Atack.PlayOnce();
            }
            else if (shotcount >= kankaku + 97 && shotcount <= kankaku + 99)
            {
                bosse1.PlayQuick();
            }
            else if (shotcount > kankaku)
            {
                // Atan2 gives the angle to the player in radians, and kakudo stores it in degrees
                // (×57.2958) so Draw can rotate the sprite toward the player.
                Rot = (float)Math.Atan2(playPos.Y - pos.Y, playPos.X - pos.X);
                gox = (float)Math.Cos(Rot);
                goy = (float)Math.Sin(Rot);
                kakudo = Rot * 57.2958f;

                // Subtracting from speed moves the boss toward the player, because Update applies
                // pos -= speed.
                this.speed -= new Vector2(gox * 0.05f, goy * 0.05f);
            }
            else
            {
                // The ±0.1 dead zone stops the braking from flipping speed back and forth around
                // zero.
                if (speed.X > 0.1f)
                {
                    speed.X -= 0.1f;
                }
                else if (speed.X < -0.1f)
                {
                    speed.X += 0.1f;
                }
                if (speed.Y > 0.1f)
                {
                    speed.Y -= 0.1f;
                }
                else if (speed.Y < -0.1f)
                {
                    speed.Y += 0.1f;
                }
                shotok = false;
            }
        }

        /// <summary>
        /// Faster form of voltwalker. It accelerates 0.1 per frame from shotcount 51 to 96, up to
        /// 4.6 in all, plays the sound on 97 to 99 and fires after 100.
        /// </summary>
        void voltwalker2(Vector2 playPos)
        {
            shotcount++;
            voltwalk = true;
            act = Action.Move;
            if (shotcount > kankaku + 50)
            {
                shotok = true;
                shotcount = 0;
                randactiv = Game1.rand.Next(0, 2);
                Atack.PlayOnce();
            }
            else if (shotcount >= kankaku + 47 && shotcount <= kankaku + 49)
            {
                bosse1.PlayQuick();
            }
            else if (shotcount > kankaku)
            {
                Rot = (float)Math.Atan2(playPos.Y - pos.Y, playPos.X - pos.X);
                gox = (float)Math.Cos(Rot);
                goy = (float)Math.Sin(Rot);
                kakudo = Rot * 57.2958f;

                this.speed -= new Vector2(gox * 0.1f, goy * 0.1f);
            }
            else
            {
                if (speed.X > 0.1f)
                {
                    speed.X -= 0.1f;
                }
                else if (speed.X < -0.1f)
                {
                    speed.X += 0.1f;
                }
                if (speed.Y > 0.1f)
                {
                    speed.Y -= 0.1f;
                }
                else if (speed.Y < -0.1f)
                {
                    speed.Y += 0.1f;
                }
                shotok = false;
            }


        }
        /// <summary>
        /// Witch chase: it moves horizontally after 15 frames with the player on one side, climbs 8
        /// pixels per frame while below Y 100, and fires at shotcount 41 with the animation and
        /// sound on 30 to 32.
        /// </summary>
        void witchuousaou(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            if (playPos.X < pos.X)
            {
                // The witch's muki is set opposite to the walk helpers' convention, false while
                // the player is to the left.
                this.muki = false;
                this.rcount = 0;
                lcount++;
                if (lcount > 15)
                {
                    speed.X = movex;
                }
            }
            else if (playPos.X > pos.X)
            {
                this.muki = true;
                lcount = 0;
                rcount++;
                if (rcount > 15)
                {
                    speed.X = -movex;
                }
            }
            if (pos.Y > 100)
            {
                pos.Y -= 8;
                under = true;
            }

            if (shotcount > kankaku - 10)
            {
                shotok = true;
                shotcount = 0;
            }
            else if (shotcount >= kankaku - 20 && shotcount <= kankaku - 18)
            {
                Atack.PlayOnce();
                bosse1.PlayQuick();
            }
            else
            {
                shotok = false;
            }
            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }

        }
        /// <summary>
        /// Witch low shot. It descends toward motopos.Y and bobs like the pause does, and fires at
        /// shotcount 31 with the animation and sound on 20 to 22.
        /// </summary>
        void witchshot(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            act = Action.Atack;
            if (playPos.X < pos.X)
            {
                muki = false;
            }
            else if (playPos.X > pos.X)
            {
                muki = true;
            }
            if (motopos.Y - 16 >= pos.Y)
            {
                pos.Y += 8;

            }
            else
            {
                count++;
                if (count <= 50)
                {
                    pos.Y += 0.2f;
                }
                else if (count <= 100)
                {
                    pos.Y -= 0.2f;
                }
                else
                {
                    count = 0;
                }

            }

            if (shotcount > kankaku - 20)
            {
                shotok = true;
                shotcount = 0;
            }
            else if (shotcount >= kankaku - 30 && shotcount <= kankaku - 28)
            {
                Atack.PlayOnce();
                bosse1.PlayQuick();
            }
            else
            {
                shotok = false;
            }
            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Stage 5 shot. It fires at shotcount 41 and sets mstopcount to 100, so torijin's limit
        /// above 60 pauses the boss on the next frame. The sound plays at count 40, one frame
        /// before the shot.
        /// </summary>
        void torijinshot(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            act = Action.Atack;
            if (playPos.X < pos.X)
            {
                muki = false;
            }
            else if (playPos.X > pos.X)
            {
                muki = true;
            }

            if (shotcount > kankaku - 10)
            {
                shotok = true;
                shotcount = 0;
                mstopcount = 100;
                Atack.PlayOnce();
            }
            else if (shotcount >= kankaku - 10 && shotcount <= kankaku - 8)
            {
                bosse1.PlayQuick();
            }
            else
            {
                shotok = false;
            }
            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Dash at the player. For 20 frames it stands in act Move, then each frame adds 0.5 of
        /// speed toward the player's current position, about 20 by the time the pause starts at
        /// count 61. Gravity still applies.
        /// </summary>
        void torijinwalk(Vector2 playPos)
        {
            mstopcount++;
            if (playPos.X < pos.X)
            {
                muki = false;
            }
            else if (playPos.X > pos.X)
            {
                muki = true;
            }

            if (mstopcount >= 22 && mstopcount <= 24)
            {
                bosse2.PlayQuick();
            }
            if (mstopcount <= 20)
            {
                act = Action.Move;
            }
            else
            {
                act = Action.Move;
                dasheffect.Update();
                Rot = (float)Math.Atan2(playPos.Y - pos.Y, playPos.X - pos.X);
                gox = (float)Math.Cos(Rot);
                goy = (float)Math.Sin(Rot);

                this.speed -= new Vector2(gox / 2, goy / 2);

            }


            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }

        /// <summary>
        /// Like torijinwalk, but with gravity switched off and a climb of 10 pixels per frame over
        /// the first 20 frames, 200 pixels, before homing.
        /// </summary>
        void torijinwalk2(Vector2 playPos)
        {
            mstopcount++;
            gravityzero = true;
            if (playPos.X < pos.X)
            {
                muki = false;
            }
            else if (playPos.X > pos.X)
            {
                muki = true;
            }

            if (mstopcount >= 22 && mstopcount <= 24)
            {
                bosse2.PlayQuick();
            }
            if (mstopcount <= 20)
            {
                act = Action.Move;
                pos.Y -= 10;
            }
            else
            {
                act = Action.Move;
                dasheffect.Update();
                Rot = (float)Math.Atan2(playPos.Y - pos.Y, playPos.X - pos.X);
                gox = (float)Math.Cos(Rot);
                goy = (float)Math.Sin(Rot);

                this.speed -= new Vector2(gox / 2, goy / 2);

            }


            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Leucon shot with barrier. It fires every 31 frames (shotcount 31, then reset), with the
        /// sound on counts 26 to 30. It keeps two barrier layers up while Game1.getItem[2] is set.
        /// </summary>
        void leuconshot2(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            act = Action.Atack;
            if (playPos.X < pos.X)
            {
                muki = true;
            }
            else if (playPos.X > pos.X)
            {
                muki = false;
            }
            if (Game1.getItem[2])
            {
                golembarrie = 2;
            }

            if (shotcount <= kankaku - 10)
            {
                if (shotcount > kankaku - 20)
                {
                    shotok = true;
                    shotcount = 0;
                    Atack.PlayOnce();

                }
                else if (shotcount >= kankaku - 24)
                {
                    bosse1.PlayQuick();

                }
                else
                {
                    shotok = false;

                }
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Dash: after more than 30 frames with the player on one side it runs at movex + 2, which
        /// is 7 at the default movex of 5. With Game1.getItem[3] it jumps (speed.Y 8) on the frame
        /// a side counter stands at exactly 45.
        /// </summary>
        void leucondash(Vector2 playPos)
        {
            mstopcount++;

            //カセットパフォーマンスの効果のあるやつ
            if (Game1.getItem[3])
            {
                if (lcount == 45 || rcount == 45)
                {
                    speed.Y = 8;

                }
            }
            if (playPos.X < pos.X)
            {
                rcount = 0;
                lcount++;
                if (lcount > 30)
                {
                    muki = true;
                    speed.X = movex + 2;
                }
            }
            else if (playPos.X > pos.X)
            {
                lcount = 0;
                rcount++;
                if (rcount > 30)
                {
                    muki = false;
                    speed.X = -movex - 2;
                }
            }

            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Laser charge for Leucon3. It faces the player up to frame 70 and backs away movex per
        /// frame on frames 53 to 70, 90 pixels at movex 5. It plants from frame 61 and pauses after
        /// frame 120. Leucon3 spawns the laser itself from chargecount.
        /// </summary>
        void leuconshot3(Vector2 playPos)
        {
            chargecount++;
            act = Action.Atack;
            if (chargecount <= 70)
            {
                if (playPos.X > pos.X)
                {
                    muki = false;
                }
                else
                {
                    muki = true;
                }
            }

            if (chargecount > 52 && chargecount <= 70)
            {
                if (pos.X > playPos.X)
                {
                    pos.X += movex;
                }
                else
                {
                    pos.X -= movex;
                }
            }
            if (chargecount > 60)
            {
                act = Action.Atack;
                speed.X = 0;

                if (chargecount >= 60 && chargecount <= 62)
                {
                    Atack.PlayOnce();
                }
            }
            if (chargecount >= 70 && chargecount <= 72)
            {
                chargekaihou.PlayQuick();
            }
            if (chargecount > 120)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Stage 9 shuffle. After more than 90 frames with the player on one side of pos.X + 64 it
        /// drifts at movex − 4, 1 pixel per frame at movex 5. It fires every 41 frames, and the
        /// stopkankaku check ends the pattern at count 101, before the limit above 120.
        /// </summary>
        void siamriskmove(Vector2 playPos)
        {
            mstopcount++;
            shotcount++;
            if (playPos.X < pos.X + 64)
            {
                this.rcount = 0;
                lcount++;
                if (lcount > 90)
                {
                    muki = false;
                    speed.X = movex - 4;
                    body = left;
                }
            }
            else if (playPos.X > pos.X + 64)
            {
                lcount = 0;
                rcount++;
                if (rcount > 90)
                {
                    muki = true;
                    speed.X = -movex + 4;
                    body = left;

                }
            }
            if (mstopcount > 120)
            {
                mstop = true;
                mstopcount = 0;
            }
            if (shotcount > kankaku - 10)
            {
                shotok = true;
                shotcount = 0;
            }
            else
            {
                shotok = false;
            }
            if (mstopcount > stopkankaku)
            {
                mstop = true;
                kyousei = false;
                mstopcount = 0;
            }
        }
        /// <summary>
        /// Freezes stage 9 on its hit sheets: the head uses Hit and the torso nright, both of which
        /// play once and keep their last frame.
        /// </summary>
        void siamriskstop()
        {
            act = Action.Hit;
            body = nright;
        }
    }
}
