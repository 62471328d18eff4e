/*
 * Turns the main-menu alarm animation on or off based on the user's mail and plantation state,
 * checked once a second.
 */
using System;
using UnityEngine;

public class MainMenuAlarmAnimation : AlarmAnimation
{
	public enum State
	{
		None = -1,
		Play,
		Stop
	}

	private float accumulateTime;

	/// <summary>
	/// Starts at None, so the first check always calls Play or Stop; after that, each is called
	/// only when the state changes.
	/// </summary>
	private MainMenuAlarmAnimation.State state = MainMenuAlarmAnimation.State.None;

	private void Update()
	{
		this.accumulateTime += Time.deltaTime;
		if (this.accumulateTime >= 1f)
		{
			this.accumulateTime = 0f;
			this.CheckAnimation();
		}
	}

	private void CheckAnimation()
	{
		if (Single.User.IsCompletePlantation || Single.User.IsExistNewMail() || Single.User.HasGeneralMail || Single.User.HasRecipeMail || Single.User.HasFoodMail)
		{
			if (this.state == MainMenuAlarmAnimation.State.Play)
			{
				return;
			}
			this.state = MainMenuAlarmAnimation.State.Play;
			this.Play();
		}
		else
		{
			if (this.state == MainMenuAlarmAnimation.State.Stop)
			{
				return;
			}
			this.state = MainMenuAlarmAnimation.State.Stop;
			this.Stop();
		}
	}
}
