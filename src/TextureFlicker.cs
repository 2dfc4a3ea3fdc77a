/*
 * Waits timeBeforeFlash seconds, then switches the renderer's texture between baseTex and tex2
 * without end and plays switchSound on every switch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextureFlicker : MonoBehaviour
{
	public Texture baseTex;

	public Texture tex2;

	public float timeBetween;

	public float timeBeforeFlash;

	public AudioClip switchSound;

	private AudioSource audioSource;

	private void Start()
	{
		this.audioSource = GetComponent<AudioSource>();
		// Start runs only once, so if the object is deactivated the coroutine stops and does not
		// restart when the object is active again.
		StartCoroutine(this.BlinkTex());
	}

	public IEnumerator BlinkTex()
	{
		yield return new WaitForSeconds(this.timeBeforeFlash);
		// Each pass waits timeBetween twice, so a value of 0.5 gives one full baseTex-to-tex2
		// cycle per second.
		while (true)
		{
			GetComponent<Renderer>().material.mainTexture = this.baseTex;
			this.audioSource.PlayOneShot(this.switchSound, 0.8f);
			yield return new WaitForSeconds(this.timeBetween);
			GetComponent<Renderer>().material.mainTexture = this.tex2;
			this.audioSource.PlayOneShot(this.switchSound, 0.8f);
			yield return new WaitForSeconds(this.timeBetween);
		}
	}
}
