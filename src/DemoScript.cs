/*
 * Draws a Start button that fades to the chosen scene when clicked.
 */
using UnityEngine;

public class DemoScript : MonoBehaviour
{
	public string scene;

	public Color loadToColor = Color.white;

	private void OnGUI()
	{
		if (GUI.Button(new Rect(0f, 0f, 100f, 30f), "Start"))
		{
			// The fade lasts long enough for the button to be clicked again, and each click calls
			// Fade once more.
			Initiate.Fade(this.scene, this.loadToColor, 0.5f);
		}
	}
}
