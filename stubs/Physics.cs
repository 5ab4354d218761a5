// Stand-in for the Unity engine: the camera and 2D hit tests. There are no physics dynamics: the host
// delivers collisions with ball.SendMessage("OnCollisionEnter2D", new Collision2D(other)).
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>() is Camera camera && camera.enabled ? camera : null;

		// The screen's height spans twice orthographicSize in world units, around the camera's position.
		private float UnitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(
			transform.position.x + (position.x - Screen.width / 2f) * UnitsPerPixel,
			transform.position.y + (position.y - Screen.height / 2f) * UnitsPerPixel,
			transform.position.z + position.z);

		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(
			(position.x - transform.position.x) / UnitsPerPixel + Screen.width / 2f,
			(position.y - transform.position.y) / UnitsPerPixel + Screen.height / 2f,
			position.z - transform.position.z);
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal bool Holds(Vector2 point)
		{
			Vector2 centre = (Vector2)transform.position + offset;
			return Mathf.Abs(point.x - centre.x) <= size.x / 2 && Mathf.Abs(point.y - centre.y) <= size.y / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// Only a point test: the first enabled box collider that holds the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = SceneManager.objects.SelectMany(o => o.components.OfType<BoxCollider2D>()).FirstOrDefault(c => c.enabled && c.Holds(origin))
		};
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public bool isKinematic;

		// Forces add to a velocity that nothing integrates.
		public Vector2 velocity;

		public void AddForce(Vector2 force) => velocity += force;

		public bool IsSleeping() => velocity.x == 0 && velocity.y == 0;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }

		public Collision2D(GameObject other) => gameObject = other;
	}
}
