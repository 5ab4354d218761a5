// Stand-in for the Unity engine: immediate-mode GUI, uGUI, sprites and sound. Nothing is drawn or
// heard; sprites, textures and clips are blank placeholders that the host makes in code.
using System;
using System.Net;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
		public float length;

		public AudioClip(float length) => this.length = length;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		private float playedAt = float.NegativeInfinity;

		public AudioClip clip;

		public bool isPlaying => clip != null && Time.time < playedAt + clip.length;

		public void Play() => playedAt = Time.time;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Canvas : Behaviour
	{
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;

		// True in the frame in which the left button goes down inside the rect; GUI y runs from the top.
		public static bool Button(Rect position, string text) =>
			Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));

		public static void Box(Rect position, string text)
		{
		}

		public static void Label(Rect position, string text)
		{
		}

		public static string TextArea(Rect position, string text, int maxLength) => text;
	}

	public static class WWW
	{
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent
		{
			private Action listeners;

			public void AddListener(Action call) => listeners += call;

			// The host calls it as a click.
			public void Invoke() => listeners?.Invoke();
		}

		public Image image => GetComponent<Image>();
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}
}
