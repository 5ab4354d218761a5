/*
 * Sets up one level-select button at scene start from star counts saved in PlayerPrefs. The button
 * is usable when its own level or the previous level has a saved key, or when it is named Level1.
 * Its image then shows the sprite for 0 to 3 stars.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectButtonLogic : MonoBehaviour
{
    //scores system
    public string levelScoreName; //unique key for current level's stars data
    /// <summary>
    /// Only the presence of this key is checked. A saved value here unlocks this button even before
    /// this level has its own score.
    /// </summary>
    public string previousLevelScoreName; //unique key for previous level's stars data
    public Sprite Level0Stars; //sprites of stars images to be used on level button
    public Sprite Level1Stars;
    public Sprite Level2Stars;
    public Sprite Level3Stars;

    public void Start()
    {
        // Neither key is stored, so the Button component is disabled and stops reacting to clicks.
        // Its sprite is left as set in the scene.
        if (!PlayerPrefs.HasKey(levelScoreName) && !PlayerPrefs.HasKey(previousLevelScoreName))
        {
            //if current level and previous level scores dont exist, disable current button
            ((Button)gameObject.GetComponent(typeof(Button))).enabled = false;
            Debug.Log(gameObject.name);
            // The name must match exactly. Without this, the first button would stay locked while
            // no scores are saved.
            if (gameObject.name == "Level1") //if button=level1, enable it
            {
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level0Stars;
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
            }
        }
        else
        {
            // GetInt returns 0 when only the previous key exists, so a newly unlocked level shows
            // the zero-star sprite. Values outside 0 to 3 fall to the last branch and also show
            // zero stars.
            int stars = PlayerPrefs.GetInt(levelScoreName);
            if (stars == 0)
            {
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level0Stars;
            }
            else if (stars == 1)
            {
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level1Stars;
            }
            else if (stars == 2)
            {
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level2Stars;
            }
            else if (stars == 3)
            {
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level3Stars;
            }
            else
            {
                Debug.Log("no");
                ((Button)gameObject.GetComponent(typeof(Button))).enabled = true;
                ((Button)gameObject.GetComponent(typeof(Button))).image.sprite = Level0Stars;
            }
        }
    }

}
