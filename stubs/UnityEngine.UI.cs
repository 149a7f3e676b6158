// Stand-in for the engine's UI module (UnityEngine.UI): a label and an image that keep what they
// are given to show. Nothing is drawn here.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";

		/// <summary>
		/// A new label is dark grey, as in the engine.
		/// </summary>
		public Text()
		{
			color = new Color( 0.196f, 0.196f, 0.196f, 1 );
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
		public RectTransform rectTransform
		{
			get { return GetComponent<RectTransform>(); }
		}
	}
}
