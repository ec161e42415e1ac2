// Stand-in for UnityEngine.Vector2 (Unity is not rebuilt here).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt (x * x + y * y); }
		}

		// Makes the vector one long, keeping its direction; a zero vector stays zero.
		public void Normalize ()
		{
			float length = magnitude;
			if (length > 0) {
				x /= length;
				y /= length;
			}
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}
}
