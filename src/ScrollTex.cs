/*
 * Scrolls the renderer's main texture offset by scaled game time, so the scrolling slows or stops
 * with Time.timeScale.
 */
using UnityEngine;

public class ScrollTex : MonoBehaviour
{
	public float ScrollX = 0.5f;

	public float ScrollY = 0.5f;

	private void Update()
	{
		float x = Time.time * this.ScrollX;
		float y = Time.time * this.ScrollY;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x, y);
	}
}
