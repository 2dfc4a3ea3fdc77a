/*
 * Swaps the renderer's main texture to texSwitch whenever something enters the trigger, but plays
 * switchSound only on the first entry.
 */
using UnityEngine;

public class SwitchMaterialOnCollision : MonoBehaviour
{
	public Texture texSwitch;

	public AudioClip switchSound;

	private AudioSource audioSource;

	private bool soundPlayed;

	private void Start()
	{
		this.audioSource = GetComponent<AudioSource>();
		this.soundPlayed = false;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter()
	{
		GetComponent<Renderer>().material.mainTexture = this.texSwitch;
		// soundPlayed is never reset, so later entries set the texture again without sound.
		if (!this.soundPlayed)
		{
			this.audioSource.PlayOneShot(this.switchSound, 0.8f);
			this.soundPlayed = true;
		}
	}
}
