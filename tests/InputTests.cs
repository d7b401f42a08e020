/*
 * Drives the two input layers directly, without running the game. Each Frame call replaces
 * MonoGame's held-key list and updates Key.GET and the KeyInput singleton once. The tests then
 * check raw key edges and the game-key mapping for player 0 across consecutive frames.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;
using G = Renvadex.KeyInput.GAME_KEY;

namespace Renvadex.Tests
{
	[Collection("game")]
	public class InputTests
	{
		/// <summary>
		/// One call is one frame of input in which exactly the given keys are down and all others
		/// are up.
		/// </summary>
		static void Frame(params Keys[] keys)
		{
			HeldKeys.Set(keys);
			Key.GET.Update();
			KeyInput.GetInstance().Update();
		}

		[Fact]
		public void RawKeyPushCountsAHeldKeyOnce()
		{
			// The empty frame clears whatever an earlier test left held, so Z on the next frame
			// reads as a fresh push.
			Frame();
			Frame(Keys.Z);
			Assert.True(Key.GET.Push(Keys.Z));
			Assert.True(Key.GET.Down(Keys.Z));
			Frame(Keys.Z);
			Assert.False(Key.GET.Push(Keys.Z));
			Assert.False(Key.GET.Up(Keys.Z));
			Frame();
			Assert.True(Key.GET.Up(Keys.Z));
		}

		[Fact]
		public void GameKeyEdgesFollowTheMapping()
		{
			KeyInput k = KeyInput.GetInstance();
			Frame();
			Frame(Keys.X, Keys.Right);
			Assert.True(k.IsTrg(0, G.JUMP));
			Assert.True(k.IsNow(0, G.MOVE_RIGHT));
			Assert.True(k.IsUp(0, G.MOVE_LEFT));
			Assert.False(k.IsRelease(0, G.JUMP));
			Frame(Keys.X);
			Assert.False(k.IsTrg(0, G.JUMP));
			Assert.True(k.IsRelease(0, G.MOVE_RIGHT));
			Frame();
			Assert.False(k.IsRelease(0, G.MOVE_RIGHT));
			Frame(Keys.Enter, Keys.C, Keys.Z, Keys.Up, Keys.Down, Keys.Left);
			foreach (G g in new[] { G.ENTER, G.START, G.ATTACK, G.BARRIER, G.UP, G.DOWN, G.MOVE_LEFT })
				Assert.True(k.IsTrg(0, g));
		}
	}
}
