/*
 * Lets the player drag a sprite, or double-click it and then turn it by circling the mouse around
 * it. OnMouseUp detects double-clicks and adds to countDoubleClicks, and the parity of that count
 * picks the mode. An even count means dragging with spriteImage1, and an odd count means rotating
 * with spriteImage2. Update applies the mode while time runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotation : MonoBehaviour
{
	private Camera myCam;

	private Vector3 screenPos;

	private float angleOffset;

	private bool rotate;

	private bool isActive;

	private string objName;

	public Sprite spriteImage1;

	public Sprite spriteImage2;

	private Vector3 v3;

	private float angle;

	private Vector3 point;

	private Vector3 point2;

	private bool isDraged;

	private float doubleClickStart;

	private bool disableClicks;

	private bool isDoubleClicked;

	public int countDoubleClicks;

	private float time1;

	private float time2;

	private float time3;

	public bool gravityRotation;

	public Rotation()
	{
		doubleClickStart = -1f;
		gravityRotation = true;
	}

	public virtual void Start()
	{
		myCam = Camera.main;
	}

	public virtual void OnMouseDown()
	{
		time1 = Time.time;
	}

	public virtual void OnMouseDrag()
	{
		time2 = Time.time;
		time3 = time2 - time1;
		// The object moves only after the press has lasted more than 0.15 s, so the quick clicks
		// of a double-click don't shift it. It also moves only in even parity and only while its
		// Rigidbody2D is kinematic.
		if (countDoubleClicks % 2 == 0 && !(time3 <= 0.15f) && GetComponent<Rigidbody2D>().isKinematic)
		{
			point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			point.z = gameObject.transform.position.z;
			gameObject.transform.position = point;
		}
	}

	public virtual void Update()
	{
		if (Time.timeScale != 0)
		{
			if (isDoubleClicked && countDoubleClicks % 2 != 0 && gravityRotation)
			{
				if (Input.GetMouseButtonDown(0))
				{
					screenPos = myCam.WorldToScreenPoint(base.transform.position);
					v3 = Input.mousePosition - screenPos;
					// Stores the gap between the object's angle and the pointer's angle, so
					// rotation continues from the current pose instead of snapping to the pointer.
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
			if (isDoubleClicked && countDoubleClicks % 2 == 0)
			{
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spriteImage1;
			}
		}
	}

	public virtual void OnMouseUp()
	{
		if (!disableClicks)
		{
			// A second release within 0.4 s of the first counts as a double-click. After that,
			// clicks are ignored for 0.4 s so a third quick click cannot start a new pair.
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
