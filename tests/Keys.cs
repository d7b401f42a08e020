using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Input;

namespace Renvadex.Tests
{
	/// <summary>
	/// Holds keys down through MonoGame's own list of pressed keys, which its window fills from SDL's events.
	/// </summary>
	static class HeldKeys
	{
		public static void Set(params Keys[] keys)
		{
			FieldInfo field = typeof(Keyboard).GetField("_keys", BindingFlags.Static | BindingFlags.NonPublic);
			if (field.GetValue(null) == null)
				field.SetValue(null, new List<Keys>());
			List<Keys> list = (List<Keys>)field.GetValue(null);
			list.Clear();
			list.AddRange(keys);
		}
	}
}
