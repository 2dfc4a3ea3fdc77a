/*
 * Shows customImage when E is released while the inherited playerInside flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAppear : PlayerTrigger
{
	public string colliderName;

	[SerializeField]
	public RawImage customImage;

	private void Update()
	{
		if (this.playerInside && Input.GetKeyUp(KeyCode.E))
		{
			this.customImage.enabled = true;
		}
	}
}
