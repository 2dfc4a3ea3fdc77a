using UnityEngine;
using UnityEngine.UI;

public class UIAppear : MonoBehaviour
{
	public string colliderName;

	[SerializeField]
	public RawImage customImage;
	private bool playerInside;

	private void OnTriggerStay(Collider other)
	{
		// Physics steps don't come every frame, so this only notes the Player and Update reads E.
		if (other.gameObject.CompareTag("Player"))
		{
			this.playerInside = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			this.playerInside = false;
		}
	}

	private void Update()
	{
		// The image appears only when E is released while a Player-tagged collider stays inside.
		if (this.playerInside && Input.GetKeyUp(KeyCode.E))
		{
			this.customImage.enabled = true;
		}
	}
}
