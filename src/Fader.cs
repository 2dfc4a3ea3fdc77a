using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Made by Initiate.Fade: covers the screen in fadeColor, loads fadeScene once it is covered, then
/// clears and removes itself.
/// </summary>
public class Fader : MonoBehaviour
{
    public bool start = false;
    public float fadeDamp = 0.0f;
    public string fadeScene;
    public float alpha = 0.0f;
    public Color fadeColor;
    bool isFadeIn = false;

    void Start()
    {
        // Kept across the load so that it can clear the cover in the new scene.
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (!start)
        {
            return;
        }
        // Unscaled time, so a fade still runs while the game is paused.
        if (!isFadeIn)
        {
            alpha += fadeDamp * Time.unscaledDeltaTime;
            if (alpha >= 1f)
            {
                alpha = 1f;
                isFadeIn = true;
                SceneManager.LoadScene(fadeScene);
            }
        }
        else
        {
            alpha -= fadeDamp * Time.unscaledDeltaTime;
            if (alpha <= 0f)
            {
                alpha = 0f;
                Destroy(gameObject);
            }
        }
    }

    void OnGUI()
    {
        if (!start)
        {
            return;
        }
        GUI.color = new Color(fadeColor.r, fadeColor.g, fadeColor.b, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
    }
}
