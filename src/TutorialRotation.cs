/*
 * A draggable piece for the first tutorial that can also be rotated after a double-click. It
 * reports progress to the Tutorial component on cameraObject. A drag far enough from the start
 * position, followed by the body coming to rest, sets tutorialDrag. Leaving rotate mode with a
 * second double-click sets tutorialRotate. Unlike Rotation, dragging has no hold delay or mode
 * check, and rotation ignores Time.timeScale.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialRotation : MonoBehaviour
{
	private Camera myCam;

	private Vector3 screenPos;

	private float angleOffset;

	private bool rotate;

	private bool isActive;

	public string objName;

	public Sprite spriteImage1;

	public Sprite spriteImage2;

	private Vector3 v3;

	private float angle;

	public GameObject box;

	private Vector3 point;

	private Vector3 point2;

	public bool isDraged;

	public float doubleClickStart;

	public bool disableClicks;

	public bool isDoubleClicked;

	public int countDoubleClicks;

	public bool gravityRotation;

	public GameObject cameraObject;

	public TutorialRotation()
	{
		doubleClickStart = -1f;
		gravityRotation = true;
	}

	public virtual void Start()
	{
		myCam = Camera.main;
		// Start position, used as the reference for the drag distance test.
		point2 = transform.position;
	}

	public virtual void OnMouseDown()
	{
	}

	public virtual void OnMouseDrag()
	{
		point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		point.z = gameObject.transform.position.z;
		gameObject.transform.position = point;
		// A drag counts only when the object is more than 1 unit from its start on both axes at
		// once. For example, with the start at (0,0), a pointer at (2, 0.5) does not count and one
		// at (2, 1.5) does.
		if (!(Mathf.Abs(point.x - point2.x) <= 1f) && !(Mathf.Abs(point.y - point2.y) <= 1f))
		{
			isDraged = true;
		}
	}

	public virtual void Update()
	{
		if (isDraged)
		{
			// Waits for the Rigidbody2D to sleep, so tutorialDrag is set once the piece has
			// settled. It keeps being set every frame after that.
			if (gameObject.GetComponent<Rigidbody2D>().IsSleeping())
			{
				cameraObject.GetComponent<Tutorial>().tutorialDrag = true;
			}
		}
		if (isDoubleClicked && countDoubleClicks % 2 != 0 && gravityRotation)
		{
			if (Input.GetMouseButtonDown(0))
			{
				screenPos = myCam.WorldToScreenPoint(base.transform.position);
				v3 = Input.mousePosition - screenPos;
				angleOffset = (Mathf.Atan2(base.transform.right.y, base.transform.right.x) - Mathf.Atan2(v3.y, v3.x)) * Mathf.Rad2Deg;
			}
			if (Input.GetMouseButton(0))
			{
				v3 = Input.mousePosition - screenPos;
				angle = Mathf.Atan2(v3.y, v3.x) * Mathf.Rad2Deg;
				base.transform.eulerAngles = new Vector3(0f, 0f, angle + angleOffset);
			}
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spriteImage2;
		}
		// Even parity after a double-click means the player entered and then left rotate mode,
		// which completes the rotate step. The flag is set again every frame while this holds.
		if (isDoubleClicked && countDoubleClicks % 2 == 0)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spriteImage1;
			cameraObject.GetComponent<Tutorial>().tutorialRotate = true;
		}
	}

	public virtual void OnMouseUp()
	{
		if (!disableClicks)
		{
			if (doubleClickStart > 0f && Time.time - doubleClickStart < 0.4f)
			{
				OnDoubleClick();
				doubleClickStart = -1f;
				StartCoroutine(lockClicks());
			}
			else
			{
				doubleClickStart = Time.time;
			}
		}
	}

	public virtual System.Collections.IEnumerator lockClicks()
	{
		disableClicks = true;
		yield return new WaitForSeconds(0.4f);
		disableClicks = false;
	}

	public virtual void OnDoubleClick()
	{
		isDoubleClicked = true;
		countDoubleClicks++;
	}

	public virtual void Main()
	{
	}
}
