using UnityEngine;
using UnityEngine.UI;

public class UIAppear : MonoBehaviour
{
	public string colliderName;

	[SerializeField]
	public RawImage customImage;

	private void OnTriggerStay(Collider colliderName)
	{
		// The image appears only when E is released while a Player-tagged collider stays inside.
		if (colliderName.gameObject.CompareTag("Player") && Input.GetKeyUp(KeyCode.E))
		{
			this.customImage.enabled = true;
		}
	}
}
