/// <summary>
/// Chooses the button's sprite from the device language: rusSprite for Russian and engSprite for
/// every other language.
/// </summary>
[System.Serializable]
public class MainMenuButtonLanguage : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite engSprite;
	public UnityEngine.Sprite rusSprite;
	public virtual void Start()
	{
		// Compares the enum's name, so only the exact value Russian selects rusSprite.
		if (UnityEngine.Application.systemLanguage.ToString() == "Russian") ((UnityEngine.UI.Button)gameObject.GetComponent(typeof(UnityEngine.UI.Button))).image.sprite = rusSprite; else ((UnityEngine.UI.Button)gameObject.GetComponent(typeof(UnityEngine.UI.Button))).image.sprite = engSprite;
	}

	public virtual void Main()
	{
	}

	public MainMenuButtonLanguage()
	{
	}
}
