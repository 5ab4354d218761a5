using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A level: placing and turning objects, runs, the ball, stars, pause, sounds and obstacles (J11 to J21).
public class LevelTests
{
	/// <summary>
	/// Gives the two sprite fields distinct blank sprites, so Assert.Same can tell which one the
	/// SpriteRenderer shows.
	/// </summary>
	static Rotation Rotating(GameObject piece)
	{
		var rotation = piece.AddComponent<Rotation>();
		(rotation.spriteImage1, rotation.spriteImage2) = (new Sprite(), new Sprite());
		return rotation;
	}

	static void DoubleClick(GameObject piece)
	{
		Scene.Point(piece.transform.position);
		Scene.Click();
		Scene.Click();
	}

	/// <summary>
	/// A 0.1 s drag leaves the plank where it was and a 0.2 s drag moves it. The box follows a
	/// short drag until handler.isGravityOn is set, and after that it stays put.
	/// </summary>
	[Fact]
	public void PiecesFollowTheMouseAfterAHoldOrWhileTimeRuns()
	{
		Scene.Start();
		Scene.MainCamera();
		var plank = Scene.Piece("Plank", -3, 0);
		Rotating(plank);
		var box = Scene.Piece("Box", 0, -3);
		box.AddComponent<BoxDragDrop>();
		var handler = Scene.Add<GameEventHandler>("GameEventHandler");
		// Engine.Frame calls Start on each behaviour that has not started, so the scripts are set
		// up before any input arrives.
		Engine.Frame(0.02f);

		Scene.Drag(plank, new Vector3(2, 1, 0), 0.1f);
		Scene.Near(new Vector3(-3, 0, 0), plank.transform.position);
		Scene.Drag(plank, new Vector3(2, 1, 0), 0.2f);
		Scene.Near(new Vector3(2, 1, 0), plank.transform.position);

		Scene.Drag(box, new Vector3(1, -2, 0), 0.02f);
		Scene.Near(new Vector3(1, -2, 0), box.transform.position);
		handler.isGravityOn = true;
		// With the run on, this drag must leave the box at (1, -2), where the previous drag put
		// it.
		Scene.Drag(box, new Vector3(3, -2, 0), 0.02f);
		Scene.Near(new Vector3(1, -2, 0), box.transform.position);
	}

	/// <summary>
	/// The board starts at 30°. The first double-click must show spriteImage2 (rotate mode) within
	/// 0.5 s, and the second must bring back spriteImage1.
	/// </summary>
	[Fact]
	public void DoubleClickTurnsTheObjectFromItsPoseAndAnotherReturnsToDragging()
	{
		Scene.Start();
		Scene.MainCamera();
		var board = Scene.Piece("Board", 3, 2);
		board.transform.eulerAngles = new Vector3(0, 0, 30);
		var rotation = Rotating(board);
		var sprite = board.GetComponent<SpriteRenderer>();
		Engine.Frame(0.02f);
		DoubleClick(board);
		Engine.Run(0.5f);
		Assert.Same(rotation.spriteImage2, sprite.sprite);

		// The pointer starts 100 px right of the board's centre and moves to 100 px above it, so
		// its angle around the centre grows by 90°. Ending at 120° rather than 90° shows that the
		// turn is added to the 30° pose.
		Scene.Point(board.transform.position, 100, 0);
		Input.HoldMouseButton();
		Engine.Frame(0.02f);
		Scene.Point(board.transform.position, 0, 100);
		Engine.Frame(0.02f);
		Input.ReleaseMouseButton();
		Engine.Frame(0.02f);
		Scene.Near(120, board.transform.eulerAngles.z);

		DoubleClick(board);
		Engine.Frame(0.02f);
		Assert.Same(rotation.spriteImage1, sprite.sprite);
	}

