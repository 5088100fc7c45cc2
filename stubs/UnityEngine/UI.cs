// Stand-in for Unity's UI, event system and scene-management namespaces: only what the game's
// scripts use. Labels and images keep their text and sprite; the host sets the pressed button.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem();
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityEngine.SceneManagement
{
}
