/*
 * Plays a frame animation cut from one sprite sheet texture laid out as a grid of equal cells.
 * Initialize loads the texture and layout, Update advances a frame counter once per call, and Draw
 * turns that counter times the speed into a cell index and draws the cell with SpriteBatch.
 * Non-looping animations start only through PlayOnce and stop by themselves in Update, after which
 * Draw shows the first cell, the last cell or nothing, depending on the keep flags. Reset returns
 * to the stopped state with the counter at zero.
 */
namespace Renvadex
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class SpriteAnimation
    {
        // テクスチャ
        private Texture2D texture;

        // 画像分割パラメータ
        private Vector2 imageSize;    // 画像サイズ
        /// <summary>
        /// Passed to SpriteBatch.Draw as the point, in cell pixels, that the cell is rotated and
        /// scaled around.
        /// </summary>
        private Vector2 origin;       // 画像の中心

        // アニメーションパラメータ
        private float anmSpeed;      // アニメーションの速さ
        /// <summary>
        /// Number of images actually used, which may be less than anmNumX times anmNumY when the
        /// grid ends in empty cells.
        /// </summary>
        private int anmNumTotal;     // アニメーション画像数
        private int anmNumX;         // アニメーション横数
        private int anmNumY;         // アニメーション縦数

        /// <summary>
        /// Counts Update calls; PlayOnce and Reset set it back to zero, and the shown cell is this
        /// count times anmSpeed, truncated.
        /// </summary>
        private int anmFrame;        // アニメーションフレーム

        // フラグ
        private bool isLoop;          // ループ再生
        private bool isPlay;          // 再生中
        /// <summary>
        /// Set by Update when a non-looping run stops and cleared only by Reset; while isPlay is
        /// true, Draw does not look at it.
        /// </summary>
        private bool isFrameEnd;      // アニメーション終了
        private bool isDraw = true;   // 描画中
        private bool isKeepStartFrame;  // 切り替わる時，始めのフレームを残す
        private bool isKeepEndFrame;    // 保存されているフレームを残す
        private bool isEnd;    // 1回のみアニメーション終了

        ~SpriteAnimation()
        {
        }

        /// <summary>
        /// Size of one cell, the same width and height used for every source rectangle in Draw.
        /// </summary>
        public Vector2 DivideSize
        {
            get
            {
                return this.imageSize;
            }
        }

        ////////////////////////////////////////////////////////////////////
        // フラグ
        ////////////////////////////////////////////////////////////////////
        public bool IsLoop
        {
            get
            {
                return this.isLoop;
            }

            set
            {
                this.isLoop = value;
            }
        }

        public bool IsPlay
        {
            get
            {
                return this.isPlay;
            }
        }

        public bool IsEnd
        {
            get
            {
                return this.isEnd;
            }
        }

        public bool IsKeepStartFrame
        {
            get
            {
                return this.isKeepStartFrame;
            }

            set
            {
                this.isKeepStartFrame = value;
            }
        }

        public bool IsKeepEndFrame
        {
            get
            {
                return this.isKeepEndFrame;
            }

            set
            {
                this.isKeepEndFrame = value;
            }
        }

        public int AnmFrame
        {
            get
            {
                return this.anmFrame;
            }
        }

        /// <summary>
        /// テクスチャの読み込み，各パラメータの初期化
        /// </summary>
        public void Initialize(ContentManager contentMng, string anmPath, int totalNum, int xNum, int yNum, Vector2 size, Vector2 originPos, float speed, bool loop)
        {
            this.texture = contentMng.Load<Texture2D>(anmPath);
            this.anmNumTotal = totalNum;
            this.anmNumX = xNum;
            this.anmNumY = yNum;
            this.imageSize = size;
            this.origin = originPos;
            this.anmSpeed = speed;
            this.isLoop = loop;
            this.isPlay = false;
            // Looping animations are playing from the start; others wait for PlayOnce.
            if (this.isLoop)
            {
                this.isPlay = true;
            }
        }

        /// <summary>
        /// アニメーションの進行
        /// </summary>
        public void Update()
        {
            ++this.anmFrame;

            // ループアニメーションの場合
            if (this.isLoop)
            {
                this.isPlay = true;     // ループ再生
            }
            else
            {
                // Example with 4 images at speed 1.0, if Update runs before Draw: the run stops on
                // the Update that makes the scaled frame 3, so the last cell drawn while playing
                // is 2. With isKeepStartFrame the limit is 4, so cell 3 is still drawn as a played
                // frame, and the next Update stops the run, after which Draw shows cell 0.
                int frameEnd = this.anmNumTotal - 1;
                if (this.isKeepStartFrame)
                {
                    frameEnd = this.anmNumTotal;
                }

                if (this.isPlay && ((int)(this.anmFrame * this.anmSpeed) >= frameEnd))
                {
                    this.isFrameEnd = true;     // 1回再生を終わり
                    this.isPlay = false;
                }

                // This test does not depend on isPlay, so isEnd turns true one scaled frame after
                // the run stops and stays true until PlayOnce or Reset.
                if ((int)(this.anmFrame * this.anmSpeed) > frameEnd)
                {
                    this.isEnd = true;
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 pos, float rotation, Vector2 scale, bool reverse, Color color)
        {
            this.Draw(spriteBatch, pos, rotation, scale, reverse, color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// The given speed is stored in anmSpeed, so it also changes how Update measures the end of
        /// a run, not only this draw.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 pos, float rotation, Vector2 scale, float _speed, bool reverse, Color color)
        {
            this.anmSpeed = _speed;
            this.Draw(spriteBatch, pos, rotation, scale, reverse, color.A, color.R, color.G, color.B);
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 pos, float rotation, Vector2 scale, bool reverse, int a = 255, int r = 255, int g = 255, int b = 255)
        {
            // 複数枚
            if (this.anmNumTotal != 1)
            {
                int currentX = 0;           // 現在の描画x位置
                int currentY = 0;           // 現在の描画y位置
                if (this.isPlay)     // 再生中の場合
                {
                    // Example with 4 columns and 2 rows: scaled frame 5 gives column 5 % 4 = 1 and
                    // row (5 / 4) % 2 = 1. The row modulo makes a looping animation wrap over the
                    // whole grid rather than over anmNumTotal.
                    int currentFrame = (int)((float)this.anmFrame * this.anmSpeed);
                    currentX = (int)(this.imageSize.X * (currentFrame % this.anmNumX));
                    currentY = (int)(this.imageSize.Y * ((currentFrame / this.anmNumX) % this.anmNumY));
                    this.isDraw = true;
                }
                else if (this.isFrameEnd)        // １回再生を終わり
                {
                    // 先頭フレームを保持する場合
                    if (this.isKeepStartFrame)
                    {
                        currentX = 0;
                        currentY = 0;
                        this.isDraw = true;
                    }
                    // 最終フレームを保持する場合
                    else if (this.isKeepEndFrame)
                    {
                        // The last image is read row by row like the others, so a sheet with empty
                        // cells at the end still holds its last image.
                        currentX = (int)(this.imageSize.X * ((this.anmNumTotal - 1) % this.anmNumX));
                        currentY = (int)(this.imageSize.Y * ((this.anmNumTotal - 1) / this.anmNumX));
                        this.isDraw = true;
                    }

                    // フレームを保持しない場合は描画しない
                    else
                    {
                        this.isDraw = false;
                    }
                }
                else
                {
                    // A non-looping animation that has not been started with PlayOnce draws
                    // nothing.
                    this.isDraw = false;
                    this.isPlay = false;
                }

                if (this.isDraw)
                {
                    Rectangle source = new Rectangle(currentX, currentY, (int)this.imageSize.X, (int)this.imageSize.Y);

                    if (reverse)
                    {
                        // rotation is taken in degrees and turned into radians with 3.14 as the
                        // value of pi.
                        spriteBatch.Draw(this.texture, pos, source, new Color(r, g, b, a), rotation * 3.14f / 180, this.origin, scale, SpriteEffects.FlipHorizontally, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(this.texture, pos, source, new Color(r, g, b, a), rotation * 3.14f / 180, this.origin, scale, SpriteEffects.None, 0);
                    }
                }
            }
            else
            {
                // A single-image animation ignores the play state and the keep flags and always
                // draws its one cell.
                Rectangle source = new Rectangle(0, 0, (int)this.imageSize.X, (int)this.imageSize.Y);

                if (reverse)
                {
                    spriteBatch.Draw(this.texture, pos, source, new Color(r, g, b, a), rotation * 3.14f / 180, this.origin, scale, SpriteEffects.FlipHorizontally, 0);
                }
                else
                {
                    spriteBatch.Draw(this.texture, pos, source, new Color(r, g, b, a), rotation * 3.14f / 180, this.origin, scale, SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// アニメーション再生
        /// </summary>
        public void PlayOnce()
        {
            // isFrameEnd keeps its value from an earlier run; it does not matter while isPlay is
            // true.
            this.isPlay = true;    // 再生開始のセッティング
            this.anmFrame = 0;
            this.isEnd = false;
        }

        public void Reset()
        {
            // Clearing isFrameEnd as well means Draw shows nothing for a non-looping animation
            // until PlayOnce is called again.
            this.isPlay = false;    // 再生終了のセッティング
            this.anmFrame = 0;
            this.isFrameEnd = false;
            this.isEnd = false;
        }
    }
}
