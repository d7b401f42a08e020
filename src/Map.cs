/*
 * Builds and runs the tile map of each stage. MapRead parses a stage's CSV file into the integer
 * grid data. One of the Initialize methods then walks that grid column by column and turns each
 * cell code into a tile, background, hazard, warp, item, enemy or boss object, mostly placed at
 * its cell index times the 32-pixel tile size. Each kind of object goes into its own fixed-size
 * array, and a matching count field marks how many slots are used, including slots later set to
 * null. Update and Enemyupdate advance these objects each frame, and upDraw, animDraw, Draw,
 * enemydraw, bossdraw and bossHPdraw render them with the scroll offsets. The same cell code means
 * different things in each Initialize method, and several branches read or write shared state on
 * Game1 such as clearStage, getItem and bossScroll.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
    /// <summary>
    /// One instance holds every object of the loaded map. No method here clears the arrays or
    /// resets the counts, so a second Initialize call on the same instance appends its objects
    /// after the ones already stored instead of replacing them.
    /// </summary>
    class Map
    {
        /// <summary>
        /// Scratch value for random picks made while building a map. InitializeMap uses it for the
        /// stage-5 cloud texture number and for the random vertical offset of code-22 animated
        /// blocks.
        /// </summary>
        private int random;

        /// <summary>
        /// Each count is the number of slots used so far in the array of the same name. It is both
        /// the index the next object is written to and the loop bound for updating and drawing. A
        /// slot that was filled and then set to null still counts, which is why every loop over
        /// these arrays checks for null.
        /// </summary>
        public int backcount = 0,//背景の数のカウント
            anibackcount = 0,
            blockcount = 0;

        /// <summary>
        /// Slot counts for the remaining arrays, kept the same way. A map with more cells of one
        /// kind than its array holds throws IndexOutOfRangeException during initialization; for
        /// example, a 51st moving-platform cell overflows mblock, which has 50 slots.
        /// </summary>
        public int breakblockcount = 0,
                subblockcount = 0,
                upsubblockcount = 0,
                slimecount = 0,
                knightcount = 0,
                zakoacount = 0,
                zakobcount = 0,
                ablockcount = 0,
                animblockcount = 0,
                animblock2count = 0,
                mblockcount = 0,
                checkblockcount = 0,
                kblockcount = 0,
                animsubblockcount = 0,
                warpblockcount = 0,
                blockknightCount = 0;

        /// <summary>
        /// Raw bytes of the last CSV file read by MapRead. The parser walks this buffer by byte
        /// offset.
        /// </summary>
        byte[] bs;
        /// <summary>
        /// Cell codes of the current map, indexed [row, column]. Each Initialize method allocates
        /// it with its own dimensions before calling MapRead, which fills exactly that many rows.
        /// </summary>
        int[,] data;//配列
        /// <summary>
        /// Column and row counts set only by InitializeMap0 and InitializeMap. The other Initialize
        /// methods size data with literal numbers and leave these fields unchanged.
        /// </summary>
        int dataX = 0, dataY = 0;

        /// <summary>
        /// Backgrounds are placed per grid cell at 512-pixel steps across and 448-pixel steps down,
        /// not at the 32-pixel tile step used for tiles.
        /// </summary>
        public Back[] back = new Back[1000];
        /// <summary>
        /// Tiles produced by most cell codes share this array: plain tiles, rock doors, lifts,
        /// disappearing platforms and colored tiles. Their stage and TransparencyBlock values
        /// decide which extra per-frame calls Update makes on them.
        /// </summary>
        public Block[] block = new Block[5000];
        /// <summary>
        /// Tiles carrying kyoudo or speedatack values set at load. Map itself only draws them,
        /// after the main tiles.
        /// </summary>
        public Block[] breakblock = new Block[3000];
        /// <summary>
        /// Tiles that Draw renders after ablock and before the main block array; Update never
        /// touches them.
        /// </summary>
        public Block[] subblock = new Block[3000];
        /// <summary>
        /// Drawn only by upDraw, a pass separate from Draw.
        /// </summary>
        public Block[] upsubblock = new Block[3000];
        /// <summary>
        /// Only 50 slots. Codes 254 in InitializeMap0, 240 in InitializeMap and 245 in
        /// InitializeMap8 fill it.
        /// </summary>
        public Slime[] slime = new Slime[50];
        /// <summary>
        /// AniBlock entries receive the player position in Update every frame and are drawn right
        /// after the backgrounds in Draw.
        /// </summary>
        public AniBlock[] ablock = new AniBlock[1000];
        /// <summary>
        /// Updated with the scroll offsets each frame and drawn in animDraw, which is separate from
        /// Draw.
        /// </summary>
        public Block[] animblock = new Block[3000];//Ｘ谷
        /// <summary>
        /// Updated like animblock and also drawn in animDraw. Several methods fill it with gachaman
        /// and yougan animations.
        /// </summary>
        public Block[] animblock2 = new Block[3000];//メモリー
        /// <summary>
        /// Only 50 slots. Update walks all 50 rather than stopping at mblockcount and relies on the
        /// null checks for unused slots.
        /// </summary>
        public MoveBlock[] mblock = new MoveBlock[50];
        /// <summary>
        /// Updated by Update and drawn by upDraw only when playStage is 4. The cells that fill it
        /// set only a position.
        /// </summary>
        public Block[] kblock = new Block[3000];//壊れるブロック
        /// <summary>
        /// Filled from several cell codes, each giving its own stage value before Initialize and
        /// Load.
        /// </summary>
        public ZakoA[] zakoa = new ZakoA[1000];
        /// <summary>
        /// Filled the same way as zakoa and updated in Enemyupdate.
        /// </summary>
        public ZakoB[] zakob = new ZakoB[1000];
        /// <summary>
        /// Message tiles that carry a messageNum and a 224 by 143 picture animation. InitializeMap0
        /// and InitializeMaptest build them.
        /// </summary>
        public Block[] animsubblock = new Block[1000];
        /// <summary>
        /// Tiles loaded with the map/setboss texture. Map stores them but never updates or draws
        /// them.
        /// </summary>
        public Block[] checkblock = new Block[3000];
        /// <summary>
        /// Each warp carries a warpstage number and, in InitializeMap12, a bossstage. Setting a
        /// slot to null hides that warp, because every loop skips null slots.
        /// </summary>
        public Block[] warpblock = new Block[1000];
        /// <summary>
        /// Drawn in Draw up to blockknightCount.
        /// </summary>
        public Block[] blockknight = new Block[3000];
        /// <summary>
        /// Starts as a new Boss with no Initialize or Load call. The boss != null checks in Update
        /// and the draw methods therefore pass even for a map without a boss cell.
        /// </summary>
        public Boss boss = new Boss();
        public AniBlock[] sandblock = new AniBlock[1000];//ダンゴムシの砂
        /// <summary>
        /// Indexed by number rather than by a count. Slots 1 to 6 hold the items of stages 1 to 6
        /// (set by code 231 in InitializeMap), slot 7 is used by the map select and stage 9, and
        /// slot 8 by stage 12.
        /// </summary>
        public Item[] item = new Item[9];

        /// <summary>
        /// 32 by 32 pixels, passed as the size argument of every Block.Initialize call and
        /// multiplied by the cell index in InitializeMap9. mapTipSize is a const, so this
        /// initializer may use it even though it is declared below.
        /// </summary>
        private Vector2 size = new Vector2(Map.mapTipSize);

        /// <summary>
        /// Pixel edge of one grid cell. Cell (column i, row j) maps to pixel (32*i, 32*j); for
        /// example, column 10, row 3 lands at (320, 96).
        /// </summary>
        public const int mapTipSize = 32;

        /// <summary>
        /// Largest background X seen while loading stage 5 in InitializeMap. That method resets it
        /// to 0 first, and Update passes it to every Back.Update. The other Initialize methods
        /// leave whatever value it already had.
        /// </summary>
        private float
            maxBackPosX;//背景用

        /// <summary>
        /// Builds the fixed 35 by 35 map from csv/stage10.csv, mixing tiles of several stages with
        /// rock doors and warps whose presence depends on progress stored in Game1. A rock door
        /// disappears once Game1.clearStage reaches its rock number. Warps 1 to 6 disappear once
        /// Game1.getItem holds the matching item. rannyu together with clearStage decides whether
        /// those warps get their color.
        /// </summary>
        public void InitializeMapselect(ContentManager content, bool rannyu)
        {
            // Sized before MapRead is called, because MapRead writes into data and stops after
            // data.GetLength(0) rows, here 35.
            data = new int[35, 35];
            MapRead("10");
            // i walks columns and j walks rows, while data is indexed [row, column], hence data[j,
            // i]. Objects therefore enter the arrays top to bottom within a column, columns left
            // to right.
            for (int i = 0; i < 35; i++)
            {
                for (int j = 0; j < 35; j++)
                {
                    // Code 11 places an unrotated stage-1 blockheimen tile at (32*i, 32*j); a cell
                    // in column 2, row 5 gives (64, 160).
                    if (data[j, i] == 11)
                    {
                        block[blockcount] = new Block();
                        // ContentManager keeps loaded assets by name, so loading the same texture
                        // for every such tile returns the asset already in memory instead of
                        // reading the file again.
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        // Incrementing after the slot is filled keeps blockcount equal to the
                        // number of used slots, the bound Update and Draw loop to.
                        blockcount++;
                    }

                    // Code 15 uses the stage-1 kadoright texture with angle 180, the turned form
                    // of what code 16 places unrotated. How angle affects drawing is decided
                    // inside Block.
                    if (data[j, i] == 15)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Code 16 is the unrotated kadoright tile whose turned form is code 15.
                    if (data[j, i] == 16)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 17 is the unrotated stage-1 kadoleft tile; code 19 is the same texture
                    // turned by 180.
                    if (data[j, i] == 17)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 18 is the turned form of the blockheimen tile that code 11 places
                    // unrotated.
                    if (data[j, i] == 18)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Code 19 completes the stage-1 set: kadoleft with angle 180.
                    if (data[j, i] == 19)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Codes 22, 24, 25 and 28 place stage-2 textures, all unrotated.
                    if (data[j, i] == 22)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 24 is the stage-2 kadoleft tile; this map has no rotated stage-2
                    // corners.
                    if (data[j, i] == 24)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 25 is the stage-2 kadoright tile.
                    if (data[j, i] == 25)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 28 is the plain stage-2 block texture.
                    if (data[j, i] == 28)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Codes 34 to 41 place stage-3 textures. 39, 40 and 41 are the turned forms of
                    // 36, 35 and 34.
                    if (data[j, i] == 34)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 35 is the unrotated stage-3 kadoright tile, paired with code 40.
                    if (data[j, i] == 35)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 36 is the unrotated stage-3 blockheimen tile, paired with code 39.
                    if (data[j, i] == 36)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 39 turns the blockheimen of code 36 by 180.
                    if (data[j, i] == 39)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Code 40 turns the kadoright of code 35 by 180.
                    if (data[j, i] == 40)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Code 41 turns the kadoleft of code 34 by 180.
                    if (data[j, i] == 41)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Codes 48 to 52 all load the same stage-4 block texture with no other
                    // setting, so in this map they produce identical tiles.
                    if (data[j, i] == 48)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 49)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 50)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 51)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 52)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Codes 42 to 47 place stage-5 textures. 46 and 47 turn by 180 the corners
                    // that 44 and 45 show unrotated.
                    if (data[j, i] == 42)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 44 is the unrotated stage-5 kadoright tile, paired with code 46.
                    if (data[j, i] == 44)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 45 is the unrotated stage-5 kadoleft tile, paired with code 47.
                    if (data[j, i] == 45)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 46)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 47)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Code 53 is the only stage-6 texture in this map.
                    if (data[j, i] == 53)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage6/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    // Code 54 loads the stage-4 block again, the same result as codes 48 to 52.
                    if (data[j, i] == 54)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Rock door with rock 1. Any door whose rock number is at or below
                    // Game1.clearStage is removed. For example, clearStage 3 removes the doors of
                    // codes 224, 225 and 227 (rocks 1 to 3) and keeps codes 228 to 230.
                    if (data[j, i] == 224)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 1;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        // The door is built and then set to null, and blockcount still advances,
                        // so a removed door leaves an empty slot that every loop skips.
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }
                    // Code 225 is the rock-2 door, removed once clearStage is 2 or more.
                    if (data[j, i] == 225)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 2;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }
                    // Code 227 is the rock-3 door; no branch in this method handles code 226.
                    if (data[j, i] == 227)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 3;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }
                    // Code 228 is the rock-4 door, kept while clearStage is 3 or less.
                    if (data[j, i] == 228)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 4;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }
                    // Code 229 is the rock-5 door.
                    if (data[j, i] == 229)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 5;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }
                    // Code 230 is the rock-6 door. It stays until clearStage reaches 6, the same
                    // value at which the code-236 warp starts to appear.
                    if (data[j, i] == 230)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/rockdoor");
                        block[blockcount].rock = 6;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (Game1.clearStage >= block[blockcount].rock)
                            block[blockcount] = null;
                        blockcount++;
                    }

                    // Code 235 loads the udmove texture as a static tile in block. Other methods
                    // build MoveBlock objects from the same texture.
                    if (data[j, i] == 235)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/udmove");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 236 builds a silver warp to stage 8 with a 16 by 48 box, shifted 16
                    // pixels right of its cell.
                    if (data[j, i] == 236)
                    {
                        warpblock[warpblockcount] = new Block();
                        // Each warp gets three SpriteAnimation objects. Only animimg and animimg2
                        // are initialized in this method; trance is only created.
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Silver;
                        // Both layers use the 96 by 96 size and the (48, 32) vector, so they stay
                        // aligned with each other.
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 32), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 32), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(16, 48);
                        warpblock[warpblockcount].warpstage = 8;
                        // For a cell in column 10 this gives X = 16 + 320 = 336, while Y stays on
                        // the cell top.
                        warpblock[warpblockcount].pos.X = 16 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        // The warp is kept only when at least six stages are cleared; with
                        // clearStage 5 the slot is set to null.
                        if (Game1.clearStage < 6)
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }

                    // Codes 240 to 245 are the warps to stages 1 to 6, each with its own color.
                    // Each is removed once Game1.getItem holds the item of its stage.
                    if (data[j, i] == 240)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        // A color is assigned unless clearStage is exactly 2 and rannyu is false;
                        // in that one case no color is set here.
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.LawnGreen;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        // Codes 240 to 242 use a 96 by 96 box at the cell position. Codes 243 to
                        // 245 use a 30 by 96 box shifted 64 pixels right.
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 1;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        // After the stage-1 item is collected, this warp's slot is set to null and
                        // nothing is drawn there.
                        if (Game1.getItem[1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    // Code 241 is the orange warp to stage 2, removed once getItem[2] is set.
                    if (data[j, i] == 241)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.Orange;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 2;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[2])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    // Code 242 is the aqua warp to stage 3, removed once getItem[3] is set.
                    if (data[j, i] == 242)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.Aqua;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 3;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[3])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    // Code 243 is the yellow warp to stage 4. Its X is 64 + 32*i, so a cell in
                    // column 5 puts it at 224.
                    if (data[j, i] == 243)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.Yellow;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 4;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[4])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    // Code 244 is the blue warp to stage 5, laid out like code 243.
                    if (data[j, i] == 244)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.DodgerBlue;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 5;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[5])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    // Code 245 is the orchid warp to stage 6, laid out like codes 243 and 244.
                    if (data[j, i] == 245)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        if (Game1.clearStage != 2 || rannyu)
                            warpblock[warpblockcount].color = Color.MediumOrchid;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 6;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[6])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }

                    if (data[j, i] == 236)
                    {
                        //ソウル
                        item[7] = new Item();
                        item[7].img = new SpriteAnimation();
                        item[7].img2 = new SpriteAnimation();
                        item[7].img.Initialize(content, "item/item7", 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        item[7].img2.Initialize(content, "item/itemflash", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);

                        item[7].pos.X = Map.mapTipSize * i;
                        item[7].pos.Y = Map.mapTipSize * j;

                        item[7] = null;
                    }
                    if (data[j, i] == 236)
                    {
                        boss = new Boss();
                        boss.Initialize();
                        boss.stage = 10;
                        boss.Load(content);
                        boss.pos.X = Map.mapTipSize * i;
                        boss.pos.Y = Map.mapTipSize * j;
                        boss = null;
                    }

                    //唯一の手がかり
                    if (data[j, i] == 247)
                    {
                        // Code 247 places the item of slot 7 unless Game1.getItem[7] is already
                        // set. All cells with this code write the same slot, so the last one
                        // scanned is the one kept.
                        item[7] = new Item();
                        item[7].img = new SpriteAnimation();
                        item[7].img2 = new SpriteAnimation();
                        // img uses the item's own item7 sheet; img2 uses the shared itemflash
                        // sheet with a (16, 16) vector.
                        item[7].img.Initialize(content, "item/item7", 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        item[7].img2.Initialize(content, "item/itemflash", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);

                        item[7].pos.X = Map.mapTipSize * i;
                        item[7].pos.Y = Map.mapTipSize * j;

                        // The check comes after building, so the textures are loaded even when the
                        // item is then dropped.
                        if (Game1.getItem[7])
                            item[7] = null;
                    }

                    // Code 248 adds a breakblock with kyoudo 2 using the stage-0 blockb texture.
                    if (data[j, i] == 248)
                    {
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage0/blockb");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }

                    // Code 250 loads block0-8, the texture that code 10 uses in InitializeMap0.
                    if (data[j, i] == 250)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 254 is a plain stage-1 block. Unlike code 1 in InitializeMap8, it does
                    // not set delete.
                    if (data[j, i] == 254)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 64 adds a background at 512 pixels per column and 448 per row. A cell
                    // at column 1, row 0 puts it at (512, 0).
                    if (data[j, i] == 64)
                    {
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage7/jouheki0");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        backcount++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the stage-0 map, whose size depends on Game1.HardMode. Hard mode reads
        /// csv/stage0H.csv into 20 rows by 86 columns; normal mode reads csv/stage0.csv into 20 by
        /// 208. Besides tiles it places message signs, moving platforms, a warp to stage 10, slimes
        /// and a boss, and code 23 writes Game1.bossScroll.
        /// </summary>
        public void InitializeMap0(ContentManager content)
        {
            if (Game1.HardMode)
            {
                // 80 + 6 gives 86 columns. data is [rows, columns], so dataY is the first
                // dimension of the allocation.
                dataX = 80 + 6;
                dataY = 20;
                data = new int[dataY, dataX];
            }
            else
            {
                // 192 + 16 gives 208 columns for normal mode; both modes use 20 rows.
                dataX = 192 + 16;
                dataY = 20;
                data = new int[dataY, dataX];
            }

            // The conditional appends H in hard mode, so MapRead opens csv/stage0H.csv instead of
            // csv/stage0.csv.
            MapRead("0" + (Game1.HardMode ? "H" : ""));
            // Both loops use dataX and dataY, which always match the dimensions just allocated.
            for (int i = 0; i < dataX; i++)
            {
                for (int j = 0; j < dataY; j++)
                {
                    //ブロック
                    if (data[j, i] == 1)
                    {
                        // Code 1 places a bblock tile with delete set; no other code in this
                        // method sets delete.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/bblock");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].delete = true;
                        blockcount++;
                    }

                    // Code 2 is the unrotated stage-0 blockheimen tile; code 6 is its turned form.
                    if (data[j, i] == 2)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Codes 3 and 8 load the same blockkadounderright texture with no other
                    // difference.
                    if (data[j, i] == 3)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkadounderright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Codes 4 and 5 both use blockkabe: 4 turned by 180, 5 unrotated.
                    if (data[j, i] == 4)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 5)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 6)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    // Code 7 places the stage-0 blocktuti tile.
                    if (data[j, i] == 7)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blocktuti");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 8)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkadounderright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 9 places the stage-0 blockkadounderleft tile.
                    if (data[j, i] == 9)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkadounderleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 10)
                    {
                        //0,10black
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 11 is a subblock, which Draw renders before the main tiles.
                    if (data[j, i] == 11)
                    {
                        subblock[subblockcount] = new Block();
                        subblock[subblockcount].img = content.Load<Texture2D>("map/stage0/sub");
                        subblock[subblockcount].pos.X = Map.mapTipSize * i;
                        subblock[subblockcount].pos.Y = Map.mapTipSize * j;
                        subblockcount++;
                    }

                    // Code 12 places a background at 512 pixels per column and stores the same X
                    // in motoPos; column 3 gives 1536 for both. Y is always 0, whatever the row.
                    if (data[j, i] == 12)
                    {
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage0/back");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].motoPos.X = 512 * i;
                        back[backcount].pos.Y = 0;
                        backcount++;
                    }

                    // Code 14 adds a stage-0 breakblock with kyoudo 0.
                    if (data[j, i] == 14)
                    {
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage0/breakblock");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 0;
                        breakblockcount++;
                    }

                    // Codes 15 to 17 are message tiles with messageNum 1 to 3, each paired with a
                    // 224 by 143 picture animation.
                    if (data[j, i] == 15)
                    {
                        animsubblock[animsubblockcount] = new Block();
                        animsubblock[animsubblockcount].messageNum = 1;
                        // Initialize receives a null texture path and (32, 32) as its position
                        // argument. pos is assigned after this call, so the cell position written
                        // below replaces whatever Initialize stored.
                        animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                        // animimg is assigned after Initialize, so this animation is the one that
                        // Update and AnimDraw use for the tile.
                        animsubblock[animsubblockcount].animimg = new SpriteAnimation();
                        animsubblock[animsubblockcount].animimg.
                            Initialize(content, "osie/kai1n", 2, 2, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        animsubblock[animsubblockcount].pos.X = Map.mapTipSize * i;
                        animsubblock[animsubblockcount].pos.Y = Map.mapTipSize * j;
                        animsubblockcount++;
                    }
                    // Sign 2 uses kai2n with a (0, 80) vector, where sign 1 uses (100, 112).
                    if (data[j, i] == 16)
                    {
                        animsubblock[animsubblockcount] = new Block();
                        animsubblock[animsubblockcount].messageNum = 2;
                        animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                        animsubblock[animsubblockcount].animimg = new SpriteAnimation();
                        animsubblock[animsubblockcount].animimg.
                            Initialize(content, "osie/kai2n", 2, 2, 1, new Vector2(224, 143), new Vector2(0, 80), 0.01f, true);
                        animsubblock[animsubblockcount].pos.X = Map.mapTipSize * i;
                        animsubblock[animsubblockcount].pos.Y = Map.mapTipSize * j;
                        animsubblockcount++;
                    }
                    // Sign 3 uses kai3 with the same (0, 80) vector as sign 2.
                    if (data[j, i] == 17)
                    {
                        animsubblock[animsubblockcount] = new Block();
                        animsubblock[animsubblockcount].messageNum = 3;
                        animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                        animsubblock[animsubblockcount].animimg = new SpriteAnimation();
                        animsubblock[animsubblockcount].animimg.
                            Initialize(content, "osie/kai3", 2, 2, 1, new Vector2(224, 143), new Vector2(0, 80), 0.01f, true);
                        animsubblock[animsubblockcount].pos.X = Map.mapTipSize * i;
                        animsubblock[animsubblockcount].pos.Y = Map.mapTipSize * j;
                        animsubblockcount++;
                    }

                    // Code 19 places the stage-0 kadoright tile.
                    if (data[j, i] == 19)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 20 places the stage-0 blockleft tile.
                    if (data[j, i] == 20)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/blockleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 21 adds a setboss check tile, which Map stores but neither updates nor
                    // draws.
                    if (data[j, i] == 21)
                    {
                        checkblock[checkblockcount] = new Block();
                        checkblock[checkblockcount].img = content.Load<Texture2D>("map/setboss");
                        checkblock[checkblockcount].pos.X = Map.mapTipSize * i;
                        checkblock[checkblockcount].pos.Y = Map.mapTipSize * j;
                        checkblockcount++;
                    }
                    // Code 22 adds an up-down platform. Its start Y is copied into motoposud.Y as
                    // its origin, and checklock starts false.
                    if (data[j, i] == 22)
                    {
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    // Code 23 is the same platform but also sets Game1.bossScroll.X to its X plus
                    // 20; column 150 gives 4820. If several code-23 cells exist, the one scanned
                    // last, in the rightmost column, decides the value.
                    if (data[j, i] == 23)
                    {
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;

                        Game1.bossScroll.X = mblock[mblockcount].posud.X + 20;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }

                    // Code 252 adds the warp to stage 10 using the warp1 and warp2 sheets, with a
                    // 32 by 32 box and no color or progress check.
                    if (data[j, i] == 252)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp1", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp2", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(32, 32);
                        warpblock[warpblockcount].warpstage = 10;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;
                        warpblockcount++;
                    }
                    // Code 253 replaces the boss with a stage-0 boss. Here stage is assigned after
                    // Initialize has run but before Load.
                    if (data[j, i] == 253)
                    {
                        boss = new Boss();
                        boss.Initialize();
                        boss.stage = 0;
                        boss.Load(content);
                        boss.pos.X = Map.mapTipSize * i;
                        boss.pos.Y = Map.mapTipSize * j;

                    }

                    // Code 254 adds a slime whose stage is set to 0 after Initialize and before
                    // Load.
                    if (data[j, i] == 254)
                    {
                        slime[slimecount] = new Slime();
                        slime[slimecount].Initialize();
                        slime[slimecount].stage = 0;
                        slime[slimecount].Load(content);
                        slime[slimecount].pos.X = Map.mapTipSize * i;
                        slime[slimecount].pos.Y = Map.mapTipSize * j;
                        // Vector2 is a struct, so motopos gets its own copy of the spawn position
                        // and later changes to pos do not alter it.
                        slime[slimecount].motopos = slime[slimecount].pos;

                        slimecount++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds any stage that uses the shared cell-code table. It reads
        /// csv/stage&lt;playStage&gt;.csv into 40 rows by 216 columns, or 15 by 16 for stage 13.
        /// Texture paths are built from playStage, so a code-2 tile in stage 3 loads
        /// map/stage3/blockheimen. bossRushNum is used only in stage 13, where it gives the boss
        /// its stage.
        /// </summary>
        public void InitializeMap(ContentManager content, byte bossRushNum, byte playStage)
        {
            // MapRead stops only after filling dataY rows, so the CSV file needs at least that
            // many lines, and no line may hold more than dataX cells.
            if (playStage == 13)
            {
                dataX = 16;
                dataY = 15;
            }
            else
            {
                dataX = 216;
                dataY = 40;
            }

            // Allocated as [rows, columns] to match the data[j, i] indexing below.
            data = new int[dataY, dataX];
            // "" + playStage turns the byte into text, so stage 3 reads csv/stage3.csv.
            MapRead("" + playStage);
            // Reset because only the stage-5 backgrounds below raise it, and Back.Update receives
            // it every frame.
            maxBackPosX = 0;
            for (int i = 0; i < dataX; i++)
            {
                for (int j = 0; j < dataY; j++)
                {
                    // Pixel position of the cell; column 4, row 2 gives (128, 64). The tiles built
                    // with Block.Initialize take this value.
                    Vector2 pos = new Vector2(
                        Map.mapTipSize * i,
                        Map.mapTipSize * j);

                    //ブロック
                    if (data[j, i] == 1)
                    {
                        // Code 1 uses the common block texture and sets delete, as does code 24.
                        block[blockcount] = new Block();
                        // The assignment inside the argument list sets the tile's type field to
                        // NORMAL and passes that same value, so the field is already set when
                        // Initialize runs.
                        block[blockcount].Initialize("map/common/block", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].delete = true;
                        blockcount++;
                    }

                    // Codes 2 to 15 load textures from the folder of the current stage, so each
                    // stage folder used with these codes needs the named texture.
                    if (data[j, i] == 2)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockheimen", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }

                    // Code 3 is the turned form of the code-2 blockheimen tile.
                    if (data[j, i] == 3)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockheimen", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    // Codes 4 and 5 place blockkabe, 5 turned by 180.
                    if (data[j, i] == 4)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkabe", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }

                    if (data[j, i] == 5)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkabe", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    // Codes 10 and 11 place blockkadoleft, 11 turned.
                    if (data[j, i] == 10)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkadoleft", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }

                    if (data[j, i] == 11)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkadoleft", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    // Codes 12 and 13 place blockkadoright, 13 turned.
                    if (data[j, i] == 12)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkadoright", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }
                    if (data[j, i] == 13)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blockkadoright", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    // Code 14 places the stage's blocktuti tile.
                    if (data[j, i] == 14)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/blocktuti", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }

                    // Code 15 places the stage's plain block tile.
                    if (data[j, i] == 15)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage" + playStage + "/block", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        blockcount++;
                    }

                    // Code 209 places back1, or, in stage 14, an animated map/yozora2 background
                    // flagged with anim.
                    if (data[j, i] == 209)
                    {//背景小
                        back[backcount] = new Back();
                        if (playStage == 14)
                        {
                            back[backcount].animImg = new SpriteAnimation();
                            back[backcount].anim = true;
                            back[backcount].animImg.Initialize(content, "map/yozora2", 4, 4, 1, new Vector2(512, 448), new Vector2(0, 0), 0.1f, true);
                        }
                        else
                            back[backcount].img = content.Load<Texture2D>("map/stage"+playStage+"/back1");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        // Only stage 5 adds clouds. Every stage-5 background gets a cloudPos, but
                        // only background slots 0, 3, 6 and so on get a cloud texture, chosen by a
                        // random number. backcount is tested before it is incremented, so it is
                        // this background's own index.
                        if (playStage == 5)
                        {
                            if (backcount % 3 == 0)
                            {
                                random = Game1.rand.Next(1, 3);
                                back[backcount].cloud = content.Load<Texture2D>("map/stage5/cloud" + random);
                            }
                            // cloudPos starts at the background position. maxBackPosX follows the
                            // largest X, so backgrounds in columns 0 to 4 leave it at 2048.
                            back[backcount].cloudPos = back[backcount].pos;
                            if (maxBackPosX < back[backcount].pos.X)
                                maxBackPosX = back[backcount].pos.X;
                        }

                        backcount++;
                    }

                    // Code 210 places back2 of the current stage at the 512 by 448 background
                    // step.
                    if (data[j, i] == 210)
                    {//背景大
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage"+playStage+"/back2");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        backcount++;
                    }

                    // Code 211 places back3 the same way.
                    if (data[j, i] == 211)
                    {//背景
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage"+playStage+"/back3");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        backcount++;
                    }

                    // Code 212 adds a stage-0 breakblock with kyoudo 0.
                    if (data[j, i] == 212)
                    {
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage0/breakblock");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 0;
                        breakblockcount++;
                    }
                    // Code 213 adds a blockspeed breakblock with speedatack set; kyoudo is left
                    // unset here.
                    if (data[j, i] == 213)
                    {
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage3/blockspeed");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].speedatack = true;
                        breakblockcount++;
                    }

                    // Code 214 adds a blockb2 breakblock with kyoudo 2.
                    if (data[j, i] == 214)
                    {
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }
                    // Code 224 places a block0-8 tile. In stage 14 it is flagged
                    // TransparencyBlock, which makes Update call blockupdate on it.
                    if (data[j, i] == 224)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        if (playStage == 14)
                            block[blockcount].TransparencyBlock = true;
                        blockcount++;
                    }

                    // Code 225 adds a setboss check tile.
                    if (data[j, i] == 225)
                    {
                        checkblock[checkblockcount] = new Block();
                        checkblock[checkblockcount].img = content.Load<Texture2D>("map/setboss");
                        checkblock[checkblockcount].pos.X = Map.mapTipSize * i;
                        checkblock[checkblockcount].pos.Y = Map.mapTipSize * j;
                        checkblockcount++;
                    }
                    // Code 226 adds an up-down platform. posud holds the cell position and pos is
                    // set to (-32, 0).
                    if (data[j, i] == 226)
                    {
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].pos = new Vector2(-Map.mapTipSize, 0);
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    // Code 227 is the code-226 platform and also sets Game1.bossScroll.X to its X
                    // plus 20; the last such cell scanned decides the value.
                    if (data[j, i] == 227)
                    {
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].pos = new Vector2(-Map.mapTipSize, 0);
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;

                        Game1.bossScroll.X = mblock[mblockcount].posud.X + 20;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }

                    // Code 233 places an Elevator tile marked lift, with its size set to 32 by 32.
                    if (data[j, i] == 233)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage12/Elevator");
                        block[blockcount].size = new Vector2(32, 32);
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].lift = true;
                        blockcount++;
                    }

                    //壊れるブロック
                    if (data[j, i] == 229)
                    {
                        // Code 229 stores only a position in kblock; no texture is set here.
                        // kblock is updated and drawn only when playStage is 4.
                        kblock[kblockcount] = new Block();
                        kblock[kblockcount].pos.X = Map.mapTipSize * i;
                        kblock[kblockcount].pos.Y = Map.mapTipSize * j;

                        kblockcount++;
                    }

                    // Code 20 adds a doro animation whose frame is 36 pixels tall with a (0, 4)
                    // vector, and sets the doro flag.
                    if (data[j, i] == 20)
                    {
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/doro", 1, 1, 1,
                            new Vector2(32, 36), new Vector2(0, 4), 0.05f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].doro = true;
                        animblockcount++;
                    }
                    //草
                    if (data[j, i] == 21)
                    {
                        // Code 21 places a static bou1 subblock.
                        subblock[subblockcount] = new Block();
                        subblock[subblockcount].img = content.Load<Texture2D>("map/common/bou1");

                        subblock[subblockcount].pos.X = Map.mapTipSize * i;
                        subblock[subblockcount].pos.Y = Map.mapTipSize * j;
                        subblockcount++;
                    }

                    // Code 22 places a bou2 AniBlock one tile above its cell, stores that Y in
                    // moto.Y, then adds Game1.rand.Next(0, 130) to pos.Y only. Row 10 gives moto.Y
                    // 288, and pos.Y is 288 plus the random value.
                    if (data[j, i] == 22)
                    {
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/common/bou2", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j - Map.mapTipSize;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;

                        random = Game1.rand.Next(0, 65 * 2);

                        ablock[ablockcount].pos.Y += random;

                        ablock[ablockcount].stage = 1;

                        ablockcount++;
                    }


                    // Code 23 adds a sandanim animation with stage 2.
                    if (data[j, i] == 23)
                    {
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/sandanim", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 2;
                        animblockcount++;
                    }

                    // Code 24 places a saboblock through Block.Initialize and sets delete.
                    if (data[j, i] == 24)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/common/saboblock", false, pos, size, block[blockcount].type = Block.TYPE.NORMAL, content);
                        block[blockcount].delete = true;
                        blockcount++;
                    }

                    // Code 25 adds a water animation with stage 3.
                    if (data[j, i] == 25)
                    {
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/water", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 3;
                        animblockcount++;
                    }

                    // Code 26 is a toge AniBlock with rakka set and moto.Y at its cell top, stage
                    // 3.
                    if (data[j, i] == 26)
                    {
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/common/toge", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                        ablock[ablockcount].rakka = true;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;
                        ablock[ablockcount].stage = 3;

                        // A spike whose Y is 96 or more, which means row 3 or lower, also gets a
                        // water tile in animblock at the same cell; rows 0 to 2 get none.
                        if (ablock[ablockcount].pos.Y >= 96)
                        {//とげの下に水を敷く
                            animblock[animblockcount] = new Block();
                            animblock[animblockcount].animimg = new SpriteAnimation();
                            animblock[animblockcount].animimg.Initialize(content, "map/common/water", 11, 11, 1,
                                new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                            animblock[animblockcount].pos.X = Map.mapTipSize * i;
                            animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                            animblock[animblockcount].motopos = animblock[animblockcount].pos;
                            animblock[animblockcount].stage = 3;
                            animblockcount++;
                        }

                        ablockcount++;
                    }


                    //上
                    if (data[j, i] == 28)
                    {
                        // Code 28 adds an upward wind tile with stage 5.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/windup", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.6f, true);
                        animblock[animblockcount].wind = Block.Wind.Up;

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 5;
                        animblockcount++;
                    }
                    //下
                    if (data[j, i] == 29)
                    {
                        // Code 29 adds a downward wind tile with stage 5.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/winddown", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.6f, true);
                        animblock[animblockcount].wind = Block.Wind.Down;

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 5;
                        animblockcount++;
                    }
                    //左
                    if (data[j, i] == 30)
                    {
                        // Code 30 adds a leftward wind tile with stage 5.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/windleft", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.6f, true);
                        animblock[animblockcount].wind = Block.Wind.Left;

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 5;
                        animblockcount++;
                    }

                    // Code 32 places poison 16 pixels below its cell top, the same 16 as its
                    // animation's (0, 16) vector; row 5 gives Y = 176.
                    if (data[j, i] == 32)
                    {//毒画面外の上に毒を敷く
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/common/poison", 8, 8, 1,
                            new Vector2(32, 32), new Vector2(0, 16), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j + 16;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;

                        ablockcount++;
                    }

                    // Codes 33 to 36 all place a deleteblock tile. jun = code - 32 numbers them 1
                    // to 4, so code 35 gets jun 3. Their stage 6 makes Update call blockupdate on
                    // them.
                    if (data[j, i] == 33 || data[j, i] == 34 || data[j, i] == 35 || data[j, i] == 36)
                    {//消える足場
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = (byte)(data[j, i] - 32);
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }

                    // Code 230 adds a gachaman to animblock2, tinted by stage with the same color
                    // table as the warps of InitializeMapselect; stages outside 1 to 6 use White.
                    if (data[j, i] == 230)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        switch (playStage)
                        {
                            case 1:
                                animblock2[animblock2count].color = Color.LawnGreen;
                                break;
                            case 2:
                                animblock2[animblock2count].color = Color.Orange;
                                break;
                            case 3:
                                animblock2[animblock2count].color = Color.Aqua;
                                break;
                            case 4:
                                animblock2[animblock2count].color = Color.Yellow;
                                break;
                            case 5:
                                animblock2[animblock2count].color = Color.DodgerBlue;
                                break;
                            case 6:
                                animblock2[animblock2count].color = Color.MediumOrchid;
                                break;
                            default:
                                animblock2[animblock2count].color = Color.White;
                                break;
                        }

                        animblock2[animblock2count].animimg.Initialize(content, "map/gachaman", 7, 7, 1,
                            new Vector2(55, 64), new Vector2(0, 0), 0.2f, true);
                        animblock2[animblock2count].size = new Vector2(32, 32);
                        // The sprite is shifted 4 pixels left of its cell, while size stays 32 by
                        // 32.
                        animblock2[animblock2count].pos.X = -4 + (Map.mapTipSize * i);
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }

                    // Code 232 places a map/color tile tinted with the same per-stage color table.
                    if (data[j, i] == 232)
                    {
                        block[blockcount] = new Block();
                        switch (playStage)
                        {
                            case 1:
                                block[blockcount].color = Color.LawnGreen;
                                break;
                            case 2:
                                block[blockcount].color = Color.Orange;
                                break;
                            case 3:
                                block[blockcount].color = Color.Aqua;
                                break;
                            case 4:
                                block[blockcount].color = Color.Yellow;
                                break;
                            case 5:
                                block[blockcount].color = Color.DodgerBlue;
                                break;
                            case 6:
                                block[blockcount].color = Color.MediumOrchid;
                                break;
                            default:
                                block[blockcount].color = Color.White;
                                break;
                        }
                        block[blockcount].img = content.Load<Texture2D>("map/color");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    // Code 231 builds this stage's item in item[playStage], so playStage must be 0
                    // to 8 or the index throws. The item is set to null right away if
                    // Game1.getItem already holds it.
                    if (data[j, i] == 231)
                    {
                        item[playStage] = new Item();
                        item[playStage].img = new SpriteAnimation();
                        item[playStage].img2 = new SpriteAnimation();
                        item[playStage].img.Initialize(content, "item/item" + playStage, 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        item[playStage].img2.Initialize(content, "item/itemflash", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);

                        item[playStage].pos.X = Map.mapTipSize * i;
                        // motopos.Y keeps the starting height while pos.Y holds the current one.
                        item[playStage].motopos.Y = Map.mapTipSize * j;
                        item[playStage].pos.Y = Map.mapTipSize * j;

                        if (Game1.getItem[playStage])
                            item[playStage] = null;
                    }

                    //スライム
                    if (data[j, i] == 240)
                    {
                        // Code 240 adds a slime with stage 1. Here stage is set before Initialize
                        // and Load, so both already see it.
                        slime[slimecount] = new Slime();
                        slime[slimecount].stage = 1;
                        slime[slimecount].Initialize();
                        slime[slimecount].Load(content);
                        slime[slimecount].pos.X = Map.mapTipSize * i;
                        slime[slimecount].pos.Y = Map.mapTipSize * j;
                        slime[slimecount].motopos = slime[slimecount].pos;

                        slimecount++;
                    }
                    //sabo
                    if (data[j, i] == 241)
                    {
                        // Code 241 adds a ZakoA whose stage is playStage. In stage 2 it sits 96
                        // pixels (three tiles) below its cell; elsewhere it sits on the cell.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = playStage;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        if (zakoa[zakoacount].stage == 2)
                        {
                            zakoa[zakoacount].pos.Y = Map.mapTipSize * j+96;
                        }
                        else
                        {
                            zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        }
                        // Copied after the stage-2 shift, so motopos holds the final spawn
                        // position.
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;

                        zakoacount++;
                        // In stage 3, each such enemy also gets a water tile in animblock at its
                        // cell.
                        if (playStage == 3)
                        {
                            animblock[animblockcount] = new Block();
                            animblock[animblockcount].animimg = new SpriteAnimation();
                            animblock[animblockcount].animimg.Initialize(content, "map/common/water", 11, 11, 1,
                                new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                            animblock[animblockcount].pos.X = Map.mapTipSize * i;
                            animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                            animblock[animblockcount].stage = 3;
                            animblockcount++;
                        }
                    }

                    //zakob
                    if (data[j, i] == 242)
                    {
                        // Code 242 adds a ZakoB with stage playStage at its cell.
                        zakob[zakobcount] = new ZakoB();
                        zakob[zakobcount].stage = playStage;
                        zakob[zakobcount].Initialize();
                        zakob[zakobcount].Load(content);
                        zakob[zakobcount].pos.X = Map.mapTipSize * i;
                        zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                        zakob[zakobcount].motopos = zakob[zakobcount].pos;

                        zakobcount++;
                    }

                    // Code 243 replaces the boss. In stage 13 its stage comes from bossRushNum, in
                    // every other stage from playStage; the rest of the setup is the same.
                    if (data[j, i] == 243)
                    {
                        boss = new Boss();
                        if (playStage != 13)
                        {
                            boss.stage = playStage;
                            boss.Initialize();
                            boss.Load(content);
                            boss.pos.X = Map.mapTipSize * i;
                            boss.pos.Y = Map.mapTipSize * j;
                            boss.motopos = boss.pos;
                        }
                        else
                        {
                            boss.stage = bossRushNum;
                            boss.Initialize();
                            boss.Load(content);
                            boss.pos.X = Map.mapTipSize * i;
                            boss.pos.Y = Map.mapTipSize * j;
                            boss.motopos = boss.pos;
                        }

                    }
                }
            }
        }
        /// <param name="content">ファイル読み込み用</param>
        public void InitializeMap7(ContentManager content)
        {
            // Stage 7 reads a fixed 15 by 63 grid from csv/stage7.csv. Each code-1 tile there also
            // adds one background.
            data = new int[15, 63];//配列宣言
            MapRead("7");
            for (int i = 0; i < 63; i++)
            {
                for (int j = 0; j < 15; j++)
                {
                    //ブロック
                    if (data[j, i] == 1)
                    {
                        // Code 1 places a stage-1 block with delete set.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].delete = true;

                        blockcount++;

                        // Backgrounds here are placed by background count, not by tile position:
                        // the nth code-1 tile (n from 0) puts its background at X = 512*n. Five
                        // code-1 tiles give backgrounds at 0, 512, 1024, 1536 and 2048.
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage7/back");
                        back[backcount].pos.X = 512 * backcount;
                        back[backcount].motoPos.X = 512 * backcount;
                        back[backcount].pos.Y = 0;

                        backcount++;
                    }
                    if (data[j, i] == 2)
                    {
                        // Code 2 adds a setboss check tile.
                        checkblock[checkblockcount] = new Block();
                        checkblock[checkblockcount].img = content.Load<Texture2D>("map/setboss");
                        checkblock[checkblockcount].pos.X = Map.mapTipSize * i;
                        checkblock[checkblockcount].pos.Y = Map.mapTipSize * j;
                        checkblockcount++;
                    }
                    if (data[j, i] == 3)
                    {
                        // Code 3 adds an up-down platform with its origin stored in motoposud.Y.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    if (data[j, i] == 4)
                    {
                        // Code 4 is the same platform and also sets Game1.bossScroll.X to its X
                        // plus 20.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;

                        Game1.bossScroll.X = mblock[mblockcount].posud.X + 20;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    if (data[j, i] == 5)
                    {
                        // Code 5 places a block0-8 tile.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;

                        blockcount++;
                    }


                    if (data[j, i] == 252)
                    {
                        // Code 252 is the warp to stage 10 with a 1 by 96 box and a (64, 0) vector
                        // on both layers.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp1", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp2", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(1, 96);
                        warpblock[warpblockcount].warpstage = 10;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        warpblockcount++;
                    }

                    if (data[j, i] == 251)
                    {
                        // Code 251 is a white map/color tile in subblock, drawn behind the main
                        // tiles; code 253 places the same tile in block.
                        subblock[subblockcount] = new Block();
                        subblock[subblockcount].color = Color.White;
                        subblock[subblockcount].img = content.Load<Texture2D>("map/color");

                        subblock[subblockcount].pos.X = Map.mapTipSize * i;
                        subblock[subblockcount].pos.Y = Map.mapTipSize * j;
                        subblockcount++;
                    }

                    if (data[j, i] == 253)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].color = Color.White;
                        block[blockcount].img = content.Load<Texture2D>("map/color");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;

                        blockcount++;

                    }

                    if (data[j, i] == 254)
                    {
                        // Code 254 sets a stage-7 boss at its cell; motopos is not set here.
                        boss = new Boss();
                        boss.stage = 7;
                        boss.Initialize();
                        boss.Load(content);
                        boss.pos.X = Map.mapTipSize * i;
                        boss.pos.Y = Map.mapTipSize * j;
                    }
                }
            }
        }
        /// <param name="content">ファイル読み込み用</param>
        public void InitializeMap8(ContentManager content)
        {
            // Stage 8 reads a 20 by 319 grid from csv/stage8.csv and mixes tiles, hazards and
            // enemies of the earlier stages, giving each enemy type a fixed stage number.
            data = new int[20, 319];//配列宣言
            MapRead("8");
            for (int i = 0; i < 319; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    //ブロック
                    if (data[j, i] == 1)
                    {
                        // Code 1 places a stage-1 block with delete set.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].delete = true;
                        blockcount++;
                    }

                    if (data[j, i] == 2)
                    {
                        // Codes 2 and 3 produce identical unrotated stage-1 blockheimen tiles.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 3)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 4)
                    {
                        // Code 4 places stage-1 blocktuti.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blocktuti");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 5)
                    {
                        // Code 5 adds the doro animation from the stage-1 folder with the doro
                        // flag.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/stage1/doro", 1, 1, 1,
                            new Vector2(32, 36), new Vector2(0, 4), 0.05f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].doro = true;
                        animblockcount++;
                    }

                    if (data[j, i] == 6)
                    {
                        // Codes 6 to 10 place stage-1 corners and flat tiles. 6, 9 and 10 are
                        // turned by 180; 7 and 8 are not.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 7)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 8)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 9)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 10)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 11)
                    {
                        // Codes 11 and 12 place stage-1 blockkabe, 11 turned.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 12)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 13)
                    {
                        // Codes 13 to 16 and 20 place stage-2 textures; only code 20, a blockkabe,
                        // is turned.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 14)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 15)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 16)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 17)
                    {
                        // Code 17 adds the stage-2 sandanim sheet with stage 2.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/stage2/sandanim", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 2;
                        animblockcount++;
                    }

                    if (data[j, i] == 20)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 18)
                    {
                        // Codes 18 and 19 both give stage-3 blocktuti.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blocktuti");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 19)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blocktuti");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 21)
                    {
                        // Codes 21 and 22 both give unrotated stage-3 blockheimen.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 22)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 23)
                    {
                        // Codes 23 and 24 place unrotated stage-3 corners; 29 and 30 are their
                        // turned forms.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 24)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 25)
                    {
                        // Code 25 places the plain stage-3 block.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 26)
                    {
                        // Codes 26 and 27 place stage-3 blockkabe, 27 turned.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 27)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 28)
                    {
                        // Code 28 is the turned stage-3 blockheimen.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 29)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 30)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 31)
                    {
                        // Code 31 places a blockbiribiri AniBlock with stage 4.
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/stage4/blockbiribiri", 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.3f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                        ablock[ablockcount].stage = 4;

                        // A tile whose Y is 232 or more also gets a stage-3 water tile at the same
                        // cell. Row 7 is at 224 and gets none; row 8 is at 256 and gets one.
                        if (ablock[ablockcount].pos.Y >= 232)
                        {
                            animblock[animblockcount] = new Block();
                            animblock[animblockcount].animimg = new SpriteAnimation();
                            animblock[animblockcount].animimg.Initialize(content, "map/stage3/water", 11, 11, 1,
                                new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                            animblock[animblockcount].pos.X = Map.mapTipSize * i;
                            animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                            animblock[animblockcount].stage = 3;
                            animblockcount++;
                        }

                        ablockcount++;
                    }

                    if (data[j, i] == 32)
                    {
                        // Code 32 places blockinv and code 33 blockup, both from stage 4.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/blockinv");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 33)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/blockup");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 34)
                    {
                        // Code 34 adds a blockflash animation to animblock with no stage set.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/stage4/blockflash", 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.05f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblockcount++;
                    }

                    if (data[j, i] == 35)
                    {
                        // Code 35 places the plain stage-4 block.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 41)
                    {
                        // Codes 41 to 44 place unrotated stage-5 textures; 49 and 50 are the
                        // turned corners.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 42)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkabe");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 43)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 44)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 45)
                    {//左
                        // Code 45 adds a leftward wind tile and code 46 an upward one, both stage
                        // 5.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/windleft", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.6f, true);
                        animblock[animblockcount].wind = Block.Wind.Left;

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 5;
                        animblockcount++;
                    }

                    if (data[j, i] == 46)
                    {//上
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/common/windup", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.6f, true);
                        animblock[animblockcount].wind = Block.Wind.Up;

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 5;
                        animblockcount++;
                    }

                    if (data[j, i] == 47)
                    {
                        // Code 47 places a stage-5 toge AniBlock with moto.Y at its cell top.
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/stage5/toge", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;
                        ablock[ablockcount].stage = 5;

                        ablockcount++;
                    }

                    if (data[j, i] == 48)
                    {
                        // Code 48 places a static senpuu tile.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/senpuu");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 49)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 50)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 51)
                    {
                        // Code 51 places poison 16 pixels below its cell top, as code 32 does in
                        // InitializeMap.
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/common/poison", 8, 8, 1,
                            new Vector2(32, 32), new Vector2(0, 16), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j + 16;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;

                        ablockcount++;
                    }

                    if (data[j, i] == 52)
                    {
                        // Code 52 is a stage-6 block with stage 6, so Update calls blockupdate on
                        // it like the disappearing platforms.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage6/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }

                    if (data[j, i] == 53)
                    {
                        // Codes 53 to 56 set jun 1 to 4 one by one, the same result that
                        // InitializeMap gets from code - 32.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = 1;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }

                    if (data[j, i] == 54)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = 2;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }

                    if (data[j, i] == 55)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = 3;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }

                    if (data[j, i] == 56)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = 4;
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }


                    if (data[j, i] == 57)
                    {
                        // Code 57 adds a setboss check tile.
                        checkblock[checkblockcount] = new Block();
                        checkblock[checkblockcount].img = content.Load<Texture2D>("map/setboss");
                        checkblock[checkblockcount].pos.X = Map.mapTipSize * i;
                        checkblock[checkblockcount].pos.Y = Map.mapTipSize * j;
                        checkblockcount++;
                    }

                    if (data[j, i] == 58)
                    {
                        // Code 58 adds an up-down platform with its origin in motoposud.Y.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }

                    if (data[j, i] == 59)
                    {
                        // Code 59 is the same platform and also sets Game1.bossScroll.X to its X
                        // plus 20.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;

                        Game1.bossScroll.X = mblock[mblockcount].posud.X + 20;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }


                    if (data[j, i] == 60)
                    {
                        // Code 60 places a block0-8 tile.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;

                        blockcount++;
                    }

                    if (data[j, i] == 61)
                    {
                        // Code 61 stores a position in kblock. Update and upDraw use kblock only
                        // when playStage is 4.
                        kblock[kblockcount] = new Block();
                        kblock[kblockcount].pos.X = Map.mapTipSize * i;
                        kblock[kblockcount].pos.Y = Map.mapTipSize * j;

                        kblockcount++;
                    }

                    if (data[j, i] == 62)
                    {
                        // Code 62 places a colorblock tinted Red.
                        block[blockcount] = new Block();
                        block[blockcount].color = Color.Red;
                        block[blockcount].img = content.Load<Texture2D>("map/colorblock");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 64)
                    {
                        // Code 64 adds a blockspeed breakblock with speedatack.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage3/blockspeed");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].speedatack = true;
                        breakblockcount++;
                    }
                    if (data[j, i] == 65)
                    {
                        // Code 65 adds a blockb2 breakblock with kyoudo 2.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }

                    //上向きとげ
                    if (data[j, i] == 66)
                    {
                        // Code 66 places the upward toge2 spike, stage 5, with moto.Y at its cell
                        // top.
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/stage5/toge2", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;
                        ablock[ablockcount].stage = 5;

                        ablockcount++;
                    }


                    if (data[j, i] == 67)
                    {
                        // Code 67 adds a stage-3 water animation.
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/stage3/water", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 3;
                        animblockcount++;
                    }

                    if (data[j, i] == 77)
                    {
                        // Code 77 places a jouheki0 background at the 512 by 448 background step.
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage7/jouheki0");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        backcount++;
                    }


                    //ガチャマン
                    if (data[j, i] == 243)
                    {
                        // Code 243 adds a red gachaman, 4 pixels left of its cell.
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].color = Color.Red;
                        animblock2[animblock2count].animimg.Initialize(content, "map/gachaman", 7, 7, 1,
                            new Vector2(55, 64), new Vector2(0, 0), 0.2f, true);
                        animblock2[animblock2count].size = new Vector2(32, 32);
                        animblock2[animblock2count].pos.X = -4 + (Map.mapTipSize * i);
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }

                    //ワープ
                    if (data[j, i] == 244)
                    {
                        // Code 244 is a red warp to stage 9, placed 16 pixels right of and one
                        // tile below its cell; row 4, column 2 gives (80, 160).
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Red;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(32, 32);
                        warpblock[warpblockcount].warpstage = 9;
                        warpblock[warpblockcount].pos.X = 16 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize + Map.mapTipSize * j;
                        warpblockcount++;
                    }



                    //ゴブリン
                    if (data[j, i] == 245)
                    {
                        // Code 245 adds a slime with stage 8.
                        slime[slimecount] = new Slime();
                        slime[slimecount].Initialize();
                        slime[slimecount].stage = 8;
                        slime[slimecount].Load(content);
                        slime[slimecount].pos.X = Map.mapTipSize * i;
                        slime[slimecount].pos.Y = Map.mapTipSize * j;
                        slime[slimecount].motopos = slime[slimecount].pos;
                        slimecount++;
                    }

                    //ガイコツくん
                    if (data[j, i] == 246)
                    {
                        // Codes 246 to 250 all add ZakoA and differ only in stage: 1, 2, 3, 5 and
                        // 6.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 1;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                    }
                    //ゴーストくん
                    if (data[j, i] == 247)
                    {
                        // Code 247 gives ZakoA stage 2; unlike InitializeMap, no 96-pixel shift is
                        // applied.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 2;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                    }
                    //サボ
                    if (data[j, i] == 248)
                    {
                        // Code 248 gives ZakoA stage 3 and also lays a water tile at its cell.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 3;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                        animblock[animblockcount] = new Block();
                        animblock[animblockcount].animimg = new SpriteAnimation();
                        animblock[animblockcount].animimg.Initialize(content, "map/stage3/water", 11, 11, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock[animblockcount].pos.X = Map.mapTipSize * i;
                        animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                        animblock[animblockcount].stage = 3;
                        animblockcount++;
                    }
                    //アッコさん
                    if (data[j, i] == 249)
                    {
                        // Code 249 gives ZakoA stage 5.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 5;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                    }
                    //ダンゴムシ
                    if (data[j, i] == 250)
                    {
                        // Code 250 gives ZakoA stage 6.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 6;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                    }
                    //コウモリくん
                    if (data[j, i] == 251)
                    {
                        // Codes 251 to 253 add ZakoB with stages 1, 3 and 6.
                        zakob[zakobcount] = new ZakoB();
                        zakob[zakobcount].stage = 1;
                        zakob[zakobcount].Initialize();
                        zakob[zakobcount].Load(content);
                        zakob[zakobcount].pos.X = Map.mapTipSize * i;
                        zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                        zakob[zakobcount].motopos = zakob[zakobcount].pos;
                        zakobcount++;
                    }
                    //ハイドラガスくん
                    if (data[j, i] == 252)
                    {
                        zakob[zakobcount] = new ZakoB();
                        zakob[zakobcount].stage = 3;
                        zakob[zakobcount].Initialize();
                        zakob[zakobcount].Load(content);
                        zakob[zakobcount].pos.X = Map.mapTipSize * i;
                        zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                        zakob[zakobcount].motopos = zakob[zakobcount].pos;
                        zakobcount++;
                    }
                    //にんにくくん
                    if (data[j, i] == 253)
                    {
                        zakob[zakobcount] = new ZakoB();
                        zakob[zakobcount].stage = 6;
                        zakob[zakobcount].Initialize();
                        zakob[zakobcount].Load(content);
                        zakob[zakobcount].pos.X = Map.mapTipSize * i;
                        zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                        zakob[zakobcount].motopos = zakob[zakobcount].pos;
                        zakobcount++;
                    }



                    if (data[j, i] == 254)
                    {
                        // Code 254 sets a stage-8 boss at its cell.
                        boss = new Boss();
                        boss.stage = 8;
                        boss.Initialize();
                        boss.Load(content);
                        boss.pos.X = Map.mapTipSize * i;
                        boss.pos.Y = Map.mapTipSize * j;
                    }
                }
            }
        }

        /// <param name="content">ファイル読み込み用</param>
        public void InitializeMap9(ContentManager content, bool RainbowMode)
        {
            // Stage 9 reads a 90 by 110 grid from csv/stage9.csv. RainbowMode only decides whether
            // the black warp of code 227 is built.
            data = new int[90, 110];//配列宣言
            MapRead("9");
            for (int i = 0; i < 110; i++)
            {
                for (int j = 0; j < 90; j++)
                {
                    //ブロック
                    if (data[j, i] == 2)
                    {
                        // Code 2 places a stage-1 block with delete set.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].delete = true;
                        blockcount++;

                    }
                    if (data[j, i] == 3)
                    {
                        // Code 3 places yougan0 as an AniBlock with stage 2. Codes 4 to 8 and 21
                        // to 23 place the other yougan sheets in animblock2 with no stage.
                        ablock[ablockcount] = new AniBlock();
                        ablock[ablockcount].img = new SpriteAnimation();
                        ablock[ablockcount].img.Initialize(content, "map/stage9/yougan0", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        ablock[ablockcount].pos.X = Map.mapTipSize * i;
                        ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                        ablock[ablockcount].moto.Y = ablock[ablockcount].pos.Y;
                        ablock[ablockcount].stage = 2;
                        ablockcount++;
                    }
                    if (data[j, i] == 4)
                    {
                        // Code 4 uses yougan1; code 5 uses yougan3 and code 6 yougan2, so the
                        // codes do not follow the sheet numbers.
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan1", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    if (data[j, i] == 5)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan3", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    if (data[j, i] == 6)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan2", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    // Code 7 uses yougan5 and code 8 uses yougan4.
                    if (data[j, i] == 7)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan5", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    if (data[j, i] == 8)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan4", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    // Codes 16 to 19 are disappearing platforms; jun = code - 15 maps them onto 1
                    // to 4.
                    if (data[j, i] == 16 || data[j, i] == 17 || data[j, i] == 18 || data[j, i] == 19)
                    {//消える足場
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/common/deleteblock");
                        block[blockcount].jun = (byte)(data[j, i] - 15);
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].stage = 6;
                        blockcount++;
                    }
                    if (data[j, i] == 21)
                    {
                        // Codes 21, 22 and 23 use yougan6, yougan7 and yougan8.
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan6", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);

                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    if (data[j, i] == 22)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan7", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }
                    if (data[j, i] == 23)
                    {
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].animimg.Initialize(content, "map/stage9/yougan8", 12, 12, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        animblock2[animblock2count].pos.X = Map.mapTipSize * i;
                        animblock2[animblock2count].pos.Y = Map.mapTipSize * j;

                        animblock2count++;
                    }

                    //吹き飛ばすブロック右
                    if (data[j, i] == 13)
                    {
                        // Code 13 adds a blockspeed breakblock with speedatack.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage3/blockspeed");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].speedatack = true;
                        breakblockcount++;
                    }
                    //吹き飛ばすブロック左
                    if (data[j, i] == 14)
                    {
                        // Code 14 adds a blockb2 breakblock with kyoudo 2.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }

                    if (data[j, i] == 15)
                    {
                        // Code 15 is a stage-9 moving block. It uses pos rather than posud and
                        // keeps its X in motoposud.X. Update calls its Update, and Draw its
                        // MoveDraw, only when playStage is 9.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/stage9/mblock", 7, 7, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].pos.X = Map.mapTipSize * i;
                        mblock[mblockcount].pos.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.X = mblock[mblockcount].pos.X;
                        mblockcount++;
                    }

                    if (data[j, i] == 1)
                    {
                        // Code 1 places a jouheki0 background at the background step.
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/stage7/jouheki0");
                        back[backcount].pos.X = 512 * i;
                        back[backcount].pos.Y = 448 * j;

                        backcount++;
                    }

                    if (data[j, i] == 9)
                    {
                        // Code 9 places a block0-8 tile.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;

                        blockcount++;
                    }


                    if (data[j, i] == 10)
                    {
                        // Code 10 adds a setboss check tile.
                        checkblock[checkblockcount] = new Block();
                        checkblock[checkblockcount].img = content.Load<Texture2D>("map/setboss");
                        checkblock[checkblockcount].pos.X = Map.mapTipSize * i;
                        checkblock[checkblockcount].pos.Y = Map.mapTipSize * j;
                        checkblockcount++;
                    }
                    if (data[j, i] == 11)
                    {
                        // Code 11 adds an up-down platform with its origin in motoposud.Y.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    if (data[j, i] == 12)
                    {
                        // Code 12 is the same platform and also sets Game1.bossScroll.X to its X
                        // plus 20.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/udmove", 1, 1, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].posud.X = Map.mapTipSize * i;
                        mblock[mblockcount].posud.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.Y = mblock[mblockcount].posud.Y;

                        Game1.bossScroll.X = mblock[mblockcount].posud.X + 20;
                        mblock[mblockcount].checklock = false;
                        mblockcount++;
                    }
                    if (data[j, i] == 24)
                    {//エレベーター
                        // Code 24 places a stage-7 lift tile.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage7/lift");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].lift = true;
                        blockcount++;
                    }
                    if (data[j, i] == 25)
                    {
                        // Code 25 is a stage-1 block with ground false, stage 9 and Transparency
                        // 0. Its stage 9 makes Update call lastupdate on it with the siamriskRoom
                        // flag.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].ground = false;
                        block[blockcount].stage = 9;
                        block[blockcount].Transparency = 0.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 26)
                    {
                        // Code 26 is the code-15 moving block with upgo set.
                        mblock[mblockcount] = new MoveBlock();
                        mblock[mblockcount].img = new SpriteAnimation();
                        mblock[mblockcount].img.Initialize(content, "map/stage9/mblock", 7, 7, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.4f, true);
                        mblock[mblockcount].upgo = true;
                        mblock[mblockcount].pos.X = Map.mapTipSize * i;
                        mblock[mblockcount].pos.Y = Map.mapTipSize * j;
                        mblock[mblockcount].motoposud.X = mblock[mblockcount].pos.X;
                        mblockcount++;
                    }
                    if (data[j, i] == 27)
                    {
                        // Code 27 adds a blockb2 breakblock with kyoudo 2.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                        breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }

                    if (data[j, i] == 208)
                    {
                        // Codes 208, 209, 224 and 225 are ramen tiles. size * new Vector2(i, j)
                        // multiplies component by component, giving the same (32*i, 32*j) as
                        // elsewhere. 208 and 209 are the turned forms of 225 and 224.
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage9/ramenright", false, size * new Vector2(i, j), size, Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 209)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage9/ramenleft", false, size * new Vector2(i, j), size, Block.TYPE.NORMAL, content);
                        block[blockcount].angle = 180.0f;

                        blockcount++;
                    }
                    if (data[j, i] == 224)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage9/ramenleft", false, size * new Vector2(i, j), size, Block.TYPE.NORMAL, content);
                        blockcount++;
                    }
                    if (data[j, i] == 225)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].Initialize("map/stage9/ramenright", false, size * new Vector2(i, j), size, Block.TYPE.NORMAL, content);
                        blockcount++;
                    }
                    if (data[j, i] == 226)
                    {
                        // Code 226 puts two breakblocks in one cell, both 16 pixels right of it: a
                        // blockb2 and a ramelan, each with kyoudo 2. The cell therefore uses two
                        // slots.
                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                        breakblock[breakblockcount].pos.X = 16 + Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;

                        breakblock[breakblockcount] = new Block();
                        breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage9/ramelan");
                        breakblock[breakblockcount].pos.X = 16 + Map.mapTipSize * i;
                        breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                        breakblock[breakblockcount].kyoudo = 2;
                        breakblockcount++;
                    }
                    // Skipped in RainbowMode; otherwise a black warp to stage 12 at its cell.
                    if (data[j, i] == 227 && RainbowMode == false)
                    {
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Black;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(32, 32);
                        warpblock[warpblockcount].warpstage = 12;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;
                        warpblockcount++;
                    }

                    // Code 248 places item 7 one tile above its cell, with motopos equal to pos. A
                    // second branch for the same code further down also adds a warp, so one cell
                    // yields both.
                    if (data[j, i] == 248)
                    {
                        //ソウル
                        item[7] = new Item();
                        item[7].img = new SpriteAnimation();
                        item[7].img2 = new SpriteAnimation();
                        item[7].img.Initialize(content, "item/item7", 2, 2, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        item[7].img2.Initialize(content, "item/itemflash", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);

                        item[7].motopos.X = Map.mapTipSize * i;
                        item[7].pos.X = Map.mapTipSize * i;
                        item[7].motopos.Y = -Map.mapTipSize + Map.mapTipSize * j;
                        item[7].pos.Y = -Map.mapTipSize + Map.mapTipSize * j;
                    }

                    //ガチャマン
                    if (data[j, i] == 249)
                    {
                        // Code 249 adds a red gachaman one tile above and 4 pixels left of its
                        // cell.
                        animblock2[animblock2count] = new Block();
                        animblock2[animblock2count].animimg = new SpriteAnimation();
                        animblock2[animblock2count].color = Color.Red;
                        animblock2[animblock2count].animimg.Initialize(content, "map/gachaman", 7, 7, 1,
                            new Vector2(55, 64), new Vector2(0, 0), 0.2f, true);
                        animblock2[animblock2count].size = new Vector2(32, 32);
                        animblock2[animblock2count].pos.X = -4 + (Map.mapTipSize * i);
                        animblock2[animblock2count].pos.Y = -Map.mapTipSize + Map.mapTipSize * j;

                        animblock2count++;
                    }


                    //ガイコツくん
                    if (data[j, i] == 251)
                    {
                        // Code 251 adds a ZakoA with stage 9.
                        zakoa[zakoacount] = new ZakoA();
                        zakoa[zakoacount].stage = 9;
                        zakoa[zakoacount].Initialize();
                        zakoa[zakoacount].Load(content);
                        zakoa[zakoacount].pos.X = Map.mapTipSize * i;
                        zakoa[zakoacount].pos.Y = Map.mapTipSize * j;
                        zakoa[zakoacount].motopos = zakoa[zakoacount].pos;
                        zakoacount++;
                    }




                    //コウモリくん
                    if (data[j, i] == 253)
                    {
                        // Code 253 adds a ZakoB with stage 9.
                        zakob[zakobcount] = new ZakoB();
                        zakob[zakobcount].stage = 9;
                        zakob[zakobcount].Initialize();
                        zakob[zakobcount].Load(content);
                        zakob[zakobcount].pos.X = Map.mapTipSize * i;
                        zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                        zakob[zakobcount].motopos = zakob[zakobcount].pos;
                        zakobcount++;
                    }



                    //ワープ
                    if (data[j, i] == 248)
                    {
                        // Second branch for code 248: a red warp to stage 12, 16 pixels right of
                        // and two tiles above the cell; row 20 gives Y = 640 - 64 = 576.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Red;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(32, 32);
                        warpblock[warpblockcount].warpstage = 12;
                        warpblock[warpblockcount].pos.X = 16 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = -Map.mapTipSize * 2 + Map.mapTipSize * j;
                        warpblockcount++;
                    }

                    if (data[j, i] == 250)
                    {
                        // Code 250 sets the stage-9 boss. pos.X starts 128 pixels left of
                        // motopos.X, and both Y values sit 11 pixels above the cell top.
                        boss = new Boss();
                        boss.stage = 9;
                        boss.Initialize();
                        boss.Load(content);
                        boss.pos.X = -128 + Map.mapTipSize * i;
                        boss.motopos.X = Map.mapTipSize * i;
                        boss.motopos.Y = -11 + Map.mapTipSize * j;
                        boss.pos.Y = -11 + Map.mapTipSize * j;
                    }
                }
            }
        }
        /// <param name="content">ファイル読み込み用</param>
        public void InitializeMap12(ContentManager content, bool[] bossRushClear)
        {
            // Stage 12 reads a 35 by 65 grid from csv/stage12.csv. bossRushClear needs at least
            // six entries, because codes 240 to 245 read indexes 0 to 5.
            data = new int[35, 65];//配列宣言
            MapRead("12");
            for (int i = 0; i < 65; i++)
            {
                for (int j = 0; j < 35; j++)
                {
                    //ブロック
                    if (data[j, i] == 11)
                    {
                        // Codes 11 to 54 use the same tile table as InitializeMapselect, including
                        // which codes are turned by 180.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 15)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 16)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 17)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 18)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 19)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage1/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 22)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 24)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 25)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 28)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage2/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 34)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 35)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 36)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 39)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 40)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 41)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage3/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    if (data[j, i] == 42)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockheimen");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }

                    if (data[j, i] == 44)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 45)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 46)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoright");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }
                    if (data[j, i] == 47)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage5/blockkadoleft");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].angle = 180.0f;
                        blockcount++;
                    }

                    // Codes 48 to 52 and 54 all load the stage-4 block and produce identical
                    // tiles; code 53 loads the stage-6 block.
                    if (data[j, i] == 48)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 49)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 50)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 51)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 52)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 53)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage6/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    if (data[j, i] == 54)
                    {
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage4/block");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }
                    
                    if (data[j, i] == 237)
                    {//エレベーター
                        // Code 237 places an Elevator tile marked lift, with size set by the
                        // single-value Vector2 constructor to 32 by 32.
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage12/Elevator");
                        block[blockcount].size = new Vector2(32);
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        block[blockcount].lift = true;
                        blockcount++;
                    }

                    if (data[j, i] == 240)
                    {//ワープ
                        // Codes 240 to 245 are boss-rush warps. All lead to stage 13 and carry
                        // bossstage 1 to 6, which selects the flag at bossstage - 1; code 242 is
                        // removed when bossRushClear[2] is true.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.LawnGreen;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 1;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        // The removed warp's slot stays counted and is skipped as null by Update
                        // and Draw.
                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    if (data[j, i] == 241)
                    {//ワープ
                        // Code 241 is the orange boss-rush warp, checking bossRushClear[1].
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Orange;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 2;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    if (data[j, i] == 242)
                    {//ワープ
                        // Code 242 is the aqua boss-rush warp with a 96 by 96 box at its cell.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Aqua;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(64, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(96, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 3;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    if (data[j, i] == 243)
                    {//ワープ
                        // Codes 243 to 245 use a 30 by 96 box shifted 64 pixels right, as in the
                        // map select.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.Yellow;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 4;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    if (data[j, i] == 244)
                    {//ワープ
                        // Code 244 is the blue boss-rush warp for bossstage 5.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.DodgerBlue;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 5;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }
                    if (data[j, i] == 245)
                    {//ワープ
                        // Code 245 is the orchid boss-rush warp for bossstage 6.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].color = Color.MediumOrchid;
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp3", 5, 5, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp4", 50, 50, 1, new Vector2(96, 96), new Vector2(0, 0), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(30, 96);
                        warpblock[warpblockcount].warpstage = 13;
                        warpblock[warpblockcount].bossstage = 6;
                        warpblock[warpblockcount].pos.X = 64 + (Map.mapTipSize * i);
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;

                        if (bossRushClear[warpblock[warpblockcount].bossstage - 1])
                            warpblock[warpblockcount] = null;
                        warpblockcount++;
                    }

                    //虹色パス
                    if (data[j, i] == 247)
                    {
                        // Code 247 places item 8 one tile right of its cell, with motopos equal to
                        // pos; there is no getItem check here.
                        item[8] = new Item();
                        item[8].img = new SpriteAnimation();
                        item[8].img2 = new SpriteAnimation();
                        item[8].img.Initialize(content, "item/rainbowball", 7, 7, 1,
                            new Vector2(32, 32), new Vector2(0, 0), 0.1f, true);
                        item[8].img2.Initialize(content, "item/itemflash", 4, 4, 1,
                            new Vector2(32, 32), new Vector2(16, 16), 0.2f, true);

                        item[8].motopos.X = Map.mapTipSize + Map.mapTipSize * i;
                        item[8].pos.X = Map.mapTipSize + Map.mapTipSize * i;
                        item[8].motopos.Y = Map.mapTipSize * j;
                        item[8].pos.Y = Map.mapTipSize * j;
                    }

                    if (data[j, i] == 250)
                    {
                        //0,10black
                        block[blockcount] = new Block();
                        block[blockcount].img = content.Load<Texture2D>("map/stage0/block0-8");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;

                        blockcount++;
                    }
                    
                    // Code 254 stacks one stage-1 block at this cell for each false entry of
                    // bossRushClear. Two uncleared bosses give two tiles at the same spot, and
                    // none remain once all are cleared.
                    if (data[j, i] == 254)
                    {
                        for (int ibossRush = 0; ibossRush < bossRushClear.Length; ibossRush++)
                        {
                            if (!bossRushClear[ibossRush])
                            {
                                block[blockcount] = new Block();
                                block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                                block[blockcount].pos.X = Map.mapTipSize * i;
                                block[blockcount].pos.Y = Map.mapTipSize * j;
                                blockcount++;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds a 15 by 16 tutorial room for testStage 1 to 6. Stages 1 and 5 read
        /// csv/stagetest1.csv and the others csv/stagetest2.csv. Each testStage turns only its own
        /// hazard code into objects, while codes 3, 2 and 9 are handled for every stage.
        /// </summary>
        public void InitializeMaptest(ContentManager content, int testStage)
        {
            data = new int[15, 16];
            if (testStage == 1 || testStage == 5)
                MapRead("test1");
            else
                MapRead("test2");

            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 15; j++)
                {
                    // Code 4 is used only in testStage 1, as a blockb2 breakblock with kyoudo 2.
                    if (testStage == 1)
                    {
                        if (data[j, i] == 4)
                        {
                            breakblock[breakblockcount] = new Block();
                            breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage7/blockb2");
                            breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                            breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                            breakblock[breakblockcount].kyoudo = 2;
                            breakblockcount++;
                        }
                    }
                    // Code 6 is used only in testStage 2, as a blockbiribiri AniBlock.
                    if (testStage == 2)
                    {
                        if (data[j, i] == 6)
                        {
                            ablock[ablockcount] = new AniBlock();
                            ablock[ablockcount].img = new SpriteAnimation();
                            ablock[ablockcount].img.Initialize(content, "map/stage4/blockbiribiri", 2, 2, 1,
                                new Vector2(32, 32), new Vector2(0, 0), 0.3f, true);

                            ablock[ablockcount].pos.X = Map.mapTipSize * i;
                            ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                            ablock[ablockcount].stage = 4;

                            ablockcount++;
                        }
                    }
                    // Code 1 tiles for testStage 3 are shifted 64 pixels right; column 0 gives X =
                    // 64.
                    if (testStage == 3)
                    {
                        if (data[j, i] == 1)
                        {
                            block[blockcount] = new Block();
                            block[blockcount].img = content.Load<Texture2D>("map/stage1/block");
                            block[blockcount].pos.X = 64 + Map.mapTipSize * i;
                            block[blockcount].pos.Y = Map.mapTipSize * j;
                            blockcount++;
                        }
                    }
                    // Code 8 is used only in testStage 4, as a ZakoB with stage 11.
                    if (testStage == 4)
                    {
                        if (data[j, i] == 8)
                        {
                            zakob[zakobcount] = new ZakoB();
                            zakob[zakobcount].stage = 11;
                            zakob[zakobcount].Initialize();
                            zakob[zakobcount].Load(content);
                            zakob[zakobcount].pos.X = Map.mapTipSize * i;
                            zakob[zakobcount].pos.Y = Map.mapTipSize * j;
                            zakob[zakobcount].motopos = zakob[zakobcount].pos;
                            zakobcount++;
                        }
                    }
                    // testStage 5 handles code 5 as a speedatack breakblock and code 7 as a doro
                    // animation.
                    if (testStage == 5)
                    {
                        if (data[j, i] == 5)
                        {//加速ブロック
                            breakblock[breakblockcount] = new Block();
                            breakblock[breakblockcount].img = content.Load<Texture2D>("map/stage3/blockspeed");
                            breakblock[breakblockcount].pos.X = Map.mapTipSize * i;
                            breakblock[breakblockcount].pos.Y = Map.mapTipSize * j;
                            breakblock[breakblockcount].speedatack = true;
                            breakblockcount++;
                        }
                        if (data[j, i] == 7)
                        {//穴
                            animblock[animblockcount] = new Block();
                            animblock[animblockcount].animimg = new SpriteAnimation();
                            animblock[animblockcount].animimg.Initialize(content, "map/stage1/doro", 1, 1, 1,
                                new Vector2(32, 36), new Vector2(0, 4), 0.05f, true);

                            animblock[animblockcount].pos.X = Map.mapTipSize * i;
                            animblock[animblockcount].pos.Y = Map.mapTipSize * j;
                            animblock[animblockcount].doro = true;
                            animblockcount++;
                        }
                    }
                    // Code 10 is used only in testStage 6, as a blockbiribiri AniBlock.
                    if (testStage == 6)
                    {
                        if (data[j, i] == 10)
                        {//ビリビリ
                            ablock[ablockcount] = new AniBlock();
                            ablock[ablockcount].img = new SpriteAnimation();
                            ablock[ablockcount].img.Initialize(content, "map/stage4/blockbiribiri", 2, 2, 1,
                                new Vector2(32, 32), new Vector2(0, 0), 0.3f, true);

                            ablock[ablockcount].pos.X = Map.mapTipSize * i;
                            ablock[ablockcount].pos.Y = Map.mapTipSize * j;
                            ablock[ablockcount].stage = 4;

                            ablockcount++;
                        }
                    }

                    // Code 3 adds a colorback at (0, 0) and one message tile whose messageNum is
                    // testStage + 3; testStage 4 gives 7.
                    if (data[j, i] == 3)
                    {//壁解説場所
                        back[backcount] = new Back();
                        back[backcount].img = content.Load<Texture2D>("map/colorback");
                        back[backcount].pos.X = 0;
                        back[backcount].pos.Y = 0;
                        backcount++;

                        animsubblock[animsubblockcount] = new Block();
                        animsubblock[animsubblockcount].animimg = new SpriteAnimation();
                        if (testStage == 1)
                        {
                            animsubblock[animsubblockcount].messageNum = 4;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza1", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else if (testStage == 2)
                        {
                            animsubblock[animsubblockcount].messageNum = 5;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza2", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else if (testStage == 3)
                        {
                            animsubblock[animsubblockcount].messageNum = 6;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza3", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else if (testStage == 4)
                        {
                            animsubblock[animsubblockcount].messageNum = 7;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza4", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else if (testStage == 5)
                        {
                            animsubblock[animsubblockcount].messageNum = 8;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza5", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else if (testStage == 6)
                        {
                            animsubblock[animsubblockcount].messageNum = 9;
                            animsubblock[animsubblockcount].Initialize(null, true, new Vector2(32, 32), size, Block.TYPE.NORMAL, content);
                            animsubblock[animsubblockcount].animimg.
                                Initialize(content, "osie/kaiwaza6", 1, 1, 1, new Vector2(224, 143), new Vector2(100, 112), 0.01f, true);
                        }
                        else
                        {
                            animsubblock[animsubblockcount] = null;
                        }
                        // The message position is a fixed pixel spot rather than the cell:
                        // testStages 1, 4 and 6 use (150, 384), 2 uses (248, 256), 3 uses (216,
                        // 256) and 5 uses (248, 192).
                        if (testStage == 1 || testStage == 4 || testStage == 6)
                        {
                            animsubblock[animsubblockcount].pos.X = 150;
                            animsubblock[animsubblockcount].pos.Y = 384;
                        }
                        else if (testStage == 2)
                        {
                            animsubblock[animsubblockcount].pos.X = 248;
                            animsubblock[animsubblockcount].pos.Y = 256;
                        }
                        else if (testStage == 3)
                        {
                            animsubblock[animsubblockcount].pos.X = 216;
                            animsubblock[animsubblockcount].pos.Y = 256;
                        }
                        else if (testStage == 5)
                        {
                            animsubblock[animsubblockcount].pos.X = 248;
                            animsubblock[animsubblockcount].pos.Y = 192;
                        }
                        animsubblockcount++;

                    }

                    //色
                    if (data[j, i] == 2)
                    {
                        // Code 2 places a map/color tile tinted by testStage with the same color
                        // table as the stage warps; other values use White.
                        block[blockcount] = new Block();
                        switch (testStage)
                        {
                            case 1:
                                block[blockcount].color = Color.LawnGreen;
                                break;
                            case 2:
                                block[blockcount].color = Color.Orange;
                                break;
                            case 3:
                                block[blockcount].color = Color.Aqua;
                                break;
                            case 4:
                                block[blockcount].color = Color.Yellow;
                                break;
                            case 5:
                                block[blockcount].color = Color.DodgerBlue;
                                break;
                            case 6:
                                block[blockcount].color = Color.MediumOrchid;
                                break;
                            default:
                                block[blockcount].color = Color.White;
                                break;
                        }
                        block[blockcount].img = content.Load<Texture2D>("map/color");
                        block[blockcount].pos.X = Map.mapTipSize * i;
                        block[blockcount].pos.Y = Map.mapTipSize * j;
                        blockcount++;
                    }


                    if (data[j, i] == 9)
                    {//ワープ
                        // Code 9 is the warp to stage 10 with warp1 and warp2 sheets and a 32 by
                        // 32 box.
                        warpblock[warpblockcount] = new Block();
                        warpblock[warpblockcount].animimg = new SpriteAnimation();
                        warpblock[warpblockcount].animimg2 = new SpriteAnimation();
                        warpblock[warpblockcount].trance = new SpriteAnimation();
                        warpblock[warpblockcount].animimg.
                           Initialize(content, "title/warp1", 5, 5, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].animimg2.
                           Initialize(content, "title/warp2", 50, 50, 1, new Vector2(96, 96), new Vector2(48, 16), 0.1f, true);
                        warpblock[warpblockcount].size = new Vector2(32, 32);
                        warpblock[warpblockcount].warpstage = 10;
                        warpblock[warpblockcount].pos.X = Map.mapTipSize * i;
                        warpblock[warpblockcount].pos.Y = Map.mapTipSize * j;
                        warpblockcount++;
                    }
                }
            }
        }

        /// <summary>
        /// Advances map objects by one frame. The stage number decides which groups run, and every
        /// loop skips null slots.
        /// </summary>
        public void Update(ContentManager content, int scrollX, int scrollY, bool bossBattle, bool siamriskRoom, Vector2 playPos, byte playStage)
        {
            for (int i = 0; i < blockcount; i++)
            {
                // Disappearing platforms (stage 6) and stage-14 transparent tiles get blockupdate.
                if (block[i] != null)
                    if (block[i].stage == 6 || block[i].TransparencyBlock)
                        block[i].blockupdate(playStage);

                // Every tile that is still present gets Spinupdate.
                if (block[i] != null)
                    block[i].Spinupdate();
            }
            // This is a separate pass after the first loop, so every tile has had blockupdate and
            // Spinupdate before any stage-9 tile runs lastupdate.
            for (int i = 0; i < blockcount; i++)
                if (block[i] != null)
                    if (block[i].stage == 9)
                        block[i].lastupdate(siamriskRoom, playStage);

            if (playStage == 9)
            {
                for (int i = 0; i < animblockcount; i++)
                {
                    if (animblock[i] != null)
                        animblock[i].Update(scrollX, scrollY, playStage);
                }
            }
            // Every background receives maxBackPosX, which only InitializeMap sets.
            for (int i = 0; i < backcount; i++)
            {//背景
                if (back[i] != null)
                    back[i].Update(maxBackPosX, playStage);
            }

            // kblock entries run only in stage 4, matching upDraw.
            if (playStage == 4)
            {
                for (int i = 0; i < kblockcount; i++)
                {//壊れるブロック
                    if (kblock[i] != null)
                        kblock[i].Update(scrollX, scrollY, playStage);
                }
            }

            // AniBlocks get the player position every frame.
            for (int i = 0; i < ablockcount; i++)
            {
                if (ablock[i] != null)
                    ablock[i].Update(playPos);
            }

            // Warps advance with tranceupdate.
            for (int i = 0; i < warpblockcount; i++)
            {
                if (warpblock[i] != null)
                    warpblock[i].tranceupdate();
            }

            for (int i = 0; i < animblockcount; i++)
            {
                if (animblock[i] != null)
                    animblock[i].Update(scrollX, scrollY, playStage);
            }

            for (int i = 0; i < animblock2count; i++)
            {//メモリー
                if (animblock2[i] != null)
                    animblock2[i].Update(scrollX, scrollY, playStage);
            }

            for (int i = 0; i < animsubblockcount; i++)
            {
                if (animsubblock[i] != null)
                    animsubblock[i].Update(scrollX, scrollY, playStage);
            }

            // Bounded by mblock.Length (50) rather than mblockcount; slots past the count are null
            // and skipped.
            for (int i = 0; i < mblock.Length; i++)
            {//動く足場------------------
                if (mblock[i] != null)
                {
                    mblock[i].UpdownUpdate(playPos);
                }
            }
            // The second pass runs each moving block's Update only in stage 9, after every block
            // has finished UpdownUpdate in the first pass.
            for (int i = 0; i < mblock.Length; i++)
            {//動く足場------------------
                if (mblock[i] != null)
                {
                    if (playStage == 9)
                        mblock[i].Update();
                }
            }
            // Enemies get only animupdate here; their Update calls are in Enemyupdate, a separate
            // method.
            for (int i = 0; i < slimecount; i++)
            {
                if (slime[i] != null)
                    slime[i].animupdate(playPos);
            }
            for (int i = 0; i < zakoacount; i++)
            {
                if (zakoa[i] != null)
                    zakoa[i].animupdate(playPos);
            }

            for (int i = 0; i < zakobcount; i++)
            {
                if (zakob[i] != null)
                    zakob[i].animupdate(playPos);
            }
            // The boss is updated for stages below 10 and for stage 13. Stage 14 draws the boss in
            // bossdraw but does not update it here.
            if (playStage < 10 || playStage == 13)
            {
                if (boss != null)
                {
                    boss.Update(content, bossBattle, playPos, playStage);
                }
            }
            // Only the current stage's item is updated: item[playStage] for stages 1 to 6, item[7]
            // for stage 9 and item[8] for stage 12.
            if (playStage == 1)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 2)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 3)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 4)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 5)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 6)
            {
                if (item[playStage] != null)
                    item[playStage].Update();
            }
            if (playStage == 9)
            {
                if (item[7] != null)
                    item[7].Update();
            }

            if (playStage == 12 && item[8] != null)
                item[8].Update();
        }

        /// <summary>
        /// Runs Update on every remaining enemy with the player position, separately from the
        /// animation step in Update.
        /// </summary>
        public void Enemyupdate(Vector2 playPos, byte playStage)
        {
            for (int i = 0; i < slimecount; i++)
            {
                // Slimes also receive playStage; ZakoA and ZakoB receive only the position.
                if (slime[i] != null)
                    slime[i].Update(playPos, playStage);
            }
            for (int i = 0; i < zakoacount; i++)
            {
                if (zakoa[i] != null)
                    zakoa[i].Update(playPos);
            }
            for (int i = 0; i < zakobcount; i++)
            {
                if (zakob[i] != null)
                    zakob[i].Update(playPos);
            }
        }

        /// <summary>
        /// A drawing pass separate from Draw, for upsubblock and, in stage 4 only, kblock through
        /// TranceDraw.
        /// </summary>
        public void upDraw(SpriteBatch spritebatch, int scrollX, int scrollY, byte playStage)
        {
            for (int i = 0; i < upsubblockcount; i++)
            {
                if (upsubblock[i] != null)
                    upsubblock[i].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 4)
            {
                for (int i = 0; i < kblockcount; i++)
                {//壊れるブロック
                    if (kblock[i] != null)
                        kblock[i].TranceDraw(spritebatch, scrollX, scrollY);
                }
            }
        }

        /// <summary>
        /// Draws both animated-tile arrays, animblock first and then animblock2, separately from
        /// Draw.
        /// </summary>
        public void animDraw(SpriteBatch spritebatch, int scrollX, int scrollY)
        {
            for (int i = 0; i < animblockcount; i++)
            {
                if (animblock[i] != null)
                    animblock[i].AnimDraw(spritebatch, scrollX, scrollY);
            }
            for (int i = 0; i < animblock2count; i++)
            {//メモリー
                if (animblock2[i] != null)
                    animblock2[i].AnimDraw(spritebatch, scrollX, scrollY);
            }
        }

        /// <summary>
        /// Draws the map in a fixed sequence: backgrounds, ablock, subblock, tiles, warps, moving
        /// blocks, message tiles, breakblocks, blockknight, then the current item. With
        /// SpriteBatch's default deferred sorting, later calls cover earlier ones.
        /// </summary>
        public void Draw(SpriteBatch spritebatch, int scrollX, int scrollY, bool bossBattle, byte playStage)
        {
            for (int i = 0; i < backcount; i++)
            {//背景
                if (back[i] != null)
                    back[i].Draw(spritebatch, scrollX, scrollY, playStage);
            }

            for (int i = 0; i < ablockcount; i++)
            {
                if (ablock[i] != null)
                    ablock[i].Draw(spritebatch, scrollX, scrollY);
            }

            for (int i = 0; i < subblockcount; i++)
            {
                if (subblock[i] != null)
                    subblock[i].Draw(spritebatch, scrollX, scrollY);
            }

            for (int i = 0; i < blockcount; i++)
            {
                if (block[i] != null)
                    block[i].Draw(spritebatch, scrollX, scrollY);
            }

            // In stage 9, warps are hidden while bossBattle is true; in other stages they are
            // always drawn.
            for (int i = 0; i < warpblockcount; i++)
            {//ワープ
                if (playStage != 9)
                {
                    if (warpblock[i] != null)
                        warpblock[i].TranceDraw(spritebatch, scrollX, scrollY);
                }
                else
                {
                    if (bossBattle == false)
                    {
                        if (warpblock[i] != null)
                            warpblock[i].TranceDraw(spritebatch, scrollX, scrollY);
                    }
                }
            }
            // Every moving block gets Draw. The next loop adds MoveDraw for stage 9 only, after
            // all the Draw calls.
            for (int i = 0; i < mblockcount; i++)
            {//動く足場------------------
                if (mblock[i] != null)
                {
                    mblock[i].Draw(spritebatch, scrollX, scrollY);
                }
            }
            for (int i = 0; i < mblockcount; i++)
            {//動く足場------------------
                if (playStage == 9)
                {
                    if (mblock[i] != null)
                        mblock[i].MoveDraw(spritebatch, scrollX, scrollY, playStage);
                }
            }
            for (int i = 0; i < animsubblockcount; i++)
            {
                if (animsubblock[i] != null)
                    animsubblock[i].AnimDraw(spritebatch, scrollX, scrollY);
            }

            for (int i = 0; i < breakblockcount; i++)
            {//壊れるブロック
                if (breakblock[i] != null)
                    breakblock[i].Draw(spritebatch, scrollX, scrollY);
            }

            for (int i = 0; i < blockknightCount; i++)
            {
                if (blockknight[i] != null)
                    blockknight[i].Draw(spritebatch, scrollX, scrollY);
            }
            // Only the current stage's item is drawn, using the same index rule as Update.
            if (playStage == 1)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 2)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 3)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 4)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 5)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            if (playStage == 6)
            {
                if (item[playStage] != null)
                    item[playStage].Draw(spritebatch, scrollX, scrollY);
            }
            // The stage-9 item is also hidden once Game1.getItem[7] is set, because its slot is
            // not set to null at load in stage 9.
            if (playStage == 9)
            {
                if (!Game1.getItem[7])
                {
                    if (item[7] != null)
                        item[7].Draw(spritebatch, scrollX, scrollY);
                }
            }
            if (playStage == 12 && item[8] != null)
                item[8].Draw(spritebatch, scrollX, scrollY);
        }
        /// <summary>
        /// Draws slimes, then ZakoA, then ZakoB. Only slimes receive playStage.
        /// </summary>
        public void enemydraw(SpriteBatch spritebatch, int scrollX, int scrollY, byte playStage)
        {
            for (int i = 0; i < slimecount; i++)
            {
                if (slime[i] != null)
                    slime[i].Draw(spritebatch, scrollX, scrollY, playStage);
            }
            for (int i = 0; i < zakoacount; i++)
            {
                if (zakoa[i] != null)
                    zakoa[i].Draw(spritebatch, scrollX, scrollY);
            }
            for (int i = 0; i < zakobcount; i++)
            {
                if (zakob[i] != null)
                    zakob[i].Draw(spritebatch, scrollX, scrollY);
            }
        }
        /// <summary>
        /// Draws the boss for stages below 10 and for stages 13 and 14.
        /// </summary>
        public void bossdraw(SpriteBatch spritebatch, int scrollX, int scrollY, bool bossBattle, byte playStage)
        {
            if (boss != null)
            {
                if (playStage < 10 || playStage == 13 || playStage == 14)
                {
                    boss.Draw(spritebatch, scrollX, scrollY, bossBattle);
                }
            }
        }
        /// <summary>
        /// Draws the boss HP under the same stage condition as bossdraw.
        /// </summary>
        public void bossHPdraw(SpriteBatch spritebatch, bool bossBattle, byte playStage)
        {
            if (boss != null)
            {
                if (playStage < 10 || playStage == 13 || playStage == 14)
                {
                    boss.DrawHP(spritebatch, bossBattle);
                }
            }
        }
        /// <summary>
        /// csvファイルから読み込む
        /// </summary>
        /// <param name="path">読み込みたいステージ名</param>
        private void MapRead(string path)
        {
            // Reads csv/stage<path>.csv as raw bytes; File.ReadAllBytes throws if the file is
            // missing. Any byte that is not an ASCII digit ends a cell, so commas, CR and LF all
            // act as separators.
            bs = File.ReadAllBytes("csv/stage" + path + ".csv");

            // num collects the value of the current cell, digit is the value of one byte, and
            // advance counts the bytes this cell uses.
            int num, digit, advance;
            // col and row are the data position the next value is written to.
            int col = 0; //配列に伸ばす
            int row = 0;
            // Byte offset in bs where the current cell starts.
            int i = 0;
            // Repeats until data.GetLength(0) rows are filled. A file with fewer lines runs past
            // the end of bs, and a line with more cells than data has columns writes outside data;
            // both throw IndexOutOfRangeException.
            do
            {
                num = 0;
                advance = 0;
                // Looks at no more than 6 bytes from i and stops at the first non-digit. A value
                // must therefore end with a separator within those 6 bytes to be stored.
                for (int c = 0; c < 6; c++)
                {
                    // Subtracting 48, the ASCII code of '0', turns a digit byte into its value;
                    // any other byte falls outside 0 to 9.
                    digit = bs[i + c] - 48;//byte→10進数
                    if (digit >= 0 && digit <= 9)//数字かどうか見る
                    {//0から9の時
                        // Decimal accumulation: reading '2', '4', '5' gives 2, then 24, then 245.
                        num *= 10;
                        num += digit;

                        advance++;
                    }
                    else//違う文字の時場所移動
                    {
                        // The separator stores the value read so far and moves to the next column.
                        // An empty field, such as the one between two adjacent commas, stores 0.
                        data[row, col] = num;
                        col++;
                        advance++;
                        // 10 is LF and 13 is CR. A line end moves to column 0 of the next row and
                        // skips one more byte, which steps over the LF of a CRLF pair. Trace of
                        // "3,45\r\n7": 3 goes to [0,0] with advance 2; 45 goes to [0,1] with
                        // advance 4; the next cell starts at 7 on row 1.
                        if (bs[i + c] == 10 || bs[i + c] == 13)
                        {
                            advance++;
                            col = 0;
                            row++;
                        }
                        break;
                    }
                }
                // Moves i past the digits, the separator and, after a line end, the extra byte.
                i += advance;
            }
            while (row < data.GetLength(0));
        }
    }
}
