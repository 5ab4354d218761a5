/*
 * Handles level-select buttons: loading a scene by name, and showing or hiding a Canvas by
 * toggling its enabled flag. Pressing Escape loads the mainmenu scene.
 */
using UnityEngine;
using UnityEngine.UI;

//handles buttons click for level select scene
public class LevelSelectEventHandler : MonoBehaviour
{

    public void LoadLevel(string levelName)
    { //loads level
        Application.LoadLevel(levelName);
    }

    public void HidePanel(Canvas panel1)
    {
        panel1.enabled = false;
    }

    public void ShowPanel(Canvas panel2)
    {
        panel2.enabled = true;
    }
    public void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            Application.LoadLevel("mainmenu");
        }
    }
}
