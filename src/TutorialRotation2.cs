/*
 * A draggable piece for the second tutorial that can also be rotated after a double-click. It
 * reports to the Tutorial2 component on cameraObject. It follows Rotation's rules: drags start
 * only after a 0.15 s hold and in even parity, and odd parity turns it around its centre with
 * spriteImage2. Tutorial2 writes countDoubleClicks and gravityRotation to force drag mode and
 * block rotation during a run.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialRotation2 : MonoBehaviour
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

	private float time1;

	private float time2;

	private float time3;

	public bool gravityRotation;

	public GameObject cameraObject;

	public TutorialRotation2()
	{
		doubleClickStart = -1f;
		gravityRotation = true;
	}

	public virtual void Start()
	{
		myCam = Camera.main;
		// Start position, used as the reference for the drag test.
		point2 = transform.position;
	}

	public virtual void OnMouseDown()
	{
		time1 = Time.time;
	}

	public virtual void OnMouseDrag()
	{
		time2 = Time.time;
		time3 = time2 - time1;
		// Even parity is drag mode, so after a double-click into rotate mode, drags are ignored.
		if (countDoubleClicks % 2 == 0)
		{
			if (!(time3 <= 0.15f))
			{
				point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				point.z = gameObject.transform.position.z;
				gameObject.transform.position = point;
				// tutorialDrag is set while the pointer stays within 5 units of the start on both
				// axes. For example, with the start at (0,0), a pointer at (3, -4) sets it and one
				// at (6, 0) does not.
				if (!(Mathf.Abs(point.x - point2.x) >= 5f) && !(Mathf.Abs(point.y - point2.y) >= 5f))
				{
					cameraObject.GetComponent<Tutorial2>().tutorialDrag = true;
				}
			}
		}
	}

	public virtual void Update()
	{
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
		// Returning to even parity after a double-click sets tutorialRotate every frame. Tutorial2
		// resetting countDoubleClicks to 0 also lands here once any double-click has happened.
		if (isDoubleClicked && countDoubleClicks % 2 == 0)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spriteImage1;
			cameraObject.GetComponent<Tutorial2>().tutorialRotate = true;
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
