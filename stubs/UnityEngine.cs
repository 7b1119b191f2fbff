// A plain stand-in for the Unity engine, not Unity itself: only the members that CrotaTimer uses.
using System;

namespace UnityEngine
{
	public class GameObject {
		public bool activeSelf = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject = new GameObject();
	}

	public static class Time {
		/// <summary>
		/// Writable static field here, so Player sets it before each Update; in Unity, deltaTime is
		/// a read-only property the engine sets.
		/// </summary>
		public static float deltaTime;
	}

	public static class Mathf {
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class iPhoneSettings {
		public static bool screenCanDarken = true;
	}

	public class SerializeField : Attribute {
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public float fillAmount;
	}

	public class Button : MonoBehaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent {
			private Action listeners;

			public void AddListener(Action call)
			{
				listeners += call;
			}

			public void Invoke()
			{
				listeners?.Invoke();
			}
		}
	}
}
