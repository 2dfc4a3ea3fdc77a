/*
 * Scrolls the renderer's main texture offset by unscaled time, so the scrolling keeps moving even
 * when Time.timeScale is zero.
 */
using UnityEngine;

public class ScrollTex1 : MonoBehaviour
{
	public float ScrollX = 0.5f;

	public float ScrollY = 0.5f;

	private void Update()
	{
		float x = Time.unscaledTime * this.ScrollX;
		float y = Time.unscaledTime * this.ScrollY;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x, y);
	}
}
