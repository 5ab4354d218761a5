using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part for the tests: starts a level afresh and builds and drives its objects.
static class Scene
{
	public static void Start(int level = 1, int width = 1280, int height = 720)
	{
		Application.LoadLevel(level);
		Input.ReleaseMouseButton();
		Engine.Frame(0);
		Screen.SetResolution(width, height, true);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.hasQuit = false;
		Application.openedURL = null;
	}

	public static GameObject Build(string name, float x = 0, float y = 0)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	public static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new() => Build(name, x, y).AddComponent<T>();

	public static Camera MainCamera()
	{
		var camera = Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		return camera;
	}

	// A piece that the player can move: kinematic body, box collider and sprite.
	public static GameObject Piece(string name, float x = 0, float y = 0)
	{
		var piece = Build(name, x, y);
		piece.AddComponent<Rigidbody2D>().isKinematic = true;
		piece.AddComponent<BoxCollider2D>();
		piece.AddComponent<SpriteRenderer>();
		return piece;
	}

	public static GameObject Ball(float x = 0, float y = 0)
	{
		var ball = Piece("Ball", x, y);
		ball.tag = "Player";
		ball.GetComponent<Rigidbody2D>().gravityScale = 0;
		ball.AddComponent<AudioSource>();
		return ball;
	}

	// An object whose component T plays its AudioSource, with a clip of the given length.
	public static AudioSource Sounding<T>(string name, float length) where T : Component, new()
	{
		var source = Add<AudioSource>(name);
		source.clip = new AudioClip(length);
		source.gameObject.AddComponent<T>();
		return source;
	}

	// Presses on the piece, holds the button for the given seconds, moves to the point and releases.
	public static void Drag(GameObject piece, Vector3 to, float hold)
	{
		Point(piece.transform.position);
		Input.HoldMouseButton();
		Engine.Run(hold);
		Point(to);
		Engine.Frame(0.02f);
		Input.ReleaseMouseButton();
		Engine.Frame(0.02f);
	}

	public static void Point(Vector3 world, float dx = 0, float dy = 0) =>
		Input.mousePosition = Camera.main.WorldToScreenPoint(world) + new Vector3(dx, dy, 0);

	public static void Click()
	{
		Input.HoldMouseButton();
		Engine.Frame(0.05f);
		Input.ReleaseMouseButton();
		Engine.Frame(0.05f);
	}

	// Clicks at a GUI point, y from the top of the screen.
	public static void ClickGui(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Click();
	}

	public static void Press(KeyCode key)
	{
		Input.PressKey(key);
		Engine.Frame(0.02f);
	}

	public static void Collide(GameObject ball, string other, string tag = "Untagged")
	{
		var gameObject = Build(other);
		gameObject.tag = tag;
		ball.SendMessage("OnCollisionEnter2D", new Collision2D(gameObject));
	}

	public static T Field<T>(object target, string name) =>
		(T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

	public static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
	}
}
