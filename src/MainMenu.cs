using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GUISkin buttonSkin; // start, exit buttons skin
    private float buttonSize;
    private int i;
    public GUISkin dialogQuit; //skin for quit button
    public GUISkin settingsSkin; //skin for cms-settings
    public GUISkin settingsDisabledSkin; //skin for cms-settings off
    public GUISkin helpSkin; //skin for help
    public GUISkin menuHelpText; //skin for game help that appears after clicking help button
    private bool isQuite; //dialog yes/no
    private bool isHelp; //displaying help text


    // Use this for initialization
    public void OnStart()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        if (Input.GetKeyDown("escape"))
        { //set quit flag on esc press
            isQuite = true;
            isHelp = false;
        }

        //if no sound in settings, turn off sound
        if (PlayerPrefs.GetInt("SoundState") == 1)
            AudioListener.volume = 1;
        else
            AudioListener.volume = 0;

    }
    public void OnGUI()
    {
        buttonSize = Screen.width / 5; //calculate buttons sizes
        //draw background
        GUI.skin = buttonSkin;
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty); //background
        // Adjust the font size:
        buttonSkin.button.fontSize = (int)(Screen.width * 0.025f);
        buttonSkin.box.fontSize = (int)(Screen.width * 0.04f);

        //show play, tutorial and exit buttons
        if (GUI.Button(new Rect(Screen.width / 2 - 0.5f * buttonSize, Screen.height / 10 * 6 + Screen.height / 20, buttonSize, Screen.height / 10), "PLAY"))
        {
            Application.LoadLevel("scene0");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 0.5f * buttonSize, Screen.height / 10 * 7.1f + Screen.height / 20, buttonSize, Screen.height / 10), "Tutorial"))
        {
            Application.LoadLevel("scene21");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 0.5f * buttonSize, Screen.height / 10 * 8.2f + Screen.height / 20, buttonSize, Screen.height / 10), "Exit"))
        {
            isQuite = true;
        }

        //if sound on, but cms-settings with sound on, buttons with sound-off style, else style is sound-on
        if (AudioListener.volume != 0)
        {
            GUI.skin = settingsSkin;
            if (GUI.Button(new Rect(Screen.width / 20 * 16.5f, Screen.height / 11.25f * 10, Screen.width / 20, Screen.width / 20), string.Empty))
                PlayerPrefs.SetInt("SoundState", 0);
        }
        else
        {
            GUI.skin = settingsDisabledSkin;
            if (GUI.Button(new Rect(Screen.width / 20 * 16.5f, Screen.height / 11.25f * 10, Screen.width / 20, Screen.width / 20), string.Empty))
                PlayerPrefs.SetInt("SoundState", 1);
        }

        //display help button
        GUI.skin = helpSkin;
        if (GUI.Button(new Rect(Screen.width / 20 * 18, Screen.height / 11.25f * 10, Screen.width / 20, Screen.width / 20), string.Empty))
        {
            isHelp = true;
        }

        //if help button on, display writing with instruction
        if (isHelp)
        {
            GUI.skin = menuHelpText;
            menuHelpText.textArea.fontSize = (int)(Screen.width * 0.027f);
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
            if (GUI.Button(new Rect(Screen.width / 20 * 1, Screen.height / 11.25f * 10, Screen.width / 20, Screen.width / 20), string.Empty))
            {
                isHelp = false;
            }
            GUI.TextArea(new Rect(Screen.width / 5, Screen.height / 5, Screen.width / 5 * 3, Screen.height / 5 * 3), "\n The main task of this game is to throw the ball into the basket. To do this, you can use all objects located on the game scene. Just Drag and Drop them to the right place. Also, you can rotate some items around their axis. To do this, double tap on object and swipe on screen when round arrow will appear. To stop the rotation, select another object on the scene. \n \n GOOD LUCK!!!", 10000);

        }

        //if press  quit, display additinal window with yes/no buttons
        if (isQuite)
        {
            GUI.skin = dialogQuit;
            dialogQuit.button.fontSize = (int)(Screen.width * 0.03f);
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty); //background

            if (GUI.Button(new Rect(Screen.width / 5 * 4 - Screen.width / 8, Screen.height / 1.8f, Screen.width / 8 * 0.9f, Screen.width / 8 * 0.9f), "YES"))
            {
                Application.Quit();
            }
            if (GUI.Button(new Rect(Screen.width / 5, Screen.height / 1.8f, Screen.width / 8 * 0.9f, Screen.width / 8 * 0.9f), "NO"))
            {
                isQuite = false;
                Application.LoadLevel("scene00");
            }
        }
    }
}
