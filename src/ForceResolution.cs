using UnityEngine;

public class ForceResolution : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Fixed 640 by 480 fullscreen, applied once at start and never reapplied.
        Screen.SetResolution(640, 480, true);
    }


}
