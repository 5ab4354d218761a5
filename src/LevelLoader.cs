/*
 * Keeps the object's AudioSource playing by restarting it whenever it stops, and loads the
 * MainMenu scene when Escape is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    //button size and indents
    private float buttonSize;
    private float buttonIndent;
    private float buttonSumm;

    public void Update()
    {
        if (!this.GetComponent<AudioSource>().isPlaying) //play background music
        {
            this.GetComponent<AudioSource>().Play();
        }
        if (Input.GetKeyDown("escape"))
        {
            Application.LoadLevel("MainMenu");
        }
    }
}
