/*
 * Moves eight coloured balls across a 512 by 448 field, bouncing them off its edges, and draws
 * them scaled by Game1.scale; Initialize must run before Update or Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class BackBall
	{
		//固定球のテクスチャー
		Texture2D ball;
		
		//固定球の座標
		Vector2[] pos = new Vector2[8],
			      speed = new Vector2[8];
		
		//カラー
		Color[] color;
		
		//初期化
		public void Initialize(Microsoft.Xna.Framework.Content.ContentManager content)
		{
			//画像の読み込み
			ball = content.Load<Texture2D>("map/ball/white");
			
			//座標を乱数で指定
			for(int i=0; i<pos.Length; i++)
			{
				pos[i] = new Vector2((short)Game1.rand.Next(0, 512), (short)Game1.rand.Next(0, 448));
			}
			
			//スピードを設定する speedの半分は-方向 残りは+方向
			for(int i=0; i<speed.Length; i++)
			{
				// i from 0 to 4 passes this test, so five balls start moving left and down and
				// three move right and up.
				if(i<=speed.Length/2)
				{
					speed[i] = new Vector2((short)Game1.rand.Next(-3, 0), (short)Game1.rand.Next(1, 4));
				}
				else
				{
					speed[i] = new Vector2((short)Game1.rand.Next(1, 4), (short)Game1.rand.Next(-3, 0));
				}
			}
			
			//色の指定
			color = new Color[8];
			color[0] = Color.White;
			color[1] = Color.LawnGreen;
			color[2] = Color.Orange;
			color[3] = Color.Aqua;
			color[4] = Color.Yellow;
			color[5] = Color.DodgerBlue;
			color[6] = Color.MediumOrchid;
			color[7] = Color.Red;
			
		}
		
		//ずっと実行
		public void Update()
		{
			for(int i=0; i<pos.Length; i++)
			{
				//座標にスピードを追加
				pos[i]+=speed[i];
				
				//左右の画面から出た場合跳ね返る
				if(pos[i].X<0 || pos[i].X>512)
				{
					speed[i].X*=-1;
				}
				
				//上下の画面から出た場合跳ね返る
				if(pos[i].Y>448 || pos[i].Y<0)
				{
					speed[i].Y*=-1;
				}
			}
		}
		
		//描写
		public void Draw(SpriteBatch s, int scrollX)
		{
			for(int i=0; i<pos.Length; i++)
			{
				// Multiplying the colour by 0.8 dims it along with its alpha; the origin centres
				// the texture on the position.
				s.Draw(ball, (pos[i]) * Game1.scale, null, color[i] * 0.8f, 0f, new Vector2(ball.Width/2, ball.Height/2), new Vector2(1,1) * Game1.scale, SpriteEffects.None, 0);
				
			}
		}
		
	}
}
