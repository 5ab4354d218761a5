/*
 * Handles menu buttons. It slides a panel in or out with iTween over half a second, quits, loads
 * scenes, sets flags on the Tutorial2 component of Main Camera, and opens an external store page.
 */
using UnityEngine;

public class MainMenuEvetHandler : MonoBehaviour {

    public void ShowAdditionMenu(GameObject quitPannel)
    {
        // Moves the panel to the height of the object named buttonPlay and keeps the panel's own
        // x. GameObject.Find returns null if no active object has that name.
        iTween.MoveTo(quitPannel, iTween.Hash("position", new Vector3(quitPannel.transform.position.x, GameObject.Find("buttonPlay").transform.position.y, 0), "time", 0.5f));
    }


    public void HideAdditionMenu(GameObject quitPannel)
    {
        iTween.MoveTo(quitPannel, iTween.Hash("position", new Vector3(quitPannel.transform.position.x , quitPannel.transform.position.y + 800, 0), "time", 0.5f));
    }

    public void ApplicationQuit()
    {
        Application.Quit();
    }


    public void LoadLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }

    public void Tutorial2Step1() {
        GameObject.Find("Main Camera").GetComponent<Tutorial2>().tutorialStart = true ;
        GameObject.Find("Main Camera").GetComponent<Tutorial2>().tutorialPlayed0 = true;
    }

    public void Tutorial2Step3() {
        GameObject.Find("Main Camera").GetComponent<Tutorial2>().isStep3 = true;
    }

    public void Tutorial2Step3Fix() {
        GameObject.Find("Main Camera").GetComponent<Tutorial2>().isStep3Fix = true;
    }

    public void RateUs() {
    Application.OpenURL("http://play.google.com/hedgieball");
    }
}
