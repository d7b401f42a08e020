/*
 * Shows one hit animation at a world position: Initialize sets the spot, then nohit or hansha is
 * set, Load picks the texture from those flags and starts a single play, and Update and Draw run
 * each frame with the colour chosen again on every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Renvadex
{
	class HitEffect
	{
		//ビーム着弾による演出
		private SpriteAnimation img;
		
		public float Magnification = 1;

		public Vector2 pos;
		
		public bool nohit;//レーザーチャージ時のエフェクト用フラグ
		
		public bool hansha;//敵にぶつかって反射する演出用のフラグ
		
		public bool dead;
		
		public int randcolor;
		Color color = Color.White;

		public void Initialize(Vector2 initpos)
		{
			pos = initpos;
			img = new SpriteAnimation();
		}
		
		//読み込み
		public void Load(ContentManager c)
		{
			// The flags are read here, so they must be set before Load; nohit wins over hansha,
			// and both use the same texture and arguments.
			if(nohit)
			{
				img.Initialize(c, "enemy/nohiteffect", 
								8, 8, 1, new Vector2(32, 32), new Vector2(16, 16),  0.6f, false);
			}
			else if(hansha)
			{
				img.Initialize(c, "enemy/nohiteffect", 
								8, 8, 1, new Vector2(32, 32), new Vector2(16, 16),  0.6f, false);
			}
			else
			{
				img.Initialize(c, "enemy/shothiteffect", 
								8, 8, 1, new Vector2(32, 32), new Vector2(16, 16),  0.4f, false);
			}

			img.PlayOnce();
		}
		
		public void Update()
		{
				
				// Next gives 0 to 95, so the last branch covers 81 to 95; e.g. 40 falls through to
				// Aqua.
				randcolor = Game1.rand.Next(0, 96);

				img.Update();
				
				if(randcolor<=16)
				{
					color = Color.LawnGreen;		
				}
				else if(randcolor<=32)
				{
					color = Color.Orange;
				}	
				else if(randcolor<=48)
				{
					color = Color.Aqua;
				}
				else if(randcolor<=64)
				{
					color = Color.Yellow;
				}
				else if(randcolor<=80)
				{
					color = Color.DodgerBlue;	
				}
				else if(randcolor<=96)
				{
					color = Color.MediumOrchid;
				}
		}
		
		//描写
		public void Draw(SpriteBatch s, int scrollX, int scrollY)
		{
			if(nohit)
			{
				// The Y scroll is added rather than subtracted; size grows with charge, e.g.
				// chargetime 8 draws it at twice size.
				img.Draw(s, (pos - new Vector2(scrollX, -scrollY))*Game1.scale,
						0, new Vector2(1+Game1.chargetime/8f, 1+Game1.chargetime/8f)*Game1.scale, false, Color.White);	
			}	
			else if(hansha)
			{
				img.Draw(s, (pos - new Vector2(scrollX, -scrollY))*Game1.scale,
						0, new Vector2(1, 1)*Game1.scale, false, Color.Yellow);	
			}
			else
			{
				// dead keeps a fixed 1.5 size and ignores Magnification and charge.
				if(dead)
				{
					img.Draw(s, (pos - new Vector2(scrollX, -scrollY))*Game1.scale,
							0, new Vector2(1.5f, 1.5f)*Game1.scale, false, color);						
				}
				else
				{
					
					img.Draw(s, (pos - new Vector2(scrollX, -scrollY))*Game1.scale,
									0, new Vector2(Magnification+Game1.chargetime/8f, Magnification+Game1.chargetime/8f)*Game1.scale, false, color);													
				}
	
			}
		}	
	}
}
