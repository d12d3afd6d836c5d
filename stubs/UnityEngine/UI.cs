// Stand-in for the engine's UI components (UnityEngine.UI), members the game calls only; nothing
// is drawn.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		float fill = 1;

		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0, 1); } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour
	{
		float position;

		public float value { get { return position; } set { position = Math.Clamp (value, 0, 1); } }
	}

	public class ScrollRect : Behaviour { }
}
