using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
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

		internal Title Title => Get<Title>("title");
		internal Map Map => Get<Map>("map");
		internal Player Player => Get<Player>("player");

		/// <summary>Holds Enter through the story scroll to the title's password screen.</summary>
		public void SkipStory()
		{
			Until(() => Title.titlechange, 600, Keys.Enter);
			Frames(1);
		}

		/// <summary>Sets the four digit blocks and head-butts the OK block from below.</summary>
		public void EnterPassword(params int[] digits)
		{
			SkipStory();
			for (int i = 0; i < 4; i++)
				Title.numblock[i].num = digits[i];
			Set("player", Title.numblock[4].pos + new Vector2(0, 20), Title);
			Frames(2);
		}

		/// <summary>Walks into the gate to stage select, picks the stage with → and Enter, and waits for the warp-in.</summary>
		public void SelectStage(byte stage)
		{
			Until(() => Mode == "Select", 900, Keys.Right);
			StageSelect select = Get<StageSelect>("stageSelect");
			for (int i = 0; select.selectNum != stage; i++)
			{
				Assert.True(i < 6, "stage " + stage + " not reached: " + select.selectNum);
				Press(Keys.Right);
			}
			Press(Keys.Enter);
			Until(() => Mode == "Play", 400);
			Assert.Equal(stage, Get<byte>("playStage"));
			WarpedIn();
		}

		/// <summary>Waits until the warp-in is over and the player moves.</summary>
		public void WarpedIn()
		{
			Until(() => Get<Ready>("ready") == null && Get<byte>("startcount") <= 150, 800);
		}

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
