/*
 * Adds up scaled game time and every frame writes it to timerText as hours, minutes and whole
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	public Text timerText;

	private float secondsCount;

	private int minuteCount;

	private int hourCount;

	private void Update()
	{
		this.UpdateTimerUI();
	}

	public void UpdateTimerUI()
	{
		this.secondsCount += Time.deltaTime;
		// The text is written before the rollover check, so a reading of 60s can show for one
		// frame.
		this.timerText.text = this.hourCount + "h:" + this.minuteCount + "m:" + (int)this.secondsCount + "s";
		if (this.secondsCount >= 60f)
		{
			this.minuteCount++;
			this.secondsCount = 0f;
			// Returning here leaves the hour check for the next frame.
			return;
		}
		if (this.minuteCount >= 60)
		{
			this.hourCount++;
			this.minuteCount = 0;
		}
	}
}
