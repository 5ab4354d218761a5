/// <summary>
/// While the game is not paused and gravity is off, moves the object to follow the mouse as it is
/// dragged. The object keeps its own depth.
/// </summary>
[System.Serializable]
public class BoxDragDrop : UnityEngine.MonoBehaviour
{
	private UnityEngine.Vector3 point;
	public virtual void OnMouseDrag()
	{
		// Looks up GameEventHandler by name on every drag event; dragging is refused when time is
		// stopped or gravity is on.
		if (UnityEngine.Time.timeScale != 0 && !((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn)
		{
			point = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
			// Keeps the original z, because ScreenToWorldPoint returns the camera's plane depth.
			point.z = gameObject.transform.position.z;
			gameObject.transform.position = point;
		}
	}

	public virtual void Main()
	{
	}

	public BoxDragDrop()
	{
	}
}
