/*
 * Maps nine game actions each to one keyboard key and one button of pad one, and merges both into
 * a single pressed flag per action. Update must run once a frame before any query, since it copies
 * the last frame's flags into old so that IsTrg and IsRelease can see presses and releases. The
 * pad argument of the queries is not read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Renvadex
{
	/// <summary>
	/// Game keys: the keyboard and the pad of player one, both read as pad 0.
	/// </summary>
	class KeyInput
	{
		public enum GAME_KEY { UP, DOWN, MOVE_LEFT, MOVE_RIGHT, JUMP, ATTACK, BARRIER, ENTER, START };

		/// <summary>
		/// keys and buttons are indexed by the GAME_KEY order, so the enum and both arrays must
		/// stay the same length and order; ENTER and START share Enter and Start and so always read
		/// the same.
		/// </summary>
		static readonly Keys[] keys = { Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.X, Keys.C, Keys.Z, Keys.Enter, Keys.Enter };
		static readonly Buttons[] buttons = { Buttons.LeftThumbstickUp, Buttons.LeftThumbstickDown, Buttons.LeftThumbstickLeft,
			Buttons.LeftThumbstickRight, Buttons.A, Buttons.X, Buttons.B, Buttons.Start, Buttons.Start };
		static KeyInput instance = new KeyInput();
		bool[] now = new bool[keys.Length], old = new bool[keys.Length];

		public static KeyInput GetInstance()
		{
			return instance;
		}

		public void Update()
		{
			KeyboardState k = Keyboard.GetState();
			GamePadState g = GamePad.GetState(PlayerIndex.One);
			for (int i = 0; i < keys.Length; i++)
			{
				old[i] = now[i];
				// A disconnected pad counts as not pressed, so the keyboard alone decides.
				now[i] = k.IsKeyDown(keys[i]) || (g.IsConnected && g.IsButtonDown(buttons[i]));
			}
		}

		public bool IsNow(int pad, GAME_KEY key)
		{
			return now[(int)key];
		}

		public bool IsUp(int pad, GAME_KEY key)
		{
			return !now[(int)key];
		}

		public bool IsTrg(int pad, GAME_KEY key)
		{
			return now[(int)key] && !old[(int)key];
		}

		public bool IsRelease(int pad, GAME_KEY key)
		{
			return !now[(int)key] && old[(int)key];
		}
	}
}
