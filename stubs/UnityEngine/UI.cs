// Stand-in for Unity's UI (not Unity itself): the graphics the scripts set, as plain components.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color { get; set; } = Color.white;

		// Nothing is drawn, so the fade ends at once: the colour takes the alpha it fades to.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			Color faded = color;
			faded.a = alpha;
			color = faded;
		}
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}
}
