/// <summary>
/// Each frame, resizes and places two one-unit-wide wall colliders so they sit just outside the
/// left and right edges of what the camera shows. This keeps them matched to any screen size or
/// camera change.
/// </summary>
[System.Serializable]
public class Borders : UnityEngine.MonoBehaviour
{
	public UnityEngine.Camera mainCam;
	public UnityEngine.BoxCollider2D leftWall;
	public UnityEngine.BoxCollider2D rightWall;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The height is the world y of a point two screen heights up, which makes the wall taller
		// than the visible area.
		leftWall.size = new UnityEngine.Vector2(1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height * 2, 0)).y);
		// Half of the one-unit width is subtracted, so the wall's inner face lines up with the
		// left edge of the view.
		leftWall.offset = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, 0, 0)).x - 0.5f, 0);
		rightWall.size = new UnityEngine.Vector2(1, mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(0, UnityEngine.Screen.height * 2, 0)).y);
		rightWall.offset = new UnityEngine.Vector2(mainCam.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Screen.width, 0, 0)).x + 0.5f, 0);
	}

	public virtual void Main()
	{
	}

	public Borders()
	{
	}
}
