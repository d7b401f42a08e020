using Microsoft.Xna.Framework.Input;

namespace Renvadex
{
	/// <summary>
	/// Raw keyboard, read once a frame by Update.
	/// </summary>
	class Key
	{
		public static readonly Key GET = new Key();
		KeyboardState now, old;

		public void Update()
		{
			old = now;
			now = Keyboard.GetState();
		}

		// Pressed this frame and not the frame before.
		public bool Push(Keys k)
		{
			return now.IsKeyDown(k) && old.IsKeyUp(k);
		}

		public bool Down(Keys k)
		{
			return now.IsKeyDown(k);
		}

		public bool Up(Keys k)
		{
			return now.IsKeyUp(k);
		}
	}
}
