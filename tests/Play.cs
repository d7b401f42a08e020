using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Renvadex.Tests
{
	[CollectionDefinition("game")]
	public class GameCollection : ICollectionFixture<Play> { }

	/// <summary>
	/// One Game1, started as Program.Main starts it, run a frame at a time with keys held.
	/// </summary>
	public class Play : IDisposable
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		internal readonly Game1 Game;

		public Play()
		{
			Directory.SetCurrentDirectory(AppContext.BaseDirectory);
			Game = new Game1();
			Game.IsFixedTimeStep = false;
			Game.RunOneFrame();
		}

		public void Frames(int n, params Keys[] keys)
		{
			HeldKeys.Set(keys);
			for (int i = 0; i < n; i++)
				Game.RunOneFrame();
			HeldKeys.Set();
		}

		/// <summary>Presses the keys for one frame, then lets go for one.</summary>
		public void Press(params Keys[] keys)
		{
			Frames(1, keys);
			Frames(1);
		}

		/// <summary>Runs frames until the condition holds, failing after max frames.</summary>
		public void Until(Func<bool> done, int max, params Keys[] keys)
		{
			HeldKeys.Set(keys);
			for (int i = 0; !done(); i++)
			{
				Assert.True(i < max, "condition not reached in " + max + " frames");
				Game.RunOneFrame();
			}
			HeldKeys.Set();
		}

		public T Get<T>(string name, object of = null)
		{
			object o = of ?? Game;
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public void Set(string name, object value, object of = null)
		{
			object o = of ?? Game;
			o.GetType().GetField(name, Any).SetValue(o, value);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(Game1).GetMethod(method, Any).Invoke(Game, args);
		}

		public string Mode => Get<object>("mode").ToString();

		/// <summary>Back to the title with all progress reset, as the game's own reset does.</summary>
		public void Reset()
		{
			Call("Initialize");
			Frames(1);
		}

		public void Dispose()
		{
			Game.Dispose();
		}
	}
}
