/*
 * Plays each feature end to end through the shared Play fixture, holding keys frame by frame and
 * reading private fields of Game1 and its screens by name through Play.Get. All tests in the
 * "game" collection share one Game1, so each test starts from the constructor's Reset back at the
 * title. Private helpers chain Play's story skip, password entry and stage select into the
 * starting points the tests need.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Renvadex.Tests
{
	/// <summary>
	/// One test a job, played through Game1 from the title as a user plays it.
	/// </summary>
	[Collection("game")]
	public class JobTests
	{
		readonly Play p;

		public JobTests(Play play)
		{
			p = play;
			// xUnit builds a new JobTests for every test, so this Reset (Game1's Initialize plus
			// one frame) runs before each one.
			p.Reset();
		}

		Title Title => p.Title;

		[Fact]
		public void StartShowsStoryThenTitleWithMusic()
		{
			Assert.Equal("Title", p.Mode);
			Assert.Equal(new Point(768, 672), new Point(p.Game.GraphicsDevice.PresentationParameters.BackBufferWidth,
				p.Game.GraphicsDevice.PresentationParameters.BackBufferHeight));
			Assert.False(Title.titlechange);
			p.SkipStory();
			Assert.Equal((byte)21, p.Get<byte>("playingNum", p.Get<Bgm>("bgm")));
			Assert.Equal(MediaState.Playing, MediaPlayer.State);
			// A song that ends each second can freeze MonoGame's player when a song starts or stops then.
			Assert.True(MediaPlayer.Queue.ActiveSong.Duration > TimeSpan.FromMinutes(5));

			// A Bgm just loaded starts song 0 on its first call too.
			Bgm fresh = new Bgm();
			fresh.Load(p.Game.Content);
			fresh.Play(0);
			Assert.Same(p.Get<Song[]>("bgmstage", fresh)[0], MediaPlayer.Queue.ActiveSong);
			p.Get<Bgm>("bgm").Stop();
			p.Frames(1);
		}

		void StartStageZero()
		{
			p.SkipStory();
			p.Until(() => p.Mode == "Play", 600, Keys.Right);
			// This blocks until the ready object is gone and startcount is at most 150, so key
			// presses after it reach the hero.
			p.WarpedIn();
		}

		[Fact]
		public void NewGamePlaysStageZeroToStageSelect()
		{
			StartStageZero();
			Assert.Equal((byte)0, p.Get<byte>("playStage"));
			Map map = p.Map;
			Player player = p.Player;
			Assert.Equal(3, map.animsubblockcount);
			// Slashes break the cracked block on the way to the boss's door.
			for (int i = 0; !map.mblock[3].checklock; i++)
			{
				// Each round walks right for 30 frames, slashes and waits 20 frames. After 60
				// rounds the failure message reports position, whether the first breakblock and
				// slime are gone, and HP.
				Assert.True(i < 60, "door not passed " + player.pos + " " + (map.breakblock[0] == null) + " " + (map.slime[0] == null) + " " + p.Get<sbyte>("HP"));
				p.Frames(30, Keys.Right);
				p.Press(Keys.C);
				p.Frames(20);
			}
			Assert.Null(map.breakblock[0]);
			Assert.Contains("Press the C key", p.Get<string>("message2", map.animsubblock[1]));
			p.Until(() => map.boss.bossstart, 400);
			for (int i = 0; map.boss != null && map.boss.HP > 0; i++)
			{
				Assert.True(i < 100, "boss not beaten");
				// HP is forced to 1 every round so any landing slash finishes the boss. Before
				// each slash the hero holds toward the boss's X.
				map.boss.HP = 1;
				p.Frames(4, map.boss.pos.X > player.pos.X ? Keys.Right : Keys.Left);
				p.Press(Keys.C);
				p.Frames(8);
			}
			p.Until(() => p.Mode == "Select", 1200, Keys.Right);
		}



		void Command(Keys[] modifiers, params Keys[] keys)
		{
			foreach (Keys k in keys)
			{
				// Each key is held with the modifiers for one frame, then the modifiers alone for
				// one frame, so every key is a fresh press while the modifiers stay down. For
				// example, Command(ctrl, Z, Z) runs Ctrl+Z, Ctrl, Ctrl+Z, Ctrl, then an empty
				// frame.
				p.Frames(1, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(modifiers, k)));
				p.Frames(1, modifiers);
			}
			p.Frames(1);
		}

		[Fact]
		public void HiddenTitleCommandsSwitchOnAndWorkInPlay()
		{
			p.SkipStory();
			Keys[] ctrl = { Keys.LeftControl }, shift = { Keys.LeftShift };
			Command(new[] { Keys.LeftShift, Keys.LeftControl }, Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.C);
			Assert.True(Game1.HardMode);
			Command(shift, Keys.Up, Keys.Z, Keys.Down, Keys.Z, Keys.Left, Keys.X, Keys.Right, Keys.C);
			Assert.True(Game1.DoubleAttack);
			Command(ctrl, Keys.Z, Keys.Z, Keys.X, Keys.C, Keys.V);
			Assert.True(Game1.Hadouken);
			Command(ctrl, Keys.Down, Keys.Right, Keys.C);
			// The Hadou-only mode and the Leucon Buster exclude each other.
			Assert.True(Game1.HadoukenAllMode && !Game1.DoubleAttack);
			p.Until(() => p.Mode == "Play", 600, Keys.Right);
			p.WarpedIn();
			Assert.Equal((sbyte)1, p.Get<sbyte>("hardDamage"));

			// A notice's text follows the mode while it shows: fully revealed, it may get shorter.
			Kokuchi notice = new Kokuchi();
			notice.Initialize(p.Game.Content);
			notice.getItemNum = 3;
			notice.kokuchion = true;
			// 300 updates with kokuchion set reveal item 3's whole notice. The final update with
			// the mode switched off must not throw when the text changes.
			for (int i = 0; i < 300; i++)
				notice.Update(0, false, false);
			Game1.HadoukenAllMode = false;
			notice.Update(0, false, false);
		}

		[Fact]
		public void StartPausesOnTheStatusScreenAndResumes()
		{
			SelectStage(1);
			p.Press(Keys.Enter);
			Assert.True(p.Get<bool>("pauseMode"));
			// The value is read again after 70 paused frames; an unchanged value shows the timer
			// stood still while paused.
			byte second = p.Get<byte>("second");
			Kokuchi notice = p.Get<Kokuchi>("kokuchi");
			// Items 2, 4 and 5 are held: → steps through them, ← steps back.
			foreach (int item in new[] { 2, 4, 5 })
			{
				p.Press(Keys.Right);
				Assert.Equal(item, p.Get<sbyte>("selectItemNum", notice));
			}
			p.Press(Keys.Left);
			Assert.Equal(4, p.Get<sbyte>("selectItemNum", notice));
			p.Frames(70);
			Assert.Equal(second, p.Get<byte>("second"));
			p.Press(Keys.Enter);
			Assert.False(p.Get<bool>("pauseMode"));
		}

		[Fact]
		public void HomeReturnsToTheTitleWithProgressReset()
		{
			StartStageZero();
			// Setting item 3 by hand makes the reset done by Home visible.
			Game1.getItem[3] = true;
			p.Press(Keys.Home);
			Assert.Equal("Title", p.Mode);
			Assert.False(Game1.getItem[3]);
		}
		
		[Fact]
		public void EscapeGivesUpAndStageZeroRestarts()
		{
			StartStageZero();
			p.Press(Keys.Escape);
			Assert.True(p.Get<sbyte>("HP") <= 0);
			// After giving up, a new Player with HP 10 must appear within 200 frames, still on
			// stage 0.
			p.Until(() => p.Player != null && p.Get<sbyte>("HP") == 10, 200);
			Assert.Equal((byte)0, p.Get<byte>("playStage"));
		}

		[Fact]
		public void RightPasswordGivesItemsAndOpensStageSelect()
		{
			p.EnterPassword(5, 1, 3, 4);
			Assert.True(Title.passWordOk);
			Assert.True(Game1.getItem[6] && Game1.getItem[5] && Game1.getItem[2]);
			Assert.False(Game1.getItem[4] || Game1.getItem[3] || Game1.getItem[1]);
			Assert.Equal(3, Game1.clearStage);
			p.Until(() => p.Mode == "Select", 900, Keys.Right);
		}

		[Fact]
		public void WrongPasswordResetsTheDigits()
		{
			p.EnterPassword(5, 1, 3, 1);
			Assert.False(Title.passWordOk);
			Assert.All(Title.numblock[..4], b => Assert.Equal(0, b.num));
			Assert.Equal(0, Game1.clearStage);
		}

		/// <summary>Enters a password without item 6 (or with it) and picks the stage on stage select.</summary>
		void SelectStage(byte stage, bool itemSix = false)
		{
			// Only the first digit differs: 5 adds item 6, and 4 leaves it out.
			p.EnterPassword(itemSix ? 5 : 4, 4, 3, 4);
			p.SelectStage(stage);
		}

		[Fact]
		public void StageSelectPicksAStage()
		{
			// ↓ from stage 5 wraps to 1, with the seven entries the selection needs.
			p.EnterPassword(4, 4, 3, 4);
			p.Until(() => p.Mode == "Select", 900, Keys.Right);
			StageSelect select = p.Get<StageSelect>("stageSelect");
			select.selectNum = 5;
			// One KeyInput update with Down held, then releasing the list, gives
			// StageSelect.Update a single Down press outside Game1's loop.
			HeldKeys.Set(Keys.Down);
			KeyInput.GetInstance().Update();
			HeldKeys.Set();
			select.Update(new bool[7], false, 0);
			Assert.Equal(1, select.selectNum);
			p.SelectStage(3);
		}

		[Fact]
		public void GameOverContinuesRightOrReturnsLeft()
		{
			SelectStage(1);
			p.Press(Keys.Escape);
			p.Until(() => p.Mode == "End", 200);
			// Holding Right on the End screen continues the same stage; holding Left at the next
			// game over returns to Select.
			p.Until(() => p.Mode == "Play", 900, Keys.Right);
			Assert.Equal((byte)1, p.Get<byte>("playStage"));
			p.WarpedIn();
			p.Press(Keys.Escape);
			p.Until(() => p.Mode == "End", 200);
			p.Until(() => p.Mode == "Select", 900, Keys.Left);
		}

		[Fact]
		public void ItemSixRevivesOnce()
		{
			SelectStage(1, true);
			p.Press(Keys.Escape);
			// With item 6, the first give-up leaves the game in Play with HP above 0 after 100
			// frames. The second give-up, once the hero moves again, ends in game over.
			p.Frames(100);
			Assert.Equal("Play", p.Mode);
			Assert.True(p.Get<sbyte>("HP") > 0);
			p.Until(() => !p.Player.playstop, 200);
			p.Press(Keys.Escape);
			p.Until(() => p.Mode == "End", 200);
		}
	}
}
