using UnityEngine;
using UnityEngine.UI;

public class SkipCutscene : MonoBehaviour
{
	public string destinationScene;

	private void Update()
	{
		// True only in the frame Submit goes down, so one press starts one fade.
		if (Input.GetButtonDown("Submit"))
		{
			Initiate.Fade(this.destinationScene, Color.black, 1f);
		}
	}
}
