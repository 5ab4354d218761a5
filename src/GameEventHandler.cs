/*
 * Central handler for in-level UI actions. Pause slides a panel into view, and then the TimeStop
 * coroutine freezes time half a second later. The Pause* methods restore timeScale to 1. The
 * Gravity and Fix pairs set the shared isGravityOn flag on the object named GameEventHandler and
 * raise a flag on the matching OnGui* component on the Main Camera. They do nothing while time is
 * frozen. Other methods load scenes, enable an ad trigger collider, and open share pages.
 */
using System.Collections;

[System.Serializable]
public class GameEventHandler : UnityEngine.MonoBehaviour
{
	public bool isGravityOn;
	public virtual void Update()
	{
		// The Escape key takes the same path as Pause, with the panel found by name.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			iTween.MoveTo(UnityEngine.GameObject.Find("PausePanel"), iTween.Hash(new object[] { "position", new UnityEngine.Vector3(0, 0, 0), "time", 0.5f, "islocal", true }));
			// The 0.5-second delay lets the 0.5-second slide finish before time stops.
			StartCoroutine("TimeStop");
		}
	}

	public virtual void HideAdditionMenu(UnityEngine.GameObject quitPannel)
	{
		// Slides the given panel back to local y 1200 over half a second.
		iTween.MoveTo(quitPannel, iTween.Hash(new object[] { "position", new UnityEngine.Vector3(0, 1200, 0), "time", 0.5f, "islocal", true }));
	}

	public virtual void Gravity3Obj()
	{
		// Each Gravity and Fix method checks timeScale so that button presses under the pause
		// panel have no effect.
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = true;
			((OnGuiGravity3Obj)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj))).isGravity = true;
		}
	}

	public virtual void Fix3Obj()
	{
		// Fix clears isGravityOn, which lets BoxDragDrop move objects again.
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = false;
			((OnGuiGravity3Obj)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj))).isFix = true;
		}
	}

	public virtual void Gravity2x2Obj()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = true;
			((OnGuiGravity2x2Obj)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity2x2Obj))).isGravity = true;
		}
	}

	public virtual void Fix2x2Obj()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = false;
			((OnGuiGravity2x2Obj)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity2x2Obj))).isFix = true;
		}
	}

	public virtual void GravityDefault()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = true;
			((OnGuiGravity)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity))).isGravity = true;
		}
	}

	public virtual void FixDefault()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = false;
			((OnGuiGravity)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity))).isFix = true;
		}
	}

	public virtual void Gravity3Obj1Rot()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = true;
			((OnGuiGravity3Obj1Rot)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj1Rot))).isGravity = true;
		}
	}

	public virtual void Fix3Obj1Rot()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = false;
			((OnGuiGravity3Obj1Rot)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj1Rot))).isFix = true;
		}
	}

	public virtual void GravityObj1G1R()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = true;
			((OnGuiGravity3Obj1G1R)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj1G1R))).isGravity = true;
		}
	}

	public virtual void FixObj1G1R()
	{
		if (UnityEngine.Time.timeScale != 0)
		{
			((GameEventHandler)UnityEngine.GameObject.Find("GameEventHandler").GetComponent(typeof(GameEventHandler))).isGravityOn = false;
			((OnGuiGravity3Obj1G1R)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(OnGuiGravity3Obj1G1R))).isFix = true;
		}
	}

	public virtual void Pause(UnityEngine.GameObject pausePanel)
	{
		iTween.MoveTo(pausePanel, iTween.Hash(new object[] { "position", new UnityEngine.Vector3(0, 0, 0), "time", 0.5f, "islocal", true }));
		StartCoroutine("TimeStop");
	}

	public virtual void GravitySound()
	{
		// Silent while paused, like the other handlers.
		if (UnityEngine.Time.timeScale != 0) GetComponent<UnityEngine.AudioSource>().Play();
	}

	public virtual System.Collections.IEnumerator TimeStop()
	{
		yield return new UnityEngine.WaitForSeconds(0.5f);
		// timeScale is global, so it stays 0 until a Pause* method or other code sets it back.
		UnityEngine.Time.timeScale = 0;
	}

	public virtual void PauseToMenu()
	{
		UnityEngine.Application.LoadLevel("MainMenu");
		// Resets timeScale because a freeze from Pause would otherwise carry into the loaded
		// scene.
		UnityEngine.Time.timeScale = 1;
	}

	public virtual void PauseToReload()
	{
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
		UnityEngine.Time.timeScale = 1;
	}

	public virtual void PauseToReturn()
	{
		// Only restores time; moving the panel away is left to callers such as HideAdditionMenu.
		UnityEngine.Time.timeScale = 1;
	}

	public virtual void Admob()
	{
		((UnityEngine.BoxCollider2D)UnityEngine.GameObject.Find("AdmobShower").GetComponent(typeof(UnityEngine.BoxCollider2D))).enabled = true;
	}

	public virtual void LoadLevel(string levelName)
	{
		UnityEngine.Application.LoadLevel(levelName);
	}

	public virtual void FacebookShare()
	{
		string appId = "YOUR_FACEBOOK_APP_ID";
		string ShareUrl = "http://www.facebook.com/dialog/feed";
		string fblink = "http://ya.ru";
		string fbpictureLink = "https://images.example/share-1024x500.png";
		string fbcaption = "Find this game on Google Play http://play.google.com/hedgieball";
		string fbname = "Hedgie Ball achievement";
		string fbdescription = "I cleared level in Hedgie Ball";
		string fbredirectUri = "http://www.facebook.com";
		// All parameters except app_id are URL-escaped so that spaces and punctuation survive in
		// the query.
		UnityEngine.Application.OpenURL(ShareUrl + "?app_id=" + appId + "&link=" + UnityEngine.WWW.EscapeURL(fblink) + "&picture=" + UnityEngine.WWW.EscapeURL(fbpictureLink) + "&name=" + UnityEngine.WWW.EscapeURL(fbname) + "&caption=" + UnityEngine.WWW.EscapeURL(fbcaption) + "&description=" + UnityEngine.WWW.EscapeURL(fbdescription) + "&redirect_uri=" + UnityEngine.WWW.EscapeURL(fbredirectUri));
	}

	public virtual void TwitterShare()
	{
		string Address = "http://twitter.com/intent/tweet";
		string lang = "en";
		string text = "I cleared level in the Hedgie Ball";
		string url = "http://play.google.com/hedgieball";
		// Builds the tweet intent query from escaped text, link and language fields.
		UnityEngine.Application.OpenURL(Address + "?text=" + UnityEngine.WWW.EscapeURL(text) + "&url=" + UnityEngine.WWW.EscapeURL(url) + "\t&lang=" + UnityEngine.WWW.EscapeURL(lang));
	}

	public virtual void Main()
	{
	}
}
