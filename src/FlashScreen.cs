/*
 * On start, shows whiteFlash for timeBetween seconds and then hides it, once.
 */
using UnityEngine;
using System.Collections;

public class FlashScreen : MonoBehaviour 
{

    public GameObject whiteFlash;
    public float timeBetween;

	// Use this for initialization
	void Start() 
    {
        StartCoroutine(FlashScr());
	}
	

    public IEnumerator FlashScr()
    {
        whiteFlash.SetActive(true);
        // WaitForSeconds counts scaled time, so with a time scale of zero the flash stays on.
        yield return new WaitForSeconds(timeBetween);
        whiteFlash.SetActive(false);

    }
}
