using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>
	/// The forced stages 7 and 8, and the way from stage 8 through stage 9 to the ending.
	/// </summary>
	[Collection("game")]
	public class EndTests
	{
		readonly Play p;

		public EndTests(Play play)
		{
			p = play;
			p.Reset();
		}


		/// <summary>Enters the password, checks stage select holds the forced stage against Right, and starts it.</summary>
		void Forced(byte stage, params int[] digits)
		{
			p.EnterPassword(digits);
			p.Until(() => p.Mode == "Select", 900, Keys.Right);
			p.Press(Keys.Right);
			Assert.Equal(stage, p.Get<StageSelect>("stageSelect").selectNum);
			p.SelectStage(stage);
		}

		/// <summary>Runs right, jumping, until done.</summary>
		void Run(Func<bool> done, int max = 100)
		{
			for (int i = 0; !done(); i++)
			{
				Assert.True(i < max, "not reached");
				p.Frames(20, Keys.Right, Keys.X);
				p.Frames(10, Keys.Right);
			}
		}

		/// <summary>
		/// Lowers the boss to 1 HP and fires level-2 charged shots at it (from a double jump if asked)
		/// until one lands; a Leucon's barrier may stop the first.
		/// </summary>
		void BeatBoss(bool jump = false)
		{
			for (int i = 0; p.Map.boss != null && p.Map.boss.HP > 0; i++)
			{
				Assert.True(i < 5, "boss not beaten");
				p.Map.boss.HP = 1;
				p.Frames(1, p.Map.boss.pos.X > p.Player.pos.X ? Keys.Right : Keys.Left);
				p.Frames(110, Keys.C);
				if (jump)
				{
					p.Frames(1, Keys.C, Keys.X);
					p.Frames(14, Keys.C);
					p.Frames(1, Keys.C, Keys.X);
					p.Frames(15, Keys.C);
				}
				p.Frames(20);
			}
		}

		[Fact]
		public void StageSelectForcesStageSevenWhichEndsBackOnSelectThenStageEight()
		{
			Forced(7, 4, 2, 0, 4);
			Run(() => p.Map.boss.bossstart);
			BeatBoss();
			Run(() => p.Mode == "Select");
			p.Frames(2);
			Assert.NotEqual(7, p.Get<StageSelect>("stageSelect").selectNum);
			p.Reset();
			Forced(8, 5, 4, 0, 2);
		}

		[Fact]
		public void StageEightLeadsThroughStageNinesLiftAndBossToTheEndingAndTheTitle()
		{
			Forced(8, 5, 4, 0, 2);
			Run(() => p.Map.boss.bossstart);
			BeatBoss();
			Run(() => p.Get<byte>("playStage") == 9);
			// The first death is revived by item 6, the second counts.
			for (int i = 0; i < 2; i++)
			{
				p.Until(() => p.Player != null && !p.Player.playstop, 300);
				p.Press(Keys.Escape);
				p.Frames(90);
			}
			Assert.Equal(1, p.Get<ushort>("deadCount"));
			Run(() => p.Get<bool>("bossBattle"));
			p.Until(() => p.Map.boss.bossstart, 400);
			BeatBoss(true);
			p.Set("minute", (byte)12); // as if 12 minutes had been played
			Run(() => Game1.getItem[7]);
			p.Until(() => p.Get<Kokuchi>("kokuchi").kokuchion, 1500);
			p.Press(Keys.Enter);
			p.Until(() => p.Mode == "Fin", 300);
			Fin fin = p.Get<Fin>("fin");
			p.Until(() => fin.reset, 5000);
			string shown = string.Join("\n", p.Get<string[]>("clearMessage", fin));
			Assert.Contains("Time 0 : 12\n  Dead 1", shown);
			p.Press(Keys.Enter);
			Assert.Equal("Title", p.Mode);
			// Set up again after a whole run, the ending starts clean: no scroll, speed or results.
			fin.Initialize(p.Game.Content);
			Assert.Equal(0f, p.Get<float>("scroll", fin));
			Assert.Equal(Vector2.Zero, p.Get<Vector2>("speed", fin));
			Assert.Equal(0f, p.Get<float>("Alpha", fin));
		}
	}
}
