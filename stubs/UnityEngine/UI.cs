// Stand-in for Unity's UI components (UnityEngine.UI); they hold what they show and draw nothing.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
	}

	public class ScrollRect : Behaviour
	{
	}
}
