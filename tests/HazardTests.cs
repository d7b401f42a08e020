using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>The stage-4 beam and the animated hazards, played on their stages.</summary>
	[Collection("game")]
	public class HazardTests
	{
		readonly Play p;

		public HazardTests(Play play)
		{
			p = play;
		}

		sbyte HP => p.Get<sbyte>("HP");

		/// <summary>Password 4224 (no item, all six stages open), then the stage on stage select.</summary>
		void SelectStage(byte stage)
		{
			p.Reset();
			// Game1 keeps the last stage's player position until the new player appears.
			p.Set("playPos", Vector2.Zero);
			p.EnterPassword(4, 2, 2, 4);
			p.SelectStage(stage);
		}

		/// <summary>Puts the player at pos with its invincibility over and waits for HP to drop.</summary>
		int Damage(Vector2 pos, int frames)
		{
			p.Player.pos = pos;
			p.Player.hitcount = 0;
			sbyte hp = HP;
			p.Until(() => HP < hp, frames);
			return hp - HP;
		}

		[Fact]
		public void ShockmanBeamGrowsStopsAtABlockAndHurts()
		{
			SelectStage(4);
			ZakoB shockman = p.Map.zakob[0];
			Laser beam = p.Get<Laser[]>("laser")[0];
			// Level with the two blocks left of it, the beam runs left and ends at their right edge (x 384).
			p.Until(() => shockman.pos.Y > 340, 450);
			p.Frames(2);
			Assert.InRange(beam.pos.X, 376, 384);
			// With the player to its right it turns and the beam grows again from the enemy.
			p.Player.pos = shockman.pos + new Vector2(40, -10);
			p.Frames(2);
			Assert.Equal(shockman.pos.X + 11, beam.pos.X);
			Assert.True(beam.size.X <= 8);
			Assert.Equal(3, Damage(p.Player.pos, 10));
			// Higher than the door, the beam ends at the blocks above it, short of the boss room.
			p.Until(() => shockman.pos.Y < 250, 450);
			p.Player.pos = new Vector2(800, 384);
			float end = 0;
			for (int i = 0; i < 30; i++)
			{
				p.Frames(1);
				end = System.Math.Max(end, beam.pos.X + beam.size.X);
			}
			Assert.InRange(end, 640, 648);
		}

		[Fact]
		public void SpikeFallsAndBreaksPoleMovesAndHurts()
		{
			// Stage 3: the spike hangs still until the player comes near, then falls and breaks on the floor.
			SelectStage(3);
			AniBlock spike = p.Map.ablock[0];
			p.Frames(30);
			Assert.Equal(spike.moto.Y, spike.pos.Y);
			p.Player.pos = new Vector2(spike.pos.X - 40, 384);
			p.Until(() => p.Map.ablock[0] == null, 120);
			Assert.True(spike.pos.Y > 350);

			// Stage 1: the pole moves between moto.Y and 130 below it and hurts on touch.
			SelectStage(1);
			AniBlock pole = p.Map.ablock[0];
			float low = pole.pos.Y, high = pole.pos.Y;
			for (int i = 0; i < 140; i++)
			{
				p.Frames(1);
				low = System.Math.Min(low, pole.pos.Y);
				high = System.Math.Max(high, pole.pos.Y);
			}
			Assert.InRange(low, pole.moto.Y - 2, pole.moto.Y + 2);
			Assert.InRange(high, pole.moto.Y + 126, pole.moto.Y + 132);
			// Knocked above moto.Y (as a stage-1 shot does, 32 a hit), it comes back down.
			pole.pos.Y = pole.moto.Y - 64;
			p.Frames(40);
			Assert.InRange(pole.pos.Y, pole.moto.Y, pole.moto.Y + 130);
			Assert.Equal(1, Damage(pole.pos, 5));
		}
	}
}
