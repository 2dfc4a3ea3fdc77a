/*
 * Writes timeSpeed into Time.timeScale every frame, so changes made elsewhere are overridden;
 * unless it is set in the inspector, timeSpeed is 0 and game time stops.
 */
using UnityEngine;

public class SlowMo : MonoBehaviour
{
	public float timeSpeed;

	private void Start()
	{
	}

	private void Update()
	{
		Time.timeScale = this.timeSpeed;
	}
}
