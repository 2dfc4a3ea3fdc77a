/*
 * Every frame, enables camera2 and sets isFPS while the zoom button is held, and clears both
 * otherwise.
 */
using UnityEngine;

public class FPSViewOld : MonoBehaviour
{

    public Camera camera2;
    public bool isFPS;

    public void FPSCam()
    {
    }

    void Update()
    {
        if (Input.GetButton("zoom"))
        {
            camera2.enabled = true;
            isFPS = true;
        }
        else
        {
            camera2.enabled = false;
            isFPS = false;
        }

    }

}
