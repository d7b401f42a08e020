using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>Death effects of a zakob and a breakable block, and the rules of enemy shots.</summary>
	[Collection("game")]
	public class EffectTests
	{
		readonly Play p;

		public EffectTests(Play play)
		{
			p = play;
			p.Reset();
		}


		[Fact]
		public void ZakobAndBreakableBlockDeathEffectsPlayAndEnd()
		{
			// Password 4432: item 1 (level-2 charge) for the test room's hard block.
			p.EnterPassword(4, 4, 3, 2);
			p.SelectStage(3);
			int k = Array.FindIndex(p.Map.zakob, z => z != null);
			ZakoB zakob = p.Map.zakob[k];
			zakob.HP = 1;
			p.Player.pos = zakob.pos + new Vector2(-40, zakob.size.Y - 32);
			p.Press(Keys.C);
			p.Until(() => p.Map.zakob[k] == null, 20);
			List<SpriteAnimation> dying = p.Get<List<SpriteAnimation>>("anim", p.Get<EnemyDead>("eDead"));
			Assert.Single(dying);
			p.Until(() => dying.Count == 0, 60);

			// Test room 1, reached here without playing the boss: level 2 breaks its hard block.
			p.Set("testStage", 1);
			p.Call("stagetestinitialize");
			p.Until(() => !p.Player.playstop && p.Get<bool>("setground"), 400);
			p.Frames(100, Keys.C);
			p.Until(() => p.Map.breakblock[0] == null, 30);
			DeadZako block = p.Get<DeadZako[]>("deadZako")[0];
			Vector2 from = block.pos;
			p.Frames(5);
			Assert.True(block.pos.Y < from.Y, "the pieces do not fly");
			p.Until(() => p.Get<int>("count", block) == 0, 60);
		}

		[Fact]
		public void EnemyShotsFlyAndVanishAndTheSlashReflectsThem()
		{
			// Password 4434: item 4 lets the slash reflect enemy shots.
			p.EnterPassword(4, 4, 3, 4);
			p.SelectStage(1);
			int k = Array.FindIndex(p.Map.zakob, z => z != null);
			ZakoB zakob = p.Map.zakob[k];
			Shot[] shots = p.Get<Shot[]>("shot");
			Func<Shot> incoming = () => shots.FirstOrDefault(s => s != null && !s.playerShot && s.pos.X > p.Player.pos.X && s.pos.X < p.Player.pos.X + 50);

			// Once the player has stayed on its left for over 120 frames, the zakob walks left, toward the player.
			p.Player.pos = zakob.pos + new Vector2(-200, 0);
			p.Player.hitcount = 300;
			float x = zakob.pos.X;
			p.Frames(260);
			Assert.True(zakob.pos.X < x, "walked from " + x + " to " + zakob.pos.X);

			// An invincible player lets a shot fly through; it vanishes 400 px from where it started.
			p.Player.pos = zakob.pos + new Vector2(-100, 0);
			p.Player.hitcount = 300;
			p.Until(() => incoming() != null, 200);
			Shot shot = incoming();
			Vector2 at = shot.pos;
			p.Frames(1);
			Assert.Equal(at + shot.speed, shot.pos);
			p.Until(() => !shots.Contains(shot), 150);
			Assert.True(Math.Abs(shot.pos.X - shot.motopos.X) > 400 && shot.deleteCount <= shot.deleteCountMax);

			// The slash sends the next shot back, faster, into the zakob; the slash is gone soon after.
			p.Player.pos = zakob.pos + new Vector2(-60, 0);
			p.Player.hitcount = 0;
			p.Player.reverse = false;
			p.Until(() => incoming() != null, 200);
			shot = incoming();
			float speed = shot.speed.X;
			p.Frames(1, Keys.C);
			p.Until(() => shot.hansyaflg, 10);
			Assert.Equal(speed * -1.5f, shot.speed.X);
			p.Until(() => zakob.HP < 4 && !shots.Contains(shot), 20);
			p.Until(() => shots.All(s => s == null || !s.playerShot), 15);
		}
	}
}
