/*
 * Runs the first tutorial's scene flow from flags that TutorialRotation sets. Once the player has
 * dragged, OnGUI slides PannelIntro2 up to PannelIntro1's height, only once. Once a rotation is
 * finished, it loads scene22, and Escape returns to MainMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour
{
	public GameObject ball;

	public GameObject object1;

	public GameObject objectWithRotation1;

	private float Xobject1;

	private float Yobject1;

	private float Xball;

	private float Yball;

	private float angleObject1;

	private int durakSec;

	private float buttonSize;

	public float gravityScaleObj1;

	public bool tutorialDrag;

	public bool tutorialRotate;

	public bool tutorialStart;

	public bool tutorialDragOwn;

	public GameObject PannelIntro1;

	public float PannelIntro1Ypos;

	public GameObject PannelIntro2;

	public bool pannelIntro2Moved;

	public Tutorial()
	{
		tutorialDragOwn = true;
	}

	public virtual void Start()
	{
		// Captured before any panel moves, as the target height for the next panel.
		PannelIntro1Ypos = PannelIntro1.transform.position.y;
		Xball = GameObject.FindWithTag("Player").transform.position.x;
		Yball = GameObject.FindWithTag("Player").transform.position.y;
		buttonSize = Screen.width / 8;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}

	public virtual void OnGUI()
	{
		// OnGUI can run several times a frame, so pannelIntro2Moved keeps the tween from
		// restarting.
		if (tutorialDrag && tutorialDragOwn && !pannelIntro2Moved)
		{
			iTween.MoveTo(PannelIntro2, iTween.Hash("position", new Vector3(PannelIntro2.transform.position.x, PannelIntro1Ypos, 0f), "time", 0.5f));
			pannelIntro2Moved = true;
		}
		if (tutorialRotate)
		{
			Application.LoadLevel("scene22");
		}
	}

	public virtual void Main()
	{
	}
}
