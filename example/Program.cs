// The start: does the host's part for one level. It loads the level, builds the objects that its
// scene would hold (blank sprites and clips), plays it as a player would and prints the results.
// Usage: dotnet run --project example [seconds before the ball reaches the basket, 4 if none]
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Passed to LoadLevel and used to build the PlayerPrefs keys printed at the end, such as "Level3".
const int level = 3;
// The invariant culture makes "4.5" parse the same in every locale. Text that is not a number
// throws FormatException.
float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 4;

// Outside a frame, loading a level clears the scene at once. It must therefore come before any
// object is built, or it would drop them all.
Application.LoadLevel(level);
// The camera maps 2 × 5 world units onto 720 pixels, so one unit is 72 pixels.
Screen.SetResolution(1280, 720, true);
// Clearing the saved values means the ones printed at the end come from this run alone.
PlayerPrefs.DeleteAll();

GameObject Build(string name, float x, float y)
{
	var gameObject = new GameObject(name);
	gameObject.transform.position = new Vector3(x, y, 0);
	return gameObject;
}

// The box collider is what Physics2D.Raycast hits, so only pieces can be clicked and dragged.
GameObject Piece(string name, float x, float y)
{
	var piece = Build(name, x, y);
	piece.AddComponent<Rigidbody2D>().isKinematic = true;
	piece.AddComponent<BoxCollider2D>();
	piece.AddComponent<SpriteRenderer>();
	return piece;
}

// Sprite n is named after its star count, from 0 to 3, so the printed sprite name shows the stars
// awarded.
Sprite[] Stars(string kind) => new[] { 0, 1, 2, 3 }.Select(n => new Sprite { name = $"{n} {kind} stars" }).ToArray();

var camera = Build("Main Camera", 0, 0);
// Camera.main finds the camera by this tag. Without it, Point and the mouse events would have no
// camera.
camera.tag = "MainCamera";
camera.transform.position = new Vector3(0, 0, -10);
camera.AddComponent<Camera>();
var gravity = camera.AddComponent<OnGuiGravity>();

var events = Build("GameEventHandler", 0, 0);
var handler = events.AddComponent<GameEventHandler>();
events.AddComponent<AudioSource>().clip = new AudioClip(0.5f);

var plank = Piece("Plank", -3, 0);
var board = Piece("Board", 3, 2);
var box = Piece("Box", 0, -3);
foreach (var piece in new[] { plank, board })
{
	var rotation = piece.AddComponent<Rotation>();
	rotation.spriteImage1 = new Sprite { name = "drag" };
	rotation.spriteImage2 = new Sprite { name = "rotate" };
}
(gravity.object1, gravity.object2, gravity.object3) = (plank, board, box);
(gravity.objectWithRotation1, gravity.objectWithRotation2) = (plank, board);
(gravity.gravityScaleObj1, gravity.gravityScaleObj2, gravity.gravityScaleObj3) = (1, 1, 0.5f);

var panel = Build("PanelLevelCompleted", 0, 1200);
var completedStars = Build("LevelComplitedStars", 0, 0).AddComponent<Image>();
var gameStars = Build("GameStars", 0, 0).AddComponent<Image>();

var ball = Build("Ball", -6, 4);
ball.tag = "Player";
// The ball does not fall until the run starts.
ball.AddComponent<Rigidbody2D>().gravityScale = 0;
ball.AddComponent<BoxCollider2D>();
ball.AddComponent<AudioSource>();
var sound = ball.AddComponent<BalLSound>();
(sound.bounceMain, sound.bounce2, sound.bounce3, sound.bounceFinish) = (new AudioClip(0.3f), new AudioClip(0.3f), new AudioClip(0.3f), new AudioClip(1));
var controller = ball.AddComponent<BallController>();
(controller.power, controller.limit1, controller.limit2, controller.limit3) = (300, 10, 20, 30);
(controller.PanelLevelCompleted, controller.LevelComplitedStars, controller.GameStars) = (panel, completedStars.gameObject, gameStars.gameObject);
var completed = Stars("completed");
(controller.LevelComplitedStars_0, controller.LevelComplitedStars_1, controller.LevelComplitedStars_2, controller.LevelComplitedStars_3) = (completed[0], completed[1], completed[2], completed[3]);
var shown = Stars("game");
(controller.GameStars_0, controller.GameStars_1, controller.GameStars_2, controller.GameStars_3) = (shown[0], shown[1], shown[2], shown[3]);
var basket = Build("Basket_bottom", 6, -4);
basket.AddComponent<BoxCollider2D>();

var gravityButton = Build("GravityButton", 0, 0).AddComponent<Button>();
// Invoke calls the listeners in the order they were added: GravityDefault, then GravitySound.
gravityButton.onClick.AddListener(handler.GravityDefault);
gravityButton.onClick.AddListener(handler.GravitySound);

// Turns world into screen pixels. For the board at (3, 2), x is 3 × 72 + 640 = 856 and y is 2 × 72
// + 360 = 504, and dx and dy are added in pixels.
void Point(Vector3 world, float dx = 0, float dy = 0) =>
	Input.mousePosition = Camera.main.WorldToScreenPoint(world) + new Vector3(dx, dy, 0);

// At 1/60 s a frame, 0.05 s rounds to 3 frames. The press shows in the first of them, since
// Input.NextFrame takes pending presses then.
void Click()
{
	Input.HoldMouseButton();
	Engine.Run(0.05f);
	Input.ReleaseMouseButton();
	Engine.Run(0.05f);
}

// Lets Start run on every behaviour before any input.
Engine.Run(0.1f);

// Drag the plank: press on it, hold past 0.15 s, move, release.
Point(plank.transform.position);
Input.HoldMouseButton();
// 0.3 s is 18 frames held, longer than the 0.15 s hold.
Engine.Run(0.3f);
// (2, -1) is pixel (784, 288).
Point(new Vector3(2, -1, 0));
Engine.Run(0.1f);
Input.ReleaseMouseButton();
Engine.Run(0.1f);

// Double-click the board into rotate mode, then turn it a quarter turn around itself.
Point(board.transform.position);
Click();
Click();
Engine.Run(0.5f);
// The pointer's angle around the board's centre goes from 0° (100 px right) to 90° (100 px up),
// which makes a quarter turn.
Point(board.transform.position, 100, 0);
Input.HoldMouseButton();
Engine.Run(0.1f);
Point(board.transform.position, 0, 100);
Engine.Run(0.1f);
Input.ReleaseMouseButton();
Engine.Run(0.1f);

gravityButton.onClick.Invoke();
Engine.Run(seconds);
// No physics runs, so the hit is delivered by hand. SendMessage calls OnCollisionEnter2D, with the
// basket, on the ball's enabled behaviours.
ball.SendMessage("OnCollisionEnter2D", new Collision2D(basket));
Engine.Run(1);

Console.WriteLine($"moved object {plank.name}: position {plank.transform.position}");
// The angle is read back in [0, 360).
Console.WriteLine($"turned object {board.name}: angle {board.transform.eulerAngles.z:F1}");
Console.WriteLine($"stars: {completedStars.sprite.name} after {controller.timePassed} s (limits {controller.limit1}/{controller.limit2}/{controller.limit3})");
Console.WriteLine($"Level{level} = {PlayerPrefs.GetInt("Level" + level)}, LevelScore{level} = {PlayerPrefs.GetInt("LevelScore" + level)}");
Console.WriteLine($"PanelLevelCompleted: position {panel.transform.localPosition}");
