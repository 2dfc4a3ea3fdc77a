using UnityEngine;

public class fpslimiter : MonoBehaviour
{

	// Use this for initialization
	void Awake() 
    {
        // Set in Awake so the cap of 20 holds from the first frame; vSync overrides it.
        Application.targetFrameRate = 20;
	}
}
