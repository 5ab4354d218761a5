/// <summary>
/// Remembers which of four objects the cursor last passed over, matching by name. On a mouse press,
/// it resets the countDoubleClicks counter on the Rotation objects other than the remembered one.
/// The flags keep their values after the cursor moves off, so a click on empty space still acts on
/// the last object that was hovered.
/// </summary>
[System.Serializable]
public class ChangeActiveObject : UnityEngine.MonoBehaviour
{
	public UnityEngine.RaycastHit2D hit;
	private bool isObj1;
	private bool isObj2;
	private bool isObj3;
	private bool isObj4;
	public UnityEngine.GameObject objectWithOtherScript3;
	public UnityEngine.GameObject objectWithOtherScript4;
	public UnityEngine.GameObject objectWithRotation1;
	public UnityEngine.GameObject objectWithRotation2;
	public virtual void Update()
	{
		// A zero direction makes the raycast a point test under the cursor.
		hit = UnityEngine.Physics2D.Raycast(UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition), UnityEngine.Vector2.zero);
		if (hit.collider != null)
		{
			// Names are compared, so any collider that shares one of these names also matches.
			if (hit.collider.name == objectWithRotation1.name)
			{
				isObj1 = true;
				isObj2 = false;
				isObj3 = false;
				isObj4 = false;
			}

			if (hit.collider.name == objectWithRotation2.name)
			{
				isObj1 = false;
				isObj2 = true;
				isObj3 = false;
				isObj4 = false;
			}

			if (hit.collider.name == objectWithOtherScript3.name)
			{
				isObj1 = false;
				isObj2 = false;
				isObj3 = true;
				isObj4 = false;
			}

			if (hit.collider.name == objectWithOtherScript4.name)
			{
				isObj1 = false;
				isObj2 = false;
				isObj3 = false;
				isObj4 = true;
			}
		}

		// Checked every frame whether or not the cursor is over anything.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			// Choosing one rotating object clears the other's counter.
			if (isObj1) objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
			if (isObj2) objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
			// Either non-rotating object clears both counters.
			if (isObj3)
			{
				objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
				objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
			}

			if (isObj4)
			{
				objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
				objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
			}
		}
	}

	public virtual void Main()
	{
	}

	public ChangeActiveObject()
	{
	}
}
