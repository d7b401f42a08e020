/*
 * Runs the whole game as a state machine on Mode: Title, Select, Play, End and Fin each have their
 * own branch in Update and in Draw, and Play covers normal stages, the select maps, the test stage
 * and boss-rush fights, told apart by playStage. Initialize builds every shared object. Each stage
 * initializer rebuilds the StartBlock and Map, then calls commonInitialize, which rebuilds the
 * player and the arrays sized from the new map's counts and calls base.Initialize so LoadContent
 * runs again. A Play frame reads input, advances the clock, runs startplayer (camera, boss intros,
 * firing), then block collision, enemy contact and fire, player attacks, debris and the clear
 * sequence, and finally lets HP at zero trigger revival, restart or game over. Stage progress,
 * item flags and a few tuning values are public static fields.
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
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
	public class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// The Update and Draw switches have cases for Title, Play, Select, End and Fin, and every
		/// top-level branch of a frame is chosen from this value.
		/// </summary>
		enum Mode { 
			Title, Play, Select, End, Clear, Fin, //メインモード（タイトル、ゲームプレイ、ステージセレクト、ゲームオーバー、ゲームクリア）
		};
		/// <summary>
		/// Initialize sets this to Title. The stage initializers, the item and warp flows, the
		/// death sequence and the game-over paths reassign it, and Draw uses whatever value Update
		/// left in the same frame.
		/// </summary>
		Mode mode;
		/// <summary>
		/// Effect objects used during Play: crashes gets debris when a falling stage 3 hazard meets
		/// a block, eDead gets an entry for each zakoa or zakob that dies, and cChange supplies the
		/// shifting colour of the pause timer.
		/// </summary>
		Crashes crashes = new Crashes();
		EnemyDead eDead = new EnemyDead();
		ColorChange cChange = new ColorChange();
		/// <summary>
		/// Back-buffer size in pixels, 768 wide by 672 high. With scale 1.5 the view is 768 / 1.5 =
		/// 512 world units wide, the width that stage 5 clamps the player into.
		/// </summary>
		const short tate = 672/*画面の高さ*/, yoko = 768/*画面の横幅*/;		
		/// <summary>
		/// Length of the shot array. shotCount is a byte, so indices up to 254 fit. Enemy fire sets
		/// shotCount back to 0 once it passes 200 and only fires while it is under 240, so new
		/// shots reuse slots from the start of the array.
		/// </summary>
		const byte shotmax = 255; //ショットの最大   
		public static float seVolume = 1.0f;
		/// <summary>
		/// While this is above zero, Play lowers it by one each frame and skips startplayer, so the
		/// player, camera and boss intros stop while the map, enemies and collisions keep running.
		/// </summary>
		public static int stopcount = 0;//ゲーム内の時間を止める
		/// <summary>
		/// Set from the block or animation block the player last landed on. Side collisions then
		/// push the player back by (speed.X + wallplus) / 3 instead of speed.X + wallplus.
		/// </summary>
		public static bool doro = false;
        /// <summary>
        /// Item flags by item number. itemcollision sets entries 1 to 7, and PowerUpUpdate turns
        /// them into player abilities every frame. Initialize clears only entries 1 to 7, so
        /// entries 0 and 8 keep their values.
        /// </summary>
        public static bool[] getItem = new bool[9];
		/// <summary>
		/// Raised by one for each confirmed pickup of items 1 to 7. Stage select reads it, and
		/// warpkankei sends a warp from playStage 10 straight to stage 7 when it equals 2 and
		/// rannyu is false.
		/// </summary>
		public static byte clearStage = 0;
		public static bool Hadouken = false;
		public static bool DoubleAttack = false;
		/// <summary>
		/// HardMode sets hardDamage to 1 on every Play frame, which adds to most damage the player
		/// takes, and it changes several boss shots (homing, spinning, a vertical ray) and the
		/// stage 5 scroll speed.
		/// </summary>
		public static bool HardMode = false;
		/// <summary>
		/// When true, any player shot can reflect enemy shots once item 4 or RainbowMode is active,
		/// and the revival freeze fires one charged release.
		/// </summary>
		public static bool HadoukenAllMode = false;

		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		SpriteFont font;

		/// <summary>
		/// One Laser per zakob index. commonInitialize sizes the array from map.zakobcount and
		/// LoadContent fills it; laser[i] is drawn, moved and hit-tested only while
		/// map.zakob[i].laseron is set.
		/// </summary>
		Laser[] laser;

		Player player;//プレイヤーオブジェクト
		Collision collision;//当たり判定
		LifeGauge lifegauge;
		Map map;
		Effect effect;
        /// <summary>
        /// Hit effects are written in order through hiteffectcount. Draw and the effect update walk
        /// the whole array and skip null entries.
        /// </summary>
        HitEffect[] hiteffect;
		Title title; //タイトル画面
		StartBlock start;
		Ready ready; //スタート時の準備アニメーション
		StageSelect stageSelect;
		BackBall ball;
        ItemFusion itemFusion;
        Gameover gameOver;
        Fin fin;
        /// <summary>
        /// Debris slots are indexed by the dying object's index in its own list (slime, zakoa,
        /// zakob, breakblock or block), so objects from different lists share the same slot
        /// numbers.
        /// </summary>
        DeadZako[] deadZako;
        DeadBoss deadBoss;
		/// <summary>
		/// Recovery pickups are written in order through recoverCount. An entry is nulled when
		/// picked up or when its endcount drops below zero, and freed slots are not reused before
		/// the next commonInitialize.
		/// </summary>
		Recovery[] recover; //回復アイテム配置
		ushort recoverCount = 0;
		Playerdead pdead;
        Shot[] shot;
        Kokuchi kokuchi;
	    BlackOut bo;

		//効果音
		Sound getItemSe;
        Sound seHit;
        Sound seWarp;
        Sound seDead;
        Sound seKin;
	    Sound seRecoverGet;
		
		//bgm
		Bgm bgm;

        /// <summary>
        /// Index where the next shot is written; shotmax describes when it goes back to 0.
        /// </summary>
        byte shotCount = 0; //ショットのカウント
        /// <summary>
        /// Index of the next hit effect; only Initialize and commonInitialize set it back to 0.
        /// </summary>
        int hiteffectcount = 0;
        /// <summary>
        /// Frames since HP reached zero. Frame 1 plays the death sound, after 30 the screen starts
        /// to black out, and after 80 the player is revived or the stage or mode changes; both
        /// paths set it back to 0.
        /// </summary>
        int pdeadcount = 0;

		//マップ移動関係
		bool setground = false;//マップが生成されたことを伝える
        /// <summary>
        /// Player HP, normally at most 10. Damage is subtracted through sbyte casts and can go
        /// below zero, so every death check is HP &lt;= 0 or HP &lt; 1.
        /// </summary>
        sbyte HP = 1;//プレイヤーのHP
		public static Random rand;
        /// <summary>
        /// Charge level read by playerupdate when player.release is set. playerBattleStop clears
        /// it, and the revival sequence sets it to 3.
        /// </summary>
        public static float chargetime = 0;
		/// <summary>
		/// Passed to player.Update every frame. It starts at 2, and PowerUpUpdate raises it to 3
		/// with item 1 and to 4 with item 7.
		/// </summary>
		int chargeSpeed = 2;//ダッシュの速度
        /// <summary>
        /// Set while an item notice is shown. Play then skips everything except kokuchi,
        /// player.AtackUpdate, itemcollision, the stage 8 backdrop, the muteki refresh and the HP
        /// check, so Enter can still close the notice.
        /// </summary>
        bool gameStop = false;//プレイヤーストップ
		/// <summary>
		/// Toggled by pausekankei. While true, Play skips the clock and all game logic but still
		/// handles the Home key and updates the life gauge, and Draw shows the elapsed time.
		/// </summary>
		bool pauseMode = false; //警告ストップ画面
		/// <summary>
		/// Camera offsets passed to every Draw call. The follow rules store scrollY as a negated
		/// height, scrollY = 300 - player.pos.Y, so a player at Y 700 gives scrollY -400.
		/// </summary>
		int scrollX = 0;
		int scrollY = 0;
		Vector2 windowSize = new Vector2(yoko,tate);//1.5倍で表示するので画面の大きさを変えとく

		/// <summary>
		/// Sprite scale, set to 1.5 by Initialize; the pause timer multiplies both its position and
		/// its text size by it.
		/// </summary>
		public static Vector2 scale;
		/// <summary>
		/// Camera target for boss arenas. Intros scroll right 8 per frame while scrollX is at most
		/// bossScroll.X - 22, and bossClearScroll moves the camera between bossScroll.X - 18 and
		/// bossScroll.X + 458.
		/// </summary>
		public static Vector2 bossScroll;
		/// <summary>
		/// Current stage number. The initializers set 0, 7, 8, 9, 10, 11, 12, 13 and 20,
		/// stageInitialize accepts any number, and branches in update, collision, music and clear
		/// logic test it.
		/// </summary>
		byte playStage = 0;
		bool bossBattle = false;
		/// <summary>
		/// Frames an item notice has been touched. itemcollision counts it up to
		/// kokuchi.pushOkMaxCount, pausing is blocked while it is nonzero, and a confirmed pickup
		/// sets it back to 0.
		/// </summary>
		byte eventCount = 0;
		/// <summary>
		/// Exit-sequence timer. A confirmed item sets 200 and clear() counts down: warp sound at
		/// 122, lift and blackout below 120, and a stage change once the player rises to Y -50.
		/// Block collision is skipped from 120 down to 1 so the lift passes through blocks.
		/// </summary>
		int clearCount = 0;
		/// <summary>
		/// Set to 200 when a warp block removes the player. Play lowers it by one each frame while
		/// the player is null, and warpkankei starts the blackout below 150 and loads the
		/// destination below 100.
		/// </summary>
		int stageCount = 0;
		/// <summary>
		/// Passed to every StartBlock.Initialize. Its X follows the start block, or the reached
		/// checkpoint's X minus 256.
		/// </summary>
		Vector2 checkPoint = new Vector2(0, 0);
		byte warpstage = 0;
		/// <summary>
		/// Starts at 255 and drops by one on each startplayer call. Above 200 the warp-in intro
		/// runs, from 200 down the start block updates, and from 170 down playerupdate runs, which
		/// is 85 frames after the stage starts.
		/// </summary>
		byte startcount = 255;
		/// <summary>
		/// Boss intro countdown, 120 after commonInitialize. At 10 and above the player is held and
		/// the boss refills HP; from 9 down to 1 each playerBattleStart call starts the fight and
		/// lowers it by one.
		/// </summary>
		int bosscount = 300;
		/// <summary>
		/// When set, commonInitialize starts the stage at map.checkblock[0], startplayer aims the
		/// camera at the start block, and stages 0 to 6 and 8 switch to music track 24.
		/// </summary>
		bool checkpoint = false;

		/// <summary>
		/// Set at each stage start when item 6 is owned. The first drop of HP to zero then freezes
		/// the player for 80 frames and restores HP instead of killing, and clears this flag.
		/// kblock contact clears it first, so that death is final.
		/// </summary>
		bool returnMelan = false;
		bool rannyu = false;//メランが居るかどうか
		bool siamriskRoom = false;
		bool testmode = false;
		int testStage = 0;
		/// <summary>
		/// Extra pushback when the player hits a wall from the left: 3 in most stages, 2 in stage
		/// 3.
		/// </summary>
		byte wallplus = 3;
		/// <summary>
		/// While true and the player exists, Play keeps player.muteki set and raises hitcount back
		/// to 10 whenever it falls to 2 or less.
		/// </summary>
		bool muteki = false;
		/// <summary>
		/// 1 in HardMode and 0 otherwise, set at the top of every Play frame and added, sometimes
		/// multiplied, to damage.
		/// </summary>
		sbyte hardDamage = 0;
		/// <summary>
		/// Deaths in playStage 1 to 9, passed to fin.Update with the clock.
		/// </summary>
		ushort deadCount = 0;
		/// <summary>
		/// secoundcount counts TimeMeasurement calls, and every 60 of them add one second; second
		/// and minute wrap at 60, and hour stops at 255.
		/// </summary>
		byte secoundcount = 0;
		byte second = 0;
		byte minute = 0;
		byte hour = 0;
		/// <summary>
		/// errorRandom is drawn once per Initialize from 0 to 253. Title sets playError when it is
		/// a multiple of 72 (0, 72, 144 or 216), 4 values out of 254, and title.Draw receives the
		/// flag.
		/// </summary>
		bool playError = false;
		byte errorRandom = 0;
		/// <summary>
		/// Copied from a warp block's bossstage in playStage 12 and passed to map.InitializeMap.
		/// When a playStage 13 fight ends it is used as a 1-based index, so 1 marks
		/// bossRushClear[0].
		/// </summary>
		byte bossRushNum = 0;
		/// <summary>
		/// One flag per boss-rush fight, passed to map.InitializeMap12. Any true entry widens the
		/// stage 12 camera range from X 812 to X 1624.
		/// </summary>
		bool[] bossRushClear = new bool[6];
		/// <summary>
		/// Turned on by item 8 or the cheat password. Revival then restores 10 HP instead of 5,
		/// reflected shots also flip their Y speed, and reflection works without item 4.
		/// </summary>
		bool RainbowMode = false;
		/// <summary>
		/// Player position saved each Play frame after map.Update, so the map sees the previous
		/// frame's value and the death effect still has a position after the player is nulled.
		/// </summary>
		Vector2 playPos;

       /// <summary>
       /// ゲームctor
       /// </summary>
       public Game1()
       {
           // Requests a 768 by 672 windowed back buffer. Window resizing is allowed, but nothing
           // in this class changes the back buffer size afterwards.
           graphics = new GraphicsDeviceManager(this);
           graphics.PreferredBackBufferWidth = yoko;
           graphics.PreferredBackBufferHeight = tate;
           this.Window.AllowUserResizing = true;
           graphics.IsFullScreen = false;

           IsMouseVisible = false;

			// Recomputed from the requested back buffer, so it equals the initializer's values;
			// Title, Fin and BlackOut drawing receive it.
			windowSize = new Vector2(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);

           Content.RootDirectory = "Content";
       }

       /// <summary>
       /// This method is used to initialize the game and any non-graphics resources.
       /// </summary>
       protected override void Initialize()
       {
			// Full reset back to the title, run at startup, on the Home key and after the ending.
			// It clears stage, item, mode, boss-rush and clock state, builds every shared object,
			// and calls base.Initialize last; XNA calls LoadContent from there, so loading sees
			// the objects created here.
			errorRandom = 0;
			playError = false;
			mode = Mode.Title; //立ち上げ時にタイトル画面になるようにしておく

			siamriskRoom = false;
			startcount = 255;
			bosscount = 255;

			clearStage = 0;
			clearCount = 0;
			stageCount = 0;
			testStage = 0;
			playStage = 0;
			scale = new Vector2(1.5f, 1.5f);

			rand = new Random();
			// Drawn once per reset, so the Title check of errorRandom gives the same answer on
			// every frame until the next Initialize.
			errorRandom = (byte)rand.Next(0, 254);

			// Only entries 1 to 7 are cleared; getItem[0] and getItem[8] keep their values across
			// resets.
			for (int i = 1; i <= 7; i++)
			{
				getItem[i] = false;
			}
			checkpoint = false;
			returnMelan = false;
			rannyu = false;
			bossBattle = false;
			siamriskRoom = false;

            kokuchi = new Kokuchi();
            if (kokuchi != null)
            {
                kokuchi.Initialize(Content);
            }

			title = new Title(); //タイトル画面用クラス生成
            if (title != null)
            {
                title.Initialize(Content, windowSize); //初期設定
            }

            fin = new Fin();
            if (fin != null)
            {
                fin.Initialize(Content);
            }

			scrollX = 0;

            gameOver = new Gameover();
            if (gameOver != null)
            {
                gameOver.Initialize(Content);
            }

		    bo = new BlackOut();

			//ダッシュモード
			chargeSpeed = 2;

			ready = new Ready();//準備アニメーション用クラス生成
            if (ready != null)
            {
                ready.Initialize(Content, playStage); //初期設定
            }
			start = new StartBlock(); //スタート判定
            if (start != null)
            {
                start.Initialize(Content, checkPoint, playStage); //初期設定
            }
			// The block is moved after its Initialize, so the player below spawns at start.pos +
			// (32, 40) = (288, -56), the same offset commonInitialize uses.
			start.pos.Y = -96;//ステージの始めはブロックはスタート地点から外れたとこにいるように
			start.pos.X = 256;

            //<背景及びブロックを表示する用のクラス生成、初期設定あり>
            map = new Map();
            if (map != null)
            {
                // The title phase keeps a select-layout map; LoadContent reads map.zakobcount from
                // it when it fills lasers.
                map.InitializeMapselect(Content, rannyu);
            }

			lifegauge = new LifeGauge();
			lifegauge.Initialize();

			player = new Player();//プレイヤークラス生成
			player.Initialize(start.pos + new Vector2(32, 40));//プレイヤーの初期位置
			HP = 10;
			if (getItem[2])
			{
				player.BP = 10;
			}//プレイヤーのライフ

			effect = new Effect();
			effect.Initialize(player.pos);
			
			pdead = new Playerdead();
			pdead.Initialize(Content);

			collision = new Collision(); //当たり判定用クラス生成
			shotCount = 0;
			shot = new Shot[shotmax];
			// Sized from the select map's slime count plus 3000; the first commonInitialize
			// replaces it with a size taken from the stage's counts.
			deadZako = new DeadZako[map.slimecount + 3000];
			hiteffectcount = 0;
			// Fixed at 30000 slots; hiteffectcount only rises until the next commonInitialize or
			// Initialize.
			hiteffect = new HitEffect[30000];

			itemFusion = new ItemFusion();
			itemFusion.Load(Content);

			stageSelect = new StageSelect();
            if (stageSelect != null)
            {
                stageSelect.Initialize(Content);
            }

			Hadouken = false;
			DoubleAttack = false;
			HardMode = false;
			HadoukenAllMode = false;
            pauseMode = false;

			// Gives eDead its content once at a zero position; later deaths add entries at enemy
			// positions.
			eDead.Create(Content, Vector2.Zero);
			deadCount = 0;
			secoundcount = 0;
			second = 0;
			minute = 0;
			hour = 0;
			for (int i = 0; i < bossRushClear.Length; i++)
			{
				bossRushClear[i] = false;
			}
			RainbowMode = false;

			//se音用のクラス生成

			getItemSe = new Sound();
			seHit = new Sound();
			seWarp = new Sound();
			seDead = new Sound();
			seKin = new Sound();
			seRecoverGet = new Sound();

			bgm = new Bgm();

           // XNA calls LoadContent from base.Initialize, so each later Initialize call reloads
           // content as well.
           base.Initialize();
       }

		/// <summary>
		/// Shared tail of every stage initializer; it expects start and map to be built for the new
		/// stage already. It switches to Play, rebuilds the player, death effect, shots, recovery
		/// items and debris with sizes from the new map's counts, then calls base.Initialize so
		/// LoadContent loads the new player and one laser per zakob.
		/// </summary>
		void commonInitialize()
		{

			//<ゲームプレイ中、ステージ1のモードにする>
			mode = Mode.Play;
           if (player != null)
           {
               player.sestop();
           }
			startcount = 255;
			// The boss intro counts from 120; playerupdate holds the player while it is 10 or
			// more.
			bosscount = 120;

			bossBattle = false;
			setground = false;
			// Remembers the last stage that is not the test stage, so stagetestinitialize can
			// rebuild the test map from it after a death or a clear.
			if ((playStage != 11))
			{
				testStage = playStage;
			}

			// Filled by LoadContent, which base.Initialize below calls.
			laser = new Laser[map.zakobcount];

			//準備アニメーション
			ready = new Ready();
			if (ready != null)
			{
				ready.Initialize(Content, playStage);
			}
			// Without a checkpoint, checkPoint.X follows the start block. With one, the start
			// block moves to checkblock[0] minus (56, 96): a checkpoint at (3000, 400) gives a
			// start at (2944, 304). Stages 4 and 2 also preset scrollY so the camera starts near
			// that height.
			if (!checkpoint)
			{
				checkPoint.X = start.pos.X;
			}
			else
			{
				start.pos.X = map.checkblock[0].pos.X - 56;
				start.pos.Y = map.checkblock[0].pos.Y - 96 ;
				if (playStage == 4)
				{
					scrollY = -288;
				}
				else if (playStage == 2)
				{
					scrollY = -448;
				}
			}

			//プレイヤー座標初期化
			player = new Player();
			player.Initialize(start.pos + new Vector2(32, 40));
			HP = 10;
			if (getItem[2])
			{
				player.BP = 10;
			}
			pdead = new Playerdead();
			pdead.Initialize(Content);

			//回復アイテム配置、初期化
			recoverCount = 0;
			// Three slots per enemy plus three: slime kills drop at most 2 pickups, zakoa and
			// zakob kills at most 3, and the fixed big item below takes one.
			recover = new Recovery[(map.slimecount + map.zakoacount + map.zakobcount + 1) * 3];
			shotCount = 0;
			shot = new Shot[shotmax];
			// One slot per enemy or block in the largest list combined; each list writes its own
			// indices, starting at 0.
			deadZako = new DeadZako[map.slimecount + map.zakoacount + map.zakobcount + map.breakblockcount + map.blockcount];
			// Stages below 9 get one big recovery item at the checkpoint; itemcollision only
			// removes a big item when it is touched at full HP.
			if (playStage < 9)
			{
				recover[recoverCount] = new Recovery();
				recover[recoverCount].Initialize(Content, map.checkblock[0].pos);
				recover[recoverCount].big = true;
			 	recoverCount++;
			}

			hiteffectcount = 0;
			hiteffect = new HitEffect[30000];
			// Stage 3 uses a smaller wall pushback than the other stages.
			if (playStage != 3)
			{
				wallplus = 3;
			}
			else
			{
				wallplus = 2;
			}
			// Runs LoadContent again, which replaces the SpriteBatch and loads the new player,
			// lasers, sounds and music.
			base.Initialize();
			// Revival is restored at every stage start while item 6 is owned.
			if (getItem[6])
			{
				returnMelan = true;
			}
		}

		/// <summary>
		/// Builds the start block and map for initStage. start.Initialize receives the playStage in
		/// effect before the assignment on the next lines. The map also receives bossRushNum, which
		/// playStage 12 warps set.
		/// </summary>
		void stageStartInitialize(int initScrollX = 0, int initScrollY = 0, Vector2 initStartPos = new Vector2(), byte initStage = 0)
		{
			scrollX = initScrollX;
			scrollY = initScrollY;
			start = new StartBlock(); //スタート判定
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage); //初期設定
			}
			start.pos = initStartPos;
			playStage = initStage;
			map = new Map();
			//<背景及びブロックを表示する用のクラス生成、初期設定あり>
			if (map != null)
			{

				map.InitializeMap(Content, bossRushNum, playStage);
			}
		}

		/// <summary>
		/// Rebuilds test stage 11 from testStage with no checkpoint and scroll at zero. After
		/// commonInitialize resets HP, test stages 2, 4 and 6 start at 1 HP and the rest at 10, and
		/// barrier points are always filled.
		/// </summary>
		void stagetestinitialize()
		{
			checkpoint = false;
			scrollX = 0;
			scrollY = 0;
			playStage = 11;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}
			start.pos.X = 100;
			start.pos.Y = 50;
			map = new Map();
			if (map != null)
			{
				map.InitializeMaptest(Content, testStage);
			}
			commonInitialize();
			if (testStage != 4 && testStage != 6&&testStage != 2)
			{
			HP = 10;
			}
			else
			{
				HP = 1;
			}
			player.BP = 10;
		
		}

		/// <summary>
		/// Select map at playStage 10 with the camera at (344, -600) and the start block at (512,
		/// 800). checkPoint.X follows the start block, and Play is set again after
		/// commonInitialize.
		/// </summary>
		void stageselectinitialize()
		{
			checkpoint = false;
			scrollX = 344;
			scrollY = -600;
			playStage = 10;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}

			start.pos.X = 512;
			checkPoint.X = start.pos.X;
			start.pos.Y = 800;
			map = new Map();
			if (map != null)
			{
				map.InitializeMapselect(Content, rannyu);
			}
			commonInitialize();
			mode = Mode.Play;
		}
		/// <summary>
		/// Stage 0 with scroll at zero and the start block at (100, 50); the title start and stage
		/// 0 deaths both come here.
		/// </summary>
		void stage0initialize()
		{
			scrollX = 0;
			scrollY = 0;
			playStage = 0;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}

			start.pos.X = 100;
			start.pos.Y = 50;
			map = new Map();
			if (map != null)
			{
				map.InitializeMap0(Content);
			}
			commonInitialize();
		}
		/// <summary>
		/// Generic stage setup. Stage 4 puts the start block at (288, 300), stage 13 at (100, 50)
		/// with scrollY -32, and every other number at (100, 0) with zero scroll; stages with their
		/// own initializer are not routed here by warpStage or warpkankei.
		/// </summary>
		void stageInitialize(byte initStage)
		{
			Vector2 initStartPos;
			switch (initStage)
			{
				case 4:
					initStartPos = new Vector2(288, 300);
					break;
				case 13:
					initStartPos = new Vector2(100, 50);
					break;
				default:
					initStartPos = new Vector2(100, 0);
					break;
			}
			int initScrollX = 0;
			int initScrollY = 0;
			switch (initStage)
			{
				case 4:
					 initScrollX = 0;
					 initScrollY = 0;
					break;
				case 13:
					initScrollX = 0;
					initScrollY = -32;
					break;	
				default:
					initScrollX = 0;
					initScrollY = 0;
					break;
			}
			stageStartInitialize(initScrollX, initScrollY, initStartPos, initStage);
			commonInitialize();
		}
		/// <summary>
		/// Stage 7 uses its own map loader and a fixed start at (100, 50).
		/// </summary>
		void stage7initialize()
		{
			scrollX = 0;
			scrollY = 0;
			playStage = 7;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}
			start.pos.X = 100;
			start.pos.Y = 50;
			map = new Map();
			if (map != null)
			{
				map.InitializeMap7(Content);
			}
			commonInitialize();
		}

		void stage8initialize()
		{
			scrollX = 0;
			scrollY = 0;
			playStage = 8;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}
			start.pos.X = 100;
			start.pos.Y = 50;
			map = new Map();
			if (map != null)
			{
				map.InitializeMap8(Content);
			}
			// Stage 8 alone gets the BackBall backdrop, which Play updates and Draw draws only
			// while playStage is 8.
			ball = new BackBall();
			if (ball != null)
			{
				ball.Initialize(Content);
			}

			commonInitialize();

		}

		/// <summary>
		/// Fixed layout: no checkpoint, camera at (0, -2100), start block at (100, 2400),
		/// siamriskRoom cleared, and RainbowMode passed to the map loader.
		/// </summary>
		void stage9initialize()
		{
			checkpoint = false;
			scrollX = 0;
			scrollY = -2100;
			siamriskRoom = false;
			playStage = 9;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}
			start.pos.X = 100;
			start.pos.Y = 2400;

			map = new Map();
			if (map != null)
			{
				map.InitializeMap9(Content, RainbowMode);
			}
			commonInitialize();

		}

		/// <summary>
		/// Boss-rush select map with the camera at (344, -600) and the start block at (512, 800);
		/// the map loader receives bossRushClear to know which fights are done.
		/// </summary>
		void stage12initialize()
		{
			checkpoint = false;
			scrollX = 344;
			scrollY = -600;
			playStage = 12;
			start = new StartBlock();
			if (start != null)
			{
				start.Initialize(Content, checkPoint, playStage);
			}

			start.pos.X = 512;
			checkPoint.X = start.pos.X;
			start.pos.Y = 800;
			map = new Map();
			if (map != null)
			{
				map.InitializeMap12(Content, bossRushClear);
			}
			commonInitialize();
		}

		void stage13initialize()
		{
			// Same start position and scrollY -32 as stageInitialize(13).
			stageStartInitialize(0, 0, new Vector2(100, 50), 13);
			scrollX = 0;
			scrollY = -(32);
			commonInitialize();
		}
		void stagegimicinitialize()
		{
			// playStage 20 with the start block at (100, 0); playerupdate follows the player 220
			// behind on X and fixes scrollY at 0.
			stageStartInitialize(0, 0, new Vector2(100, 0), 20);
			commonInitialize();
		}

       /// <summary>
       /// LoadContent will be called once per game and is the place to load
       /// all of your content.
       /// </summary>
       protected override void LoadContent()
       {
           // Create a new SpriteBatch, which can be used to draw textures.
			// Each reset reruns this, so the previous SpriteBatch is released first.
			spriteBatch?.Dispose();
			spriteBatch = new SpriteBatch(GraphicsDevice);

			font = Content.Load<SpriteFont>("SpriteFont1");

			player.Load(Content);
			lifegauge.Load(Content);
			
			effect.Load(Content);
			bo.Load(Content);

			// One laser per zakob, each loaded with a (8, 2) size argument; the array itself comes
			// from commonInitialize.
			for (int i = 0; i < map.zakobcount; i++){
				laser[i] = new Laser();
				laser[i].Load(Content,new Vector2(8,2));	
			}

			getItemSe.Load(Content, "sound/se/get");
			seHit.Load(Content, "sound/se/hit");
			seWarp.Load(Content, "sound/se/warp");
			seDead.Load(Content, "sound/se/dead");
			seKin.Load(Content, "sound/se/kin");
			seRecoverGet.Load(Content, "sound/se/serecoverget");
			bgm.Load(Content);
       }

       /// <summary>
       /// UnloadContent will be called once per game and is the place to unload
       /// all content.
       /// </summary>
       protected override void UnloadContent()
       {
			// Unloads every asset loaded through this ContentManager.
			Content.Unload();
       }


       /// <summary>
       /// One frame. Input and the sound and blackout objects update first in every mode, so each
       /// branch below sees this frame's key state.
       /// </summary>
       protected override void Update(GameTime gameTime)
       {
			Key.GET.Update();
			KeyInput.GetInstance().Update();
			getItemSe.Update();
			seHit.Update();
			seWarp.Update();
			seDead.Update();
			seKin.Update();
			seRecoverGet.Update();
			bo.Update();
			switch (mode)//モードで処理を分けて読み込む
			{
				case Mode.Title://タイトル画面
					// The result depends only on errorRandom, so the flag stays the same for the
					// whole title session.
					if (errorRandom % 72 == 0)
					{
						playError = true;
					}
					scrollX = 0;
					scrollY = 0;

					title.Update(scrollY, player.pos);//タイトルのアップデートを読み込む

					// Track 21 plays once the title has changed, track 20 while title.bgmon is
					// set, and the music pauses otherwise.
					if (title.titlechange)
					{
						bgm.Play(21);
					}
					else if (title.bgmon)
					{
						bgm.Play(20);
					}
					else
					{
						bgm.Pause();
					}

					// Play is set first; cheatPass or passWordOk replace it with Select. Without
					// either, stage0initialize builds stage 0.
					if (title.letsplay)//スタートボタンが押されたら
					{
						mode = Mode.Play;//ゲームプレイモードへ
						if (title.cheatPass)
						{
							mode = Mode.Select;
						}
						else
						{
							if (!title.passWordOk)
							{
								stage0initialize();
							}
							else
							{
								mode = Mode.Select;
							}
						}
					}
					break;

				case Mode.Play://ゲームプレイ処理

					if (HardMode)
					{
						hardDamage = 1;
					}
					else
					{
						hardDamage = 0;
					}

					// A null player with stageCount above zero means a warp is running: the
					// countdown and warpkankei continue until the new stage creates a player.
					// After a death stageCount is already 0, so nothing happens here.
					if (player == null)
					{
						if (stageCount > 0)
						{
							stageCount--;
							warpkankei();
						}
					}
					else
					{
						stageCount = 0;
					}
					if (player == null)
					{
						// Pause cannot stay on while there is no player.
						pauseMode = false;
					}
					if (kokuchi != null)
					{
						kokuchi.Update(eventCount, pauseMode, RainbowMode);
					}
					if (player != null)
					{
						// Runs even while gameStop is set, together with itemcollision, so an item
						// notice can be confirmed while the game is frozen.
						player.AtackUpdate(gameStop);
						itemcollision();
					}

					if (playStage == 8)
					{
						ball.Update();
					}

					if (!gameStop)
					{
						// The Home key can rerun Initialize here; the rest of this frame then runs
						// on the newly built objects.
						ResetKey();
						pausekankei();
						lifegauge.Update();
						if (!pauseMode)
						{
							TimeMeasurement();
							recoverItemUpdate();
							// エスケープキーを押したらゲームオーバー状態にする
							if (Key.GET.Push(Microsoft.Xna.Framework.Input.Keys.Escape) && player != null && !player.playstop)
							{
								// Only while the player is not held by playstop; HP 0 then runs
								// the normal death sequence below.
								HP = 0;
							}
							// stopcount freezes player updates, camera and boss intros until it
							// runs out.
							if (stopcount > 0)
							{
								stopcount--;
							}
							if (stopcount <= 0)
							{
								startplayer();
							}

							//背景及びブロックの更新処理、ブロックの配置をバラバラに配置する事ができる
							map.Update(Content, scrollX, scrollY, bossBattle, siamriskRoom, playPos, playStage);

							if (player != null)
							{
								playPos = player.pos;
								PowerUpUpdate();
							}

							bgmstart();

							crashes.Update();

							eDead.Update();

							//当たり判定関係
							if (clearCount <= 0 || clearCount > 120)
							{
								blockcokkision();
							}
							// Order matters: enemy contact and enemy fire, map enemy AI, player
							// attacks, debris and deaths, then the clear check.
							enemycollision();
							if (player != null)
							{
								map.Enemyupdate(player.pos, playStage);
							}
							PlayerAtackCollision();
							deadupdate();
							if (player != null)
							{
								clear();
								// The hit sound plays on each frame that player.hit is set and
								// player.eventcount is below 1.
								if (player.hit && player.eventcount < 1)
								{
									seHit.PlayQuick();
								}
							}
						}
					}
					// Keeps invulnerability on for as long as muteki is set.
					if (muteki && player != null)
					{
						if (player.hitcount <= 2)
						{
							player.hitcount = 10;
						}
						player.muteki = true;
					}


					// Runs every frame while HP is at zero or below, including frames where
					// gameStop or pauseMode skipped the rest of Play.
					if (HP <= 0)
					{
						pdeadcount++;
						if (player != null)
						{
							player.sestop();
							player.speed.X = 0;
							player.speed.Y = 0;
						}
						// The death sound plays on the first frame only.
						if (pdeadcount <= 1)
						{
							seDead.PlayQuick();

						}
						// Revival: for 80 frames the player is held with every action flag
						// cleared, then HP comes back as 5, or 10 in RainbowMode, and returnMelan
						// is spent.
						if (returnMelan)
						{
							player.hitcount = 3;


							player.speed.Y = 0;
							pdead.Update(player.pos);
							player.moveX = 0;
							player.atackflg = false;
							player.specialflg = false;
							player.actflg = false;
							player.playstop = true;
							player.chargemode = false;
							player.charge = 0;
							player.barriepiece = 0;
							// Before the 80-frame cutoff only pdeadcount 50 is a multiple of 50,
							// so exactly one charged release fires.
							if (HadoukenAllMode && pdeadcount % 50 == 0)
							{
								chargetime = 3;
								player.release = true;
							}
							if (pdeadcount > 80)
							{
								if (RainbowMode)
								{
									HP = 10;
								}
								else
								{
									HP = 5;
								}
								pdeadcount = 0;
								pdead.deadcount = 0;
								player.moveX = 0;
								player.atackflg = false;
								player.specialflg = false;
								player.actflg = false;
								player.playstop = false;
								player.chargemode = false;
								player.charge = 0;
								player.barriepiece = 0;
								returnMelan = false;
							}
						}
						else
						{
							// Final death: the player is removed and the effect follows playPos,
							// the last saved position.
							player = null;
							pdead.Update(playPos);//プレイヤー死亡に伴うエフェクト

							bgm.Pause(); //bgm停止

							if (pdeadcount > 30)
							{
								BlackOut.switchon = true;
							}
							//プレイヤーが死んでからしばらくたったらゲームオーバーに遷移
							if (pdeadcount > 80)
							{
								//ゲームオーバーのロゴの移動開始地点を設定
								gameOver.posinitialize();
								// Deaths in playStage 1 to 9 are counted. The test stage, the
								// boss-rush fight (which returns to playStage 12), stage 9 and
								// stage 0 restart at once; every other stage goes to the game-over
								// mode, which later rebuilds it.
								if (playStage > 0 && playStage <= 9)
								{
									deadCount++;
								}
								if (playStage == 11)
								{
									stagetestinitialize();
								}
								else if (playStage == 13)
								{
									stage12initialize();
									clearCount = 0;
								}
								else if (playStage == 9)
								{
									stage9initialize();
								}
								else if (playStage == 0)
								{
									stage0initialize();
								}
								else
								{
									mode = Mode.End;
								}
								pdeadcount = 0;
								pdead.deadcount = 0;
							}
						}
					}

					break;

				case Mode.Select://ステージ選択

					// The select screen receives the item flags, rannyu and clearStage, and always
					// plays track 21.
					stageSelect.Update(getItem, rannyu, clearStage);
					bgm.Play(21);

					//他の場所からステージセレクトに戻った時に一度だけ通るようにしてある
					if (stageSelect.screenSwitching)
					{
						// screenSwitching is set for one pass: the chosen stage is built and the
						// flag is cleared so this runs once.
						checkpoint = false;
						mode = Mode.Play;
						warpStage(stageSelect.selectNum);
						stageSelect.screenSwitching = false;
					}

					break;

				case Mode.End://ゲームオーバー

					scrollX = 0;

					// The game-over logo moves while its X is below 520.
					gameOver.endon = true;

					bgm.Play(22); //ゲーム用のbgm
					//ロゴが画面外まで行ったら判定をなくす
					if (gameOver.playerpos.X >= 520)
					{
						gameOver.endon = false;
						gameOver.changecount++;
						BlackOut.switchon = true;
						if (gameOver.changecount > 120)
						{	
							gameOver.changecount = 0;
							mode = Mode.Play;
							switch (playStage)
							{
								//元いたステージに戻る処理
								case 7:
									stage7initialize();
									break;
								case 8:
									stage8initialize();
									break;
								case 9:
									stage9initialize();
									break;
								case 12:
									stage12initialize();
									break;
								default:
									stageInitialize(playStage);
									break;
							}
						}
					}
					else{
					gameOver.Update(scrollX,scrollY);
					}
					// Logo X at -20 or less is the return path: Select is entered once 120 frames
					// have passed and the blackout is fully opaque.
					if (gameOver.playerpos.X <= -20)
					{
						gameOver.endon = false;
						gameOver.changecount++;
						BlackOut.switchon = true;
						if (gameOver.changecount > 120 && BlackOut.opaque >= 1.0f)
						{

							bgm.Pause();
							//ステージセレクトへ戻る
							mode = Mode.Select;
						}
					}
					break;

				case Mode.Fin:
					bgm.Play(30);
					// fin receives the password flag and the clock and death count; Enter after
					// fin.reset reruns Initialize and returns to Title.
					fin.pass = title.passWordOk;
					fin.Update(second, minute, hour, deadCount);
					if (fin.reset && KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ENTER))
					{
						bgm.Pause();
						Initialize();
					}
					break;			
			}
			base.Update(gameTime);
       }

       /// <summary>
       /// This is called when the game should draw itself.
       /// </summary>

       protected override void Draw(GameTime gameTime)
       {
			// Clears to white and draws the frame in one deferred, alpha-blended batch, so call
			// order is layer order.
			GraphicsDevice.Clear(Color.White);//基本的に二番目の引数と同じ色で背景を塗りつぶす

			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
			switch (mode)
			{
				case Mode.Title://タイトル

					title.Draw(spriteBatch, scrollY,playError);

					if (start != null)
					{
						start.Draw(spriteBatch, scrollX, scrollY);
					}
					
					break;

				case Mode.Play://プレイ中描画
                    // Play layer order: backdrop, map, recovery items, start block, debris,
                    // player, death effect, kokuchi, enemies, shots, lasers, boss, hit effects,
                    // map overlays, HUD, notices, ready animation, fusion light, death and crash
                    // effects, then the pause timer.
                    if (playStage == 8 && ball != null)
                    {
                        ball.Draw(spriteBatch, scrollX);
                    }
					if (map != null)
					{
						map.Draw(spriteBatch, scrollX, scrollY, bossBattle, playStage);
					}
					//アイテム描画
					for (int i = 0; i < recoverCount; i++)
					{
						if (recover[i] != null)
						{
							recover[i].Draw(spriteBatch, scrollX,scrollY);
						}
					}	

					
					if (start != null)
					{
						start.Draw(spriteBatch,scrollX, scrollY);
					}			

					deadDrow();

					// The player is hidden from the first frame of pdeadcount.
					if (player != null && pdeadcount < 1)
					{
						playerdraw();
					}

					// pdead.Draw shows the final death; pdead.Draw2 shows the revival from frame 2
					// to frame 79.
					if (HP < 1 && !returnMelan)
					{
						pdead.Draw(spriteBatch, scrollX, scrollY);//プレイヤー消滅
					}

					if (returnMelan && pdeadcount > 1 && pdeadcount < 80)
					{
						pdead.Draw2(spriteBatch, scrollX, scrollY);//プレイヤー消滅
					}
					if (player != null)
					{
						kokuchi.BlackDraw(spriteBatch, scrollX, scrollY, player.pos, playStage);
					}
					if(map != null)
					{
						map.enemydraw(spriteBatch,scrollX,scrollY,playStage);
					}				 

					shotdraw();
					laserdraw();

                    if (map.boss != null)
                    {
                        map.bossdraw(spriteBatch, scrollX, scrollY, bossBattle, playStage);
                    }

					// Walks all 30000 slots and draws the non-null ones.
					for (int i = 0; i < hiteffect.Length; i++)
					{
						if (hiteffect[i] != null)
						{
							hiteffect[i].Draw(spriteBatch, scrollX, scrollY);
						}
					}
					map.animDraw(spriteBatch, scrollX, scrollY);	
					map.upDraw(spriteBatch, scrollX, scrollY, playStage);

					//中身つけないと、なんか透過しちゃうみたいだから
					if (player != null)
					{
						lifegauge.Draw(spriteBatch, HP);
						if (player.barrier)
						{
							lifegauge.DrawBP(spriteBatch, player.BP);
						}
						if (returnMelan)
						{
							lifegauge.DrawItem6(spriteBatch);
						}
					}

					if (map.boss != null)
					{
						map.bossHPdraw(spriteBatch, bossBattle, playStage);
					}

                    if (kokuchi != null)
                    {
                        kokuchi.Draw(spriteBatch, eventCount,muteki);
                    }

                    if (ready != null)
                    {
                        ready.Draw(spriteBatch); //スタートアニメーション
                    }

                    // The fusion light shows only while item 7 is owned and still on the map, that
                    // is during its pickup.
                    if (getItem[7] && map.item[7] != null)
                    {
                        itemFusion.Draw(spriteBatch, scrollX, scrollY);
                    }
					eDead.Draw(spriteBatch, scrollX,scrollY);
					crashes.Draw(spriteBatch, scrollX, scrollY);
					if (pauseMode)
					{
						// The time is drawn twice, black at (350, 30) and in the rainbow colour
						// one unit lower right, both multiplied by scale, which leaves a black
						// edge behind the coloured text.
						spriteBatch.DrawString(font, "TIME " + hour + " : " + minute + " : " + second, new Vector2(350, 30) * scale, Color.Black, 0.0f, Vector2.Zero, new Vector2(0.4f, 0.6f) * scale, SpriteEffects.None, 0.0f);
						spriteBatch.DrawString(font, "TIME " + hour + " : " + minute + " : " + second, new Vector2(351, 31) * scale, cChange.colorRainbow(), 0.0f, Vector2.Zero, new Vector2(0.4f, 0.6f) * scale, SpriteEffects.None, 0.0f);
					}
					break;

				case Mode.Select://ステージ選択中
					stageSelect.Draw(spriteBatch, getItem, rannyu, clearStage);
					break;

				case Mode.End://ゲームオーバー

					gameOver.Draw(spriteBatch, scrollY);

					break;
				case Mode.Fin:
					fin.Draw(spriteBatch, windowSize);
					break;
			}
            // BlackOut is drawn last, above every mode.
            bo.Draw(spriteBatch,windowSize);
			spriteBatch.End();
           base.Draw(gameTime);
       }

		/// <summary>
		/// Called once per unpaused, unfrozen Play frame, so the clock counts frames: 60 × 60 × 60
		/// = 216000 frames make one hour.
		/// </summary>
		void TimeMeasurement()
		{
			secoundcount++;
			if (secoundcount >= 60)
			{
				second++;
				secoundcount = 0;
			}
			if (second >= 60)
			{
				second = 0;
				minute++;
			}

			if (minute >= 60)
			{
				minute = 0;
				if (hour < 255)
				{
					hour++;
				}
			}
		}
		void ResetKey()
		{
			// Home returns to the title with a full Initialize, which also clears item flags,
			// clear progress, the clock and the death count.
			if (Key.GET.Push(Keys.Home))
			{
				bgm.Pause();
				mode = Mode.Title;
				Initialize();
			}
		}

		/// <summary>
		/// Applied every frame the player exists, so a newly built player gets its abilities on its
		/// first update; nothing here turns one off. Item 7 is checked after item 1, so with both
		/// the charge limit is 450 and chargeSpeed is 4.
		/// </summary>
		void PowerUpUpdate()
		{
			if (getItem[1])
			{
				player.fastcharge = true;
				chargeSpeed = 3;
				player.chargemax = 300;
			}
			if (getItem[2])
			{
				player.barrier = true;
			}
			if (getItem[3])
			{
				player.highjump = true;
			}
			if (getItem[4])
			{
				player.reflection = true;
			}
			if (getItem[5])
			{
				player.speedboost = true;
			}
			if (getItem[7])
			{

				player.chargemax = 450;
				chargeSpeed = 4;
			}
			if (title.cheatPass)
			{
				RainbowMode = true;
				player.barrier = true;
				player.highjump = true;
				player.reflection = true;
				player.speedboost = true;
			}
		}

		void blockcokkision()
		{
			// The player part resolves the player against each solid list in turn. Every overlap
			// is settled on one axis: when the horizontal gap between the two top-left corners is
			// smaller than the vertical gap, the hit is treated as vertical.
			if (player != null && map != null && collision != null)
			{
				for (int i = 0; i < map.blockcount; i++)
				{
					// A head hit sets moveX to 4, the same value used after any blocked dash.
					if (map.block[i] != null && collision.BlockHedHit(player.pos, player.size, player.speed, map.block[i].pos, map.block[i].size))
					{
						player.moveX = 4;
					}

					//ブロックとの当たり判定
					if (map.block[i] != null && collision.BlockHit(player.pos, player.size, player.speed, map.block[i].pos, map.block[i].size) && map.block[i].ground)
					{

						//プレイヤーが下にいったら
						if (Math.Abs(player.pos.X - map.block[i].pos.X) < Math.Abs(player.pos.Y - map.block[i].pos.Y))
						{
							// Example: player at (100, 60), block at (96, 96): |dx| 4 < |dy| 36,
							// the player is above, so it is placed at Y 96 - size.Y.
							if (player.pos.Y > map.block[i].pos.Y)
							{
								player.pos.Y = map.block[i].pos.Y + map.block[i].size.X;
							}
							else if (player.pos.Y < map.block[i].pos.Y)
							{//プレイヤーが上にいったら
                                // doro follows the block the player stands on and changes the side
                                // pushback below.
                                if (map.block[i].doro)
                                {
                                    doro = true;
                                }
                                else
                                {
                                    doro = false;
                                }
								player.pos.Y = map.block[i].pos.Y - player.size.Y;
								player.jumpflg = false;
								if (setground == false)
								{
									setground = true;
								}
								// Only downward speed is cut, so landing never cancels an upward
								// jump.
								if (player.speed.Y > 0)
								{
									player.speed.Y = 0;
								}
										// Lift blocks move only while the player stands on one,
										// and each lift frame runs once per lift block touched.
										if (map.block[i].lift)
										{
								//マシーン5の処理
											if (playStage == 14)
											{
												// In stage 14, while the player stands lower than Y
												// 416, every lift block rises 4 per frame; the
												// player is held from Y 448 up to 416 and free below
												// 448.
												if (player.pos.Y > 416)
												{
													for (int j = 0; j < map.blockcount; j++)
													{
													
															if (map.block[j].lift)
															{
																map.block[j].pos.Y -= 4;
															}
													
													}
													if (player.pos.Y > 448)
													{
														player.playstop = false;
													}
													else
													{
														player.playstop = true;
														player.speed.X = 0;
													}
												}
											}

								//１級品壊し屋の処理
											if (playStage == 9)
											{																						
												// In stage 9, while the lift is below Y 704 it rises
												// 8 per frame with the player pinned to its X,
												// bossBattle on and 1 HP restored per frame up to
												// 10. Once it reaches 704 the boss starts and
												// siamriskRoom is set.
												if (map.block[i].pos.Y > 704)
												{
													player.playstop = true;
													player.moveX = 0;
													player.pos.X = map.block[i].pos.X;
													bossBattle = true;
													if (HP < 10)
													{
														HP = (sbyte)(HP + 1);
													}

													map.block[i].pos.Y -= 8;
												}
												else
												{
													map.boss.bossstart = true;
													player.playstop = false;
													siamriskRoom = true;
												}
											}
										}
									}					
							}
						else//横からの場合
						{
							// Example with speed.X 6 and wallplus 3: a normal wall places the
							// player 9 further left than flush against the block, and with doro
							// the extra distance is (6 + 3) / 3 = 3.
							if (player.pos.X > map.block[i].pos.X)
							{
								player.pos.X = map.block[i].pos.X + map.block[i].size.X;
							}
							else if (doro)
							{
								player.pos.X = map.block[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

							}
							else
							{

								player.pos.X = map.block[i].pos.X - player.size.X - player.speed.X - wallplus;
								// In stage 5 a wall that pushes the player back to scrollX or
								// behind it kills the player, since playerupdate moves that
								// stage's camera right by itself.
								if (playStage == 5)
								{
									if (player.pos.X <= scrollX)
									{
										HP = 0;
									}
								}
							}
						}
					}

				}
				// Same rules as plain blocks, without the ground test, doro update or lift
				// handling.
				for (int i = 0; i < map.animblock2count; i++)
				{
					if (map.animblock2[i] != null && collision.BlockHedHit(player.pos, player.size, player.speed, map.animblock2[i].pos, map.animblock2[i].size))
					{
						player.moveX = 4;
					}

					//ブロックとの当たり判定
					if (map.animblock2[i] != null && collision.BlockHit(player.pos, player.size, player.speed, map.animblock2[i].pos, map.animblock2[i].size))
					{

						//プレイヤーが下にいったら
						if (Math.Abs(player.pos.X - map.animblock2[i].pos.X) < Math.Abs(player.pos.Y - map.animblock2[i].pos.Y))
						{
							if (player.pos.Y > map.animblock2[i].pos.Y)
							{
								player.pos.Y = map.animblock2[i].pos.Y + map.animblock2[i].size.X;
							}
							else if (player.pos.Y < map.animblock2[i].pos.Y)
							{//プレイヤーが上にいったら
								player.pos.Y = map.animblock2[i].pos.Y - player.size.Y;
								player.jumpflg = false;
								if (setground == false)
								{
									setground = true;
								}
								if (player.speed.Y > 0)
								{
									player.speed.Y = 0;
								}
							}
						}
						else//横からの場合
						{
							if (player.pos.X > map.animblock2[i].pos.X)
							{
								player.pos.X = map.animblock2[i].pos.X + map.animblock2[i].size.X;
							}
                            else if (doro)
                            {
                                player.pos.X = map.animblock2[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                            }
							else
							{

								player.pos.X = map.animblock2[i].pos.X - player.size.X - player.speed.X - wallplus;
							}
						}
					}
				}
				// The block's stage field picks the behaviour before any solid handling: 2
				// carries, kakusituuro lets the player through, 3 is water, 5 is wind, and in
				// playStage 0 animation blocks do nothing; only the remaining ones are solid.
				for (int i = 0; i < map.animblockcount; i++)
				{

					//アニメーションブロックとの当たり判定
					if (map.animblock[i] != null && collision.BlockHit(player.pos, player.size, player.speed, map.animblock[i].pos, map.animblock[i].size))
					{

						//普通の移動床（移動床なし（水中に行ったら解除する用））
						if (map.animblock[i].stage == 2)
						{
							// The player stops jumping, loses downward speed, and moves down 1 per
							// frame of contact.
							player.jumpflg = false;
							if (player.speed.Y >= 0)
							{
								player.speed.Y = 0;
							}
							player.pos.Y = player.pos.Y + 1;
						}
						else if (map.animblock[i].kakusituuro)
						{

						}
						//水ブロック
						else if (map.animblock[i].stage == 3)
						{
							// Water sets watercount to 1 and moveX to 3 on each frame of contact.
							player.jumpflg = false;
							player.watercount = 1;
							player.moveX = 3;

						}
						else if (map.animblock[i].stage == 5)//マシーン2のフィールド
						{
							// Left and Right wind shift the player 2 per frame, Up lowers speed.Y
							// by 1 per frame, and Down cancels vertical speed and moves the player
							// down 2.
							switch (map.animblock[i].wind)
							{
								case Block.Wind.Left:
									player.pos.X = player.pos.X - 2;
									break;
								case Block.Wind.Right:
									player.pos.X = player.pos.X + 2;
									break;
								case Block.Wind.Up:
									player.speed.Y = player.speed.Y - 1;
									break;
								case Block.Wind.Down:
									player.speed.Y = 0;
									player.pos.Y = player.pos.Y + 2;
									break;
							}
						}
						else if (playStage == 0)
						{
						}
						else
						{
							//プレイヤーが下にいったら
							if (Math.Abs(player.pos.X - map.animblock[i].pos.X) < Math.Abs(player.pos.Y - map.animblock[i].pos.Y))
							{
								if (player.pos.Y > map.animblock[i].pos.Y)
								{
									player.pos.Y = map.animblock[i].pos.Y + map.animblock[i].size.X;
								}
								else if (player.pos.Y < map.animblock[i].pos.Y)
								{//プレイヤーが上にいったら
									player.pos.Y = map.animblock[i].pos.Y - player.size.Y;
									player.jumpflg = false;
									if (setground == false)
									{
										setground = true;
									}
									if (player.speed.Y > 0)
									{
										player.speed.Y = 0;
									}
                                    if (map.animblock[i].doro)
                                    {
                                        doro = true;
                                    }
                                    else
                                    {
                                        doro = false;
                                    }
								}
							}
							else//横からの場合
							{
								if (player.pos.X > map.animblock[i].pos.X)
								{
									player.pos.X = map.animblock[i].pos.X + map.animblock[i].size.X;
								}

                                else if (doro)
                                {
                                    player.pos.X = map.animblock[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                                }

								else
								{
									player.pos.X = map.animblock[i].pos.X - player.size.X - player.speed.X - wallplus;
								}
							}
						}
					}
				}

				//壊れるブロックと言う名の倒せる敵との当たり判定
				for (int i = 0; i < map.breakblockcount; i++)
				{
					// Blocks with speedatack break under a dash: with moveX above 12 the block
					// becomes debris in deadZako[i], and a head hit keeps a dash above 12 going.
					// Other break blocks are solid here, and only shots break them.
					if (map.breakblock[i] != null)
					{
						if (collision.BlockHedHit(player.pos, player.size, player.speed, map.breakblock[i].pos, map.breakblock[i].size))
						{
							if (map.breakblock[i].speedatack)
							{
								if (player.moveX <= 12)
								{
									player.moveX = 4;
								}
							}
							else
							{
								player.moveX = 4;
							}
						}
						if (collision.BlockHit(player.pos, player.size, player.speed, map.breakblock[i].pos, map.breakblock[i].size))
						{
							if (map.breakblock[i].speedatack && player.moveX > 12)
							{
								seHit.PlayQuick();
                                deadZako[i] = new DeadZako();
                                deadZako[i].Initialize(map.breakblock[i].pos, scrollX);
                                deadZako[i].blockbLoad2(Content);
                                map.breakblock[i] = null;

							}
							else if (Math.Abs(player.pos.X - map.breakblock[i].pos.X) < Math.Abs(player.pos.Y - map.breakblock[i].pos.Y))
							{
								if (player.pos.Y > map.breakblock[i].pos.Y)
								{
									player.pos.Y = map.breakblock[i].pos.Y + map.breakblock[i].size.X;
								}
								else if (player.pos.Y < map.breakblock[i].pos.Y)
								{//プレイヤーが上にいったら
									player.pos.Y = map.breakblock[i].pos.Y - player.size.Y;
									player.jumpflg = false;
									if (setground == false)
									{
										setground = true;
									}
									if (player.speed.Y > 0)
									{
										player.speed.Y = 0;
									}

								}
							}
							else//横からの場合
							{
								if (player.pos.X > map.breakblock[i].pos.X)
								{
									player.pos.X = map.breakblock[i].pos.X + map.breakblock[i].size.X;
								}

                                else if (doro)
                                {
                                    player.pos.X = map.breakblock[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                                }

								else
								{
									player.pos.X = map.breakblock[i].pos.X - player.size.X - player.speed.X - wallplus;
								}
							}
						}


					}
				}
				for (int i = 0; i < map.mblockcount; i++)
				{

					// Each moving block has two boxes: pos with size, and posud with size2. Any
					// overlap with either box sets moveX to 4.
					if (collision.BlockHit(player.pos, player.size, player.speed, map.mblock[i].pos, map.mblock[i].size))
					{
						player.moveX = 4;
					}
					//横に移動する移動床との当たり判定
					if (collision.BlockHit(player.pos, player.size, player.speed, map.mblock[i].pos, map.mblock[i].size))
					{
						//プレイヤーが下にいったら
						if (Math.Abs(player.pos.X - map.mblock[i].pos.X) < Math.Abs(player.pos.Y - map.mblock[i].pos.Y))
						{
							if (player.pos.Y > map.mblock[i].pos.Y)
							{
								player.pos.Y = map.mblock[i].pos.Y + map.mblock[i].size.Y;
							}
							else if (player.pos.Y < map.mblock[i].pos.Y)
							{//プレイヤーが上にいったら
								player.pos.Y = map.mblock[i].pos.Y - player.size.Y;
								player.jumpflg = false;
								if (player.speed.Y > 0)
								{
									player.speed.Y = 0;
								}

								// A rider is carried 1 per frame: when upgo is set, down if Leftgo
								// is true and up otherwise; when upgo is clear, left if Leftgo is
								// true and right otherwise.
								if (map.mblock[i].Leftgo)
								{
									if (map.mblock[i].upgo)
									{
										player.pos.Y = player.pos.Y + 1;
									}
									else{
										player.pos.X = player.pos.X - 1;
									}
								}
								else
								{
									if (map.mblock[i].upgo)
									{
										player.pos.Y = player.pos.Y - 1;
									}
									else
									{
										player.pos.X = player.pos.X + 1;
									}
								}
							}

						}
						else//横からの場合
						{
							if (player.pos.X > map.mblock[i].pos.X)
							{
								player.pos.X = map.mblock[i].pos.X + map.mblock[i].size.X;
							}

                            else if (doro)
                            {
                                player.pos.X = map.mblock[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                            }

							else
							{
								player.pos.X = map.mblock[i].pos.X - player.size.X - player.speed.X - wallplus;
							}
						}
					}
					//縦に移動する移動床との当たり判定
					if (collision.BlockHit(player.pos, player.size, player.speed, map.mblock[i].posud, map.mblock[i].size2))
					{
						if (collision.BlockHit(player.pos, player.size, player.speed, map.mblock[i].posud, map.mblock[i].size2))
						{
							player.moveX = 4;
						}
						//プレイヤーが下にいったら
						if (Math.Abs(player.pos.X - map.mblock[i].posud.X) < Math.Abs(player.pos.Y - map.mblock[i].posud.Y))
						{
							if (player.pos.Y > map.mblock[i].posud.Y)
							{
								player.pos.Y = map.mblock[i].posud.Y + map.mblock[i].size2.Y;
							}
							else if (player.pos.Y < map.mblock[i].posud.Y)
							{//プレイヤーが上にいったら
								player.pos.Y = map.mblock[i].posud.Y - player.size.Y;
								player.jumpflg = false;
								if (player.speed.Y > 0)
								{
									player.speed.Y = 0;
								}

							}

						}
						else//横からの場合
						{
							if (player.pos.X > map.mblock[i].posud.X)
							{
								player.pos.X = map.mblock[i].posud.X + map.mblock[i].size2.X;
							}

                            else if (doro)
                            {
                                player.pos.X = map.mblock[i].posud.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                            }

							else
							{
								player.pos.X = map.mblock[i].posud.X - player.size.X - player.speed.X - wallplus;
							}
						}
					}

				}


				//ワープブロック
				for (int i = 0; i < map.warpblockcount; i++)
				{
					//普通のブロックとの当たり判定
					if (map.warpblock[i] != null && player != null && collision.BlockHit(player.pos, player.size, player.speed, map.warpblock[i].pos, map.warpblock[i].size))
					{

						if (playStage == 0)
						{
							stageCount = 200;
							map.warpblock[i].warpon = true;
							warpstage = map.warpblock[i].warpstage;
							player.sestop();
							player = null;
						}
						if (playStage == 7)
						{
							stageCount = 200;
							map.warpblock[i].warpon = true;
							warpstage = map.warpblock[i].warpstage;
							player.sestop();
							player = null;
						}
                        if (playStage == 8)
                        {
                            stageCount = 200;
                            map.warpblock[i].warpon = true;
                            warpstage = map.warpblock[i].warpstage;
							player.sestop();
							player = null;
                        }
						if (playStage == 9 && !bossBattle)
						{
							stageCount = 200;
							map.warpblock[i].warpon = true;
							warpstage = map.warpblock[i].warpstage;
							player.sestop();
							player = null;
						}
                      if (playStage == 10)
                      {
                          stageCount = 200;
                          map.warpblock[i].warpon = true;
                          warpstage = map.warpblock[i].warpstage;
						  player.sestop();
						  player = null;
                       
                      }

                      if (playStage == 11)
                      {
                          stageCount = 200;
                          map.warpblock[i].warpon = true;
                          warpstage = map.warpblock[i].warpstage;
						  player.sestop();
						  player = null;
                      }
                      if (playStage == 12)
                      {
                          stageCount = 200;
                          map.warpblock[i].warpon = true;
                          warpstage = map.warpblock[i].warpstage;
						  // In the boss-rush select map the block also chooses which fight the
						  // next map loads.
						  bossRushNum = map.warpblock[i].bossstage;
						  player.sestop();
						  player = null;
                      }
					}
				}

                //攻撃力の高いブロック
                if (player != null)
                {
                    for (int i = 0; i < map.ablockcount; i++)
                    {
                        // Each frame of contact costs damage unless the player is invulnerable: a
                        // barrier piece absorbs it, or stage 4 hazards drain 25 from barriercount
                        // and keep the piece; otherwise HP drops by 1 + hardDamage. Hazards of
                        // stage 2 or 4 are also solid.
                        if (map.ablock[i] != null && collision.BlockHit(player.pos, player.size, player.speed, map.ablock[i].pos, map.ablock[i].size))
                        {
                            player.moveX = 4;
                        }
                        if (map.ablock[i] != null && collision.BlockHit(player.pos, player.size, player.speed, map.ablock[i].pos, map.ablock[i].size))
                        {

                           
							if (!player.muteki)
							{
								if (player.barriepiece > 0)
								{
									if (map.ablock[i].stage != 4)
									{
										player.barriepiece--;
										player.barriercount = 900;
										player.hitcount = 140;
									}
									else
									{
										player.barriercount = player.barriercount - 25;
									}
								}
								else
								{
									HP = (sbyte)(HP - 1 - hardDamage);
									player.playstop = true;
									player.hit = true;
								}
							}
							
						
							//棘ブロック
							if (map.ablock[i].stage == 2 || map.ablock[i].stage == 4)
							{

								//プレイヤーが下にいったら
								if (Math.Abs(player.pos.X - map.ablock[i].pos.X) < Math.Abs(player.pos.Y - map.ablock[i].pos.Y))
								{
									if (player.pos.Y > map.ablock[i].pos.Y)
									{
										player.pos.Y = map.ablock[i].pos.Y + map.ablock[i].size.X;
									}
									else if (player.pos.Y < map.ablock[i].pos.Y)
									{//プレイヤーが上にいったら
										player.pos.Y = map.ablock[i].pos.Y - player.size.Y;
										player.jumpflg = false;
										if (setground == false)
										{
											setground = true;
										}
										if (player.speed.Y > 0)
										{
											player.speed.Y = 0;
										}
									}
								}
								else//横からの場合
								{
									if (player.pos.X > map.ablock[i].pos.X)
									{
										player.pos.X = map.ablock[i].pos.X + map.ablock[i].size.X;
									}

                                    else if (doro)
                                    {
                                        player.pos.X = map.ablock[i].pos.X - player.size.X - (player.speed.X + wallplus) / 3;//　＋１　してるのは当たり判定で移動した分スクロールせずに返っていくからそれ予防

                                    }

									else{
										player.pos.X = map.ablock[i].pos.X - player.size.X - player.speed.X -wallplus;
									}
								}
							
						}
					}
				}
                }
			}
        //ブロックが下に落ちる崖崩れ、ここだけ当たり判定をいれとくと面白いので
			if (playStage == 3 && map != null && collision != null)
			{
					// In stage 3 any hazard overlapping a block is stopped, replaced by a crash
					// effect at its centre and removed; every block is tested against every hazard
					// each frame.
					for (int i = 0; i < map.blockcount; i++)
					{
						for (int j = 0; j < map.ablockcount; j++)
						{
							if (map.block[i] != null && map.ablock[j] != null && collision.BlockEnemyHit(map.ablock[j].pos, map.ablock[j].size, map.block[i].pos, map.block[i].size))
							{
								map.ablock[j].rakkastop = true;
								crashes.Create(Content, map.ablock[j].pos + map.ablock[j].size / 2, "map/stage3/toge");
                                map.ablock[j] = null;
							}
						}
					}			
			}
        //エネミー当たり判定関係
			for (int i = 0; i < map.slime.Length; i++)
			{
				// Terrain checks for enemies and the boss run even when the player is null.
				// Enemies use the player's axis rule, move 0.5 further down when pushed under a
				// block, and lose vertical speed on landing.
				if (map.slime[i] != null && map != null && collision != null)
				{
					for (int j = 0; j < map.blockcount; j++)
					{
						if (map.block[j] != null && collision.BlockEnemyHit(map.slime[i].pos, map.slime[i].size, map.block[j].pos, map.block[j].size))
						{
							if (Math.Abs(map.slime[i].pos.X - map.block[j].pos.X) < Math.Abs(map.slime[i].pos.Y - map.block[j].pos.Y))
							{
								if (map.slime[i].pos.Y > map.block[j].pos.Y)
								{
									map.slime[i].pos.Y = map.block[j].pos.Y + map.block[j].size.Y;
									map.slime[i].pos.Y = map.slime[i].pos.Y + 0.5f;
								}
								else
								{
									map.slime[i].speed.Y = 0;
									map.slime[i].pos.Y = map.block[j].pos.Y - map.slime[i].size.Y;
								}
							}
							else//横からの場合
							{
								// The side test has a 5-unit bias: a slime at X 93 against a block
								// at X 96 has 93 > 91, so it is placed on the block's right side.
								if (map.slime[i].pos.X > map.block[j].pos.X - 5)
								{
									map.slime[i].pos.X = map.block[j].pos.X + map.block[j].size.X;
								}

								else
								{
									map.slime[i].pos.X = map.block[j].pos.X - map.slime[i].size.X;
								}
							}
						}
					}
				}
			}

			for (int i = 0; i < map.slime.Length; i++)
			{
				if (map.slime[i] != null && map != null && collision != null)
				{
					for (int j = 0; j < map.breakblockcount; j++)
					{
						if (map.breakblock[j] != null && collision.BlockEnemyHit(map.slime[i].pos, map.slime[i].size, map.breakblock[j].pos, map.breakblock[j].size))
						{
							if (Math.Abs(map.slime[i].pos.X - map.breakblock[j].pos.X) < Math.Abs(map.slime[i].pos.Y - map.breakblock[j].pos.Y))
							{
								if (map.slime[i].pos.Y > map.breakblock[j].pos.Y)
								{
									map.slime[i].pos.Y = map.breakblock[j].pos.Y + map.breakblock[j].size.Y;
									map.slime[i].pos.Y = map.slime[i].pos.Y + 0.5f;
								}
								else
								{
									map.slime[i].speed.Y = 0;
									map.slime[i].pos.Y = map.breakblock[j].pos.Y - map.slime[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.slime[i].pos.X > map.breakblock[j].pos.X - 5)
								{
									map.slime[i].pos.X = map.breakblock[j].pos.X + map.breakblock[j].size.X;
								}

								else
								{
									map.slime[i].pos.X = map.breakblock[j].pos.X - map.slime[i].size.X;
								}
							}
						}
					}
				}
			}

			for (int i = 0; i < map.slime.Length; i++)
			{
				// Slimes ignore animation blocks in stages 3 and 5.
				if (map.slime[i] != null && map != null && collision != null && playStage != 5 && playStage != 3)
				{
					for (int j = 0; j < map.animblockcount; j++)
					{
						if (map.animblock[j] != null && collision.BlockEnemyHit(map.slime[i].pos, map.slime[i].size, map.animblock[j].pos, map.animblock[j].size))
						{
							if (Math.Abs(map.slime[i].pos.X - map.animblock[j].pos.X) < Math.Abs(map.slime[i].pos.Y - map.animblock[j].pos.Y))
							{
								if (map.slime[i].pos.Y > map.animblock[j].pos.Y)
								{
									map.slime[i].pos.Y = map.animblock[j].pos.Y + map.animblock[j].size.Y;
									map.slime[i].pos.Y = map.slime[i].pos.Y + 0.5f;
								}
								else
								{
									map.slime[i].speed.Y = 0;
									map.slime[i].pos.Y = map.animblock[j].pos.Y - map.slime[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.slime[i].pos.X > map.animblock[j].pos.X - 5)
								{
									map.slime[i].pos.X = map.animblock[j].pos.X + map.animblock[j].size.X;
								}

								else
								{
									map.slime[i].pos.X = map.animblock[j].pos.X - map.slime[i].size.X;
								}
							}
						}
					}
				}
			}

			for (int i = 0; i < map.zakoa.Length; i++)
			{
				// zakoa with nocollision skip terrain. Others stand only on ground blocks, hazards
				// do not stop stage 6 ones, and stages 3, 5 and 6 pass animation blocks; moving
				// blocks are tested with posud and size.
				if (map.zakoa[i] != null && map != null && !map.zakoa[i].nocollision && collision != null)
				{
					for (int j = 0; j < map.blockcount; j++)
					{
						if (map.block[j] != null && collision.BlockEnemyHit(map.zakoa[i].pos, map.zakoa[i].size, map.block[j].pos, map.block[j].size) && map.block[j].ground)
						{
							if (Math.Abs(map.zakoa[i].pos.X - map.block[j].pos.X) < Math.Abs(map.zakoa[i].pos.Y - map.block[j].pos.Y))
							{
								if (map.zakoa[i].pos.Y > map.block[j].pos.Y)
								{
									map.zakoa[i].pos.Y = map.block[j].pos.Y + map.block[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.block[j].pos.Y - map.zakoa[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakoa[i].pos.X > map.block[j].pos.X - 5)
								{
									map.zakoa[i].pos.X = map.block[j].pos.X + map.block[j].size.X;
								}

								else
								{
									map.zakoa[i].pos.X = map.block[j].pos.X - map.zakoa[i].size.X;
								}
							}
						}
					}
                    for (int j = 0; j < map.ablockcount; j++)
                    {
                        if (map.ablock[j] != null && collision.BlockHit(map.zakoa[i].pos, map.zakoa[i].size, map.zakoa[i].speed, map.ablock[j].pos, map.ablock[j].size) &&map.zakoa[i].stage != 6)
                        {
                            if (Math.Abs(map.zakoa[i].pos.X - map.ablock[j].pos.X) < Math.Abs(map.zakoa[i].pos.Y - map.ablock[j].pos.Y))
                            {
                                if (map.zakoa[i].pos.Y > map.ablock[j].pos.Y)
                                {
									map.zakoa[i].pos.Y = map.ablock[j].pos.Y + map.ablock[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
                                }
                                else
                                {
                                    map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.ablock[j].pos.Y - map.zakoa[i].size.Y;
                                }
                            }
                            else//横からの場合
                            {
                                if (map.zakoa[i].pos.X > map.ablock[j].pos.X - 5)
                                {
									map.zakoa[i].pos.X = map.ablock[j].pos.X + map.ablock[j].size.X;
                                }

                                else
                                {
									map.zakoa[i].pos.X = map.ablock[j].pos.X - map.zakoa[i].size.X;
                                }
                            }
                        }
                    }

					for (int j = 0; j < map.breakblockcount; j++)
					{
						if (map.breakblock[j] != null && collision.BlockEnemyHit(map.zakoa[i].pos, map.zakoa[i].size, map.breakblock[j].pos, map.breakblock[j].size))
						{
							if (Math.Abs(map.zakoa[i].pos.X - map.breakblock[j].pos.X) < Math.Abs(map.zakoa[i].pos.Y - map.breakblock[j].pos.Y))
							{
								if (map.zakoa[i].pos.Y > map.breakblock[j].pos.Y)
								{
									map.zakoa[i].pos.Y = map.breakblock[j].pos.Y + map.breakblock[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.breakblock[j].pos.Y - map.zakoa[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakoa[i].pos.X > map.breakblock[j].pos.X - 5)
								{
									map.zakoa[i].pos.X = map.breakblock[j].pos.X + map.breakblock[j].size.X;
								}

								else
								{
									map.zakoa[i].pos.X = map.breakblock[j].pos.X - map.zakoa[i].size.X;
								}
							}
						}
					}
					for (int j = 0; j < map.animblockcount; j++)
					{
						if (collision.BlockHit(map.zakoa[i].pos, map.zakoa[i].size, map.zakoa[i].speed, map.animblock[j].pos, map.animblock[j].size) && map.zakoa[i].stage != 3 && map.zakoa[i].stage != 5 && map.zakoa[i].stage != 6)
						{
							if (Math.Abs(map.zakoa[i].pos.X - map.animblock[j].pos.X) < Math.Abs(map.zakoa[i].pos.Y - map.animblock[j].pos.Y))
							{
								if (map.zakoa[i].pos.Y > map.animblock[j].pos.Y)
								{
									map.zakoa[i].pos.Y = map.animblock[j].pos.Y + map.animblock[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.animblock[j].pos.Y - map.zakoa[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakoa[i].pos.X > map.animblock[j].pos.X - 5)
								{
									map.zakoa[i].pos.X = map.animblock[j].pos.X + map.animblock[j].size.X;
								}

								else
								{
									map.zakoa[i].pos.X = map.animblock[j].pos.X - map.zakoa[i].size.X;
								}
							}
						}
					}
					for (int j = 0; j <map.animblock2count; j++)
					{
						if (collision.BlockHit(map.zakoa[i].pos, map.zakoa[i].size, map.zakoa[i].speed, map.animblock2[j].pos, map.animblock2[j].size) && map.zakoa[i].stage != 3 && map.zakoa[i].stage != 5 && map.zakoa[i].stage != 6)
						{
							if (Math.Abs(map.zakoa[i].pos.X - map.animblock2[j].pos.X) < Math.Abs(map.zakoa[i].pos.Y - map.animblock2[j].pos.Y))
							{
								if (map.zakoa[i].pos.Y > map.animblock2[j].pos.Y)
								{
									map.zakoa[i].pos.Y = map.animblock2[j].pos.Y + map.animblock2[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.animblock2[j].pos.Y - map.zakoa[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakoa[i].pos.X > map.animblock2[j].pos.X - 5)
								{
									map.zakoa[i].pos.X = map.animblock2[j].pos.X + map.animblock2[j].size.X;
								}

								else
								{
									map.zakoa[i].pos.X = map.animblock2[j].pos.X - map.zakoa[i].size.X;
								}
							}
						}
					}
					for (int j = 0; j < map.mblockcount; j++)
					{
						if (map.mblock[j] != null && collision.BlockEnemyHit(map.zakoa[i].pos, map.zakoa[i].size, map.mblock[j].posud, map.mblock[j].size))
						{
							if (Math.Abs(map.zakoa[i].pos.X - map.mblock[j].posud.X) < Math.Abs(map.zakoa[i].pos.Y - map.mblock[j].posud.Y))
							{
								if (map.zakoa[i].pos.Y > map.mblock[j].posud.Y)
								{
									map.zakoa[i].pos.Y = map.mblock[j].posud.Y + map.mblock[j].size.Y;
									map.zakoa[i].pos.Y = map.zakoa[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakoa[i].speed.Y = 0;
									map.zakoa[i].pos.Y = map.mblock[j].posud.Y - map.zakoa[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakoa[i].pos.X > map.mblock[j].posud.X - 5)
								{
									map.zakoa[i].pos.X = map.mblock[j].posud.X + map.mblock[j].size.X;
								}

								else
								{
									map.zakoa[i].pos.X = map.mblock[j].posud.X - map.zakoa[i].size.X;
								}
							}
						}
					}
				}
			}
			for (int i = 0; i < map.zakob.Length; i++)
			{
				// zakob follow the zakoa rules without the 5-unit side bias, stand on every block,
				// and ignore animation blocks marked kakusituuro.
				if (map.zakob[i] != null && map != null && collision != null)
				{
					for (int j = 0; j < map.blockcount; j++)
					{
						if (map.block[j] != null && collision.BlockEnemyHit(map.zakob[i].pos, map.zakob[i].size, map.block[j].pos, map.block[j].size))
						{
							if (Math.Abs(map.zakob[i].pos.X - map.block[j].pos.X) < Math.Abs(map.zakob[i].pos.Y - map.block[j].pos.Y))
							{
								if (map.zakob[i].pos.Y > map.block[j].pos.Y)
								{
									map.zakob[i].pos.Y = map.block[j].pos.Y + map.block[j].size.Y;
									map.zakob[i].pos.Y = map.zakob[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakob[i].speed.Y = 0;
									map.zakob[i].pos.Y = map.block[j].pos.Y - map.zakob[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakob[i].pos.X > map.block[j].pos.X)
								{
									map.zakob[i].pos.X = map.block[j].pos.X + map.block[j].size.X;
								}

								else
								{
									map.zakob[i].pos.X = map.block[j].pos.X - map.zakob[i].size.X;
								}
							}
						}
					}

					for (int j = 0; j < map.breakblockcount; j++)
					{
						if (map.breakblock[j] != null && collision.BlockEnemyHit(map.zakob[i].pos, map.zakob[i].size, map.breakblock[j].pos, map.breakblock[j].size))
						{
							if (Math.Abs(map.zakob[i].pos.X - map.breakblock[j].pos.X) < Math.Abs(map.zakob[i].pos.Y - map.breakblock[j].pos.Y))
							{
								if (map.zakob[i].pos.Y > map.breakblock[j].pos.Y)
								{
									map.zakob[i].pos.Y = map.breakblock[j].pos.Y + map.breakblock[j].size.Y;
									map.zakob[i].pos.Y = map.zakob[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakob[i].speed.Y = 0;
									map.zakob[i].pos.Y = map.breakblock[j].pos.Y - map.zakob[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakob[i].pos.X > map.breakblock[j].pos.X)
								{
									map.zakob[i].pos.X = map.breakblock[j].pos.X + map.breakblock[j].size.X;
								}

								else
								{
									map.zakob[i].pos.X = map.breakblock[j].pos.X - map.zakob[i].size.X;
								}
							}
						}
					}
					for (int j = 0; j < map.animblockcount; j++)
					{
						if (collision.BlockHit(map.zakob[i].pos, map.zakob[i].size, map.zakob[i].speed, map.animblock[j].pos, map.animblock[j].size)&&!map.animblock[j].kakusituuro)
						{
							if (Math.Abs(map.zakob[i].pos.X - map.animblock[j].pos.X) < Math.Abs(map.zakob[i].pos.Y - map.animblock[j].pos.Y))
							{
								if (map.zakob[i].pos.Y > map.animblock[j].pos.Y)
								{
									map.zakob[i].pos.Y = map.animblock[j].pos.Y + map.animblock[j].size.Y;
									map.zakob[i].pos.Y = map.zakob[i].pos.Y + 0.5f;
								}
								else
								{
									map.zakob[i].speed.Y = 0;
									map.zakob[i].pos.Y = map.animblock[j].pos.Y - map.zakob[i].size.Y;
								}
							}
							else//横からの場合
							{
								if (map.zakob[i].pos.X > map.animblock[j].pos.X)
								{
									map.zakob[i].pos.X = map.animblock[j].pos.X + map.animblock[j].size.X;
								}

								else
								{
									map.zakob[i].pos.X = map.animblock[j].pos.X - map.zakob[i].size.X;
								}
							}
						}
					}
                    for (int j = 0; j < map.animblock2count; j++)
                    {
                        if (collision.BlockHit(map.zakob[i].pos, map.zakob[i].size, map.zakob[i].speed, map.animblock2[j].pos, map.animblock2[j].size) && map.zakob[i].stage != 3 && map.zakob[i].stage != 5 && map.zakob[i].stage != 6)
                        {
                            if (Math.Abs(map.zakob[i].pos.X - map.animblock2[j].pos.X) < Math.Abs(map.zakob[i].pos.Y - map.animblock2[j].pos.Y))
                            {
                                if (map.zakob[i].pos.Y > map.animblock2[j].pos.Y)
                                {
                                    map.zakob[i].pos.Y = map.animblock2[j].pos.Y + map.animblock2[j].size.Y;
                                    map.zakob[i].pos.Y = map.zakob[i].pos.Y + 0.5f;
                                }
                                else
                                {
                                    map.zakob[i].speed.Y = 0;
                                    map.zakob[i].pos.Y = map.animblock2[j].pos.Y - map.zakob[i].size.Y;
                                }
                            }
                            else//横からの場合
                            {
                                if (map.zakob[i].pos.X > map.animblock2[j].pos.X)
                                {
                                    map.zakob[i].pos.X = map.animblock2[j].pos.X + map.animblock2[j].size.X;
                                }

                                else
                                {
                                    map.zakob[i].pos.X = map.animblock2[j].pos.X - map.zakob[i].size.X;
                                }
                            }
                        }
                    }                    
					
				}
			}
            //シャムリスクの当たり判定
			if(map.boss != null&& map != null && !map.boss.voltwalk && collision != null)
			{
				for (int j = 0; j < map.blockcount; j++)
				{
					// The boss uses sizeKougeki as its terrain box and skips terrain while
					// voltwalk is set; animation blocks do not stop it in stages 2 and 3, and both
					// moving-block boxes do.
					if (map.block[j] != null && collision.BlockEnemyHit(map.boss.pos,map.boss.sizeKougeki, map.block[j].pos, map.block[j].size))
					{
						if (Math.Abs(map.boss.pos.X - map.block[j].pos.X) < Math.Abs(map.boss.pos.Y - map.block[j].pos.Y))
						{
							if (map.boss.pos.Y > map.block[j].pos.Y)
							{
								map.boss.pos.Y = map.block[j].pos.Y + map.block[j].size.Y;
								map.boss.pos.Y = map.boss.pos.Y + 0.5f;
							}
							else
							{
								map.boss.speed.Y =0;
								map.boss.pos.Y = map.block[j].pos.Y - map.boss.sizeKougeki.Y;
							}
						}
						else//横からの場合
						{
							if (map.boss.pos.X > map.block[j].pos.X)
							{
								map.boss.pos.X = map.block[j].pos.X + map.block[j].size.X;
							}

							else
							{
								map.boss.pos.X = map.block[j].pos.X - map.boss.sizeKougeki.X;
							}
						}
					}
				}


                for (int j = 0; j < map.animblockcount; j++)
                {
                    if (map.animblock[j] != null && playStage != 2 && playStage != 3 && collision.BlockEnemyHit(map.boss.pos, map.boss.sizeKougeki, map.animblock[j].pos, map.animblock[j].size))
                    {
                        if (Math.Abs(map.boss.pos.X - map.animblock[j].pos.X) < Math.Abs(map.boss.pos.Y - map.animblock[j].pos.Y))
                        {
                            if (map.boss.pos.Y > map.animblock[j].pos.Y)
                            {
                                map.boss.pos.Y = map.animblock[j].pos.Y + map.animblock[j].size.Y;
                                map.boss.pos.Y = map.boss.pos.Y + 0.5f;
                            }
                            else
                            {
                                map.boss.speed.Y = 0;
                                map.boss.pos.Y = map.animblock[j].pos.Y - map.boss.sizeKougeki.Y;
                            }
                        }
                        else//横からの場合
                        {
                            if (map.boss.pos.X > map.animblock[j].pos.X)
                            {
                                map.boss.pos.X = map.animblock[j].pos.X + map.animblock[j].size.X;
                            }

                            else
                            {
                                map.boss.pos.X = map.animblock[j].pos.X - map.boss.sizeKougeki.X;
                            }
                        }
                    }
                }
				for (int j = 0; j < map.mblockcount; j++)
				{
					if (map.boss != null && map != null )
					{
						if (collision.BlockHit(map.boss.pos, map.boss.sizeKougeki, map.boss.speed, map.mblock[j].pos, map.mblock[j].size))
						{
							if (Math.Abs(map.boss.pos.X - map.mblock[j].pos.X) < Math.Abs(map.boss.pos.Y - map.mblock[j].pos.Y))
							{
								if (map.boss.pos.Y > map.mblock[j].pos.Y)
								{
									map.boss.pos.Y = map.mblock[j].pos.Y + map.mblock[j].size.X;
									map.boss.pos.Y = map.boss.pos.Y + 0.5f;
								}
								else if (map.boss.pos.Y < map.mblock[j].pos.Y)
								{
									map.boss.pos.Y = map.mblock[j].pos.Y - map.boss.sizeKougeki.Y;
									map.boss.speed.Y = 0;
								}
							}
							else//横からの場合
							{
								if (map.boss.pos.X > map.mblock[j].pos.X)
								{
									map.boss.pos.X = map.mblock[j].pos.X + map.mblock[j].size.X;
								}

								else
								{
									map.boss.pos.X = map.mblock[j].pos.X - map.boss.sizeKougeki.X;
								}
							}
						}
						if (collision.BlockHit(map.boss.pos, map.boss.sizeKougeki, map.boss.speed, map.mblock[j].posud, map.mblock[j].size2))
						{
							if (Math.Abs(map.boss.pos.X - map.mblock[j].posud.X) < Math.Abs(map.boss.pos.Y - map.mblock[j].posud.Y))
							{
								if (map.boss.pos.Y > map.mblock[j].posud.Y)
								{
									map.boss.pos.Y = map.mblock[j].posud.Y + map.mblock[j].size2.Y;
									map.boss.pos.Y = map.boss.pos.Y + 0.5f;
								}
								else if (map.boss.pos.Y < map.mblock[j].posud.Y)
								{
									map.boss.pos.Y = map.mblock[j].posud.Y - map.boss.sizeKougeki.Y;
									map.boss.speed.Y = 0;
								}
							}
							else//横からの場合
							{
								if (map.boss.pos.X > map.mblock[j].posud.X)
								{
									map.boss.pos.X = map.mblock[j].posud.X + map.mblock[j].size2.X;
								}

								else
								{
									map.boss.pos.X = map.mblock[j].posud.X - map.boss.sizeKougeki.X;
								}
							}
						}
					}
				}
			}
			// In stage 2 a boss that falls lower than Y 918 becomes a DeadBoss at once and is
			// removed.
			if (playStage == 2 && map.boss != null && map.boss.pos.Y > 918)
			{
				deadBoss = new DeadBoss();
				deadBoss.Initialize(map.boss.pos, scrollX);
				deadBoss.Load(Content, playStage);
				deadBoss.muki = map.boss.muki;
				map.boss = null;
			}
		}

		void playerdraw()
		{
			// The charge effect is drawn over the player only while chargemode is set.
			player.Draw(spriteBatch, scrollX,scrollY);
			if (player.chargemode)
			{
				if (effect != null)
				{
					effect.Draw(spriteBatch, scrollX, scrollY);
				}
			}
		}
		void playerupdate()
		{
			//ゴーレム５ブロック出して０の時の移動関係
			if (playStage == 0 || playStage == 7)
			{
				// A stage 7 boss at 0 HP sets rannyu, which the select map and warpkankei read. A
				// boss at Y -20 or above breaks the blocks flagged delete.
				if (map.boss.stage == 7 && map.boss.HP <= 0)
				{
					rannyu = true;
				}
				if (map.boss.pos.Y <= -20)
				{
					blockBrake();
				}
			}

			//壊し屋の時の背景の移動関係
			if (playStage == 8)
			{
				// In stage 8 the debris of flagged blocks appears once the boss's stage8bosscount
				// reaches 30.
				if (map.boss.stage8bosscount >= 30)
				{
					blockBrake();
				}
				if (map.mblock[3].checklock)
				{
					checkPoint.X = map.checkblock[0].pos.X - 256;
					if (map.boss.HP > 0)
					{
						// Once map.mblock[3].checklock is set, the camera slides right 8 per frame
						// into the arena, then bosscount runs from 120 to 10 over 111 frames. It
						// refills boss HP on each multiple of 3 in that range, 37 times, up to 30;
						// nine playerBattleStart calls then bring it to 0.
						if (scrollX <= bossScroll.X - 22)
						{
							playerBattleStop();
							scrollX = scrollX + 8;
						}
						else if (bosscount >= 10)
						{
							playerBattleStop();
							if (map.boss.HP < 30 && bosscount % 3 == 0)
							{
								map.boss.HP = map.boss.HP + 1;
							}
							bosscount--;
						}
						else if (bosscount > 0)
						{
							playerBattleStart();
						}
					}
					else if (map.boss.HP <= 0)
					{
						// After the boss falls, the camera pans to the exit and the flagged blocks
						// break.
						bossClearScroll();
						blockBrake();
					}
				}
				else if (player.pos.X >= 220)
				{
					//チェックポイント（中間地点　ボス対決とかで使う）があったら
					if (map.checkblock[0] != null)
					{
						// Before the arena the camera follows once the player reaches X 220;
						// inside 255 of the checkpoint the checkpoint is taken instead.
						if (map.checkblock[0].pos.X - 255 > player.pos.X)
						{
							scrollX = (int)player.pos.X - 220;
						}
						else if (map.checkblock[0].pos.X - 255 < player.pos.X && map.checkblock[0].pos.X + 255 > player.pos.X)
						{
							checkpoint = true;
							checkPoint.X = map.checkblock[0].pos.X - 256;
						}
					}
					else
					{
						scrollX = (int)player.pos.X - 220;
					}

				}
			}
			// Lock window for every stage but 9: with a checkpoint at X 2000, a player between X
			// 1745 and 2240 pins scrollX to 1744.
			if (map.checkblock[0] != null && playStage != 9)
			{
				if (map.checkblock[0].pos.X - 255 < player.pos.X && map.checkblock[0].pos.X + 240 > player.pos.X)
				{
					scrollX = System.Convert.ToInt32(map.checkblock[0].pos.X) - 256;
				}
			}
			//ラボラボ室脱出できるタイミングできた意味！
			if (playStage == 13 && setground)
			{
				// In playStage 13, after the first landing, the fight intro runs like stage 8's,
				// and clearCount is held at 200 while the boss lives.
				if (map.boss != null)
				{
					clearCount = 200;

					if (bosscount == 120)
					{
						playerBattleStop();
						bosscount--;
					}
					else if (bosscount >= 10)
					{
						playerBattleStop();
						if (map.boss.HP < 30 && bosscount % 3 == 0)
						{
							map.boss.HP = map.boss.HP + 1;
						}
						bosscount--;
					}

					else if (bosscount > 0)
					{
						playerBattleStart();
					}
				}

			}


			if (playStage < 8)
			{
				//壊し屋とバトル開始のタイミングできた意味！
				if (map.mblock[3].checklock)
				{
					checkPoint.X = map.checkblock[0].pos.X - 256;
					//壊し屋のHPが０かつステージが０でも７でもないと３秒後にクリアになる
					if ((playStage == 0 || playStage == 7) && map.boss.pos.Y <= -10)
					{
						if (map.boss.pos.Y < 0)
						{
							bossClearScroll();
						}
					}
					else
					{
						if (map.boss != null)
						{
							if (scrollX <= bossScroll.X - 22)
							{
								bossBattle = true;
								playerBattleStop();
								scrollX = scrollX + 8;
							}
							else if (bosscount >= 10)
							{
								// The boss refills 1 HP every 6 frames up to 15. In stage 3 every
								// animation block rises 2 per frame, 3 in HardMode, while the
								// player is held.
								bosscount--;
								playerBattleStop();
								if (map.boss.HP < 15 && bosscount % 6 == 0)
								{
									map.boss.HP = map.boss.HP + 1;
								}
								if (map.boss.stage == 3)
								{
									for (int i = 0; i < map.animblockcount; i++)
									{
										map.animblock[i].pos.Y = map.animblock[i].pos.Y - 2;
										if (HardMode)
										{
											map.animblock[i].pos.Y = map.animblock[i].pos.Y - 1;
										}
									}
								}
							}
							else if (bosscount > 0)
							{
								playerBattleStart();
							}
						}
						//ゴーレム６のバトル終了のタイミングの時はスクロールしないように
						else if (map.boss == null)
						{
							bossClearScroll();
							blockBrake();
						}
					}
					// Stages 0 to 6 add another 8 here, so while both tests hold the camera moves
					// 16 per frame.
					if (playStage <= 6)
					{
						if (scrollX <= bossScroll.X - 22)
						{
							scrollX = scrollX + 8;
						}
					}
					// In stage 4 the camera also follows the player vertically until an exit
					// sequence begins.
					if (playStage == 4&&clearCount <= 0)
					{
						scrollY = -(int)player.pos.Y + 300;
					}
				}
				//ゴーレム９トゲの時はスクロールを変数ではなく左端の値を代入する。
				else if (playStage == 5)
				{
					//チェックポイント（中間地点　ボス対決とかで使う）があったら
					if (map.checkblock[0] != null)
					{
						if (map.checkblock[0].pos.X - 255 > player.pos.X)
						{
							// Stage 5 scrolls by itself 2 per frame, 4 in HardMode, once the
							// player passes X 220, and clamps the player into the 512-wide view
							// from scrollX.
							if (player.pos.X > 220)
							{
								if (HP > 0)
								{
									scrollX = scrollX + 2 + hardDamage*2;
								}
								if (player.pos.X < scrollX)
								{
									player.pos.X = scrollX;
								}
								else if (player.pos.X > scrollX + 512 - player.size.X)
								{
									player.pos.X = scrollX + 512 - player.size.X;
								}
							}
						}
						else if (map.checkblock[0].pos.X - 255 < player.pos.X && map.checkblock[0].pos.X + 255 > player.pos.X)
						{
							checkpoint = true;
							checkPoint.X = map.checkblock[0].pos.X - 256;
						}
					}
					else
					{
						scrollX = (int)player.pos.X - 220;
					}
				}
				else if (playStage == 4)
				{
					//チェックポイント（中間地点　ボス対決とかで使う）があったら
					if (map.checkblock[0] != null)
					{
						// Stage 4 follows on both axes before the checkpoint and records the
						// checkpoint's Y as well as its X.
						if (map.checkblock[0].pos.X - 255 > player.pos.X)
						{
							scrollY = -(int)player.pos.Y + 300;
							scrollX = (int)player.pos.X - 220;
						}
						else if (map.checkblock[0].pos.X - 255 < player.pos.X && map.checkblock[0].pos.X + 255 > player.pos.X)
						{
							checkpoint = true;
							checkPoint.X = map.checkblock[0].pos.X - 256;
							checkPoint.Y = map.checkblock[0].pos.Y;
						}
					}
					else
					{
						scrollX = (int)player.pos.X - 220;
					}
				}
				else if(player.pos.X >= 220)
				{
					//チェックポイント（中間地点　ボス対決とかで使う）があったら
					if (map.checkblock[0] != null)
					{
						if (map.checkblock[0].pos.X - 255 > player.pos.X)
						{
							scrollX = (int)player.pos.X - 220;
							if (playStage == 2)
							{
								// In stage 2 scrollY steps 8 toward -448 while the player is lower
								// than Y 448 and back toward 0 while higher than 416; between
								// those heights it holds.
								if (player.pos.Y > 448)
								{
									if (scrollY > -448)
									{
										scrollY -= 8;
									}
								}
								else if (player.pos.Y < 416&&scrollY < 0)
								{
						
										scrollY += 8;

								}
							}
							else
							{
								if (player.pos.Y > 0)
								{
									scrollY = 0;
								}
							}
						}
						else if (map.checkblock[0].pos.X - 255 < player.pos.X && map.checkblock[0].pos.X + 255 > player.pos.X)
						{
							checkpoint = true;
							checkPoint.X = map.checkblock[0].pos.X - 256;

						}
					}
					else
					{
						// Without a checkpoint block the follow offset is 200 instead of 220.
						scrollX = (int)player.pos.X - 200;
					}
				}
			}
			//脳みそんちのスクロールだよ！！
			if (playStage == 9)
			{
				// Once the stage 9 boss has no HP, its shots stop, flagged blocks break and the
				// camera follows only on X.
				if (map.boss.HP <= 0)
				{
					map.boss.shotok = false;
					blockBrake();
				}
				if (player != null)
				{
					if (map.boss.HP <= 0)
					{
						if (player.pos.X >= 200)
						{
							scrollX = (int)player.pos.X - 200;
						}
						else if (player.pos.X <= 200)
						{
							scrollX = 0;
						}
					}
					else if (!bossBattle)
					{
						//Y座標が一定値過ぎてたらスクロールする。
						if (player.pos.Y > 300 && player.pos.Y < 2720) //2720
						{
							// Outside the fight the camera follows Y between 300 and 2720.
							scrollY = -(int)player.pos.Y + 300;
						}
						//X座標が一定値過ぎてたらスクロールする
						if (player.pos.X >= 200 && player.pos.X < 1740) //1740 
						{
							// scrollX follows up to X 1740, holds at 1540 (1740 - 200) until 1996,
							// then resumes at 1796, a jump of 256.
							scrollX = (int)player.pos.X - 200;
						}
						else if (player.pos.X > 1740 && player.pos.X < 1996)//1740 1996
						{
							scrollX = 1540;
						}
						else if (player.pos.X > 1996)
						{
							scrollX = (int)player.pos.X - 200;
						}
						else if (player.pos.X <= 200)
						{
							scrollX = 0;
						}
					}
					else if (bossBattle)
					{
						if (player.pos.X >= 200 && player.pos.X < 1740) 
						{
							scrollX = (int)player.pos.X - 200;
						}
						// During the fight scrollY is fixed at -276, and each frame raises item
						// 7's finalcount while it is on the map.
						scrollY = -276;
						if (map.item[7] != null)
						{
							map.item[7].finalcount++;
						}
					}
				}
			}
			if (playStage == 20)
			{
				scrollX = (int)player.pos.X - 220;
				scrollY = 0;
			}
			//ステージセレクトでスクロール（マシーンセレクトでのみ勝手にスクロールする）
			if (playStage == 10 || playStage == 12)
			{
				// Select maps follow the player until X 812; in stage 12 any cleared fight extends
				// that to 1624. HP is kept at 10 on both maps.
				if (player.pos.X >= 220)
				{
					if (playStage != 12)
					{
						if (player.pos.X < 812)
						{
							scrollX = (int)player.pos.X - 220;
						}
					}
					else
					{
						for (int i = 0; i < bossRushClear.Length; i++)
						{
							
							if (!bossRushClear[i])
							{
								if (player.pos.X < 812)
								{
									scrollX = (int)player.pos.X - 220;
								}
							}
							else
							{
								if (player.pos.X < 1624)
								{
									scrollX = (int)player.pos.X - 220;
								}
							}
						}
					}
				}
				if (player.pos.Y > 736)
				{
					scrollY = -(int)player.pos.Y + 300;
				}
				HP = 10;
			}
			if (player != null)
			{
				// player.Update gets the ground flag, chargeSpeed, freeze state, clearCount,
				// RainbowMode and playStage.
				player.Update(setground, chargeSpeed, gameStop, clearCount, RainbowMode,playStage);

				if (effect != null)
				{
					effect.Update(player.pos);
				}
				else
				{
					effect = null;
				}
				if (player.release)
				{
					//ため撃ち
					if (chargetime > 0)
					{
                        shot[shotCount] = new Shot();
                        shot[shotCount].InitializePlayerShot(player.pos, (byte)chargetime, false,player.reverse);
                        shot[shotCount].Load(Content);
                        shotCount++;
					}
					//シュート
					if (chargetime != 3)
					{
						shot[shotCount] = new Shot();
                        shot[shotCount].InitializePlayerShot(player.pos, (byte)chargetime, true, player.reverse);
                        shot[shotCount].Load(Content);
						player.release = false;

						shotCount++;
					}
					else
					{
						player.release = false;
					}
				}
				else if (player.busterRelease)
				{
					// busterRelease fires one shot with charge value 4.
					shot[shotCount] = new Shot();
                    shot[shotCount].InitializePlayerShot(player.pos, 4, false, player.reverse);
                    shot[shotCount].Load(Content);
					player.busterRelease = false;
					shotCount++;
				}

			}

		}
		/// <summary>
		/// Replaces every block flagged delete with debris in the slot of the same index and
		/// removes it from the map.
		/// </summary>
		void blockBrake()
		{
			for (int i = 0; i < map.blockcount; i++)
			{
                if (map.block[i] != null && map.block[i].delete)
                {
                    deadZako[i] = new DeadZako();
                    deadZako[i].Initialize(map.block[i].pos, scrollX);
                    deadZako[i].blockbLoad2(Content);
                    map.block[i] = null;
                }
			}
		}

		/// <summary>
		/// Holds the player for a boss intro: it sets bossBattle, cancels speed, attacks and
		/// charge, stops player sounds and sets moveX to 4. It runs on each scroll-in and hold
		/// frame.
		/// </summary>
		void playerBattleStop()
		{
			player.battleon = true;
			player.playstop = true;
			bossBattle = true;
			player.speed.X = 0;
			player.atackflg = false;
			player.chargemode = false;
			player.actflg = false;
			player.specialflg = false;
			player.charge = 0;
			chargetime = 0;
			player.sestop();
			player.moveX = 4;
		}

		/// <summary>
		/// Releases the player and starts the boss; each call also lowers bosscount, which ends the
		/// release phase after nine calls.
		/// </summary>
		void playerBattleStart()
		{
			map.boss.bossstart = true;
			bosscount--;
			player.playstop = false;
			player.battleon = false;
		}

		/// <summary>
		/// After a boss, a player past bossScroll.X + 458 pulls the camera right 8 per frame up to
		/// that value; otherwise it slides left 8 per frame toward bossScroll.X - 18.
		/// </summary>
		void bossClearScroll()
		{
			if (bossScroll.X + 458 < player.pos.X)
			{
				if (scrollX < bossScroll.X + 458)
				{
					scrollX = scrollX + 8;
				}
			}

			//ゴーレムクリア後にスクロールする
			else if (scrollX > bossScroll.X - 18)
			{
				scrollX = scrollX - 8;
			}
		}
		void shotdraw()
		{
			// Every non-null slot is drawn, player and enemy shots alike.
			for (int i = 0; i < shotmax; i++)
			{
				if (shot[i] != null)
				{
					shot[i].Draw(spriteBatch, scrollX, scrollY);
				}
			}
		}

		void laserdraw()
		{
			// A laser is drawn only while its zakob exists and has laseron set.
			for (int i = 0; i < map.zakobcount; i++)
			{
				if (map.zakob[i] != null && map.zakob[i].laseron&&laser[i] != null)
				{
					laser[i].Draw(spriteBatch,scrollX, scrollY);
				}
			}
		}

		void enemycollision()
		{
			// Player contact first: each slime, zakoa or zakob touching a vulnerable player is
			// killed by a dash (moveX above 12) with debris in deadZako[i], blocked by a barrier
			// piece (barriercount 900, hitcount 140), or costs 1 + hardDamage HP and a hit stun.
			// Then the boss, kblocks and lasers are checked, followed by enemy fire, shot
			// movement, shots against the player and laser length.
			if (player != null)
			{
				//プレイヤーとエナミーズの当たり判定
				for (int i = 0; i < map.slime.Length; i++)
				{
					if (map.slime[i] != null && player != null && map.slime[i] != null)
					{
						if (collision.PlayerHit(player.pos, player.size, map.slime[i].pos, map.slime[i].size) && player.muteki == false)
						{
							if (player.moveX > 12)
							{
								seHit.PlayQuick();
								deadZako[i] = new DeadZako();
								deadZako[i].Initialize(map.slime[i].pos, scrollX);
								deadZako[i].slimeLoad(Content);
								deadZako[i].grayslimeLoad(Content);
								deadZako[i].slimuki = map.slime[i].slimuki;
								map.slime[i] = null;



							}
							else if (player.barriepiece >= 1)
							{
								player.barriepiece = (byte)(player.barriepiece - 1);
								player.barriercount = 900;	
								player.hitcount = 140;
							}
							else
							{
								HP = (sbyte)(HP - 1 - hardDamage); //プレイヤーのHP１減少
								player.eventcount = 0;

								player.playstop = true;
								player.hit = true;

							}
						}
					}
				}

				for (int i = 0; i < map.zakoa.Length; i++)
				{
					if (map.zakoa[i] != null && player != null && map.zakoa[i] != null )
					{
						if (collision.PlayerHit(player.pos, player.size, map.zakoa[i].pos, map.zakoa[i].size) && player.muteki == false)
						{
							if (player.moveX > 12)
							{
								seHit.PlayQuick();
								deadZako[i] = new DeadZako();
                                deadZako[i].stage = map.zakoa[i].stage;
								deadZako[i].Initialize(map.zakoa[i].pos, scrollX);
								deadZako[i].zakoaload(Content);
								deadZako[i].slimuki = map.zakoa[i].muki;
								map.zakoa[i] = null;
							}
							else if (player.barriepiece >= 1)
							{
								player.barriepiece = (byte)(player.barriepiece - 1);
								player.barriercount = 900;
								player.hitcount = 140;
							}
							else
							{
								HP = (sbyte)(HP - 1 - hardDamage); //プレイヤーのHP１減少
								player.playstop = true;
								player.hit = true;
								player.eventcount = 0;


							}
						}
					}
				}
				for (int i = 0; i < map.zakob.Length; i++)
				{
					if (map.zakob[i] != null && player != null && map.zakob[i] != null)
					{
						if (collision.PlayerHit(player.pos, player.size, map.zakob[i].pos, map.zakob[i].size) && player.muteki == false)
						{
							if (player.moveX > 12)
							{
								seHit.PlayQuick();
								deadZako[i] = new DeadZako();
								deadZako[i].stage = map.zakob[i].stage;
								deadZako[i].Initialize(map.zakob[i].pos, scrollX);
								deadZako[i].zakobload(Content);
								deadZako[i].slimuki = map.zakob[i].muki;
								map.zakob[i] = null;



							}
							else if (player.barriepiece >= 1)
							{
								player.barriepiece = (byte)(player.barriepiece - 1);
								player.barriercount = 900;
								player.hitcount = 140;
							}
							else
							{
								HP = (sbyte)(HP - 1 - hardDamage); //プレイヤーのHP１減少
								player.playstop = true;
								player.hit = true;
								player.eventcount = 0;


							}
						}
					}
				}

				//シャム抹殺犬１の突進
				if (map.boss != null)
				{
					if (map.boss.HP > 0 && player != null && map.boss != null)
					{
						// Dashing into the boss hurts only a stage 1 boss: 1 + hardDamage HP and 8
						// added to its downward speed. A barrier hit costs a stage 4 boss 2 HP; an
						// unprotected hit costs damage + hardDamage.
						if (collision.PlayerHit(player.pos, player.size, map.boss.pos, map.boss.sizeKougeki) && player.muteki == false)
						{
							if (player.moveX > 12)
							{
								if (map.boss.stage == 1)
								{
									map.boss.HP = map.boss.HP - 1 - hardDamage;
									map.boss.speed.Y = map.boss.speed.Y + 8;
									map.boss.Hithantei = true;
									map.boss.jakuten = true;
									seHit.PlayQuick();
									if (map.boss.HP <= 0)
									{
										deadBoss = new DeadBoss();
										deadBoss.Initialize(map.boss.pos, scrollX);
										deadBoss.Load(Content, playStage);
										deadBoss.muki = map.boss.muki;
										map.boss = null;
									}
								}
							}
							else if (player.barriepiece >= 1)
							{
								player.barriepiece = (byte)(player.barriepiece - map.boss.damage);
								player.barriercount = 900;
								player.hitcount = 140;
								if (map.boss.stage == 4)
								{
									map.boss.HP = map.boss.HP - 2;
									map.boss.Hithantei = true;
									map.boss.jakuten = true;
									seHit.PlayQuick();
									if (map.boss.HP <= 0)
									{
										deadBoss = new DeadBoss();
										deadBoss.Initialize(map.boss.pos, scrollX);
										deadBoss.Load(Content, playStage);
										deadBoss.muki = map.boss.muki;
										map.boss = null;
									}
								}
							}
							else
							{
								HP = (sbyte)(HP - map.boss.damage - hardDamage); //プレイヤーのHP１減少
								player.playstop = true;
								player.hit = true;
								player.eventcount = 0;


							}
						}
					}

					if (map.boss != null && map.boss.HP > 0 && player != null && map.boss.Atack2 != null)
					{
						// The boss's attack box costs 2 + hardDamage HP, and leucon adds 1 + 5 ×
						// hardDamage and heals the boss below 15: in HardMode that is 3 + 6 = 9
						// HP.
						if (collision.PlayerHit(player.pos, player.size, map.boss.posatack, map.boss.attackSize) && player.muteki == false)
						{
							if (player.barriepiece >= 1)
							{
								player.barriepiece = (byte)(player.barriepiece - (1));
								player.barriercount = 900;
								player.hitcount = 140;
							}
							else
							{
								HP = (sbyte)(HP - (1 + 1) - hardDamage); //プレイヤーのHP１減少
								if (map.boss.leucon)
								{
									HP = (sbyte)(HP - 1 - hardDamage * 5); //プレイヤーのHP１減少
									if (map.boss.HP < 15)
									{
										map.boss.HP = map.boss.HP + 1;
									}
								}
								player.playstop = true;
								player.hit = true;
								player.eventcount = 0;


							}
						}
					}
				}
				for (int i = 0; i < map.kblock.Length; i++)
				{
					// Touching a kblock kills outright and cancels revival first.
					if (map.kblock[i] != null && player != null && map.kblock[i] != null)
					{
						if (collision.PlayerHit(player.pos, player.size, map.kblock[i].pos, map.kblock[i].size))
						{
							returnMelan = false;
							HP = 0; //プレイヤーのHP１減少
						}

					}

				}
				for (int i = 0; i < map.zakobcount; i++)
				{
					// A laser hit costs 3 HP, or 6 in HardMode, unless a barrier piece absorbs it.
					if (map.zakob[i] != null && laser[i] != null && map.zakob[i].laseron && collision.BaseHit(laser[i].pos, laser[i].size, player.pos, player.size) && player.muteki == false)
					{
						if (player.barriepiece >= 1)
						{
							player.barriepiece = (byte)(player.barriepiece - 1);
							player.barriercount = 900;
							player.hitcount = 140;
						}
						else
						{
							HP = (sbyte)(HP - (3 + hardDamage*3)); //プレイヤーのHP１減少
							player.eventcount = 0;

							player.playstop = true;
							player.hit = true;
						}
					}
				}
			}
		


            //================敵の攻撃関係=================

            //敵の攻撃処理
			for (int i = 0; i < map.zakob.Length; i++)
			{
				//雑魚敵の画面内だけ攻撃をする用の（スクロールすると画面外の敵が攻撃してきていじわるだから）（stage4は攻撃しないからいらないけど）
				if (map.zakob[i] != null && player != null && map.zakob[i].pos.X + 512 > player.pos.X && map.zakob[i].pos.X < player.pos.X + 512)
				{
					if (shotCount > 200)//撃ちすぎ防止
					{
						shotCount = 0;
                    }

                    //雑魚敵２の攻撃

                    if (map.zakob[i].shotok && shotCount < 240)
                    {
                        // Spawn point and speed depend on the enemy's stage and facing; stages 6
                        // and 9 also shrink the shot box to 18 by 16.
                        shot[shotCount] = new Shot();
                        shot[shotCount].stage = map.zakob[i].stage;
						switch (map.zakob[i].stage)
						{
							case 1:
								if (!map.zakob[i].muki)
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(0, 16), new Vector2(-4, 0));
								}
								else
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(64, 16), new Vector2(4, 0));
								}
								break;
							case 3:
								if (!map.zakob[i].muki)
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(16, 32), new Vector2(-9, 0));
								}
								else
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(0, 32), new Vector2(9, 0));
								}
								break;
							case 6:
								if (!map.zakob[i].muki)
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(16, 8), new Vector2(4, 0));
								}
								else
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(0, 8), new Vector2(-4, 0));
								}
								shot[shotCount].size = new Vector2(18, 16);
								break;
							case 9:
								if (!map.zakob[i].muki)
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(16, 8), new Vector2(4, 0));
								}
								else
								{
									shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(0, 8), new Vector2(-4, 0));
								}
								shot[shotCount].size = new Vector2(18, 16);
								break;
							case 11:
								shot[shotCount].InitializeEnemyShot(map.zakob[i].pos + new Vector2(-32, 16), new Vector2(-2, 0));
								break;
						}


						shot[shotCount].Load(Content);
						if (map.zakob[i].stage == 9)
						{
							shot[shotCount].anim.Initialize(Content, "enemy/zakoa/stage6/magic", 4, 1, 4, new Vector2(18, 16), new Vector2(0, 8), 0.2f, true);
						}
						// motopos records the spawn point; enemy shots are removed once they
						// travel 400 from it on either axis.
						shot[shotCount].motopos = shot[shotCount].pos;
						shotCount++;

                    }

				}
			}
            //シャム抹殺逸男

			if (map.boss != null && player != null && map.boss.pos.X + 512 > player.pos.X && map.boss.pos.X < player.pos.X + 512 && map.boss.shotok)
			{
	            // The boss fires whenever shotok is set and it is within 512 of the player, and
	            // each shot takes the next slot.
	            shot[shotCount] = new Shot();
				shot[shotCount].stage = map.boss.stage;
				switch (map.boss.stage)
				{
					case 0:
						if (map.boss.muki)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(-12, 0));
						}
						else
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(12, 0));
						}
						break;
					case 3:
						shot[shotCount].size = new Vector2(32, 32);
						if (HardMode && map.boss.rayfall)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(0, -10));
							shot[shotCount].rayfall = true;
							shot[shotCount].angle = -90;
						}
						else if (map.boss.muki)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(8, 0));
						}
						else
						{
							shot[shotCount].reverse = false;
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(-8, 0));
						}
						break;
					case 4:
						if (map.boss.muki)
						{
							// rand.Next(0, 0) always returns 0, so this shot does not move; the
							// other side gets X from -8 to 7 and Y from -4 to 3.
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(rand.Next(0, 0), rand.Next(0, 0)));
						}
						else
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(rand.Next(-8, 8), rand.Next(-4, 4)));
						}
						if (HardMode)
						{
							shot[shotCount].homing = true;
						}
						break;
					case 5:
						// Aimed at the player with X doubled: a player straight right moves the
						// shot (2, 0) per frame, one straight below (0, 1).
						float rot = (float)Math.Atan2(player.pos.Y - map.boss.pos.Y, player.pos.X - map.boss.pos.X);//プレイヤーに進む方向を変えるため
						float angleX = (float)Math.Cos(rot);
						float angleY = (float)Math.Sin(rot);

						shot[shotCount].wind = true;
						if (!map.boss.muki)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(-8, -8), new Vector2(angleX * 2, angleY));
						}
						else
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(16, -8), new Vector2(angleX * 2, angleY));
						}
						shot[shotCount].anim.Initialize(Content, "enemy/boss/torijin/wind", 4, 4, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
						break;
					case 6:
						if (map.boss.under)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(0, 8));

						}
						else
						{
							float rot6 = (float)Math.Atan2(player.pos.Y - map.boss.pos.Y, player.pos.X - map.boss.pos.X);//プレイヤーに進む方向を変えるため
							float angleY6 = (float)Math.Sin(rot6);
						
							if (HardMode)
							{	
								if (!map.boss.muki)
								{
									shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 32), new Vector2(-8, 0));
								}
								else
								{
									shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(8, 32), new Vector2(8, 0));
								}
								shot[shotCount].spin = true;
							}
							else if (!map.boss.muki)
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 8), new Vector2(-8, angleY6));
							}
							else
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(8, 8), new Vector2(8, angleY6));
							}
						}
						break;
					case 7:
						if (map.boss.muki)
						{
							if (getItem[1])
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 0), new Vector2(-10, 0));
							}
							else
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(-10, 0));

							}
							shot[shotCount].reverse = false;
						}
						else
						{
							if (getItem[1])
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 0), new Vector2(10, 0));
							}
							else
							{
								shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 10), new Vector2(10, 0));
							}
						}
						break;
					case 8:
						if (map.boss.muki)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos - new Vector2(32, 0), new Vector2(-8, 0));
							shot[shotCount].reverse = false;
						}
						else
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 0), new Vector2(8, 0));
						}
						break;
					case 9:
                        // Aimed from 64 below the boss's top at speed 4 along both axes.
                        float rot9 = (float)Math.Atan2(player.pos.Y - (map.boss.pos.Y + 64), player.pos.X - map.boss.pos.X);//プレイヤーに進む方向を変えるため
                        float angleX9 = (float)Math.Cos(rot9);
                        float angleY9 = (float)Math.Sin(rot9);
						if (map.boss.muki)
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(128, 32), new Vector2(angleX9 * 4, angleY9 * 4));
						}
						else
						{
							shot[shotCount].InitializeEnemyShot(map.boss.pos + new Vector2(0, 32), new Vector2(angleX9 * 4, angleY9 * 4));
						}
						break;
				}
				shot[shotCount].Load(Content);
				if (map.boss.stage == 6)
				{
					if (!map.boss.under)
					{
						shot[shotCount].anim.Initialize(Content, "enemy/boss/leucon/lshot", 1, 1, 1, new Vector2(24, 16), new Vector2(0, 0), 0.2f, true);
					}
					else
					{
						shot[shotCount].anim.Initialize(Content, "enemy/zakoa/stage6/magic2", 4, 4, 1, new Vector2(32, 32), new Vector2(0, 8), 0.2f, true);
					}
				}
				if (map.boss.stage == 3)
				{
					shot[shotCount].anim.Initialize(Content, "enemy/boss/penguinman/iceshot", 1, 1, 1, new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);
				}
				shot[shotCount].motopos = shot[shotCount].pos;
				shotCount++;
            }
			for (int i = 0; i < shotmax; i++)
			{
				if (shot[i] != null )
				{
					// Wind shots act only during a boss fight and not while the player is
					// double-jumping. A shot up to 128 right of the player adds 1.2 to speed.X,
					// one up to 96 left subtracts 1.2, and the player moves 1 vertically toward
					// it; HardMode stops such shots and deleteCount rises.
					if (player != null && map.boss != null && bossBattle&&shot[i].wind)
					{
						if (!player.doubleJump)
						{
							//Y座標にいたらプレイヤーが押されて来るよ！
							if (player.pos.X + 128 >= shot[i].pos.X && player.pos.X <= shot[i].pos.X)
							{
								if (HardMode)
								{
									shot[i].speed = new Vector2(0, 0);
								}
								shot[i].deleteCount++;
								if (player.pos.Y + 96 >= shot[i].pos.Y && player.pos.Y < shot[i].pos.Y)
								{
									player.pos.Y = player.pos.Y + 1;
									player.speed.X = player.speed.X + 1.2f;//強制ダッシュだよ！
								}
								else if (player.pos.Y - 64 <= shot[i].pos.Y && player.pos.Y > shot[i].pos.Y)
								{
									player.pos.Y = player.pos.Y - 1;
									player.speed.X = player.speed.X + 1.2f;//強制ダッシュだよ！
								}
							}

							else if (player.pos.X - 96 <= shot[i].pos.X && player.pos.X >= shot[i].pos.X)
							{
								if (HardMode)
								{
									shot[i].speed = new Vector2(0, 0);
								}
								shot[i].deleteCount++;
								if (player.pos.Y + 96 >= shot[i].pos.Y && player.pos.Y < shot[i].pos.Y)
								{
									player.pos.Y = player.pos.Y + 1;
									player.speed.X = player.speed.X - 1.2f;//強制ダッシュだよ！
								}
								else if (player.pos.Y - 64 <= shot[i].pos.Y && player.pos.Y > shot[i].pos.Y)
								{
									player.pos.Y = player.pos.Y - 1;
									player.speed.X = player.speed.X - 1.2f;//強制ダッシュだよ！
								}
							}
						}
						// Wind shots are never left in the reflected state.
						shot[i].hansyaflg = false;

					}
					shot[i].Update(playPos);


					// Enemy shots are culled by range or deleteCount; player shots only by
					// deleteCount, so walls never remove them here. Each removal also checks the
					// over-200 reset of shotCount.
					if (!shot[i].playerShot)//プレイヤーからの攻撃に関わるものがここから判定外にいくと消える
					{
                        //敵の攻撃
						if (shot[i].pos.X < shot[i].motopos.X - 400 || shot[i].pos.X > shot[i].motopos.X+400)
						{
							shot[i] = null;
							if (shotCount > 200)//撃ちすぎ防止
							{
								shotCount = 0;
							}
						}
						else if (shot[i].pos.Y < shot[i].motopos.Y-400 || shot[i].pos.Y > shot[i].motopos.Y+400)
						{
							shot[i] = null;
							if (shotCount > 200)//撃ちすぎ防止
							{
								shotCount = 0;
							}
						}
						else if (shot[i].deleteCount > shot[i].deleteCountMax)
						{
							shot[i] = null;
							if (shotCount > 200)//撃ちすぎ防止
							{
								shotCount = 0;
							}
						}

					}
					else //プレイヤーからの攻撃が消す時の処理（壁あたっても消えない用に）
					{
						if (shot[i].deleteCount > shot[i].deleteCountMax)
						{
							shot[i] = null;
							if (shotCount > 200)//撃ちすぎ防止
							{
								shotCount = 0;
							}
						}
					}
				}
			}

			//プレイヤーと敵弾，撃ちすぎ防止の判定
			for (int i = 0; i < shotmax; i++)
			{
				// Reflected and player shots never hurt the player. A barrier piece absorbs the
				// hit, or in stage 4 barriercount loses 50 and the piece stays; otherwise the shot
				// is removed and costs 1 + hardDamage.
				if (player != null && shot[i] != null && collision.BaseHit(player.pos, player.size, shot[i].pos, shot[i].size) && player.muteki == false && !shot[i].hansyaflg && !shot[i].playerShot)
				{
					if (player.barriepiece >= 1)
					{
						if (playStage == 4)
						{
							player.barriercount = player.barriercount - 50;
						}
						else
						{
							player.barriepiece = (byte)(player.barriepiece - 1);
							player.barriercount = 900;
							player.hitcount = 70;
						}
					}
					else
					{
						player.playstop = true;
						player.hit = true;
						HP = (sbyte)(HP - 1 - hardDamage); //プレイヤーのHP１減少
						shot[i] = null;
						// During a fight, leucon adds 2 + hardDamage with item 1 or 1 + hardDamage
						// without, and heals the boss with item 6; a stage 6 boss heals below 15,
						// and stages 9 and 5 add 1 + hardDamage.
						if (bossBattle && map.boss != null)
						{
							if (map.boss.leucon)
							{
								if (getItem[1])
								{
									HP = (sbyte)(HP - 2 - hardDamage);
								}
								else 
								{
									HP = (sbyte)(HP - 1 - hardDamage);
								}
								if (getItem[6] && map.boss.HP < 15)
								{

									map.boss.HP = map.boss.HP + 1;
								}
							}
                            if (map.boss.stage == 6 && map.boss.HP < 15)
                            {
                                map.boss.HP = map.boss.HP + 1;
                            }
							if (map.boss.stage == 9 || map.boss.stage == 5)
							{
								HP = (sbyte)(HP - 1 - hardDamage);
							}
						}

					}
				}
			}

			//65.0のビーム
			for (int i = 0; i < map.zakobcount; i++)
			{
				if (map.zakob[i] != null && map.zakob[i].laseron)
				{
					// Laser length grows by 1 each frame and is cut back at any overlapping block,
					// last match winning: facing right with motopos X 500, a block at X 660 and
					// motosize.X 8 gives (660 - 500) / 8 = 20.
					laser[i].Update(map.zakob[i].muki, map.zakob[i].pos);
					laser[i].longer = laser[i].longer + 1;
					for (int j = 0; j < map.blockcount; j++)
					{
						if (map.block[j] != null && collision.LaserHit(laser[i].pos, laser[i].size, map.block[j].pos, map.block[j].size))
						{
							if (map.zakob[i].muki)
							{
								laser[i].longer = (laser[i].motopos.X - (map.block[j].pos.X + map.block[j].size.X)) / laser[i].motosize.X;
							}
							else
							{
								laser[i].longer = (map.block[j].pos.X - laser[i].motopos.X) / laser[i].motosize.X;
							}
						}
					}
					for (int j = 0; j < map.mblockcount; j++)
					{
						if (map.mblock[j] != null && collision.LaserHit(laser[i].pos, laser[i].size, map.mblock[j].posud, map.mblock[j].size))
						{
							if (map.zakob[i].muki)
							{
								laser[i].longer = (laser[i].motopos.X - (map.mblock[j].posud.X + map.mblock[j].size.X)) / laser[i].motosize.X;
							}
							else
							{
								laser[i].longer = (map.mblock[j].posud.X - laser[i].motopos.X) / laser[i].motosize.X;
							}
						}
					}
				}
			}
		}

		void deadDrow()
		{
            // Debris is drawn by list: each loop covers indices up to one list's count, so a slot
            // below several counts is passed to each of those draw methods. Stage 0 slime debris
            // uses the gray draw.
            switch (playStage)
            {
                case 0:
                    for (int i = 0; i < map.slimecount; i++)
                    {
                        if (deadZako[i] != null)
                        {
                            deadZako[i].grayslimeDraw(spriteBatch, scrollX, scrollY);
                        }
                    }
                    break;
                default:
                    for (int i = 0; i < map.slimecount; i++)
                    {
                        if (deadZako[i] != null)
                        {
                            deadZako[i].slimeDraw(spriteBatch, scrollX, scrollY);
                        }
                    }
                    break;
            }
            
			for (int i = 0; i < map.breakblockcount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].blockbDraw(spriteBatch, scrollX, scrollY);
				}
			}
			for (int i = 0; i < map.breakblockcount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].block2bDraw(spriteBatch, scrollX, scrollY);
				}
			}
			for (int i = 0; i < map.blockcount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].block2bDraw(spriteBatch, scrollX, scrollY);
				}
			}
			for (int i = 0; i < map.zakoacount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].zakoaDraw(spriteBatch, scrollX, scrollY);
				}
			}
			for (int i = 0; i < map.zakobcount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].zakobDraw(spriteBatch, scrollX, scrollY);
				}
			}
			if (deadBoss != null)
			{
				deadBoss.Draw(spriteBatch, scrollX, scrollY);
			}
		}

		void deadupdate()
		{

            // Updates debris with the same loops and index ranges as deadDrow, then the dead boss.
            switch (playStage)
            {
                case 0:
                    for (int i = 0; i < map.slimecount; i++)
                    {
                        if (deadZako[i] != null)
                        {
                            deadZako[i].grayslimeUpdate();
                        }
                    }
                    break;
                default:
                    for (int i = 0; i < map.slimecount; i++)
                    {
                        if (deadZako[i] != null)
                        {
                            deadZako[i].slimeUpdate();
                        }
                    }
                    break;
            }
		
            for (int i = 0; i < map.breakblockcount; i++)
            {
                if (deadZako[i] != null)
                {
                    deadZako[i].blockbUpdate();
                }
            }
            
            for (int i = 0; i < map.breakblockcount; i++)
            {
                if (deadZako[i] != null)
                {
                    deadZako[i].block2bUpdate();
                }
            }

            for (int i = 0; i < map.blockcount; i++)
            {
                if (deadZako[i] != null)
                {
                    deadZako[i].block2bUpdate();
                }
            }
            
            for (int i = 0; i < map.zakoacount; i++)
            {
                if (deadZako[i] != null)
                {
                    deadZako[i].zakoaUpdate(); 
                }
            }

			for (int i = 0; i < map.zakobcount; i++)
			{
				if (deadZako[i] != null)
				{
					deadZako[i].zakobUpdate();
				}
			}
			if (deadBoss != null)
			{
				deadBoss.Update(playStage);
			}
		}

		void itemcollision()
		{
					//アイテムを取ったら

					for (byte i = 1; i <= 6; i++)
					{
						if (player != null &&map != null && collision != null)
						{
							if (map.item[i] != null && collision.BlockHit(player.pos, player.size, Vector2.Zero, map.item[i].pos, map.item[i].size))
							{
								// Touching an item freezes play and pauses music while eventCount
								// climbs to kokuchi.pushOkMaxCount; the flag and notice are set at
								// once.
								gameStop = true;
								bgm.Pause();

								if (eventCount <= kokuchi.pushOkMaxCount)
								{
									eventCount++;
								}

                                getItem[i] = true;
                                kokuchi.kokuchion = true;
                                kokuchi.getItemNum = i;
                                //アイテム取った通知をエンター押したら終わり
								if (eventCount >= kokuchi.pushOkMaxCount && KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ENTER))
								{
									map.item[i] = null;
									gameStop = false;
                                    kokuchi.kokuchion = false;
									eventCount = 0;
									getItemSe.Stop();
									clearStage++;
									clearCount = 200;
								}
								else if (eventCount <= 10 &&gameStop)
								{
									// The pickup sound repeats while eventCount is 10 or less.
									getItemSe.PlayQuick();
								}
							}
							//7.0フュージョンアイテムの時
							if (map.item[7] != null && collision.BlockHit(player.pos, player.size, Vector2.Zero, map.item[7].pos, map.item[7].size))
							{
								// Item 7 pins the player to it. eventCount rises to 91 and then
								// falls back to 60, so from 60 on it loops between 60 and 91,
								// updating the fusion light on every multiple of 5.
								player.pos = map.item[7].pos;
								bgm.Pause();
								if (eventCount <= 90)
								{
									eventCount++;
								}
                                else
                                {
                                    eventCount = 60;
                                }
                                if (eventCount >= 60)
                                {
									getItem[7] = true;
									//アイテムの光を出都度変更できるように
									if (eventCount % 5 == 0)
                                    {
                                        itemFusion.Update(player.pos);
                                    }
                                    gameStop = false;
                                    if (itemFusion.flashtouka <= 0)
                                    {
                                        kokuchi.kokuchion = true;
                                        kokuchi.getItemNum = 7;
                                        if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ENTER))
                                        {
                                            map.item[7] = null;
                                            gameStop = false;
                                            kokuchi.kokuchion = false;
                                            eventCount = 0;
                                            getItemSe.Stop();
                                            clearStage++;
											clearCount = 200;
                                        }
                                    }
                                    else if (itemFusion.flashtouka <= 0.05f)
                                    {
                                        getItemSe.PlayQuick();
                                    }
                                }
                                else
                                {
                                    // Before eventCount reaches 60 the player is fully held and
                                    // loses its barrier pieces.
                                    gameStop = true;
                                    player.playstop = true;
                                    player.moveX = 0;
                                    player.speed.X = 0;
                                    player.atackflg = false;
                                    player.specialflg = false;
                                    player.actflg = false;
                                    player.chargemode = false;
                                    player.charge = 0;
                                    player.barriepiece = 0;
                                }
							}
                          
							// Item 8 turns on RainbowMode on confirm and starts the exit sequence
							// without raising clearStage.
							if (map.item[8] != null && collision.BlockHit(player.pos, player.size, Vector2.Zero, map.item[8].pos, map.item[8].size))
							{
								bgm.Pause();
								gameStop = true;

								if (eventCount <= kokuchi.pushOkMaxCount)
								{
									eventCount++;
								}

                                kokuchi.kokuchion = true;
                                kokuchi.getItemNum = 8;


								if (eventCount >= kokuchi.pushOkMaxCount && KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.ENTER))
								{
									map.item[8] = null;
									RainbowMode = true;
									gameStop = false;
                                    kokuchi.kokuchion = false;
									eventCount = 0;
									getItemSe.Stop();
									clearCount = 200;	
								}
								else if (eventCount <= 10 && gameStop)
								{
									getItemSe.PlayQuick();
								}
							}

							//回復アイテムを取った時
							// Checked on the item loop's first pass only, so a pickup heals once a frame.
							for (int j = 0; i == 1 && j < recoverCount; j++)
							{
								if (recover[j] != null && collision.BlockHit(player.pos, player.size, Vector2.Zero, recover[j].pos, recover[j].size))
								{
									seRecoverGet.PlayQuick();
									// A pickup heals 1 below 10 HP and small items vanish then; at
									// full HP any item touched, big ones included, is removed
									// without healing.
									if (HP < 10)
									{
										HP = (sbyte)(HP + 1);
										if (!recover[j].big)
										{
											recover[j] = null;
										}
									}
									else
									{
										recover[j] = null;
									}
								}
							}
						}
					}			
		}

		/// <summary>
		/// Updates each handed-out recovery slot and removes it once endcount drops below zero.
		/// </summary>
		void recoverItemUpdate()
		{
			//回復アイテムの移動関係
			for (int i = 0; i < recoverCount; i++)
			{
				if (recover[i] != null)
				{
					recover[i].Update();
					if (recover[i].endcount < 0)
					{
						recover[i] = null;
					}
				}
			}
		}
		//プレイヤー攻撃と敵の当たり判定関係
		void PlayerAtackCollision()
		{
			// Player shots are tested against every slot of every list, so each pass costs list
			// length × 255 tests. Damage is 1 + chargeTime, and mutekicount 60 with the Hithantei
			// test keeps a hit enemy from being hit again at once.
			if (player != null)
			{
                for (int i = 0; i < map.slime.Length; i++)
                {
                    for (int j = 0; j < shotmax; j++)
                    {
                        if (shot[j] != null && map.slime[i] != null && collision.BaseHit(shot[j].pos, shot[j].size, map.slime[i].pos, map.slime[i].size) && shot[j].playerShot && !map.slime[i].Hithantei)
                        {
                            shot[j].HadouSpeedStop();
                            seHit.PlayQuick();
                            hiteffect[hiteffectcount] = new HitEffect();
                            hiteffect[hiteffectcount].Initialize(map.slime[i].pos + map.slime[i].size / 2);
                            hiteffect[hiteffectcount].Load(Content);
                            hiteffectcount++;
                            map.slime[i].greenHP = (sbyte)(map.slime[i].greenHP - (1 + shot[j].chargeTime));
                            map.slime[i].mutekicount = 60;
                        }
                    }
                }
                
				//シャム抹殺仁王
				//プレイヤーの弾がボスにヒットする
                for (int i = 0; i < shotmax; i++)
                {

                    // Boss hits need bossstart and no muteki. The common rule takes 1, plus
                    // chargeTime unless it is 3: charge 0 deals 1, 1 deals 2, 2 deals 3 and 3
                    // deals 1.
                    if (shot[i] != null && map.boss != null && collision.BaseHit(shot[i].pos, shot[i].size, map.boss.pos, map.boss.size) && shot[i].playerShot &&!map.boss.muteki && map.boss.bossstart)
                    {
                        if (map.boss != null)
                        {
							shot[i].HadouSpeedStop();
							// A stage 9 boss takes damage only from charge 2 or more and each such
							// hit adds 20 to item 7's finalcount; weaker shots only clink.
							if (map.boss.stage == 9)
							{
								if (shot[i].chargeTime >= 2)
								{
									hiteffect[hiteffectcount] = new HitEffect();
									hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
									hiteffect[hiteffectcount].Load(Content);
									hiteffect[hiteffectcount].Magnification = 3;
									hiteffectcount++;
									map.boss.HP = (sbyte)(map.boss.HP - 1);
									if (shot[i].chargeTime != 3)
									{
										map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
									}
									map.boss.Hithantei = true;
									seHit.PlayQuick();
									if (map.item[7] != null)
									{
										map.item[7].finalcount += 20;
									}
								}
								else
								{
									seKin.PlayQuick();
								}
							}
							else if (map.boss.leucon)
							{
								// A leucon boss with golembarrie at 1 or more blocks every shot.
								if (map.boss.golembarrie >= 1)
								{
									seKin.PlayQuick();
									hiteffect[hiteffectcount] = new HitEffect();
									hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
									hiteffect[hiteffectcount].nohit = true;
									hiteffect[hiteffectcount].Load(Content);
									hiteffectcount++;
									
								}
								else
								{
									map.boss.HP = (sbyte)(map.boss.HP - 1);
									if (shot[i].chargeTime != 3)
									{
										map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
									}
									hiteffect[hiteffectcount] = new HitEffect();
									hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
									hiteffect[hiteffectcount].Load(Content);
									hiteffectcount++;
									map.boss.Hithantei = true;
									seHit.PlayQuick();
								}
							}
							else if (map.boss.stage == 2)
							{
								// Against a stage 2 barrier, charge 0 clinks, charge 2 or more
								// breaks the barrier and hurts, and charge 1 wears the barrier
								// down by one and is removed.
								if (map.boss.golembarrie >= 1)
								{
									if (shot[i].chargeTime == 0)
									{
										seKin.PlayQuick();
										hiteffect[hiteffectcount] = new HitEffect();
										hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
										hiteffect[hiteffectcount].nohit = true;
										hiteffect[hiteffectcount].Load(Content);
										hiteffectcount++;
									}
									else if (shot[i].chargeTime >= 2)
									{
										map.boss.golembarrie = 0;
										map.boss.HP = (sbyte)(map.boss.HP - 1);
										if (shot[i].chargeTime != 3)
										{
											map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
											map.boss.jakuten = true;
										}
										hiteffect[hiteffectcount] = new HitEffect();
										hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
										hiteffect[hiteffectcount].Load(Content);
										hiteffectcount++;
										map.boss.Hithantei = true;
										seHit.PlayQuick();
									}
									else
									{
										map.boss.golembarrie--;
										shot[i] = null;
									}
								}
								else
								{
									if (shot[i].chargeTime >= 2)
									{
										map.boss.HP = (sbyte)(map.boss.HP - 1);
										if (shot[i].chargeTime != 3)
										{
											map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
											map.boss.jakuten = true;
										}
										hiteffect[hiteffectcount] = new HitEffect();
										hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
										hiteffect[hiteffectcount].Load(Content);
										hiteffectcount++;
									}
									else
									{
										map.boss.HP = (sbyte)(map.boss.HP - 1);
										if (shot[i].chargeTime != 3)
										{
											map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
										}
										hiteffect[hiteffectcount] = new HitEffect();
										hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
										hiteffect[hiteffectcount].Load(Content);
										hiteffectcount++;
									}
									map.boss.Hithantei = true;
									seHit.PlayQuick();
								}
							}
							else
							{
								map.boss.HP = (sbyte)(map.boss.HP - 1);
								if (shot[i].chargeTime != 3)
								{
									map.boss.HP = (sbyte)(map.boss.HP - shot[i].chargeTime);
								}
								hiteffect[hiteffectcount] = new HitEffect();
								hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
								hiteffect[hiteffectcount].Load(Content);
								hiteffectcount++;
								map.boss.Hithantei = true;
								seHit.PlayQuick();
							}
                        }
                    }
                    else if (shot[i] != null && map.boss != null && collision.PlayerHit(shot[i].pos, shot[i].size, map.boss.bodyPos, map.boss.bodysize) && shot[i].playerShot && map.boss.stage == 9 && !map.boss.muteki)
                    {  
                        // Player shots on a stage 9 boss's body box only clink.
                        seKin.PlayQuick();
                    }
                }

                //壊し屋壊し
                for (int i = 0; i < map.breakblock.Length; i++)
                {
                    for (int j = 0; j < shotmax; j++)
                    {
                        if (shot[j] != null && map.breakblock[i] != null && collision.BaseHit(shot[j].pos, shot[j].size, map.breakblock[i].pos, map.breakblock[i].size) && shot[j].playerShot)
                        {
                            shot[j].HadouSpeedStop();
							// A break block breaks when its kyoudo is at most the shot's
							// chargeTime and it has no speedatack; kyoudo 0 and 2 load different
							// debris.
							if (map.breakblock[i].kyoudo <= shot[j].chargeTime && !map.breakblock[i].speedatack)
							{
								seHit.PlayQuick();
								deadZako[i] = new DeadZako();
								deadZako[i].Initialize(map.breakblock[i].pos, scrollX);
								if (map.breakblock[i] != null)
								{
									if (map.breakblock[i].kyoudo == 0)
									{
										deadZako[i].blockbLoad1(Content);
									}
									else if (map.breakblock[i].kyoudo == 2)
									{
										deadZako[i].blockbLoad2(Content);
									}
								}
								map.breakblock[i] = null;
							}
							else
							{
								seKin.PlayQuick();
								hiteffect[hiteffectcount] = new HitEffect();
								hiteffect[hiteffectcount].Initialize(map.breakblock[i].pos + map.breakblock[i].size / 2);
								hiteffect[hiteffectcount].nohit = true;
								hiteffect[hiteffectcount].Load(Content);
								hiteffectcount++;
							}
                        }
                    }
                }
                
                //ブロックも壊すよ
                for (int i = 0; i < map.ablock.Length; i++)
                {
                    for (int j = 0; j < shotmax; j++)
                    {
                        // In stage 1 a player shot lifts a hazard 32 for each frame it overlaps.
                        if (shot[j] != null && map.ablock[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size,map.ablock[i].pos, map.ablock[i].size) && shot[j].playerShot && playStage == 1)
                        {
                            shot[j].HadouSpeedStop();
                            map.ablock[i].pos.Y = map.ablock[i].pos.Y - 32;
                        }
                    }
                }

				//雑魚敵Aと弾の当たり判定
				for (int i = 0; i < map.zakoa.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						if (shot[j] != null && map.zakoa[i] != null && collision.BaseHit(shot[j].pos, shot[j].size, map.zakoa[i].pos, map.zakoa[i].size) && shot[j].playerShot && !map.zakoa[i].Hithantei)
						{
							shot[j].HadouSpeedStop();
							seHit.PlayQuick();
							hiteffect[hiteffectcount] = new HitEffect();
							hiteffect[hiteffectcount].Initialize(map.zakoa[i].pos + map.zakoa[i].size / 2);
							hiteffect[hiteffectcount].Load(Content);
							hiteffectcount++;
							map.zakoa[i].HP = (sbyte)(map.zakoa[i].HP - (1 + shot[j].chargeTime));
							map.zakoa[i].mutekicount = 60;
						}
					}
				}
				//雑魚敵Bと弾の当たり判定
				for (int i = 0; i < map.zakob.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						if (shot[j] != null && map.zakob[i] != null && collision.BaseHit(shot[j].pos, shot[j].size, map.zakob[i].pos, map.zakob[i].size) && shot[j].playerShot && !map.zakob[i].Hithantei)
						{
							shot[j].HadouSpeedStop();
							seHit.PlayQuick();
							hiteffect[hiteffectcount] = new HitEffect();
							hiteffect[hiteffectcount].Initialize(map.zakob[i].pos + map.zakob[i].size / 2);
							hiteffect[hiteffectcount].Load(Content);
							hiteffectcount++;
							map.zakob[i].HP = (sbyte)(map.zakob[i].HP - (1 + shot[j].chargeTime));
							map.zakob[i].mutekicount = 60;
						}
					}
				}
				//サッカー火炎での弾の返し攻撃
				for (int i = 0; i < shotmax; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						// With item 4 or RainbowMode, a slash shot, or any player shot under
						// HadoukenAllMode, reflects an enemy shot: X speed times -1.5, so -4
						// becomes 6, and Y is zeroed, or also times -1.5 in RainbowMode.
						if (getItem[4] || RainbowMode)
						{
							if (shot[j] != null && shot[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size, shot[i].pos, shot[i].size) && !shot[i].hansyaflg && !shot[i].playerShot && shot[j].playerShot)
							{
								if (shot[j].IsSlash || HadoukenAllMode)
								{
									seKin.PlayQuick();
									hiteffect[hiteffectcount] = new HitEffect();
									hiteffect[hiteffectcount].Initialize(shot[i].pos + shot[i].size / 2);
									hiteffect[hiteffectcount].hansha = true;
									hiteffect[hiteffectcount].Load(Content);
									hiteffectcount++;
									shot[i].hansyaflg = true;
									shot[i].speed.X = shot[i].speed.X * -1.5f;
									if (!RainbowMode)
									{
										shot[i].speed.Y = 0;
									}
									else
									{
										shot[i].speed.Y = shot[i].speed.Y * -1.5f;
									}
								}
							}
						}
					}
				}
				//雑魚敵への弾の攻撃
				for (int i = 0; i < map.slime.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						// Reflected shots then damage enemies with the same 1 + chargeTime rule.
						if (shot[j] != null && map.slime[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size, map.slime[i].pos, map.slime[i].size) && shot[j].hansyaflg)
						{
							seHit.PlayQuick();
							hiteffect[hiteffectcount] = new HitEffect();
							hiteffect[hiteffectcount].Initialize(map.slime[i].pos + map.slime[i].size / 2);
							hiteffect[hiteffectcount].Load(Content);
							hiteffectcount++;
							map.slime[i].greenHP = (sbyte)(map.slime[i].greenHP - (1 + shot[j].chargeTime));
							map.slime[i].mutekicount = 60;

						}

					}
				}

				//ボスに弾の攻撃
				for (int i = 0; i < shotmax; i++)
				{
					if (shot[i] != null && map.boss != null && collision.PlayerHit(shot[i].pos, shot[i].size, map.boss.pos, map.boss.size) && shot[i].hansyaflg)
					{
                        // A reflected shot deals 2 to a stage 9 or stage 6 boss and 1 to others;
                        // leucon with item 4 sends it back at 8 toward its own side and
                        // un-reflects it.
                        if (map.boss.stage == 9)
                        {
                            map.boss.Hithantei = true;
                            seHit.PlayQuick();
                            map.boss.HP = (sbyte)(map.boss.HP - 2);
                            shot[i] = null;
                        }
                        else if (map.boss.stage == 6)
                        {
                            map.boss.Hithantei = true;
                            seHit.PlayQuick();
                            map.boss.HP = (sbyte)(map.boss.HP - 2);
                            map.boss.jakuten = true;
                            shot[i] = null;
                        }
						else if (getItem[4] && map.boss.leucon)
						{
							seKin.PlayQuick();
							shot[i].hansyaflg = false;
							if (map.boss.pos.X > shot[i].pos.X)
							{
								shot[i].speed.X = -8;
							}
							else
							{
								shot[i].speed.X = 8;
							}
						}
						else
						{
							map.boss.Hithantei = true;
							seHit.PlayQuick();
							map.boss.HP = (sbyte)(map.boss.HP - 1);
							shot[i] = null;
						}
					}
				}
				//壊せるブロックへ弾の攻撃
				for (int i = 0; i < map.breakblock.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						if (shot[j] != null && map.breakblock[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size, map.breakblock[i].pos, map.breakblock[i].size) && shot[j].hansyaflg && map.breakblock[i].kyoudo <= shot[j].chargeTime && !map.breakblock[i].speedatack)
						{
							seHit.PlayQuick();
							deadZako[i] = new DeadZako();
							deadZako[i].Initialize(map.breakblock[i].pos, scrollX);
							if (map.breakblock[i] != null)
							{
								if (map.breakblock[i].kyoudo == 0)
								{
									deadZako[i].blockbLoad1(Content);
								}
								else if (map.breakblock[i].kyoudo == 2)
								{
									deadZako[i].blockbLoad2(Content);
								}
							}
							map.breakblock[i] = null;
							shot[j] = null;
						}

					}
				}

				//雑魚敵Aへの弾の攻撃
				for (int i = 0; i < map.zakoa.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						if (shot[j] != null && map.zakoa[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size, map.zakoa[i].pos, map.zakoa[i].size) && shot[j].hansyaflg && !map.zakoa[i].Hithantei)
						{
							seHit.PlayQuick();
							map.zakoa[i].HP = (sbyte)(map.zakoa[i].HP - (1 + shot[j].chargeTime));
							map.zakoa[i].mutekicount = 60;
							shot[j] = null;

						}
					}
				}

				//雑魚敵Bへの弾の攻撃
				for (int i = 0; i < map.zakob.Length; i++)
				{
					for (int j = 0; j < shotmax; j++)
					{
						if (shot[j] != null && map.zakob[i] != null && collision.PlayerHit(shot[j].pos, shot[j].size, map.zakob[i].pos, map.zakob[i].size) && shot[j].hansyaflg && !map.zakob[i].Hithantei)
						{
							seHit.PlayQuick();
							map.zakob[i].HP = (sbyte)(map.zakob[i].HP - (1 + shot[j].chargeTime));
							map.zakob[i].mutekicount = 60;
							shot[j] = null;

						}
					}
				}

				//エフェクト関係
				for (int i = 0; i < hiteffect.Length; i++)
				{
					if (hiteffect[i] != null)
					{
						hiteffect[i].Update();
					}
				}

                //雑魚敵の死亡関係
                for (int i = 0; i < map.slime.Length; i++)
                {
                    // Slimes at 0 HP die here. rand.Next(0, 11) gives 0 to 10, so values 8 to 10
                    // drop two pickups, 3 chances in 11.
                    if (map.slime[i] != null && map.slime[i].greenHP <= 0)
                    {
                        deadZako[i] = new DeadZako();

                        deadZako[i].Initialize(map.slime[i].pos, scrollX);
                        deadZako[i].slimeLoad(Content);
                        deadZako[i].grayslimeLoad(Content);
                        deadZako[i].slimuki = map.slime[i].slimuki;
						byte hpmake = (byte)rand.Next(0, 11);//確率
						if (hpmake > 7)
						{	
							//回復アイテムが出る確率
							for (int j = 0; j < 2; j++)
							{
								recover[recoverCount] = new Recovery();
								recover[recoverCount].Initialize(Content, map.slime[i].pos);
								recoverCount++;
							}
						}
						hiteffect[hiteffectcount] = new HitEffect();
						hiteffect[hiteffectcount].Initialize(map.slime[i].pos + map.slime[i].size / 2);
						hiteffect[hiteffectcount].Load(Content);
						hiteffect[hiteffectcount].dead = true;
                        hiteffectcount++;
                        map.slime[i] = null;
                    }
                }
					//ボスの死亡関係
				if (map.boss != null && map.boss.stage != 0 && map.boss.stage!=7&&map.boss.stage!=8&&map.boss.stage != 9 && map.boss.HP <= 0)
				{
					// Bosses of stages 0, 7, 8 and 9 are skipped here; their defeat is handled
					// elsewhere.
					hiteffect[hiteffectcount] = new HitEffect();
					hiteffect[hiteffectcount].Initialize(map.boss.pos + map.boss.size / 2);
					hiteffect[hiteffectcount].Load(Content);
					hiteffect[hiteffectcount].dead = true;
					hiteffectcount++;
					deadBoss = new DeadBoss();
					deadBoss.Initialize(map.boss.pos, scrollX);
					deadBoss.Load(Content, playStage);
					deadBoss.muki = map.boss.muki;
					map.boss = null;

				}
				for (int i = 0; i < map.zakoa.Length; i++)
				{
					if (map.zakoa[i] != null && map.zakoa[i].HP <= 0)
					{
						hiteffect[hiteffectcount] = new HitEffect();
						hiteffect[hiteffectcount].Initialize(map.zakoa[i].pos + map.zakoa[i].size / 2);
						hiteffect[hiteffectcount].Load(Content);
						hiteffect[hiteffectcount].dead = true;
						hiteffectcount++;
						eDead.Create(Content, map.zakoa[i].pos);
						// zakoa and zakob drop three pickups on 9 or 10, 2 chances in 11.
						byte hpmake = (byte)rand.Next(0, 11);//確率
						if (hpmake > 8)
						{
							//回復アイテムが出る確率
							for (int j = 0; j < 3; j++)
							{
								recover[recoverCount] = new Recovery();
								recover[recoverCount].Initialize(Content, map.zakoa[i].pos);
								recoverCount++;
							}
						}
						map.zakoa[i] = null;
					}
				}
				for (int i = 0; i < map.zakob.Length; i++)
				{
					if (map.zakob[i] != null && map.zakob[i].HP <= 0)
					{
						hiteffect[hiteffectcount] = new HitEffect();
						hiteffect[hiteffectcount].Initialize(map.zakob[i].pos + map.zakob[i].size / 2);
						hiteffect[hiteffectcount].Load(Content);
						hiteffect[hiteffectcount].dead = true;
						hiteffectcount++;
						eDead.Create(Content, map.zakob[i].pos);
						byte hpmake = (byte)rand.Next(0, 11);//確率
						if (hpmake > 8)
						{
							//回復アイテムが出る確率
							for (int j = 0; j < 3; j++)
							{
								recover[recoverCount] = new Recovery();
								recover[recoverCount].Initialize(Content, map.zakob[i].pos);
								recoverCount++;
							}
						}
						map.zakob[i] = null;
					}
				}
			}
			
		}
		/// <summary>
		/// startcount falls to 0 and stays there. The ready animation updates until the first
		/// landing, then is dropped.
		/// </summary>
		void startplayer()
		{
			if (startcount >= 1)
			{
				startcount--;
			}
            if (!setground)
            {
                if (ready != null)
                {
                    ready.Update();
                }
            }
            else
            {
                ready = null;
            }
			if (testmode &&startcount > 200)
			{
				scrollX = 0;
				seWarp.PlayQuick();
			}
			else if(ready != null&&startcount > 200)
            {
                if (playStage != 10 && playStage != 12)
                {
                    if (!checkpoint)
                    {
                        scrollX = 0;
                        if (playStage == 9)
                        {
                            scrollY  =-2310;
                        }
                    }
                    else
                    {
                        scrollX = (int)start.pos.X - 200;
                    }
                }
                else
                {
                    scrollX = 344;
                }
                seWarp.PlayQuick();
            }

			// Stage 14 skips the countdown and runs playerupdate at once.
			if (startcount <= 200 && playStage != 14)
			{
                start.Update(playStage);
			
				if (startcount <= 170&&player != null)
				{
					playerupdate();
				}
			}
			else if (playStage == 14)
			{
                if (player != null)
                {
                    playerupdate();
                }
			}
		}

		/// <summary>
		/// In playStage 13 the countdown runs only once the boss is gone; between 179 and 1 it
		/// marks bossRushClear[bossRushNum - 1] and holds the player. Reaching Y -50 returns to
		/// playStage 12.
		/// </summary>
		void clear()
		{
			if (playStage == 13)
			{
				if (map.boss == null)
				{
					clearCount--;
					if (clearCount < 180 && clearCount > 0)
					{
						bossRushClear[bossRushNum-1] = true;
						player.sestop();
						player.speed.X = 0;
						player.atackflg = false;
						player.hit = false;
						player.specialflg = false;
						player.playstop = true;
					}
					if (clearCount == 122)
					{
						seWarp.PlayQuick();
					}
					if (clearCount < 120)
					{
						player.start = true;
						player.speed.Y = player.speed.Y - 1;
						player.jumpflg = true;
						BlackOut.switchon = true;
					}
					if (player.pos.Y <= -50)
					{
						if (playStage == 13)
						{
							stage12initialize();
							clearCount = 0;
						}
						else if (playStage == 9)
						{
							mode = Mode.Fin;
						}
						else
						{
							stagetestinitialize();
							clearCount = 0;
							scrollX = 0;
							scrollY = 0;
						}
					}

				}		
			}
			else if (clearCount > 0)
			{
				// Other stages run while clearCount is above zero: 200 counts down to the warp
				// sound after 78 frames and the lift after 81. At Y -50, stage 12 leads to 9,
				// stage 9 to Fin, and the rest to the test stage.
				player.sestop();
				player.speed.X = 0;
				clearCount--;
				player.atackflg = false;
				player.hit = false;
				player.specialflg = false;
				player.playstop = true;
				if (clearCount == 122)
				{
					seWarp.PlayQuick();
				}
				if (clearCount < 120)
				{
					player.start = true;
					player.speed.Y = player.speed.Y - 1;
					player.jumpflg = true;
					BlackOut.switchon = true;
				}
				if (player.pos.Y <= -50)
				{
					if (playStage == 13)
					{
						stage12initialize();
						clearCount = 0;
						scrollX = 0;
						scrollY = 0;
                    }
                    else if (playStage == 12)
                    {
                        stage9initialize();
                        clearCount = 0;
                    }
					else if (playStage == 9)
					{
						mode = Mode.Fin;
					}
					else
					{
						stagetestinitialize();
						clearCount = 0;
						scrollX = 0;
						scrollY = 0;
					}
				}

			}
		}

		void warpkankei()
		{
			// With stageCount starting at 200 and lowered before each call, the blackout starts at
			// 149 and the destination loads from 99.
			if (stageCount < 150 && stageCount > 0)
			{
				BlackOut.switchon = true;
			}
			if (stageCount < 100)
			{
				// From the select map with clearStage 2 and rannyu false, any warp leads to stage
				// 7.
				if (playStage == 10 && clearStage == 2&&!rannyu)
				{
					stage7initialize();
				}
				else
				{

                switch (warpstage)
                {
                    case 7:
                        stage7initialize();
                        break;
                    case 8:
                        stage8initialize();
                        break;
                    case 9:
                        stage9initialize();
                        break;
                    case 10:
                        // A warp to 10 waits for the blackout to be fully opaque, then enters
                        // Select instead of building a map.
                        if (BlackOut.opaque >= 1.0f)
                        {
                            mode = Mode.Select;
                        }
                        break;
                    case 12:
						stage12initialize();
						break;
                    default :
						stageInitialize(warpstage);
						break;
                }
            }
            }
		}

		void warpStage(byte selectNum)
		{
			// Stages 7 and 8 have their own initializers; every other number goes to
			// stageInitialize.
			switch (selectNum)
			{
				case 7:
					stage7initialize();
					break;
				case 8:
					stage8initialize();
					break;
				default:
					stageInitialize(selectNum);
					break;
			}
		}

		/// <summary>
		/// Chooses the track every frame from the stage and fight state. Select maps play 21. With
		/// the boss dead, stages 8 and 9 pause and others play 29. In a fight, stages 7 and 8 play
		/// 27, 0 plays 26, 9 plays 28 and others 25. Otherwise stages 0 to 6 play their own number,
		/// or 24 after a checkpoint.
		/// </summary>
		void bgmstart()
		{
			if (player != null)
			{
				//ステージセレクトに入った
				if (playStage == 10 || playStage == 12)
				{
					bgm.Play(21);
				}
				else
				{
					//ゴーレムを倒した
					if (map.boss == null|| map.boss.HP <= 0)
					{
						//脳みそんちだったら
						if (playStage == 8 || playStage == 9)
						{
							bgm.Pause();
						}
						else
						{
							//クリアBGMを書く！
							bgm.Play(29);
						}
					}
					else
					{
						if (bossBattle)
						{
							if (bossBattle)
							{
								if (playStage == 7 || playStage == 8)
								{
									bgm.Play(27);
								}
								else if (playStage == 0)
								{
									bgm.Play(26);
								}
								else if (playStage == 9)
								{
									bgm.Play(28);
								}
								else
								{
									bgm.Play(25);
								}
							}
							else
							{
								bgm.Pause();
							}
						}
						else
						{
							switch (playStage)
							{
								case 7:
									bgm.Pause();
									break;
								case 8:
									if (!checkpoint)
									{
										bgm.Play(23);
									}
									else
									{
										bgm.Play(24);
									}
									break;
								case 9:
									bgm.Play(7);
									break;
								case 10:
									bgm.Play(21);
									break;
								case 11:
									bgm.Play(23);
									break;
								case 13:
									bgm.Pause();
									break;
								default:
									if (playStage <= 6 && playStage >= 0)
									{
										if (!checkpoint)
										{
											bgm.Play(playStage);
										}
										else
										{
											bgm.Play(24);
										}
									}
									break;
							}
						}
					}
				}
			}
		}

		void pausekankei()
		{
			// Pause toggles with START only after the ready animation is gone, with no item event,
			// once startcount is 150 or less, and either in playStage 13 or with no exit sequence
			// running.
			if (ready == null && eventCount == 0 && startcount <= 150)
			{
				if (playStage == 13 || clearCount == 0)
				{
                    if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.START) && !pauseMode)
                    {
                        pauseMode = true;
                    }
                    else if (KeyInput.GetInstance().IsTrg(0, KeyInput.GAME_KEY.START) && pauseMode)
                    {
                        pauseMode = false;
                    }
				}
			}
		}
    }

}
