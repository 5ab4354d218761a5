/*
 * Plays the two tutorial levels with simulated mouse input and event-handler calls. FirstTutorial
 * and SecondTutorial each restart their level (21 or 22) with Scene.Start, put the tutorial script
 * on the main camera, build a ball at (-6, 4) and a plank at the origin, and run one frame, so
 * each test starts from fresh objects. The tests then check which panel has moved up to y 3, which
 * level loads, and how the bodies' kinematic flags and gravity scales change as steps are called.
 */
using UnityEngine;
using Xunit;

// The two tutorials (J22, J23).
public class TutorialTests
{
	static (Tutorial, GameObject, GameObject) FirstTutorial()
	{
		Scene.Start(21);
		var camera = Scene.MainCamera();
		var tutorial = camera.gameObject.AddComponent<Tutorial>();
		(tutorial.PannelIntro1, tutorial.PannelIntro2) = (Scene.Build("PannelIntro1", 0, 3), Scene.Build("PannelIntro2", 0, -10));
		Scene.Ball(-6, 4);
		var plank = Scene.Piece("Plank");
		var rotation = plank.AddComponent<TutorialRotation>();
		(rotation.cameraObject, rotation.spriteImage1, rotation.spriteImage2) = (camera.gameObject, new Sprite(), new Sprite());
		Engine.Frame(0.02f);
		return (tutorial, plank, tutorial.PannelIntro2);
	}

	static void DoubleClick(GameObject piece)
	{
		// Each Scene.Click holds the button for 0.05 s and releases it for 0.05 s at the plank's
		// screen point, then 0.5 s passes for the result.
		Scene.Point(piece.transform.position);
		Scene.Click();
		Scene.Click();
		Engine.Run(0.5f);
	}

