using UnityEngine;

public class fpslimiter30 : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        // Caps at 30 frames per second; the setting is global and lasts across scenes.
        Application.targetFrameRate = 30;
    }
}
