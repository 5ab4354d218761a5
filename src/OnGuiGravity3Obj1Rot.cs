/*
 * Switches a three-object scene between falling and frozen through two public flags polled in
 * OnGUI. isGravity gives the Player-tagged ball scale 1, gives object1 gravityScaleObj1 and gives
 * both object2 and object4 gravityScaleObj2. It makes all four dynamic and snapshots the positions
 * and z angles of the three objects. isFix zeroes those scales, makes all four kinematic, returns
 * the ball to its Start position and restores the snapshot once one has been taken.
 */
using System;
using UnityEngine;
[Serializable]
public class OnGuiGravity3Obj1Rot : MonoBehaviour
{
	public GameObject ball;
	public GameObject object1;
	public GameObject object2;
	public GameObject object4;
	private float Xball;
	private float Yball;
	private float Xobject1;
	private float Yobject1;
	private float Xobject2;
	private float Yobject2;
	private float Xobject4;
	private float Yobject4;
	private float angleObject1;
	private float angleObject2;
	private float angleObject4;
	/// <summary>
	/// Becomes 1 once a snapshot exists, which allows the restore in the isFix block.
	/// </summary>
	private int durakSec;
	private float buttonSize;
	private bool isPaused;
	public GameObject objectWithRotation1;
	public float gravityScaleObj1;
	public float gravityScaleObj2;
	public bool isGravity;
	public bool isFix;
	
	public virtual void Start()
	{
		// If no active object carries the Player tag, FindWithTag returns null and this line
		// throws, leaving both ball fields at 0.
		this.Xball = GameObject.FindWithTag("Player").transform.position.x;
		this.Yball = GameObject.FindWithTag("Player").transform.position.y;
	}

	public virtual void OnGUI()
	{
		if (this.isGravity)
		{
			GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float) 1;
			this.durakSec = 1;
			this.object1.GetComponent<Rigidbody2D>().gravityScale = this.gravityScaleObj1;
			this.object2.GetComponent<Rigidbody2D>().gravityScale = this.gravityScaleObj2;
			// object4 shares gravityScaleObj2 with object2, so both always fall at the same scale.
			this.object4.GetComponent<Rigidbody2D>().gravityScale = this.gravityScaleObj2;
			this.object1.GetComponent<Rigidbody2D>().isKinematic = false;
			this.object2.GetComponent<Rigidbody2D>().isKinematic = false;
			this.object4.GetComponent<Rigidbody2D>().isKinematic = false;
			this.ball = GameObject.FindWithTag("Player");
			this.ball.GetComponent<Rigidbody2D>().isKinematic = false;
			this.Xobject1 = this.object1.transform.position.x;
			this.Yobject1 = this.object1.transform.position.y;
			this.Xobject2 = this.object2.transform.position.x;
			this.Yobject2 = this.object2.transform.position.y;
			this.Xobject4 = this.object4.transform.position.x;
			this.Yobject4 = this.object4.transform.position.y;
			this.angleObject1 = this.object1.transform.eulerAngles.z;
			this.angleObject2 = this.object2.transform.eulerAngles.z;
			this.angleObject4 = this.object4.transform.eulerAngles.z;
			this.objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
			this.objectWithRotation1.GetComponent<Rotation>().gravityRotation = false;
			this.isGravity = false;
		}
		if (this.isFix)
		{
			GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			{
				Vector3 _0 = GameObject.FindWithTag("Player").transform.position;
				_0.x = this.Xball;
				GameObject.FindWithTag("Player").transform.position = _0;
			}
			{
				Vector3 _2 = GameObject.FindWithTag("Player").transform.position;
				_2.y = this.Yball;
				GameObject.FindWithTag("Player").transform.position = _2;
			}
			this.object1.GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			this.object2.GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			this.object4.GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			this.ball = GameObject.FindWithTag("Player");
			// With all four bodies kinematic, physics no longer moves them, so the positions and
			// angles restored below are held.
			this.ball.GetComponent<Rigidbody2D>().isKinematic = true;
			this.object2.GetComponent<Rigidbody2D>().isKinematic = true;
			this.object1.GetComponent<Rigidbody2D>().isKinematic = true;
			this.object4.GetComponent<Rigidbody2D>().isKinematic = true;
			if (this.durakSec != 0)
			{
				{
					Vector3 _4 = this.object1.transform.position;
					_4.x = this.Xobject1;
					this.object1.transform.position = _4;
				}
				{
					Vector3 _6 = this.object1.transform.position;
					_6.y = this.Yobject1;
					this.object1.transform.position = _6;
				}
				{
					Vector3 _8 = this.object2.transform.position;
					_8.x = this.Xobject2;
					this.object2.transform.position = _8;
				}
				{
					Vector3 _10 = this.object2.transform.position;
					_10.y = this.Yobject2;
					this.object2.transform.position = _10;
				}
				{
					Vector3 _12 = this.object4.transform.position;
					_12.x = this.Xobject4;
					this.object4.transform.position = _12;
				}
				{
					Vector3 _14 = this.object4.transform.position;
					_14.y = this.Yobject4;
					this.object4.transform.position = _14;
				}
				{
					// Only z is put back from the snapshot, in degrees from 0 up to 360 as Unity
					// reports eulerAngles. The x and y angles keep their current values.
					Vector3 _16 = this.object1.transform.eulerAngles;
					_16.z = this.angleObject1;
					this.object1.transform.eulerAngles = _16;
				}
				{
					Vector3 _18 = this.object2.transform.eulerAngles;
					_18.z = this.angleObject2;
					this.object2.transform.eulerAngles = _18;
				}
				{
					Vector3 _20 = this.object4.transform.eulerAngles;
					_20.z = this.angleObject4;
					this.object4.transform.eulerAngles = _20;
				}
				this.objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
				this.objectWithRotation1.GetComponent<Rotation>().gravityRotation = true;
			}
			// Clearing the flag ends the request. A fix with durakSec still 0 has frozen the
			// bodies and moved only the ball.
			this.isFix = false;
		}
	}
}
