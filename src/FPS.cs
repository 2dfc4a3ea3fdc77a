/*
 * Shows a smoothed frame time and frame rate in white text at the top-left corner of the screen.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
    float deltaTime = 0.0f;
    bool devK = false;

    void Update()
    {
        // This moving average moves the estimate 10% toward the latest unscaled delta each frame,
        // for example 0.02 and a new 0.03 give 0.021. Changes to timeScale do not affect it.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        // The label is full width and 2% of the height, in integer math, so a height of 480 gives
        // a 9 pixel rect and a 14 pixel font.
        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 3 / 100;
        style.normal.textColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);

    }
}
