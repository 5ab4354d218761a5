/*
 * Drives the menu scenes through the Scene helpers and checks what they do: splash timing, main
 * menu buttons, quit confirmation and help, the sound toggle kept in the SoundState preference,
 * language choice from the current UI culture, level unlocking and stars from LevelScore
 * preferences, and camera fitting for different screen shapes. Each test starts with Scene.Start,
 * which reloads a level, sets the screen size and clears preferences, time scale, volume and the
 * quit and URL flags, so no state carries over between tests. Objects are built by hand, their
 * public fields filled, and a frame is run before anything is checked.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The splash, the main menu, the level select and the screen fitting (J1 to J10).
public class MenuTests
{
	/// <summary>
	/// Builds a MainMenu and gives each public GUISkin field a new skin by reflection, so no skin
	/// field is left null, then runs one 0.02 s frame before handing the menu back.
	/// </summary>
	static MainMenu Menu()
	{
		var menu = Scene.Add<MainMenu>("Menu");
		foreach (var skin in typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(GUISkin)))
			skin.SetValue(menu, new GUISkin());
		Engine.Frame(0.02f);
		return menu;
	}

	// GUI points of the menu's buttons on a 1280 x 720 screen.
	const float Centre = 640, Play = 500, Tutorial = 580, Exit = 660, Bottom = 670, Sound = 1080, Help = 1180, HelpClose = 90;

	[Fact]
	public void SplashLoadsTheMenuAfterOneAndAHalfSeconds()
	{
		Scene.Start(0);
		Scene.Add<Logo>("Logo");
		// The load must fall between 1.4 s and 1.6 s: nothing is loaded at the first check,
		// scene00 is loaded at the second.
		Engine.Run(1.4f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("scene00", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		Scene.Start();
		Menu();
		// ClickGui flips y, so Play at GUI y 500 becomes mouse y 720 - 500 = 220 on the 720-high
		// screen.
		Scene.ClickGui(Centre, Play);
		Assert.Equal("scene0", Application.loadedLevelName);
		// The first click has loaded another level, so the scene is started afresh before a second
		// menu is built.
		Scene.Start();
		Menu();
		Scene.ClickGui(Centre, Tutorial);
		Assert.Equal("scene21", Application.loadedLevelName);
		// The event handler's LoadLevel passes the name it is given straight through to the loaded
		// level.
		Scene.Add<MainMenuEvetHandler>("EventHandler").LoadLevel("scene7");
		Assert.Equal("scene7", Application.loadedLevelName);
	}

	[Fact]
	public void QuittingAsksFirst()
	{
		Scene.Start();
		var menu = Menu();
		Scene.ClickGui(Centre, Exit);
		// After Exit, a click at (300, 450) loads scene00 and does not quit.
		Scene.ClickGui(300, 450);
		Assert.Equal("scene00", Application.loadedLevelName);
		Assert.False(Application.hasQuit);

		Scene.Start();
		menu = Menu();
		// Without the steps below, a click at (900, 450) does nothing; it quits only after Escape
		// has been pressed while help is open, and that Escape also clears isHelp.
		Scene.ClickGui(900, 450);
		Assert.False(Application.hasQuit);
		Scene.ClickGui(Help, Bottom);
		Scene.Press(KeyCode.Escape);
		Assert.False(Scene.Field<bool>(menu, "isHelp"));
		Scene.ClickGui(900, 450);
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void AdditionMenuSlidesInAndOutAndQuits()
	{
		Scene.Start();
		Scene.Build("buttonPlay", 0, 2);
		var panel = Scene.Build("QuitPanel", 5, -10);
		var events = Scene.Add<MainMenuEvetHandler>("EventHandler");
		// The panel starts at y -10 and buttonPlay sits at y 2; after 0.4 s the panel must be
		// partway up, and by 0.55 s it rests at the button's height with x unchanged.
		events.ShowAdditionMenu(panel);
		Engine.Run(0.4f);
		Assert.InRange(panel.transform.position.y, -9, 1);
		Engine.Run(0.15f);
		Scene.Near(new Vector3(5, 2, 0), panel.transform.position);
		events.HideAdditionMenu(panel);
		Engine.Run(0.55f);
		// Hiding moves the panel 800 above where it was shown: 2 + 800 = 802.
		Scene.Near(new Vector3(5, 802, 0), panel.transform.position);
		events.ApplicationQuit();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void HelpOpensAndCloses()
	{
		Scene.Start();
		var menu = Menu();
		// Help and its close button both sit on the bottom row, at x 1180 and x 90.
		Scene.ClickGui(Help, Bottom);
		Assert.True(Scene.Field<bool>(menu, "isHelp"));
		Scene.ClickGui(HelpClose, Bottom);
		Assert.False(Scene.Field<bool>(menu, "isHelp"));
	}

	[Fact]
	public void MenuSoundFollowsTheSavedStateAndItsButtonFlipsIt()
	{
		Scene.Start();
		// A saved SoundState of 1 must give full volume as soon as the menu has had its first
		// frame.
		PlayerPrefs.SetInt("SoundState", 1);
		Menu();
		Assert.Equal(1, AudioListener.volume);
		// Each click on the sound button saves the flipped state and sets the volume to match.
		Scene.ClickGui(Sound, Bottom);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundState"));
		Assert.Equal(0, AudioListener.volume);
		Scene.ClickGui(Sound, Bottom);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundState"));
	}

	[Fact]
	public void SoundButtonShowsAndFlipsTheState()
	{
		Scene.Start();
		var button = Scene.Add<Button>("SoundButton");
		var image = button.gameObject.AddComponent<Image>();
		var status = button.gameObject.AddComponent<SoundStatus>();
		(status.buttonSoundOn, status.buttonSoundOnSprite, status.buttonSoundOffSprite) = (button, new Sprite(), new Sprite());
		// Scene.Start has deleted every preference, so with no SoundState saved the button must
		// show the on sprite.
		Engine.Frame(0.02f);
		Assert.Same(status.buttonSoundOnSprite, image.sprite);
		button.onClick.Invoke();
		Assert.Equal((0f, 0, status.buttonSoundOffSprite), (AudioListener.volume, PlayerPrefs.GetInt("SoundState"), image.sprite));
		button.onClick.Invoke();
		Assert.Equal((1f, 1, status.buttonSoundOnSprite), (AudioListener.volume, PlayerPrefs.GetInt("SoundState"), image.sprite));

		Scene.Start();
		// With SoundState saved as 0, only the off sprite is assigned, and after one frame the
		// button must show it.
		PlayerPrefs.SetInt("SoundState", 0);
		button = Scene.Add<Button>("SoundButton");
		image = button.gameObject.AddComponent<Image>();
		status = button.gameObject.AddComponent<SoundStatus>();
		(status.buttonSoundOn, status.buttonSoundOffSprite) = (button, new Sprite());
		Engine.Frame(0.02f);
		Assert.Same(status.buttonSoundOffSprite, image.sprite);
	}

	[Theory]
	[InlineData("ru-RU", "rus")]
	[InlineData("en-US", "eng")]
	public void TextsAndButtonsFollowTheSystemLanguage(string culture, string expected)
	{
		var before = CultureInfo.CurrentUICulture;
		// The culture is replaced for this test and put back in finally, so a failing assertion
		// cannot leave it in place.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try
		{
			Scene.Start();
			var text = Scene.Add<Text>("Title");
			var language = text.gameObject.AddComponent<MainMenuTextLanguage>();
			(language.engString, language.rusString) = ("eng", "rus");
			var image = Scene.Add<Image>("PlayButton");
			image.gameObject.AddComponent<Button>();
			var buttonLanguage = image.gameObject.AddComponent<MainMenuButtonLanguage>();
			(buttonLanguage.engSprite, buttonLanguage.rusSprite) = (new Sprite { name = "eng" }, new Sprite { name = "rus" });
			Engine.Frame(0.02f);
			Assert.Equal(expected, text.text);
			Assert.Equal(expected, image.sprite.name);
		}
		finally
		{
			CultureInfo.CurrentUICulture = before;
		}
	}

	[Fact]
	public void RateUsOpensTheStore()
	{
		Scene.Start();
		Scene.Add<MainMenuEvetHandler>("EventHandler").RateUs();
		// Only the start of the opened address is checked.
		Assert.StartsWith("http://play.google.com/", Application.openedURL);
	}

	/// <summary>
	/// Builds a level button with an Image and four distinct star sprites; the score key is
	/// "LevelScore" plus the name after its first five characters, so "Level2" reads "LevelScore2".
	/// </summary>
	static (Button, LevelSelectButtonLogic) LevelButton(string name, string previous)
	{
		var button = Scene.Add<Button>(name);
		button.gameObject.AddComponent<Image>();
		var logic = button.gameObject.AddComponent<LevelSelectButtonLogic>();
		(logic.levelScoreName, logic.previousLevelScoreName) = ("LevelScore" + name.Substring(5), previous);
		(logic.Level0Stars, logic.Level1Stars, logic.Level2Stars, logic.Level3Stars) = (new Sprite(), new Sprite(), new Sprite(), new Sprite());
		return (button, logic);
	}

	[Fact]
	public void LevelSelectUnlocksLevelsAndShowsTheirStars()
	{
		Scene.Start();
		var (first, firstLogic) = LevelButton("Level1", "LevelScore0");
		var (second, secondLogic) = LevelButton("Level2", "LevelScore1");
		// With no scores saved, Level1 is enabled and shows Level0Stars, even though its previous
		// key LevelScore0 is unset, while Level2, whose previous key is also unset, stays
		// disabled.
		Engine.Frame(0.02f);
		Assert.True(first.enabled);
		Assert.Same(firstLogic.Level0Stars, first.image.sprite);
		Assert.False(second.enabled);

		Scene.Start();
		// A score of 2 on level 1 must give it the two-star sprite and unlock level 2, which has
		// no score yet and so shows no stars.
		PlayerPrefs.SetInt("LevelScore1", 2);
		(first, firstLogic) = LevelButton("Level1", "LevelScore0");
		(second, secondLogic) = LevelButton("Level2", "LevelScore1");
		Engine.Frame(0.02f);
		Assert.Same(firstLogic.Level2Stars, first.image.sprite);
		Assert.True(second.enabled);
		Assert.Same(secondLogic.Level0Stars, second.image.sprite);

		var events = Scene.Add<LevelSelectEventHandler>("EventHandler");
		var canvas = Scene.Add<Canvas>("Page1");
		// Hiding and showing a page toggle only the Canvas's enabled flag.
		events.HidePanel(canvas);
		Assert.False(canvas.enabled);
		events.ShowPanel(canvas);
		Assert.True(canvas.enabled);
		// Escape on the level select loads "mainmenu", and LoadLevel passes its name through
		// unchanged.
		Scene.Press(KeyCode.Escape);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		events.LoadLevel("scene3");
		Assert.Equal("scene3", Application.loadedLevelName);
	}

	// A saved score outside 0-3 still unlocks the level, with no stars.
	[Fact]
	public void LevelSelectShowsNoStarsForAnUnknownScore()
	{
		Scene.Start();
		// LevelScore3 is unset here, so the score of 5 saved under the level's own key is all that
		// this button has.
		PlayerPrefs.SetInt("LevelScore4", 5);
		var (button, logic) = LevelButton("Level4", "LevelScore3");
		Engine.Frame(0.02f);
		Assert.True(button.enabled);
		Assert.Same(logic.Level0Stars, button.image.sprite);
	}

	[Fact]
	public void LevelMusicRepeatsAndEscapeGoesBack()
	{
		Scene.Start();
		// The clip is 1 s long, so it must still be playing at 1.5 s.
		var music = Scene.Sounding<LevelLoader>("Music", 1);
		Engine.Run(1.5f);
		Assert.True(music.isPlaying);
		Scene.Press(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	static (Camera, SpriteRenderer, ResolutionScaler) Scaler(int width, int height)
	{
		// The time scale is set to 0.5 so that the tests can see the scaler set it back to 1.
		Scene.Start(1, width, height);
		Time.timeScale = 0.5f;
		var camera = Scene.MainCamera();
		var background = Scene.Add<SpriteRenderer>("Background");
		var scaler = Scene.Add<ResolutionScaler>("Scaler");
		(scaler.mainCamera, scaler.backgroundImage, scaler.ipadSpite) = (camera.gameObject, background.gameObject, new Sprite());
		return (camera, background, scaler);
	}

	[Fact]
	public void WideScreenKeepsTheCameraAndBordersFitTheEdges()
	{
		// On a 16:9 screen the camera keeps size 5 and no tablet background is set.
		var (camera, background, _) = Scaler(1280, 720);
		var borders = Scene.Add<Borders>("Borders");
		(borders.mainCam, borders.leftWall, borders.rightWall) = (camera, Scene.Add<BoxCollider2D>("Left"), Scene.Add<BoxCollider2D>("Right"));
		Engine.Frame(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5, camera.orthographicSize);
		Assert.Null(background.sprite);
		// The camera's half width is 5 × 1280 / 720 ≈ 8.889, and each wall's x offset is 0.5
		// beyond that.
		Scene.Near(-9.389f, borders.leftWall.offset.x);
		Scene.Near(9.389f, borders.rightWall.offset.x);
		Scene.Near(15, borders.rightWall.size.y);
	}

	[Theory]
	[InlineData(1280, 800, 4.03f)]
	[InlineData(1080, 720, 4.3f)]
	[InlineData(1000, 600, 3.85f)]
	[InlineData(1364, 800, 3.77f)]
	[InlineData(1024, 768, 4.79f)]
	public void OtherScreensGetTheirCameraSizeAndTabletBackground(int width, int height, float size)
	{
		var (camera, background, scaler) = Scaler(width, height);
		Engine.Frame(0.02f);
		// Sizes are compared exactly, each value paired with its own resolution; none of these
		// screens is 16:9.
		Assert.Equal(size, camera.orthographicSize);
		Assert.Same(scaler.ipadSpite, background.sprite);
		// Near compares only x and y, so the z of 1 here is not checked.
		Scene.Near(new Vector3(1.05f, 1.04f, 1), background.transform.localScale);
	}
}
