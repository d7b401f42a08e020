/*
 * Moves one projectile, which is a player slash, a player charged shot or an enemy bullet. The
 * caller sets flags such as stage, wind or homing, then calls one of the Initialize methods, then
 * Load, which picks the sprite sheet from playerShot with chargeTime, or from stage. Each Update
 * adds speed to pos and counts deleteCount up, while deleteCountMax holds the lifetime each
 * Initialize chose. HadouSpeedStop ends the extra speed-up of a Rainbow Hadou.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Renvadex
{
	class Shot
	{
		//プレイヤーの攻撃（斬撃・ため撃ち）と敵の弾
		public SpriteAnimation anim = new SpriteAnimation();

		public Vector2 pos;
		public Vector2 size;
		public Vector2 speed;
		public Vector2 motopos;

		public byte stage;
		public byte chargeTime;
		public float angle;

		public int deleteCount;
		public int deleteCountMax;

		public bool playerShot;
		public bool hansyaflg;
		public bool wind;
		public bool rayfall;
		public bool homing;
		public bool spin;
		public bool reverse;
		public bool IsSlash;

		Vector2 drawScale = new Vector2(1, 1);
		bool hadouStop;

		public void InitializePlayerShot(Vector2 pos, byte chargeTime, bool isSlash, bool reverse)
		{
			playerShot = true;
			IsSlash = isSlash;
			this.chargeTime = chargeTime;
			// These are the level 1 and 2 shockwave values (speed 12, 40 frames); the branches
			// below override them.
			float sokudo = 12;
			deleteCountMax = 40;
			if (isSlash)
			{
				size = new Vector2(32, 32);
				sokudo = 0;
				deleteCountMax = 10;
			}
			else if (chargeTime == 3)
			{
				size = new Vector2(32, 32);
				sokudo = 8;
				deleteCountMax = 60;
				if (Game1.HadoukenAllMode && Game1.getItem[1])//Rainbow Hadou がたてにひろがる
				{
					size.Y = 96;
					drawScale.Y = 3;
				}
			}
			else if (chargeTime == 4)
			{
				size = new Vector2(24, 16);
			}
			else
			{
				//衝撃波：1は半分の高さ，HYPERは倍の大きさで速い
				if (chargeTime == 5)
				{
					drawScale = new Vector2(2, 2);
					sokudo = 16;
				}
				else
				{
					// chargeTime 1 gives drawScale.Y 0.5 and a 16x32 hitbox, and 2 gives 16x64;
					// chargeTime 5 gives 32x128 at speed 16.
					drawScale.Y = chargeTime / 2f;
				}
				size = new Vector2(16, 64) * drawScale;
			}
			// Starts in front of the player, centred on its 32-pixel height.
			this.pos = pos + new Vector2(reverse ? 8 - size.X : 16, 16 - size.Y / 2);
			speed = new Vector2(reverse ? -sokudo : sokudo, 0);
			// The Leucon shot sheet faces left, the other sheets face right.
			this.reverse = reverse != (chargeTime == 4);
		}

		/// <summary>
		/// Keeps stage, wind, size and reverse set by the caller; size defaults to the lshot frame.
		/// </summary>
		public void InitializeEnemyShot(Vector2 pos, Vector2 speed)
		{
			this.pos = pos;
			this.speed = speed;
			reverse = speed.X > 0;//敵の弾の絵は左向き
			deleteCountMax = 200;
			// A zero size means the caller set none.
			if (size == Vector2.Zero)
			{
				size = new Vector2(24, 16);
			}
		}

		public void Load(ContentManager c)
		{
			if (playerShot)
			{
				//斬撃はPlayerの攻撃アニメーションが見せるので絵はない
				if (IsSlash)
				{
				}
				else if (chargeTime == 3)
				{
					anim.Initialize(c, "player/shothadou", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
				}
				else if (chargeTime == 4)
				{
					anim.Initialize(c, "enemy/boss/leucon/lshot", 1, 1, 1, new Vector2(24, 16), new Vector2(0, 0), 0.2f, true);
				}
				else
				{
					anim.Initialize(c, "player/syougekiha2", 5, 5, 1, new Vector2(16, 64), new Vector2(0, 0), 0.4f, true);
				}
			}
			else
			{
				switch (stage)
				{
					case 0:
					case 7:
					case 8:
						anim.Initialize(c, "enemy/boss/leucon/lshot", 1, 1, 1, new Vector2(24, 16), new Vector2(0, 0), 0.2f, true);
						break;
					case 3:
						anim.Initialize(c, "enemy/boss/penguinman/iceshot", 1, 1, 1, new Vector2(32, 32), new Vector2(0, 0), 0.2f, true);
						break;
					case 5://風は呼ぶ側が設定済み
						break;
					case 6:
						anim.Initialize(c, "enemy/zakoa/stage6/magic", 4, 1, 4, new Vector2(18, 16), new Vector2(0, 8), 0.2f, true);
						break;
					default:
						anim.Initialize(c, "enemy/shot", 1, 1, 1, new Vector2(24, 16), new Vector2(0, 0), 0.2f, true);
						break;
				}
			}
		}

		public void Update(Vector2 playPos)
		{
			pos += speed;
			deleteCount++;
			if (homing)
			{
				// The shot turns toward the player by 0.1 a frame, and its speed is held at length
				// 4 at most.
				double rot = Math.Atan2(playPos.Y - pos.Y, playPos.X - pos.X);
				speed += new Vector2((float)Math.Cos(rot), (float)Math.Sin(rot)) * 0.1f;
				if (speed.Length() > 4)
				{
					speed = Vector2.Normalize(speed) * 4;
				}
			}
			if (spin)
			{
				angle += 15;
			}
			//上まで昇ったらプレイヤーの上から降ってくる
			if (rayfall && speed.Y < 0 && pos.Y < motopos.Y - 300)
			{
				// Once it has risen more than 300 above motopos, it moves to the player's X and
				// drops at 10 a frame, turned by 90.
				pos.X = playPos.X;
				motopos.X = pos.X;
				speed.Y = 10;
				angle = 90;
			}
			//敵にあたっていないRainbow Hadouのスピードがあがっていく
			if (playerShot && chargeTime == 3 && Game1.HadoukenAllMode && Game1.getItem[5] && !hadouStop)
			{
				// The shot gains 0.3 a frame in its own direction until HadouSpeedStop is called.
				speed.X += Math.Sign(speed.X) * 0.3f;
			}
			anim.Update();
		}

		public void HadouSpeedStop()
		{
			// This only stops the speed-up, and the speed already gained stays.
			hadouStop = true;
		}

		public void Draw(SpriteBatch s, int scrollX, int scrollY)
		{
			// A slash has no sprite, because Load initializes none for it.
			if (!IsSlash)
			{
				anim.Draw(s, (pos - new Vector2(scrollX, -scrollY)) * Game1.scale,
					angle, drawScale * Game1.scale, reverse, Color.White);
			}
		}
	}
}