	[Fact]
	public void FirstTutorialShowsTheNextPanelAfterADragAndMovesOnAfterARotation()
	{
		var (tutorial, plank, panel) = FirstTutorial();
		Scene.Point(plank.transform.position);
		Input.HoldMouseButton();
		Engine.Frame(0.02f);
		// The plank is given a velocity while it is held, and it is stopped only after release,
		// before the panel is expected.
		plank.GetComponent<Rigidbody2D>().velocity = new Vector2(1, 0);
		Scene.Point(new Vector3(2, 0.5f, 0));
		Engine.Frame(0.02f);
		Scene.Point(new Vector3(2, 1.5f, 0));
		Engine.Frame(0.02f);
		Input.ReleaseMouseButton();
		Engine.Frame(0.02f);
		Assert.False(tutorial.tutorialDrag);
		plank.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		Engine.Run(0.6f);
		Scene.Near(new Vector3(0, 3, 0), panel.transform.position);
		// The panel is moved back down and must stay there, so it is shown only once.
		panel.transform.position = new Vector3(0, -10, 0);
		Engine.Run(0.6f);
		Scene.Near(new Vector3(0, -10, 0), panel.transform.position);

		// One double-click does not load the next level; the second one loads scene22.
		DoubleClick(plank);
		Assert.Null(Application.loadedLevelName);
		DoubleClick(plank);
		Assert.Equal("scene22", Application.loadedLevelName);

		FirstTutorial();
		Scene.Press(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	static (Tutorial2, MainMenuEvetHandler, GameObject, GameObject) SecondTutorial()
	{
		Scene.Start(22);
		var camera = Scene.MainCamera();
		var tutorial = camera.gameObject.AddComponent<Tutorial2>();
		// Only PannelTutorial1 starts at y 3; the other two wait at y -10 and y -20 until their
		// steps bring them up.
		tutorial.PannelTutorial1 = Scene.Build("PannelTutorial1", 0, 3);
		(tutorial.PannelTutorial2, tutorial.PannelTutorial3) = (Scene.Build("PannelTutorial2", 0, -10), Scene.Build("PannelTutorial3", 0, -20));
		var ball = Scene.Ball(-6, 4);
		var plank = Scene.Piece("Plank");
		plank.AddComponent<TutorialRotation2>().cameraObject = camera.gameObject;
		(tutorial.object1, tutorial.objectWithRotation1, tutorial.gravityScaleObj1) = (plank, plank, 0.5f);
		var events = Scene.Add<MainMenuEvetHandler>("EventHandler");
		Engine.Frame(0.02f);
		return (tutorial, events, ball, plank);
	}

	[Fact]
	public void SecondTutorialRunsResetsAndShowsItsPanels()
	{
		var (tutorial, events, ball, plank) = SecondTutorial();
		events.Tutorial2Step1();
		events.Tutorial2Step3();
		Engine.Frame(0.02f);
		// Scene.Ball left the ball kinematic with zero gravity; steps 1 and 3 must release both
		// bodies, the plank taking the 0.5 gravity set on the tutorial.
		Assert.Equal((1f, false), (ball.GetComponent<Rigidbody2D>().gravityScale, ball.GetComponent<Rigidbody2D>().isKinematic));
		Assert.Equal((0.5f, false), (plank.GetComponent<Rigidbody2D>().gravityScale, plank.GetComponent<Rigidbody2D>().isKinematic));
		Engine.Run(2.9f);
		// The second panel must still be down at 2.9 s and up at y 3 by 3.6 s.
		Scene.Near(new Vector3(0, -10, 0), tutorial.PannelTutorial2.transform.position);
		Engine.Run(0.7f);
		Scene.Near(new Vector3(0, 3, 0), tutorial.PannelTutorial2.transform.position);

		ball.transform.position = new Vector3(0, -4, 0);
		plank.transform.position = new Vector3(0, -2, 0);
		// Step3Fix must put both bodies back at their start positions and make them kinematic
		// again.
		events.Tutorial2Step3Fix();
		Engine.Frame(0.02f);
		Scene.Near(new Vector3(-6, 4, 0), ball.transform.position);
		Scene.Near(Vector3.zero, plank.transform.position);
		Assert.True(ball.GetComponent<Rigidbody2D>().isKinematic && plank.GetComponent<Rigidbody2D>().isKinematic);

		events.Tutorial2Step3();
		Engine.Frame(0.02f);
		events.Tutorial2Step3Fix();
		Engine.Frame(0.02f);
		// After a new run and reset, a drag must bring up the third panel, which is still down at
		// 5.5 s and at y 3 by 10.5 s.
		Scene.Drag(plank, new Vector3(2, 1, 0), 0.2f);
		Engine.Run(5.5f);
		Scene.Near(new Vector3(0, -20, 0), tutorial.PannelTutorial3.transform.position);
		Engine.Run(5);
		Scene.Near(new Vector3(0, 3, 0), tutorial.PannelTutorial3.transform.position);

		Scene.Press(KeyCode.Escape);
		Assert.Equal("Scene0", Application.loadedLevelName);
	}

	[Fact]
	public void SecondTutorialIgnoresStepsBeforeTheirPhase()
	{
		var (tutorial, events, ball, plank) = SecondTutorial();
		// Step 3 called before step 1 leaves the ball's gravity at 0.
		events.Tutorial2Step3();
		Engine.Frame(0.02f);
		Assert.Equal(0, ball.GetComponent<Rigidbody2D>().gravityScale);

		(tutorial, events, ball, plank) = SecondTutorial();
		events.Tutorial2Step1();
		plank.transform.position = new Vector3(1, 1, 0);
		// Step3Fix before step 3 sets isStep3Fix but leaves the plank where it was moved, and a
		// later step 3 still releases the ball.
		events.Tutorial2Step3Fix();
		Engine.Frame(0.02f);
		Scene.Near(new Vector3(1, 1, 0), plank.transform.position);
		Assert.True(tutorial.isStep3Fix);
		events.Tutorial2Step3();
		Engine.Frame(0.02f);
		Assert.False(ball.GetComponent<Rigidbody2D>().isKinematic);
	}
}
