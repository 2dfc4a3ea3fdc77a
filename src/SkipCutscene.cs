using UnityEngine;
using UnityEngine.UI;

public class SkipCutscene : MonoBehaviour
{
	public string destinationScene;

	private void Update()
	{
		// True on every frame Submit is held, so each held frame calls Fade again.
		if (Input.GetButton("Submit"))
		{
			Initiate.Fade(this.destinationScene, Color.black, 1f);
		}
	}
}
