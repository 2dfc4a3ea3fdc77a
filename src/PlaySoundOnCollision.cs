/*
 * Restarts this object's AudioSource each time any collision begins.
 */
using UnityEngine;

public class PlaySoundOnCollision : MonoBehaviour
{

	// Use this for initialization
	void Start() 
    {
	}

    void OnCollisionEnter()
    {
        gameObject.GetComponent<AudioSource>().Play();
    } 

}
