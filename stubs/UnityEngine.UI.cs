// Stand-in for Unity's UI library: the Text and Image fields the scripts set, nothing drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
		public Color color = Color.black;
		public int fontSize = 14;
	}

	public class Image : Component {
		public Color color = Color.white;
		public Sprite sprite;
	}
}
