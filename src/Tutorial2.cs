/*
 * Drives the second tutorial as a state machine run from OnGUI, with tutorialDrag and
 * tutorialRotate set by TutorialRotation2. The public isStep3 flag starts a simulation run and
 * isStep3Fix resets it, and each is cleared once handled. The run in phase tutorialPlayed0
 * releases gravity and saves object1's pose. Three seconds later PannelTutorial2 slides in and
 * phase tutorialPlayed2 takes over. A reset puts the ball and object1 back and makes them
 * kinematic. Six seconds after a run in the later phase, a drag or rotation slides in
 * PannelTutorial3.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial2 : MonoBehaviour
{
	public GUISkin mySkin;

	public GUISkin tutorialSkin;

	public GameObject ball;

	public GameObject object1;

	public GameObject objectWithRotation1;

	private float Xobject1;

	private float Yobject1;

	private float Xball;

	private float Yball;

	private float angleObject1;

	/// <summary>
	/// Set to 1 once a run has saved object1's pose. A reset restores object1 only when this is
	/// nonzero, so a reset before any run leaves object1 in place and keeps isStep3Fix set until a
	/// run clears it.
	/// </summary>
	private int durakSec;

	private float buttonSize;

	public float gravityScaleObj1;

	public bool tutorialDrag;

	public bool tutorialRotate;

	public bool tutorialStart;

	public bool tutorialFixed;

	public bool tutorialPlayed0;

	public bool tutorialPlayed1;

	public bool tutorialPlayed2;

	/// <summary>
	/// Becomes 2 only when a run starts in the tutorialPlayed2 phase, and that value gates
	/// PannelTutorial3.
	/// </summary>
	private int countPlayPressed;

	private float timePlayPressed1;

	private float timePlayPressed2;

	public bool isStep2;

	public bool isStep3;

	public bool isStep3Fix;

	public GameObject PannelTutorial1;

	public float PannelTutorial1Ypos;

	public GameObject PannelTutorial2;

	public GameObject PannelTutorial3;

	public virtual void Start()
	{
		Xball = GameObject.FindWithTag("Player").transform.position.x;
		Yball = GameObject.FindWithTag("Player").transform.position.y;
		buttonSize = Screen.width / 8;
		// This is the target height for both later panels.
		PannelTutorial1Ypos = PannelTutorial1.transform.position.y;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene0");
		}
	}

	public virtual void OnGUI()
	{
		if (tutorialPlayed1)
		{
			// Waits more than 3 s after the first run started, then slides in PannelTutorial2. For
			// example, a run at 10 s fires once Time.time passes 13. Clearing tutorialPlayed1
			// makes the tween start only once.
			if (Time.time - timePlayPressed1 > 3)
			{
				tutorialPlayed0 = false;
				iTween.MoveTo(PannelTutorial2, iTween.Hash("position", new Vector3(PannelTutorial2.transform.position.x, PannelTutorial1Ypos, 0f), "time", 0.5f));
				tutorialPlayed1 = false;
				tutorialPlayed2 = true;
				isStep2 = false;
			}
		}
		if (tutorialPlayed0)
		{
			if (isStep3)
			{
				// Starting a run turns gravity on, makes both bodies dynamic and saves object1's
				// pose for the reset. It also forces TutorialRotation2 into drag parity and blocks
				// rotation while physics runs.
				GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float)1;
				durakSec = 1;
				object1.GetComponent<Rigidbody2D>().gravityScale = gravityScaleObj1;
				object1.GetComponent<Rigidbody2D>().isKinematic = false;
				ball = GameObject.FindWithTag("Player");
				ball.GetComponent<Rigidbody2D>().isKinematic = false;
				Xobject1 = object1.transform.position.x;
				Yobject1 = object1.transform.position.y;
				angleObject1 = object1.transform.eulerAngles.z;
				objectWithRotation1.GetComponent<TutorialRotation2>().countDoubleClicks = 0;
				objectWithRotation1.GetComponent<TutorialRotation2>().gravityRotation = false;
				// Moving to tutorialPlayed1 ends this phase, and the 3 s timer above then advances
				// to tutorialPlayed2.
				timePlayPressed1 = Time.time;
				tutorialPlayed1 = true;
				isStep3 = false;
				isStep3Fix = false;
				tutorialPlayed0 = false;
			}
			if (isStep3Fix)
			{
				// The reset puts the ball back at its Start position with gravity off. It makes
				// both bodies kinematic so physics stops moving them.
				GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float)0;
				Vector3 position = GameObject.FindWithTag("Player").transform.position;
				position.x = Xball;
				GameObject.FindWithTag("Player").transform.position = position;
				Vector3 position2 = GameObject.FindWithTag("Player").transform.position;
				position2.y = Yball;
				GameObject.FindWithTag("Player").transform.position = position2;
				object1.GetComponent<Rigidbody2D>().gravityScale = (float)0;
				ball = GameObject.FindWithTag("Player");
				ball.GetComponent<Rigidbody2D>().isKinematic = true;
				ball.GetComponent<Rigidbody2D>().gravityScale = (float)0;
				object1.GetComponent<Rigidbody2D>().isKinematic = true;
				// Restores object1 only if a run saved its pose. It then allows rotation mode
				// again, and tutorialFixed records that a reset happened.
				if (durakSec != 0)
				{
					Vector3 position3 = object1.transform.position;
					position3.x = Xobject1;
					object1.transform.position = position3;
					Vector3 position4 = object1.transform.position;
					position4.y = Yobject1;
					object1.transform.position = position4;
					Vector3 eulerAngles = object1.transform.eulerAngles;
					eulerAngles.z = angleObject1;
					object1.transform.eulerAngles = eulerAngles;
					objectWithRotation1.GetComponent<TutorialRotation2>().countDoubleClicks = 0;
					objectWithRotation1.GetComponent<TutorialRotation2>().gravityRotation = true;
					tutorialFixed = true;
					isStep3Fix = false;
				}
			}
		}
		if (tutorialPlayed2)
		{
			if (isStep3)
			{
				// This is the same run start as above, but it stays in this phase so the player
				// can run and reset again. countPlayPressed and timePlayPressed2 arm the final
				// panel.
				GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float)1;
				durakSec = 1;
				object1.GetComponent<Rigidbody2D>().gravityScale = gravityScaleObj1;
				object1.GetComponent<Rigidbody2D>().isKinematic = false;
				ball = GameObject.FindWithTag("Player");
				ball.GetComponent<Rigidbody2D>().isKinematic = false;
				Xobject1 = object1.transform.position.x;
				Yobject1 = object1.transform.position.y;
				angleObject1 = object1.transform.eulerAngles.z;
				objectWithRotation1.GetComponent<TutorialRotation2>().countDoubleClicks = 0;
				objectWithRotation1.GetComponent<TutorialRotation2>().gravityRotation = false;
				countPlayPressed = 2;
				timePlayPressed2 = Time.time;
				isStep3 = false;
			}
			if (isStep3Fix)
			{
				GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().gravityScale = (float)0;
				Vector3 position5 = GameObject.FindWithTag("Player").transform.position;
				position5.x = Xball;
				GameObject.FindWithTag("Player").transform.position = position5;
				Vector3 position6 = GameObject.FindWithTag("Player").transform.position;
				position6.y = Yball;
				GameObject.FindWithTag("Player").transform.position = position6;
				object1.GetComponent<Rigidbody2D>().gravityScale = (float)0;
				ball = GameObject.FindWithTag("Player");
				ball.GetComponent<Rigidbody2D>().isKinematic = true;
				ball.GetComponent<Rigidbody2D>().gravityScale = (float)0;
				object1.GetComponent<Rigidbody2D>().isKinematic = true;
				if (durakSec != 0)
				{
					Vector3 position7 = object1.transform.position;
					position7.x = Xobject1;
					object1.transform.position = position7;
					Vector3 position8 = object1.transform.position;
					position8.y = Yobject1;
					object1.transform.position = position8;
					Vector3 eulerAngles2 = object1.transform.eulerAngles;
					eulerAngles2.z = angleObject1;
					object1.transform.eulerAngles = eulerAngles2;
					objectWithRotation1.GetComponent<TutorialRotation2>().countDoubleClicks = 0;
					objectWithRotation1.GetComponent<TutorialRotation2>().gravityRotation = true;
					tutorialFixed = true;
					isStep3Fix = false;
				}
			}
		}
		if (tutorialFixed)
		{
			if (countPlayPressed == 2)
			{
				// For example, with the later-phase run at 20 s, from 26 s on a drag or rotation
				// after a reset slides PannelTutorial3 to PannelTutorial1's height. Clearing
				// countPlayPressed makes the tween start only once.
				if (Time.time - timePlayPressed2 > 6)
				{
					if (tutorialDrag || tutorialRotate)
					{
						iTween.MoveTo(PannelTutorial3, iTween.Hash("position", new Vector3(PannelTutorial3.transform.position.x, PannelTutorial1Ypos, 0f), "time", 0.5f));
						countPlayPressed = 0;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
