using UnityEngine;
using UnityEngine.UI;

public class MainMenuTextLanguage : MonoBehaviour
{

    public string engString; //text to display in English
    public string rusString; //to display in Russian

    // Use this for initialization
    public void Start()
    {
        if ((Application.systemLanguage.ToString() == "Russian")) //if system language Russian, display Russian, otherwise display English
            ((Text)gameObject.GetComponent(typeof(Text))).text = rusString;
        else
            ((Text)gameObject.GetComponent(typeof(Text))).text = engString;

    }
}
