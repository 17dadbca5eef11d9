// Stand-in for Unity's UI components (UnityEngine.UI): Text, Image and RawImage hold what they show.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Stand-in: the scripts only name this namespace; scenes load through Application.</summary>
	public static class SceneManager
	{
	}
}
