using Microsoft.Xna.Framework;

namespace Renvadex
{
	/// <summary>
	/// A colour that moves through the rainbow of Back.colorRainbow by one step on every call.
	/// Each instance keeps its own place in the cycle.
	/// </summary>
	class ColorChange
	{
		float Red;
		float Green;
		float Blue;
		int colorCount;

		/// <summary>
		/// The full rainbow: opaque, one count per call, brightest channel 1.
		/// </summary>
		public Color colorRainbow()
		{
			return colorRainbow(1, 1, 1);
		}

		/// <summary>
		/// alpha is the alpha of the colour (as Back's 0.6), step the counts moved per call and
		/// max the brightest channel. Each of the ten target colours lasts 10 counts, so a full
		/// cycle is 100 counts.
		/// </summary>
		public Color colorRainbow(float alpha, int step, float max)
		{
			colorCount = (colorCount + step) % 100;
			float half = max / 2;
			float plus = 0.05f * step;
			switch (colorCount / 10) {
			case 0:
				colorChange (max, 0, 0, plus);
				break;
			case 1:
				colorChange (max, half, 0, plus);
				break;
			case 2:
				colorChange (max, max, 0, plus);
				break;
			case 3:
				colorChange (half, max, 0, plus);
				break;
			case 4:
				colorChange (0, max, 0, plus);
				break;
			case 5:
				colorChange (0, max, half, plus);
				break;
			case 6:
				colorChange (0, half, max, plus);
				break;
			case 7:
				colorChange (0, 0, max, plus);
				break;
			case 8:
				colorChange (half, 0, max, plus);
				break;
			case 9:
				colorChange (max, 0, half, plus);
				break;
			}
			return new Color (Red, Green, Blue, alpha);
		}

		/// <summary>
		/// Moves each channel toward its target by at most plus.
		/// </summary>
		void colorChange (float r, float g, float b, float plus)
		{
			Red = MathHelper.Clamp (r, Red - plus, Red + plus);
			Green = MathHelper.Clamp (g, Green - plus, Green + plus);
			Blue = MathHelper.Clamp (b, Blue - plus, Blue + plus);
		}
	}
}
