// Stand-in for UnityEngine.Vector3 (Unity is not rebuilt here).
namespace UnityEngine
{
	/// <summary>
	/// With no ToString override it prints its type name, not Unity's "(x, y, z)".
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back
		{
			get { return new Vector3 (0, 0, -1); }
		}

		public static Vector3 operator * (Vector3 v, float d)
		{
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}
}
