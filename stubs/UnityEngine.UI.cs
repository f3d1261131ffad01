// Stand-in for Unity's UI (UnityEngine.UI): the plain state of texts, toggles, sliders, images and buttons.
// Nothing is drawn; the example host's show command prints them.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}

	// The value is held within minValue..maxValue, as Unity's slider holds it.
	public class Slider : Behaviour {
		public float minValue;
		public float maxValue = 1f;
		float current;
		public float value {
			get { return current; }
			set { current = Mathf.Clamp(value, minValue, maxValue); }
		}
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public Sprite overrideSprite;
		public Color color = Color.white;
	}

	public class Button : Behaviour {}
}
