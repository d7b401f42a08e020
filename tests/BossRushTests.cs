using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>The boss rush of stage 12 and its reward, item 8.</summary>
	[Collection("game")]
	public class BossRushTests
	{
		readonly Play p;

		public BossRushTests(Play play)
		{
			p = play;
			p.Reset();
		}

		byte Stage => p.Get<byte>("playStage");

		void Enter(byte stage, params Keys[] keys)
		{
			p.Until(() => Stage == stage, 900, keys);
			p.WarpedIn();
		}

		[Fact]
		public void ClearingTheSixFightsOpensTheBarrierToRainbowMode()
		{
			p.SkipStory();
			// Shortcut: stage 9 as stage 8's warp starts it. Five fights are marked done; the fourth is played.
			p.Call("stage9initialize");
			bool[] done = p.Get<bool[]>("bossRushClear");
			for (int i = 0; i < 6; i++)
				done[i] = i != 3;
			Enter(12, Keys.Left);
			Assert.Equal(new byte[] { 4 }, p.Map.warpblock.Where(w => w != null).Select(w => w.bossstage));
			Assert.Contains(p.Map.block.Take(p.Map.blockcount), b => b.pos == new Vector2(1152, 864));
			Enter(13, Keys.Right);
			Assert.Equal((byte)4, p.Get<byte>("bossRushNum"));
			p.Until(() => p.Map.boss.bossstart, 300);
			p.Map.boss.HP = 1;
			for (int i = 0; p.Map.boss != null; i++)
			{
				Assert.True(i < 100, "boss not hit");
				p.Frames(1, Keys.C);
				p.Frames(8);
			}
			Enter(12);
			Assert.All(done, Assert.True);
			Assert.All(p.Map.warpblock.Take(p.Map.warpblockcount), Assert.Null);
			Assert.DoesNotContain(p.Map.block.Take(p.Map.blockcount), b => b.pos == new Vector2(1152, 864));
			p.Until(() => p.Get<bool>("gameStop"), 600, Keys.Right);
			p.Frames(120);
			p.Press(Keys.Enter);
			Assert.True(p.Get<bool>("RainbowMode"));
			Enter(9);
			// Only item 7's warp is left: warp 227 to stage 12 is not built in RainbowMode.
			Assert.Equal(1, p.Map.warpblockcount);
		}
	}
}
