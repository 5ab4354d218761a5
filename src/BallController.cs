/*
 * Drives the ball for a level and grades its finish by time. Start freezes the ball and reads the
 * stored grade, and Update keeps the elapsed whole seconds in timePassed. Collisions push the ball
 * off named objects. On the first basket-bottom hit they pick a 0–3 grade, show its sprite and
 * save it if it is better. OnGUI then slides in the completion panel and stops refreshing the
 * in-game star sprite, which until then tracks timePassed against the same limits.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BallController : MonoBehaviour 
{
	public int power;
	private bool isDone = false; 
	private float timeCollision;
	/// <summary>
	/// Cooldown flag for the propeller push. Update allows the push again once more than one second
	/// has passed since timeCollision.
	/// </summary>
	private bool isAllowed = true;
	
	private int finishCollisionCount = 0;
	
	private int curentLevelScore = 0;
	
	//LEVEL COMPLITED STARS
	public bool isHowLevelCompleted = false;
	public GameObject PanelLevelCompleted;
	public GameObject LevelComplitedStars;
	public Sprite LevelComplitedStars_0;
	public Sprite LevelComplitedStars_1;
	public Sprite LevelComplitedStars_2;
	public Sprite LevelComplitedStars_3;
	
	
	//GAME STARS
	public GameObject GameStars;
	public Sprite GameStars_0;
	public Sprite GameStars_1;
	public Sprite GameStars_2;
	public Sprite GameStars_3;
	
	
	public bool stopStarDecreasing = false;
	
	//Limits for stars by time
	public int timePassed;
	public int limit1;
	public int limit2;
	public int limit3;
	
	public UnityScript.Lang.Array stars = new UnityScript.Lang.Array(1, 1, 1);
	
	
	
	public int levelScore;
	//0,1,2,3---0-BAD, 1-NORMAL,2-GOOD,3 PERFECT
	
	//STARS//
public void Start()
{
	GetComponent<Rigidbody2D>().isKinematic = true;
	// Stored grade for this level, or 0 if none is saved. It is compared below so that only a
	// better grade overwrites it, though a first save always happens.
	curentLevelScore = PlayerPrefs.GetInt("LevelScore" + Application.loadedLevel.ToString()); // READ NUMBER OF STARS OF THIS LEVEL	
}



public void Update() 
{
	if(!(Time.time - timeCollision <= 1f)) isAllowed=true;
	
	timePassed = (int)Time.timeSinceLevelLoad;
}

public void OnCollisionEnter2D(Collision2D coll) 
{
		if(coll.gameObject.name=="Duhovka2" || coll.gameObject.name=="level_16_porshen_verh" || coll.gameObject.name=="level_11_kacheli_osnova")
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.up*power);
		}
		
		if(coll.gameObject.name=="Level_1_propeller" && isAllowed)
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.up*power);
			timeCollision = Time.time;
			isAllowed = false;
			
		}
		
		if(coll.gameObject.name=="level_11_pushka")
		{
			GetComponent<Rigidbody2D>().AddForce(this.gameObject.transform.right*power);
		}
		
		if(coll.gameObject.name=="Basket_bottom")
		{
			PlayerPrefs.SetInt("Level" + Application.loadedLevel.ToString(),1);
			isDone = true;
		
		// Counts basket hits so that grading and saving happen only on the first one. Later
		// bounces in the basket only repeat the completion flag and the panel move.
		finishCollisionCount++;
		
		
		
		// The chain assumes limit1 ≤ limit2 ≤ limit3. For example, with limits 10, 20, 30 and
		// timePassed 15, the third branch gives grade 2.
		if(finishCollisionCount == 1)
		{
			
//LEVEL/////////

	if (timePassed > limit3)
		{
			levelScore = 0;
			LevelComplitedStars.GetComponent<Image>().sprite = LevelComplitedStars_0;
		}
		
		else if (timePassed > limit2 && timePassed <= limit3)
		{
			levelScore = 1;
			LevelComplitedStars.GetComponent<Image>().sprite =LevelComplitedStars_1;
		}
		
		else if (timePassed > limit1 && timePassed <= limit2)
		{
			levelScore = 2;
			LevelComplitedStars.GetComponent<Image>().sprite =LevelComplitedStars_2;
		}
		
		else if (timePassed <= limit1)
		{
			levelScore = 3;
			LevelComplitedStars.GetComponent<Image>().sprite =LevelComplitedStars_3;
		}
		
		if(!PlayerPrefs.HasKey("LevelScore" + Application.loadedLevel.ToString()) || curentLevelScore<levelScore)
			PlayerPrefs.SetInt("LevelScore" + Application.loadedLevel.ToString(),levelScore);
			
//LEVEL/////////
		
		}
		
		}
		
}

public void OnGUI()
{
if(isDone)
	{
	// Moves the panel to its parent's origin over half a second. Clearing isDone starts the move
	// once per basket hit, and stopStarDecreasing freezes the in-game stars.
	iTween.MoveTo(PanelLevelCompleted, iTween.Hash("position", new Vector3(0, 0, 0),"time", 0.5f,"islocal",true));
		isDone = false;
		stopStarDecreasing=true;
	}
	
	if(!stopStarDecreasing)
	{
		if (timePassed > limit3)
		GameStars.GetComponent<Image>().sprite = GameStars_0;
		
		else if (timePassed > limit2 && timePassed <= limit3)
		GameStars.GetComponent<Image>().sprite =GameStars_1;
		
		else if (timePassed > limit1 && timePassed <= limit2)
		GameStars.GetComponent<Image>().sprite =GameStars_2;
		
		else if (timePassed <= limit1)
		GameStars.GetComponent<Image>().sprite =GameStars_3;
	}
}
}
