/*
 * Plays the AnimToPlay state on an Animator whenever any collider enters this trigger.
 */
using UnityEngine;

public class TriggerAnim : MonoBehaviour
{
	public Animator anim;

	public string AnimToPlay;

	public GameObject animObj;

	private void Start()
	{
		this.anim = this.animObj.GetComponent<Animator>();
		// anim has already been taken from the animObj set in the inspector before animObj is
		// replaced here.
		this.animObj = GameObject.Find("animObj");
	}

	private void OnTriggerEnter(Collider FPSController)
	{
		this.anim.Play(this.AnimToPlay);
	}
}
