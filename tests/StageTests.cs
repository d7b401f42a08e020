using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>Stage 1 played from stage select through its boss, item and test room back to stage select.</summary>
	[Collection("game")]
	public class StageTests
	{
		readonly Play p;

		public StageTests(Play play)
		{
			p = play;
			p.Reset();
		}

		/// <summary>Rolls the highest value every time, so enemies always drop recovery.</summary>
		class Highest : Random
		{
			public override int Next(int min, int max) => Math.Max(min, max - 1);
		}


		[Fact]
		public void StageOnePlaysThroughBossItemAndTestRoomBackToSelect()
		{
			// A head hit reaches as far down as the block over the head is tall.
			Collision collision = new Collision();
			Assert.False(collision.BlockHedHit(new Vector2(0, 20), p.Player.size, Vector2.Zero, Vector2.Zero, new Vector2(32, 16)));
			Assert.True(collision.BlockHedHit(new Vector2(0, 50), p.Player.size, Vector2.Zero, Vector2.Zero, new Vector2(32, 64)));
			Game1.rand = new Highest();
			// Password 4104: items 2 (barrier), 3 (double jump) and 5, not item 1, so stage 1 is open.
			p.EnterPassword(4, 1, 0, 4);
			p.SelectStage(1);

			// 75 frames of charge make level 1; the release fires the shock wave with the slash.
			p.Frames(80, Keys.C);
			Assert.Equal(1f, Game1.chargetime);
			p.Frames(1);
			p.Until(() => p.Map.slime[0] == null && p.Map.zakoa[0] == null, 40);
			Assert.Contains(p.Get<HitEffect[]>("hiteffect"), h => h != null && h.dead);
			Assert.NotNull(p.Get<DeadZako[]>("deadZako")[0]);
			Assert.True(p.Get<ushort>("recoverCount") > 1, "no recovery dropped");

			// The zakob ahead walks up and shoots: invincible frames keep a shot from knocking the hero out of the moves below.
			p.Player.hitcount = 300;
			// Double tap: the second press runs faster and faster.
			p.Frames(30);
			p.Frames(2, Keys.Right);
			p.Frames(3);
			p.Frames(10, Keys.Right);
			Assert.True(p.Player.moveX > 5, "no dash: " + p.Player.moveX);
			p.Press(Keys.X);
			p.Frames(8);
			p.Press(Keys.X);
			Assert.True(p.Player.doubleJump);
			p.Frames(40);
			p.Press(Keys.Z);
			Assert.Equal(1, p.Player.barriepiece);

			// Over the step that keeps the walking enemy out; past the checkpoint the door shuts and the boss wakes.
			for (int i = 0; !p.Map.mblock[3].checklock; i++)
			{
				Assert.True(i < 20, "door not passed");
				p.Frames(20, Keys.Right, Keys.X);
				p.Frames(10, Keys.Right);
			}
			Assert.True(p.Get<bool>("checkpoint"));
			p.Until(() => p.Map.boss.bossstart, 400);
			p.Map.boss.HP = 1;
			for (int i = 0; p.Map.boss != null; i++)
			{
				Assert.True(i < 60, "boss not hit");
				p.Frames(3, Keys.Right);
				p.Press(Keys.C);
			}
			Assert.NotNull(p.Get<DeadBoss>("deadBoss"));
			p.Frames(1);
			Assert.DoesNotContain(p.Map.block.Take(p.Map.blockcount), b => b != null && b.delete);

			Kokuchi notice = p.Get<Kokuchi>("kokuchi");
			p.Until(() => notice.kokuchion, 300, Keys.Right);
			p.Until(() => p.Get<byte>("eventCount") >= notice.pushOkMaxCount, 200);
			p.Press(Keys.Enter);
			Assert.False(notice.kokuchion);
			Assert.True(Game1.getItem[1]);
			p.Until(() => p.Get<byte>("playStage") == 11, 300);
			Assert.Equal(1, p.Get<int>("testStage"));

			// Item 1 allows level 2, which breaks the room's hard block on the way to the warp.
			p.Until(() => !p.Player.playstop && p.Get<bool>("setground"), 300);
			p.Frames(100, Keys.C);
			Assert.Equal(2f, Game1.chargetime);
			p.Frames(20);
			Assert.Null(p.Map.breakblock[0]);
			p.Until(() => p.Mode == "Select", 400, Keys.Right);
		}

		[Fact]
		public void TestRoomFiveDashOnTheMudBreaksTheSpeedBlock()
		{
			// Shortcut: test room 5 as stage 5's item leads to it; item 5 gives the speed boost.
			p.SkipStory();
			Game1.getItem[5] = true;
			p.Set("testStage", 5);
			p.Call("stagetestinitialize");
			p.Until(() => !p.Player.playstop && Game1.doro, 300);
			p.Frames(2, Keys.Right);
			p.Frames(3);
			p.Until(() => p.Map.breakblock[0] == null, 100, Keys.Right);
			Assert.NotNull(p.Get<DeadZako[]>("deadZako")[0]);
			p.Until(() => p.Mode == "Select", 400, Keys.Right);
		}
	}
}
