// Stand-in for UnityEngine.Color (Unity is not rebuilt here).
using System.Globalization;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green
		{
			get { return new Color (0, 1, 0, 1); }
		}

		public static Color white
		{
			get { return new Color (1, 1, 1, 1); }
		}

		public static Color yellow
		{
			// Unity's yellow is (1, 0.92, 0.016, 1); this one is pure (1, 1, 0, 1).
			get { return new Color (1, 1, 0, 1); }
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}
}
