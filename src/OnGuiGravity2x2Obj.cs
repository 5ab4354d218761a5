using System;
using UnityEngine;
[Serializable]
public class OnGuiGravity2x2Obj : MonoBehaviour
{
	public GameObject ball;
	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;
	private float Xball;
	private float Yball;
	private float Xobject1;
	private float Yobject1;
	private float Xobject2;
	private float Yobject2;
	private float Xobject3;
	private float Yobject3;
	private float Xobject4;
	private float Yobject4;
	private float angleObject1;
	private float angleObject2;
	private float angleObject3;
	private float angleObject4;
	private int durakSec;
	private float buttonSize;
	private bool isPaused;
	public GameObject objectWithRotation1;
	public GameObject objectWithRotation2;
	public float gravityScaleObj1;
	public float gravityScaleObj2;
	public bool isGravity;
	public bool isFix;
	
	public virtual void Start()
	{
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
			this.object1.GetComponent<Rigidbody2D>().isKinematic = false;
			this.object2.GetComponent<Rigidbody2D>().isKinematic = false;
			this.ball = GameObject.FindWithTag("Player");
			this.ball.GetComponent<Rigidbody2D>().isKinematic = false;
			this.Xobject1 = this.object1.transform.position.x;
			this.Yobject1 = this.object1.transform.position.y;
			this.Xobject2 = this.object2.transform.position.x;
			this.Yobject2 = this.object2.transform.position.y;
			this.Xobject3 = this.object3.transform.position.x;
			this.Yobject3 = this.object3.transform.position.y;
			this.Xobject4 = this.object4.transform.position.x;
			this.Yobject4 = this.object4.transform.position.y;
			this.angleObject1 = this.object1.transform.eulerAngles.z;
			this.angleObject2 = this.object2.transform.eulerAngles.z;
			this.angleObject3 = this.object3.transform.eulerAngles.z;
			this.angleObject4 = this.object4.transform.eulerAngles.z;
			this.objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
			this.objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
			this.objectWithRotation1.GetComponent<Rotation>().gravityRotation = false;
			this.objectWithRotation2.GetComponent<Rotation>().gravityRotation = false;
			this.isGravity = false;
		}
		if (this.isFix)
		{
			GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			{
				float _1 = this.Xball;
				Vector3 _0 = GameObject.FindWithTag("Player").transform.position;
				float expr_81 = _0.x = _1;
				GameObject.FindWithTag("Player").transform.position = _0;
			}
			{
				float _3 = this.Yball;
				Vector3 _2 = GameObject.FindWithTag("Player").transform.position;
				float expr_A2 = _2.y = _3;
				GameObject.FindWithTag("Player").transform.position = _2;
			}
			this.object1.GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			this.object2.GetComponent<Rigidbody2D>().gravityScale = (float) 0;
			this.ball = GameObject.FindWithTag("Player");
			this.ball.GetComponent<Rigidbody2D>().isKinematic = true;
			this.object2.GetComponent<Rigidbody2D>().isKinematic = true;
			this.object1.GetComponent<Rigidbody2D>().isKinematic = true;
			if (this.durakSec != 0)
			{
				{
					float _5 = this.Xobject1;
					Vector3 _4 = this.object1.transform.position;
					float expr_DE = _4.x = _5;
					this.object1.transform.position = _4;
				}
				{
					float _7 = this.Yobject1;
					Vector3 _6 = this.object1.transform.position;
					float expr_FA = _6.y = _7;
					this.object1.transform.position = _6;
				}
				{
					float _9 = this.Xobject2;
					Vector3 _8 = this.object2.transform.position;
					float expr_F8 = _8.x = _9;
					this.object2.transform.position = _8;
				}
				{
					float _11 = this.Yobject2;
					Vector3 _10 = this.object2.transform.position;
					float expr_114 = _10.y = _11;
					this.object2.transform.position = _10;
				}
				{
					float _13 = this.Xobject3;
					Vector3 _12 = this.object3.transform.position;
					float expr_132 = _12.x = _13;
					this.object3.transform.position = _12;
				}
				{
					float _15 = this.Yobject3;
					Vector3 _14 = this.object3.transform.position;
					float expr_150 = _14.y = _15;
					this.object3.transform.position = _14;
				}
				{
					float _17 = this.Xobject4;
					Vector3 _16 = this.object4.transform.position;
					float expr_16E = _16.x = _17;
					this.object4.transform.position = _16;
				}
				{
					float _19 = this.Yobject4;
					Vector3 _18 = this.object4.transform.position;
					float expr_18C = _18.y = _19;
					this.object4.transform.position = _18;
				}
				{
					float _21 = this.angleObject1;
					Vector3 _20 = this.object1.transform.eulerAngles;
					float expr_1A7 = _20.z = _21;
					this.object1.transform.eulerAngles = _20;
				}
				{
					float _23 = this.angleObject2;
					Vector3 _22 = this.object2.transform.eulerAngles;
					float expr_1C2 = _22.z = _23;
					this.object2.transform.eulerAngles = _22;
				}
				{
					float _25 = this.angleObject3;
					Vector3 _24 = this.object3.transform.eulerAngles;
					float expr_1DD = _24.z = _25;
					this.object3.transform.eulerAngles = _24;
				}
				{
					float _27 = this.angleObject4;
					Vector3 _26 = this.object4.transform.eulerAngles;
					float expr_1F8 = _26.z = _27;
					this.object4.transform.eulerAngles = _26;
				}
				this.objectWithRotation1.GetComponent<Rotation>().countDoubleClicks = 0;
				this.objectWithRotation2.GetComponent<Rotation>().countDoubleClicks = 0;
				this.objectWithRotation1.GetComponent<Rotation>().gravityRotation = true;
				this.objectWithRotation2.GetComponent<Rotation>().gravityRotation = true;
			}
			this.isFix = false;
		}
	}
}
