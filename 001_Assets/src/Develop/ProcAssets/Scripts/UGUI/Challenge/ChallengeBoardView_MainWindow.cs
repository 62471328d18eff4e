/*
 * Holds the board window's widgets, the pool of nine note views and the two countdown timers that
 * the main-window controller arms. It builds the pool once, caches the floating count label's
 * starting position and color on each initialize, and advances running timers every frame in
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Cook2.Framework.UI;
using Cook2.MVC;
using Cook2.Town;

public class ChallengeBoardView_MainWindow : IWindowView
{
	public Text todayRemainRewardCount;
	public Text participationCount;
	public Text participationResetTime;
	public Text boardNotice;
	public Text animationParticipationCount;
	public CKButton renewalButton;

	public Transform noteRoot;
	public ChallengeBoardView_DetailBoard detailBoard;

	[HideInInspector]
	public string resetString;

	[HideInInspector]
	public Timer participationTimer = new Timer();
	[HideInInspector]
	public Timer rewardTimer = new Timer();

	[HideInInspector]
	public List<ChallengeBoardView_Note> notes = new List<ChallengeBoardView_Note>();

	private bool isLoaded;
	private Vector2 origParticipationCountPosition;
	private Color origParticipationCountColor;

	protected override void OnInitialize()
	{
		// isLoaded keeps repeated initializes from building another nine notes.
		if (!isLoaded)
		{
			CreateNotes();
		}

		origParticipationCountPosition = new Vector2(animationParticipationCount.transform.localPosition.x, animationParticipationCount.transform.localPosition.y);
		origParticipationCountColor = animationParticipationCount.color;

		resetString = Single.Table.GetString(7010047);

		base.OnInitialize();
	}

	private void CreateNotes()
	{
		isLoaded = true;
		notes.Clear();

		// Nine slots cap how many board notes can be shown; InitializeNotes skips models beyond
		// this.
		for (int i = 0; i < 9; i++)
		{
			var resource = Single.Resource.GetGameObject("ChallengeBoardView_Note");
			var note = resource.GetComponent<ChallengeBoardView_Note>();
			note.gameObject.transform.SetParent(noteRoot);
			note.localScale = Vector2.one;
			note.SetActive(false);
			notes.Add(note);
		}
	}

	/// <summary>
	/// Floats the label 30 units above its cached position while fading its alpha to 0, both over
	/// one second. On completion it hides the label and restores the cached color and position; z
	/// becomes 0 because the position is a Vector2.
	/// </summary>
	public void AnimationParticipationCount()
	{
		LeanTween.cancel(animationParticipationCount.gameObject);
		animationParticipationCount.SetVisible(true);
		LeanTween.moveLocalY(animationParticipationCount.gameObject, origParticipationCountPosition.y + 30, 1).setEase(LeanTweenType.easeOutCirc);
		LeanTween.textColor(animationParticipationCount.GetComponent<RectTransform>(), new Color(animationParticipationCount.color.r, animationParticipationCount.color.g, animationParticipationCount.color.b, 0), 1).setEase(LeanTweenType.easeInCirc).setOnComplete(() =>
		{
			animationParticipationCount.SetVisible(false);

			animationParticipationCount.color = origParticipationCountColor;
			animationParticipationCount.transform.localPosition = origParticipationCountPosition;
		});
	}

	void Update()
	{
		// Timers in STOP or COMPLETE are skipped, so an expired timer stays idle until
		// RegisterTimer starts it again.
		if (participationTimer != null && participationTimer.state != Timer.State.STOP && participationTimer.state != Timer.State.COMPLETE)
		{
			participationTimer.Update(0);
		}

		if (rewardTimer != null && rewardTimer.state != Timer.State.STOP && rewardTimer.state != Timer.State.COMPLETE)
		{
			rewardTimer.Update(0);
		}
	}
}
