// Stand-in for UnityEngine.UI (Unity is not rebuilt here): the UI components the scripts set, with
// no drawing.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = string.Empty;

		public Color color { get; set; } = Color.white;
	}

	public class Image : Behaviour
	{
	}

	public class Button : Behaviour
	{
	}

	public class Shadow : Behaviour
	{
		public Vector2 effectDistance { get; set; }
	}

	public class Outline : Shadow
	{
	}
}