	[Fact]
	public void ClicksTooSlowOrRightAfterADoubleClickDoNotCount()
	{
		Scene.Start();
		Scene.MainCamera();
		var board = Scene.Piece("Board");
		var rotation = Rotating(board);
		Engine.Frame(0.02f);
		Scene.Point(board.transform.position);
		Scene.Click();
		// Two clicks 0.4 s apart count as no double-click.
		Engine.Run(0.4f);
		Scene.Click();
		Assert.Equal(0, rotation.countDoubleClicks);
		// A third click straight after the second makes a double-click with it.
		Scene.Click();
		Assert.Equal(1, rotation.countDoubleClicks);
		// A double-click straight after a counted one is not counted. The next one counts only
		// after 0.4 s more have passed.
		DoubleClick(board);
		Assert.Equal(1, rotation.countDoubleClicks);
		Engine.Run(0.4f);
		DoubleClick(board);
		Assert.Equal(2, rotation.countDoubleClicks);
	}

	[Theory]
	[InlineData(typeof(ChangeActiveObject))]
	[InlineData(typeof(ChangeActiveObject1Rot))]
	public void ClickOnAnotherListedObjectReturnsToDragging(Type type)
	{
		Scene.Start();
		var camera = Scene.MainCamera();
		// AddComponent is generic, so the type is supplied through MakeGenericMethod. dynamic lets
		// the test set the fields without naming the class.
		dynamic change = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(camera.gameObject, null);
		var first = Scene.Piece("First", -3, 0);
		var other = Scene.Piece("Other", 0, -3);
		(change.objectWithRotation1, change.objectWithOtherScript3, change.objectWithOtherScript4) = (first, other, Scene.Piece("Another", 0, 3));
		var second = Scene.Piece("Second", 3, 0);
		Rotating(second);
		// Only ChangeActiveObject is given a second rotating object.
		if (type == typeof(ChangeActiveObject))
			change.objectWithRotation2 = second;
		var rotation = Rotating(first);
		Engine.Frame(0.02f);
		DoubleClick(first);
		Assert.Equal(1, rotation.countDoubleClicks);
		// Clicking a listed non-rotating object must take the first piece out of rotate mode: its
		// sprite returns to spriteImage1 and its double-click count to 0.
		Scene.Point(other.transform.position);
		Scene.Click();
		Assert.Same(rotation.spriteImage1, first.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0, rotation.countDoubleClicks);
	}

