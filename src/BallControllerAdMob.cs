/*
 * Drives the ball for a level and ends it with an immediate-mode screen. Collisions push the ball
 * off named objects. The first basket-bottom hit marks the level done, enables two ad components,
 * sums the still-lit stars into a grade and saves it if it is better. Update then sets isDone
 * three seconds after that hit. From then on, OnGUI stops drawing the timed star row and draws
 * menu, repeat and next buttons, two share buttons and the saved grade.
 */
using UnityEngine;

[System.Serializable]
public class BallControllerAdMob : MonoBehaviour 
{
	public int power;
	private bool isDone = false; 
	public Texture2D icon;
	public GUISkin buttonSkin;
	public GUISkin twitterSkin;
	public GUISkin fbSkin;
	public GUISkin done0Star;
	public GUISkin done1Star;
	public GUISkin done2Star;
	public GUISkin done3Star;
	private float buttonSize;
	private float buttonIndent;
	//IMMORTALITY;
	private float timeCollision;
	private bool isAllowed = true;
	//IMMORTALITY//
	
	private int finishCollisionCount = 0;
	
	private int curentLevelScore = 0;
//STARS//	
	public GUISkin starSkin;
	public GUISkin starEmptySkin;
	
	public int timePassed;
	
	public int limit1 = 0;
	public int limit2 = 0;
	public int limit3 = 0;
	public UnityScript.Lang.Array limits = new UnityScript.Lang.Array(0, 0, 0);
	public UnityScript.Lang.Array stars = new UnityScript.Lang.Array(1, 1, 1);
	
	
	public int levelScore = 0;
	//0,1,2,3---0-BAD, 1-NORMAL,2-GOOD,3 PERFECT
	//STARS//
public void Start()
{
	GetComponent<Rigidbody2D>().isKinematic = true;
	// Copies the inspector limits into the array that OnGUI loops over, one limit per star.
	limits[0] = limit1;
	limits[1] = limit2;
	limits[2] = limit3;
	curentLevelScore = PlayerPrefs.GetInt("LevelScore" + Application.loadedLevel.ToString()); // READ NUMBER OF STARS OF THIS LEVEL
	
}



public void Update() 
{
	if(!(Time.time - timeCollision <= 1f)) isAllowed=true;
	
	// Once the basket hit is more than three seconds old, this runs every frame, so the end screen
	// stays up until a button loads another scene.
	if(!(Time.time - admobTime <= 3f) && admobStarted) isDone=true;

	
	timePassed = (int)Time.timeSinceLevelLoad;
}

//Twitter
private string Address = "http://twitter.com/intent/tweet";
public void TwiterShare(object text, object url, object lang){
	// Builds a tweet-intent link, converting each argument to a string and URL-escaping it, then
	// hands the link to the platform to open.
	Application.OpenURL(
	Address + 
	"?text=" + WWW.EscapeURL(System.Convert.ToString(text)) +
	"&url=" + WWW.EscapeURL(System.Convert.ToString(url)) +
	"&lang=" + WWW.EscapeURL(System.Convert.ToString(lang)));
}
private string lang = "en"; 
private string text = "I reached a new level in the Ball For ALL game";
private string url = "http://play.google.com/ballforall";

//Facebook
private string AppId = "YOUR_FACEBOOK_APP_ID"; 
private string ShareUrl = "http://www.facebook.com/dialog/feed";
public void fbShare (object fblink, object fbpictureLink, object fbname, object fbcaption, object fbdescription, object fbredirectUri)
{
	// Follows the same pattern for the feed dialog. The app id is inserted unescaped, while the
	// other six arguments are escaped.
	Application.OpenURL(
	ShareUrl + "?app_id=" +AppId+ "&link=" + WWW.EscapeURL(System.Convert.ToString(fblink)) + 
	"&picture=" +WWW.EscapeURL(System.Convert.ToString(fbpictureLink)) + 
	"&name=" + WWW.EscapeURL(System.Convert.ToString(fbname)) + 
	"&caption=" +WWW.EscapeURL(System.Convert.ToString(fbcaption)) + 
	"&description=" + WWW.EscapeURL(System.Convert.ToString(fbdescription)) +
	"&redirect_uri="+WWW.EscapeURL(System.Convert.ToString(fbredirectUri)) );
}

private string fblink = "http://ya.ru";
private string fbpictureLink = "https://images.example/512x512.png";
private string fbname="Ball For ALL achievement";
private string fbcaption="Find this game on Google Play";
private string fbdescription="I got new level in Ball for All Game";
private string fbredirectUri="http://www.facebook.com";

public GameObject adMob; 
private float admobTime;
private bool admobStarted = false;
public void OnCollisionEnter2D(Collision2D coll) 
{
		if(coll.gameObject.name=="Duhovka2" || coll.gameObject.name=="Boy")
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.up*power);
		}
		
		if(coll.gameObject.name=="Level_1_propeller" && isAllowed)
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.up*power);
			timeCollision = Time.time;
			isAllowed = false;
			
		}
		
		if(coll.gameObject.name=="Ventilyator")
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.right*power);
		}
		
		if(coll.gameObject.name=="Basket_bottom")
		{
			// Marks the level done, then enables the ad components, looked up by type name. This
			// block runs on every basket hit, not only the first.
			PlayerPrefs.SetInt("Level" + Application.loadedLevel.ToString(),1);
	
			(adMob.GetComponent("AdMobPlugin") as MonoBehaviour).enabled = true;
			(adMob.GetComponent("AdMobPluginMockup") as MonoBehaviour).enabled = true;
			
			admobTime=Time.time;
			admobStarted=true;
			
		finishCollisionCount++;
		
		
		
		if(finishCollisionCount == 1)
		{
			// Each entry is 1 while its star is lit and 0 once cleared, so stars (1, 1, 0) give
			// grade 2. The guard keeps the sum from being added twice.
			for(int i=0; i<stars.length; i++)
				levelScore += UnityScript.Lang.UnityBuiltins.parseInt(stars[i].ToString());
			// GetInt yields 0 for an unsaved level, so a grade of 0 is never written here.
			if(curentLevelScore<levelScore)
			PlayerPrefs.SetInt("LevelScore" + Application.loadedLevel.ToString(),levelScore);
		}
		}
		}
		
		
		
