/// <summary>
/// Runs the ball from a frozen start to the end-of-level screen, awarding up to three stars by how
/// fast the level is cleared. Start loads the per-level time limits and the stored best score. Each
/// frame, Update tracks elapsed whole seconds and two cooldowns. OnGUI empties a star each time the
/// elapsed seconds reach one of the limits. Collisions push the ball, and the finish contact saves
/// the level's score and turns on the ad components. Three seconds after that contact, isDone
/// switches OnGUI from the star row to the finish panel.
/// </summary>
[System.Serializable]
public class BallControllerFinish : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Force magnitude for every push in OnCollisionEnter2D, applied along the ball's local up or
	/// right axis.
	/// </summary>
	public int power;
	/// <summary>
	/// Set by Update three seconds after the finish contact; it selects which half of OnGUI draws.
	/// </summary>
	private bool isDone;
	public UnityEngine.GUISkin buttonSkin;
	public UnityEngine.GUISkin twitterSkin;
	public UnityEngine.GUISkin fbSkin;
	public UnityEngine.GUISkin done0Star;
	public UnityEngine.GUISkin done1Star;
	public UnityEngine.GUISkin done2Star;
	public UnityEngine.GUISkin done3Star;
	private float buttonSize;
	private float buttonIndent;
	private float timeCollision;
	/// <summary>
	/// Propeller pushes are refused while false, which lasts about one second after each push.
	/// </summary>
	private bool isAllowed = true;
	public UnityEngine.GameObject adMob;
	private float admobTime;
	private bool admobStarted;
	/// <summary>
	/// Counts finish contacts so that scoring runs only on the first one, even if the ball bounces
	/// in the basket.
	/// </summary>
	private int finishCollisionCount;
	/// <summary>
	/// Best score stored for this level before the run, read once in Start.
	/// </summary>
	private int curentLevelScore;
	public UnityEngine.GUISkin starSkin;
	public UnityEngine.GUISkin starEmptySkin;
	public int timePassed;
	public int limit1;
	public int limit2;
	public int limit3;
	/// <summary>
	/// Star time limits in seconds, copied from limit1..limit3 in Start; index i controls stars[i].
	/// </summary>
	public UnityScript.Lang.Array limits = new UnityScript.Lang.Array(new object[] { 0, 0, 0 });
	/// <summary>
	/// 1 means a star is still held and 0 means it was lost; all three start held.
	/// </summary>
	public UnityScript.Lang.Array stars = new UnityScript.Lang.Array(new object[] { 1, 1, 1 });
	/// <summary>
	/// Sum of stars at the first finish contact.
	/// </summary>
	public int levelScore;
	private string Address = "http://twitter.com/intent/tweet";
	private string lang = "en";
	private string text = "I reached a new level in the Ball For ALL game";
	private string url = "http://play.google.com/ballforall";
	private string AppId = "YOUR_FACEBOOK_APP_ID";
	private string ShareUrl = "http://www.facebook.com/dialog/feed";
	private string fblink = "http://ya.ru";
	private string fbpictureLink = "https://images.example/share-512.png";
	private string fbname = "Ball For ALL achievement";
	private string fbcaption = "Find this game on Google Play";
	private string fbdescription = "I got new level in Ball for All Game";
	private string fbredirectUri = "http://www.facebook.com";
	public virtual void Start()
	{
		// A kinematic body is not moved by gravity or collisions, and AddForce has no effect on it
		// while it stays kinematic.
		GetComponent<UnityEngine.Rigidbody2D>().isKinematic = true;
		limits[0] = limit1;
		limits[1] = limit2;
		limits[2] = limit3;
		// GetInt returns 0 when no score is stored, so any run with at least one star counts as an
		// improvement.
		curentLevelScore = UnityEngine.PlayerPrefs.GetInt("LevelScore" + UnityEngine.Application.loadedLevel.ToString());
	}

	public virtual void Update()
	{
		// Ends the propeller cooldown once more than one second has passed since timeCollision.
		if (!(UnityEngine.Time.time - timeCollision <= 1)) isAllowed = true;
		// Opens the finish panel more than three seconds after the finish contact.
		if (!(UnityEngine.Time.time - admobTime <= 3) && admobStarted) isDone = true;
		// Truncated to whole seconds so that OnGUI can compare it exactly against the integer
		// limits.
		timePassed = (int)UnityEngine.Time.timeSinceLevelLoad;
	}

	public virtual void TwiterShare(object text, object url, object lang)
	{
		// Coerce turns each object argument into a string before escaping, so spaces and
		// ampersands cannot break the query.
		UnityEngine.Application.OpenURL(Address + "?text=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(text, typeof(string))) +
			"&url=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(url, typeof(string))) +
			"&lang=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(lang, typeof(string))));
	}

	public virtual void fbShare(object fblink, object fbpictureLink, object fbname, object fbcaption, object fbdescription, object fbredirectUri)
	{
		// Same pattern as TwiterShare, with the app id added unescaped in front of the escaped
		// fields.
		UnityEngine.Application.OpenURL(ShareUrl + "?app_id=" + AppId + "&link=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fblink, typeof(string))) +
			"&picture=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fbpictureLink, typeof(string))) +
			"&name=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fbname, typeof(string))) +
			"&caption=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fbcaption, typeof(string))) +
			"&description=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fbdescription, typeof(string))) +
			"&redirect_uri=" + UnityEngine.WWW.EscapeURL((string)Boo.Lang.Runtime.RuntimeServices.Coerce(fbredirectUri, typeof(string))));
	}

	public virtual void OnCollisionEnter2D(UnityEngine.Collision2D coll)
	{
		// These two objects push the ball on every contact, with no cooldown.
		if (coll.gameObject.name == "Duhovka2" || coll.gameObject.name == "Boy") GetComponent<UnityEngine.Rigidbody2D>().AddForce(gameObject.transform.up * power);
		// The cooldown keeps repeated contacts with the propeller within one second from stacking
		// forces.
		if (coll.gameObject.name == "Propeller" && isAllowed)
		{
			GetComponent<UnityEngine.Rigidbody2D>().AddForce(gameObject.transform.up * power);
			timeCollision = UnityEngine.Time.time;
			isAllowed = false;
		}

		// Pushes sideways along the ball's local right axis instead of up.
		if (coll.gameObject.name == "Ventilyator") GetComponent<UnityEngine.Rigidbody2D>().AddForce(gameObject.transform.right * power);
		if (coll.gameObject.name == "Basket_bottom")
		{
			// Marks the level as completed, even on repeated contacts.
			UnityEngine.PlayerPrefs.SetInt("Level" + UnityEngine.Application.loadedLevel.ToString(), 1);
			((UnityEngine.MonoBehaviour)adMob.GetComponent("AdMobPlugin")).enabled = true;
			((UnityEngine.MonoBehaviour)adMob.GetComponent("AdMobPluginMockup")).enabled = true;
			// Restarted on every finish contact, so the panel appears three seconds after the
			// latest one.
			admobTime = UnityEngine.Time.time;
			admobStarted = true;
			finishCollisionCount++;
			int i;
			if (finishCollisionCount == 1)
			{
				// Example: with limits 10, 20 and 30 and a finish at 15 seconds, stars is {0,1,1}
				// and levelScore is 2.
				for (i = 0; i < stars.length; i++) levelScore += UnityScript.Lang.UnityBuiltins.parseInt(stars[i].ToString());
				// Saves only an improvement over the best score read at Start.
				if (curentLevelScore < levelScore) UnityEngine.PlayerPrefs.SetInt("LevelScore" + UnityEngine.Application.loadedLevel.ToString(), levelScore);
			}
		}
	}

	public virtual void OnGUI()
	{
		// Font scales with width; at 800 pixels wide it is 16.
		buttonSkin.button.fontSize = (int)(UnityEngine.Screen.width * 0.02f);
		if (isDone)
		{
			UnityEngine.GUI.skin = buttonSkin;
			// Integer division before the conversion to float: at 800 pixels wide the size is 100,
			// so MENU sits at x=150 and REPEAT at x=550.
			buttonSize = UnityEngine.Screen.width / 8;
			buttonIndent = UnityEngine.Screen.width / 7;
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSize * 2.5f, (UnityEngine.Screen.height / 2), buttonSize, buttonSize), "MENU")) UnityEngine.Application.LoadLevel("scene0");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSize * 1.5f, (UnityEngine.Screen.height / 2), buttonSize, buttonSize), "REPEAT")) UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
			UnityEngine.GUI.skin = twitterSkin;
			// Share icons are one twentieth of the width, placed at 16.5 and 18 twentieths across,
			// on the same row.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 20 * 16.5f, UnityEngine.Screen.height / 11.25f * 10, (UnityEngine.Screen.width / 20), (UnityEngine.Screen.width / 20)), string.Empty))
				TwiterShare(text, url, lang);
			UnityEngine.GUI.skin = fbSkin;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width / 20 * 18), UnityEngine.Screen.height / 11.25f * 10, (UnityEngine.Screen.width / 20), (UnityEngine.Screen.width / 20)), string.Empty))
				fbShare(fblink, fbpictureLink, fbname, fbcaption, fbdescription, fbredirectUri);
			// Shows the stored best score, which can be higher than this run's stars.
			if (UnityEngine.PlayerPrefs.GetInt("LevelScore" + UnityEngine.Application.loadedLevel) == 0)
			{
				UnityEngine.GUI.skin = done0Star;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 3.24f / 2, (UnityEngine.Screen.height / 4), UnityEngine.Screen.width / 3.24f, UnityEngine.Screen.height / 5.62f), string.Empty);
			}
			else if (UnityEngine.PlayerPrefs.GetInt("LevelScore" + UnityEngine.Application.loadedLevel) == 1)
			{
				UnityEngine.GUI.skin = done1Star;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 3.24f / 2, (UnityEngine.Screen.height / 4), UnityEngine.Screen.width / 3.24f, UnityEngine.Screen.height / 5.62f), string.Empty);
			}
			else if (UnityEngine.PlayerPrefs.GetInt("LevelScore" + UnityEngine.Application.loadedLevel) == 2)
			{
				UnityEngine.GUI.skin = done2Star;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 3.24f / 2, (UnityEngine.Screen.height / 4), UnityEngine.Screen.width / 3.24f, UnityEngine.Screen.height / 5.62f), string.Empty);
			}
			else if (UnityEngine.PlayerPrefs.GetInt("LevelScore" + UnityEngine.Application.loadedLevel) == 3)
			{
				UnityEngine.GUI.skin = done3Star;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 3.24f / 2, (UnityEngine.Screen.height / 4), UnityEngine.Screen.width / 3.24f, UnityEngine.Screen.height / 5.62f), string.Empty);
			}
		}

		if (!isDone)
		{
			int i;
			for (i = 0; i < limits.length; i++)
			{
				// Equality only: the star is cleared in a frame where the elapsed whole seconds
				// equal the limit, and it stays cleared.
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(limits[i], timePassed)) stars[i] = 0;
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(stars[i], 1)) UnityEngine.GUI.skin = starSkin; else UnityEngine.GUI.skin = starEmptySkin;
				// Example at 900 pixels wide: 18-pixel stars at x=100, 119 and 138.
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 9 + (UnityEngine.Screen.width / 50 + 1) * i, UnityEngine.Screen.height / 19, UnityEngine.Screen.width / 50, UnityEngine.Screen.width / 50), string.Empty);
			}
		}
	}

	public virtual void Main()
	{
	}

	public BallControllerFinish()
	{
	}
}
