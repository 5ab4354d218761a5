using UnityEngine;
using UnityEngine.SceneManagement;

public class Logo : MonoBehaviour
{
    private float timer = 0.0f;
    // Update is called once per frame
    public void Update()
    {
        timer += Time.deltaTime;

        if (timer > 1.5f)
        {
            Application.LoadLevel("scene00");
        }

    }
}