public void OnGUI()
{
// The font scales with screen width; for example, 2% of 800 pixels gives 16.
buttonSkin.button.fontSize = (int)(Screen.width * 0.02f);

	if(isDone)
	{
		GUI.skin=buttonSkin;
		// Uses integer division. At 800 pixels the buttons are 100 wide and placed at x 150, 350
		// and 550, which centres REPEAT.
		buttonSize = Screen.width /8;
		buttonIndent = Screen.width /7;
		
		GUI.Box(new Rect(0,0,Screen.width, Screen.height),"");
			if ( GUI.Button (new Rect (Screen.width / 2 - buttonSize*2.5f,Screen.height / 2,buttonSize,buttonSize), "MENU"))
			Application.LoadLevel("scene0");
				if ( GUI.Button (new Rect (Screen.width / 2 - buttonSize/2,Screen.height / 2 ,buttonSize,buttonSize), "REPEAT"))
				Application.LoadLevel(Application.loadedLevel);
					// NEXT loads the following scene by build index.
					if ( GUI.Button (new Rect (Screen.width / 2 + buttonSize*1.5f,Screen.height / 2 ,buttonSize,buttonSize), "NEXT"))
					Application.LoadLevel(Application.loadedLevel+1);
		
	GUI.skin = twitterSkin;
	if(GUI.Button(new Rect((Screen.width/20) *16.5f, Screen.height /11.25f*10,Screen.width /20, Screen.width /20),""))
			TwiterShare(text,url,lang);
			
	GUI.skin = fbSkin;
	
	if(GUI.Button(new Rect((Screen.width/20) *18, Screen.height /11.25f*10,Screen.width /20, Screen.width /20),""))
			fbShare(fblink, fbpictureLink, fbname, fbcaption, fbdescription, fbredirectUri);
			
			// Reads back the grade saved by the collision handler, under the same key, to pick the
			// matching star skin. Any other value draws nothing.
			if(PlayerPrefs.GetInt("LevelScore"+Application.loadedLevel)==0)
			{
			GUI.skin = done0Star;
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/3.24f/2, Screen.height/4 ,Screen.width/3.24f ,Screen.height/5.62f),"");
			}else
			if(PlayerPrefs.GetInt("LevelScore"+Application.loadedLevel)==1)
			{
				GUI.skin = done1Star;
				GUI.Label(new Rect(Screen.width / 2 - Screen.width/3.24f/2, Screen.height/4 ,Screen.width/3.24f ,Screen.height/5.62f),"");
			}else
			if(PlayerPrefs.GetInt("LevelScore"+Application.loadedLevel)==2)
			{
				GUI.skin = done2Star;
				GUI.Label(new Rect(Screen.width / 2 - Screen.width/3.24f/2, Screen.height/4 ,Screen.width/3.24f ,Screen.height/5.62f),"");
			}else
			if(PlayerPrefs.GetInt("LevelScore"+Application.loadedLevel)==3)
			{
				GUI.skin = done3Star;
				GUI.Label(new Rect(Screen.width / 2 - Screen.width/3.24f/2, Screen.height/4 ,Screen.width/3.24f ,Screen.height/5.62f),"");
			}
			
			
			
	}
	
		
	int i = 0;
	if(!isDone)
	{
	
		for(i=0; i<limits.length; i++)
		{
			// A star empties in the second that timePassed equals its limit and stays empty, since
			// nothing sets it back to 1.
			if(limits[i].Equals(timePassed))stars[i]=0;
			
			if(stars[i].Equals(1))GUI.skin = starSkin;
			else
			GUI.skin = starEmptySkin;
			
			// Stars sit side by side, each width/50 wide with a one-pixel gap, starting from x =
			// width/9.
			GUI.Label(new Rect( Screen.width/9 + (Screen.width/50+1)*i, Screen.height/19 ,Screen.width/50 ,Screen.width/50),"");
		}
	}
}
}
