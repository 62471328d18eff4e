/*
 * Binds one challenge note model to its note view: it fills names and background state on Notify
 * and forwards button clicks to the callback supplied by the main window.
 */
using Cook2.Framework.UI;
using Cook2.MVC;
using Cook2Network;
using System;

public class ChallengeBoardController_Note : IController<ChallengeNoteModel, ChallengeBoardView_Note>
{
	private Action<ChallengeBoardView_Note, ChallengeNoteModel> onClick;
	public ChallengeBoardController_Note(Action<ChallengeBoardView_Note, ChallengeNoteModel> onClick)
	{
		this.onClick = onClick;
	}

	protected override void OnInitialize()
	{
		base.OnInitialize();
		// Paired with the RemoveListener in OnRelease, so each Release/Initialize cycle leaves one
		// listener.
		view.button.onClick.AddListener(OnClickNoteButton);
	}

	protected override void OnRelease()
	{
		base.OnRelease();
		view.button.onClick.RemoveListener(OnClickNoteButton);
	}

	/// <summary>
	/// Each of the three handled states sets both backgrounds and the progress image; any other
	/// state leaves them as they were.
	/// </summary>
	protected override void OnNotify()
	{
		if (model == null)
		{
			return;
		}

		view.requesterName.text = Single.Table.GetString(4070016);//일반
		view.friendName.text = model.UserName;

		HunterInfo hunterInfo = Single.Table.GetHunterInfo(model.HunterId);
		view.hunterName.text = Single.Table.GetString(hunterInfo.NameIndex);

		if (model.ChallengeBoardState == ChallengeBoardState.Complete)
		{
			view.defaultBackground.SetActive(false);
			view.completeBackground.SetActive(true);
			view.progressChallenge.SetVisible(false);
		}
		else if (model.ChallengeBoardState == ChallengeBoardState.Join)
		{
			view.defaultBackground.SetActive(true);
			view.completeBackground.SetActive(false);
			view.progressChallenge.SetVisible(true);
		}
		else if (model.ChallengeBoardState == ChallengeBoardState.Register)
		{
			view.defaultBackground.SetActive(true);
			view.completeBackground.SetActive(false);
			view.progressChallenge.SetVisible(false);
		}

		base.OnNotify();
	}

	/// <summary>
	/// A note already marked IsClicked ignores the click, so the selected note does not rebuild the
	/// detail board again.
	/// </summary>
	private void OnClickNoteButton(CKButton button)
	{
		if (view.IsClicked)
		{
			return;
		}

		if (onClick != null)
		{
			onClick(view, model);
		}
	}
}