	// Builds a level run by the given OnGuiGravity* class, with a piece for each object it names.
	static (GameEventHandler, MonoBehaviour, GameObject) Level(Type type)
	{
		// Each GameObject field except one named ball gets a rotating piece named after the field.
		// The pieces are placed at x 4, 2, 0 and so on, in the order GetFields returns the fields.
		Scene.Start();
		var camera = Scene.MainCamera();
		var level = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(camera.gameObject, null);
		var handler = Scene.Add<GameEventHandler>("GameEventHandler");
		handler.gameObject.AddComponent<AudioSource>().clip = new AudioClip(1);
		var ball = Scene.Ball(-6, 4);
		float x = 6;
		foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "ball"))
		{
			var piece = Scene.Piece(field.Name, x -= 2, 0);
			Rotating(piece);
			field.SetValue(level, piece);
		}
		foreach (var field in type.GetFields().Where(f => f.Name.StartsWith("gravityScaleObj")))
			field.SetValue(level, (field.Name[^1] - '0') / 4f);
		Engine.Frame(0.02f);
		return (handler, level, ball);
	}

	[Theory]
	[InlineData(typeof(OnGuiGravity), "GravityDefault", "FixDefault", true)]
	[InlineData(typeof(OnGuiGravity2x2Obj), "Gravity2x2Obj", "Fix2x2Obj", true)]
	[InlineData(typeof(OnGuiGravity3Obj), "Gravity3Obj", "Fix3Obj", true)]
	[InlineData(typeof(OnGuiGravity3Obj1Rot), "Gravity3Obj1Rot", "Fix3Obj1Rot", true)]
	[InlineData(typeof(OnGuiGravity3Obj1G1R), "GravityObj1G1R", "FixObj1G1R", false)]
	public void GravityRunsTheLevelAndFixPutsItBack(Type type, string gravity, string fix, bool secondFalls)
	{
		var (handler, level, ball) = Level(type);
		dynamic scene = level;
		GameObject first = scene.object1, second = scene.object2, turning = scene.objectWithRotation1;
		// Each variant has its own pair of handler methods, so they are looked up by name.
		typeof(GameEventHandler).GetMethod(gravity).Invoke(handler, null);
		handler.GravitySound();
		Engine.Frame(0.02f);
		Assert.True(handler.isGravityOn);
		Assert.True(handler.GetComponent<AudioSource>().isPlaying);
		// After the gravity call, the ball and the first piece must have stopped being kinematic
		// and must have taken their scales. The second piece is checked only where secondFalls is
		// true.
		Assert.Equal((1f, false), (ball.GetComponent<Rigidbody2D>().gravityScale, ball.GetComponent<Rigidbody2D>().isKinematic));
		Assert.Equal((0.25f, false), (first.GetComponent<Rigidbody2D>().gravityScale, first.GetComponent<Rigidbody2D>().isKinematic));
		if (secondFalls)
			Assert.Equal((0.5f, false), (second.GetComponent<Rigidbody2D>().gravityScale, second.GetComponent<Rigidbody2D>().isKinematic));
		Assert.False(turning.GetComponent<Rotation>().gravityRotation);

		// The piece, its angle and the ball are moved by hand, so the fix method must put back the
		// position that held while the run was on. It must also put back the ball's start at (-6,
		// 4) and angle 0.
		var start = first.transform.position;
		first.transform.position = new Vector3(5, 5, 0);
		first.transform.eulerAngles = new Vector3(0, 0, 45);
		ball.transform.position = new Vector3(0, -4, 0);
		typeof(GameEventHandler).GetMethod(fix).Invoke(handler, null);
		Engine.Frame(0.02f);
		Assert.False(handler.isGravityOn);
		Scene.Near(new Vector3(-6, 4, 0), ball.transform.position);
		Assert.Equal((0f, true), (ball.GetComponent<Rigidbody2D>().gravityScale, ball.GetComponent<Rigidbody2D>().isKinematic));
		Scene.Near(start, first.transform.position);
		Assert.Equal(0, first.transform.eulerAngles.z);
		Assert.True(first.GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(turning.GetComponent<Rotation>().gravityRotation);
	}

	/// <summary>
	/// With timeScale 0, Engine.Frame adds no time, so Time.time stands still. Had Play been
	/// called, isPlaying would therefore be true, and false shows that no sound was started.
	/// </summary>
	[Fact]
	public void RunButtonsDoNothingWhileTimeIsStopped()
	{
		var (handler, _, ball) = Level(typeof(OnGuiGravity));
		Time.timeScale = 0;
		handler.GravityDefault();
		handler.GravitySound();
		Engine.Frame(0.02f);
		Assert.False(handler.isGravityOn);
		Assert.Equal(0, ball.GetComponent<Rigidbody2D>().gravityScale);
		Assert.False(handler.GetComponent<AudioSource>().isPlaying);
		handler.isGravityOn = true;
		handler.FixDefault();
		Assert.True(handler.isGravityOn);
	}

	// A ball with the given controller; each object it names gets an Image and the ad components.
	static (GameObject, dynamic) Controller(Type type, int limit1 = 10, int limit2 = 20, int limit3 = 30)
	{
		var ball = Scene.Ball();
		// At a z angle of 90°, the stub's Transform gives up = (-1, 0) and right = (0, 1). With
		// power 10, pushes along them give velocities such as (-10, 0) and (0, 10).
		ball.transform.eulerAngles = new Vector3(0, 0, 90);
		dynamic controller = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(ball, null);
		foreach (var field in type.GetFields())
		{
			if (field.FieldType == typeof(GUISkin))
				field.SetValue(controller, new GUISkin());
			if (field.FieldType == typeof(Sprite))
				field.SetValue(controller, new Sprite { name = field.Name });
			if (field.FieldType != typeof(GameObject))
				continue;
			// Each GameObject field gets an object at y 1200 with an Image and both ad components
			// disabled. The old menus are expected to enable those components.
			var part = Scene.Build(field.Name, 0, 1200);
			part.AddComponent<Image>();
			part.AddComponent<AdMobPlugin>().enabled = false;
			part.AddComponent<AdMobPluginMockup>().enabled = false;
			field.SetValue(controller, part);
		}
		(controller.power, controller.limit1, controller.limit2, controller.limit3) = (10, limit1, limit2, limit3);
		Engine.Frame(0.02f);
		return (ball, controller);
	}

	[Theory]
	[InlineData(typeof(BallController), "Duhovka2", "level_11_pushka")]
	[InlineData(typeof(BallControllerAdMob), "Boy", "Ventilyator")]
	[InlineData(typeof(BallControllerFinish), "Duhovka2", "Ventilyator")]
	public void ObstaclesPushTheBallAlongItsUpOrRight(Type type, string up, string right)
	{
		Scene.Start();
		var (ball, _) = Controller(type);
		var body = ball.GetComponent<Rigidbody2D>();
		// Nothing integrates the velocity, so the pushes add up. The up obstacle gives (-10, 0),
		// and the right one then adds (0, 10) to make (-10, 10).
		Scene.Collide(ball, up);
		Scene.Near(new Vector3(-10, 0, 0), body.velocity);
		Scene.Collide(ball, right);
		Scene.Near(new Vector3(-10, 10, 0), body.velocity);
	}

	[Theory]
	[InlineData(typeof(BallController), "Level_1_propeller")]
	[InlineData(typeof(BallControllerAdMob), "Level_1_propeller")]
	[InlineData(typeof(BallControllerFinish), "Propeller")]
	public void PropellerPushesAtMostOnceASecond(Type type, string propeller)
	{
		Scene.Start();
		var (ball, _) = Controller(type);
		var body = ball.GetComponent<Rigidbody2D>();
		// The first touch comes 1.1 s in and pushes once. A touch 0.5 s later adds nothing, and
		// one 0.6 s after that, 1.1 s from the first push, adds a second -10.
		Engine.Run(1.1f);
		Scene.Collide(ball, propeller);
		Engine.Run(0.5f);
		Scene.Collide(ball, propeller);
		Scene.Near(new Vector3(-10, 0, 0), body.velocity);
		Engine.Run(0.6f);
		Scene.Collide(ball, propeller);
		Scene.Near(new Vector3(-20, 0, 0), body.velocity);
	}

	[Fact]
	public void BasketCompletesTheLevelWithStarsByTime()
	{
		Scene.Start(5);
		var (ball, controller) = Controller(typeof(BallController), 2, 4, 6);
		// With limits 2/4/6, the in-game stars show GameStars_2 at 3.5 s.
		Engine.Run(3.5f);
		Assert.Same(controller.GameStars_2, ((GameObject)controller.GameStars).GetComponent<Image>().sprite);
		Scene.Collide(ball, "Basket_bottom");
		// Finishing level 5 must save Level5 = 1 and a score of 2 and show the matching completed
		// sprite. The panel must then reach (0, 0, 0) within 0.6 s.
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("Level5"), PlayerPrefs.GetInt("LevelScore5")));
		Assert.Same(controller.LevelComplitedStars_2, ((GameObject)controller.LevelComplitedStars).GetComponent<Image>().sprite);
		Engine.Run(0.6f);
		Scene.Near(Vector3.zero, ((GameObject)controller.PanelLevelCompleted).transform.localPosition);
	}

	/// <summary>
	/// With limits 2/4/6, a finish half a second past a limit still scores as before that limit:
	/// 2.5 s gives 3 stars, 4.5 s gives 2 and 6.5 s gives 1. At 7.5 s, 1.5 s past the last limit,
	/// the score is 0.
	/// </summary>
	[Theory]
	[InlineData(2.5f, 3)]
	[InlineData(4.5f, 2)]
	[InlineData(6.5f, 1)]
	[InlineData(7.5f, 0)]
	public void StarsDropJustAfterEachLimit(float seconds, int stars)
	{
		Scene.Start(5);
		var (ball, _) = Controller(typeof(BallController), 2, 4, 6);
		Engine.Run(seconds);
		Scene.Collide(ball, "Basket_bottom");
		Assert.Equal(stars, PlayerPrefs.GetInt("LevelScore5"));
	}

	[Fact]
	public void WorseScoreKeepsTheBetterOne()
	{
		Scene.Start(5);
		// A stored 3 must survive a later 2-star finish at 4.5 s.
		PlayerPrefs.SetInt("LevelScore5", 3);
		var (ball, _) = Controller(typeof(BallController), 2, 4, 6);
		Engine.Run(4.5f);
		Scene.Collide(ball, "Basket_bottom");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelScore5"));
	}

	/// <summary>
	/// Sets limits of 1/2/3 on level 5, waits the given time, then has the ball hit the basket.
	/// </summary>
	static (GameObject, dynamic) Completed(Type type, float seconds)
	{
		Scene.Start(5);
		var (ball, controller) = Controller(type, 1, 2, 3);
		Engine.Run(seconds);
		Scene.Collide(ball, "Basket_bottom");
		return (ball, controller);
	}

	/// <summary>
	/// Each click falls at GUI y 400. A click 2.9 s after the finish does nothing, and one 0.2 s
	/// later ends the scene, so Ball is gone. At x 300 the menu loads the scene named scene0. For
	/// the AdMob controller, x 600 reloads level 5 and x 900 loads level 6; for the Finish
	/// controller, x 900 reloads level 5.
	/// </summary>
	[Theory]
	[InlineData(typeof(BallControllerAdMob), 300, "scene0", 5)]
	[InlineData(typeof(BallControllerAdMob), 600, null, 5)]
	[InlineData(typeof(BallControllerAdMob), 900, null, 6)]
	[InlineData(typeof(BallControllerFinish), 300, "scene0", 5)]
	[InlineData(typeof(BallControllerFinish), 900, null, 5)]
	public void OldMenuShowsAdsAndItsButtonsLeaveTheLevel(Type type, float x, string name, int level)
	{
		var (_, controller) = Completed(type, 1.5f);
		GameObject adMob = controller.adMob;
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("Level5"), PlayerPrefs.GetInt("LevelScore5")));
		Assert.True(adMob.GetComponent<AdMobPlugin>().enabled && adMob.GetComponent<AdMobPluginMockup>().enabled);
		Engine.Run(2.9f);
		Scene.ClickGui(x, 400);
		Assert.NotNull(GameObject.Find("Ball"));
		Engine.Run(0.2f);
		Scene.ClickGui(x, 400);
		Assert.Null(GameObject.Find("Ball"));
		Assert.Equal((name, level), (Application.loadedLevelName, Application.loadedLevel));
	}

	/// <summary>
	/// With limits 1/2/3, 0.5 s gives 3 stars and 3.5 s gives none.
	/// </summary>
	[Theory]
	[InlineData(0.5f, 3)]
	[InlineData(3.5f, 0)]
	public void OldMenuStarsGoOutAtTheirLimits(float seconds, int stars)
	{
		Completed(typeof(BallControllerAdMob), seconds);
		Assert.Equal(stars, PlayerPrefs.GetInt("LevelScore5"));
	}

	[Fact]
	public void SharingOpensTheAddressesWithEncodedTexts()
	{
		Scene.Start();
		var handler = Scene.Add<GameEventHandler>("GameEventHandler");
		handler.TwitterShare();
		// The texts are URL-encoded as WebUtility.UrlEncode does: a space becomes + and ':' and
		// '/' become %3A and %2F.
		Assert.StartsWith("http://twitter.com/intent/tweet?text=I+cleared+level+in+the+", Application.openedURL);
		Assert.Contains("&url=http%3A%2F%2Fplay.google.com%2F", Application.openedURL);
		handler.FacebookShare();
		Assert.StartsWith("http://www.facebook.com/dialog/feed?app_id=", Application.openedURL);
		Assert.Contains("&link=http%3A%2F%2Fya.ru&picture=https%3A%2F%2F", Application.openedURL);

		Completed(typeof(BallControllerAdMob), 0.5f);
		Engine.Run(3.1f);
		// 3.1 s after a finish, the old menus must answer clicks. Each click here falls on a share
		// button.
		Scene.ClickGui(1080, 670);
		Assert.StartsWith("http://twitter.com/intent/tweet?text=I+reached+a+new+level", Application.openedURL);
		Completed(typeof(BallControllerFinish), 0.5f);
		Engine.Run(3.1f);
		Scene.ClickGui(1180, 670);
		Assert.Contains("&caption=Find+this+game+on+Google+Play&", Application.openedURL);
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsResumeOrLeave()
	{
		Scene.Start(4);
		var handler = Scene.Add<GameEventHandler>("GameEventHandler");
		var panel = Scene.Build("PausePanel", 0, 1200);
		// The panel must not have stopped time 0.4 s after Escape. By 0.6 s it must be in place
		// with time stopped.
		Scene.Press(KeyCode.Escape);
		Engine.Run(0.4f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.2f);
		Scene.Near(Vector3.zero, panel.transform.localPosition);
		Assert.Equal(0, Time.timeScale);
		handler.PauseToReturn();
		Assert.Equal(1, Time.timeScale);

		handler.HideAdditionMenu(panel);
		Engine.Run(0.6f);
		Scene.Near(new Vector3(0, 1200, 0), panel.transform.localPosition);
		// Engine.Frame scales time by Time.timeScale, so the panel could not move once time had
		// stopped. Reaching (0, 0, 0) therefore also means the stop came after the move.
		handler.Pause(panel);
		Engine.Run(0.6f);
		Scene.Near(Vector3.zero, panel.transform.localPosition);
		Assert.Equal(0, Time.timeScale);

		var shower = Scene.Add<BoxCollider2D>("AdmobShower");
		shower.enabled = false;
		handler.Admob();
		Assert.True(shower.enabled);
		handler.PauseToMenu();
		Assert.Equal(("MainMenu", 1f), (Application.loadedLevelName, Time.timeScale));
		Scene.Start(4);
		Time.timeScale = 0;
		// LoadLevel clears the scene at once outside a frame, so the handler that reloads is gone
		// straight away. Time must run again.
		Scene.Add<GameEventHandler>("GameEventHandler").PauseToReload();
		Assert.Null(GameObject.Find("GameEventHandler"));
		Assert.Equal((null, 4, 1f), (Application.loadedLevelName, Application.loadedLevel, Time.timeScale));
		Scene.Add<GameEventHandler>("GameEventHandler").LoadLevel("scene9");
		Assert.Equal("scene9", Application.loadedLevelName);
	}

	[Fact]
	public void BallAndObjectsSoundOnCollisions()
	{
		Scene.Start();
		var ball = Scene.Ball();
		ball.GetComponent<Rigidbody2D>().gravityScale = 1;
		var sound = ball.AddComponent<BalLSound>();
		(sound.bounceMain, sound.bounce3, sound.bounceFinish) = (new AudioClip(0.2f), new AudioClip(0.2f), new AudioClip(1));
		var source = ball.GetComponent<AudioSource>();
		Engine.Frame(0.02f);
		// The first wall hit must play bounceMain, and hits after 0.3 s must play bounce3. The
		// basket must play bounceFinish, which at 1 s long is still playing.
		Scene.Collide(ball, "Wall");
		Assert.Same(sound.bounceMain, source.clip);
		Engine.Run(0.3f);
		Scene.Collide(ball, "Wall");
		Assert.Same(sound.bounce3, source.clip);
		Scene.Collide(ball, "Wall");
		Assert.Same(sound.bounce3, source.clip);
		Scene.Collide(ball, "Basket_bottom");
		Assert.Same(sound.bounceFinish, source.clip);
		Assert.True(source.isPlaying);
		ball.GetComponent<Rigidbody2D>().gravityScale = 0;
		// Setting gravityScale to 0 must reset the bounce count within one frame.
		Engine.Frame(0.02f);
		Assert.Equal(0, sound.bounceCount);

		var crate = Scene.Sounding<CollisionsSound>("Crate", 0.2f);
		Engine.Run(1.1f);
		Scene.Collide(crate.gameObject, "Rock");
		Assert.False(crate.isPlaying);
		// Only the hit passed "CollisionSound" as its third argument makes the crate sound.
		Scene.Collide(crate.gameObject, "Rock", "CollisionSound");
		Assert.True(crate.isPlaying);
	}

	[Fact]
	public void ObjectSoundWaitsASecond()
	{
		Scene.Start();
		var crate = Scene.Sounding<CollisionsSound>("Crate", 0.2f);
		Engine.Run(1.1f);
		Scene.Collide(crate.gameObject, "Rock", "CollisionSound");
		// The first sound lasts 0.2 s, so at 0.5 s isPlaying can only be true if a new Play
		// happened. It must not, and it must happen 1.1 s after the first.
		Engine.Run(0.5f);
		Scene.Collide(crate.gameObject, "Rock", "CollisionSound");
		Assert.False(crate.isPlaying);
		Engine.Run(0.6f);
		Scene.Collide(crate.gameObject, "Rock", "CollisionSound");
		Assert.True(crate.isPlaying);
	}

	[Fact]
	public void ObstaclesMoveBackAndForthAndTurn()
	{
		Scene.Start();
		var platform = Scene.Add<MoverPlatform>("Platform");
		var swing = Scene.Add<MoverKacheli>("Swing");
		(platform.maxAmount, platform.step, swing.maxAmount, swing.step) = (1, 0.1f, 1, 0.1f);
		var oven = Scene.Add<MoverDuhovka>("Oven");
		oven.objDuhovka = oven.gameObject;
		var seesaw = Scene.Add<MoverKacheli2>("Seesaw");
		seesaw.objKacheli = seesaw.gameObject;
		seesaw.transform.eulerAngles = new Vector3(0, 0, 181.1f);
		var propeller = Scene.Add<PropellerRotation>("Propeller");
		float[] low = { 9, 9, 999, 999 }, high = { -9, -9, -999, -999 };
		// 800 frames of 0.02 s make 16 s, while the lowest and highest values of each tracked
		// coordinate are recorded.
		for (int frame = 0; frame < 800; frame++)
		{
			Engine.Frame(0.02f);
			float[] now = { platform.transform.position.x, swing.transform.position.y, oven.transform.eulerAngles.z, seesaw.transform.eulerAngles.z };
			for (int i = 0; i < 4; i++)
				(low[i], high[i]) = (Math.Min(low[i], now[i]), Math.Max(high[i], now[i]));
			// At frame 49, 1 s has passed, and the propeller must stand at 300°.
			if (frame == 49)
				Scene.Near(300, propeller.transform.eulerAngles.z);
			// The oven's range counts only from 4 s on.
			if (frame == 199)
				(low[2], high[2]) = (999, -999);
		}
		// The swing must move equally in x and y. The platform and swing must stay within one 0.1
		// step past 0 and 1, and the seesaw, started at 181.1°, must stay within about 90° to
		// 270°.
		Assert.Equal(swing.transform.position.x, swing.transform.position.y);
		// Each row: the lowest value's range, then the highest's.
		float[,] bounds = { { -0.11f, 0, 1, 1.11f }, { -0.11f, 0, 1, 1.11f }, { 8.5f, 10, 90, 91.5f }, { 89, 91, 270, 271.5f } };
		for (int i = 0; i < 4; i++)
		{
			Assert.InRange(low[i], bounds[i, 0], bounds[i, 1]);
			Assert.InRange(high[i], bounds[i, 2], bounds[i, 3]);
		}
	}

	[Fact]
	public void BoyShakesEveryFiveSecondsAndComesBack()
	{
		Scene.Start();
		var boy = Scene.Add<MoverBoy>("Boy", 1, 2);
		// At 3.9 s the boy must still be at rest. At 4.3 s he must be shaking within 1 of y 2, at
		// 4.9 s he must be back, and at 9.3 s he must be shaking again.
		Engine.Run(3.9f);
		Scene.Near(new Vector3(1, 2, 0), boy.transform.position);
		Engine.Run(0.4f);
		Assert.NotEqual(2, boy.transform.position.y);
		Assert.InRange(boy.transform.position.y, 1, 3);
		Engine.Run(0.6f);
		Scene.Near(new Vector3(1, 2, 0), boy.transform.position);
		Engine.Run(4.4f);
		Assert.NotEqual(2, boy.transform.position.y);
	}

	[Fact]
	public void IceCreamHidesWhenTheBallTouchesIt()
	{
		Scene.Start();
		var iceCream = Scene.Add<SpriteRenderer>("IceCream");
		iceCream.gameObject.AddComponent<IceCream>();
		// A wall touch must leave the renderer on, and only the ball's touch turns it off.
		Scene.Collide(iceCream.gameObject, "Wall");
		Assert.True(iceCream.enabled);
		Scene.Collide(iceCream.gameObject, "Ball");
		Assert.False(iceCream.enabled);
	}
}
