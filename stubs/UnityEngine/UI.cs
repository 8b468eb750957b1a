// Stand-in for the Unity engine, written from the scripts' calls; not Unity's code.
// The UI components: they hold what the scripts set, for the host to read; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		/// <summary>The alpha of the last CrossFadeAlpha.</summary>
		public float fadeAlpha = 1f;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) { fadeAlpha = alpha; }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
