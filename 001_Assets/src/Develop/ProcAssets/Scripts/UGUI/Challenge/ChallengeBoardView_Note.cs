/*
 * Note view that forwards Notify to its controller and animates selection: setting IsClicked
 * always restarts the tween, even when the value is unchanged.
 */
using Cook2.Framework.UI;
using Cook2.MVC;
using UnityEngine;
using UnityEngine.UI;

public class ChallengeBoardView_Note : IView<ChallengeNoteModel>
{
	public CKButton button;
	public Text requesterName;
	public Text friendName;
	public Text hunterName;
	public GameObject defaultBackground;
	public GameObject completeBackground;
	public Image progressChallenge;
	private bool isClicked;

	public bool IsClicked
	{
		get { return isClicked; }
		set
		{
			isClicked = value;
			RotateButton(isClicked);
		}
	}

	protected override void OnInitialize()
	{
		base.OnInitialize();
	}
	protected override void OnNotify()
	{
		if (controller == null)
		{
			return;
		}

		controller.Notify();
	}

	/// <summary>
	/// Selecting shrinks the note to 0.9 in 0.05 s, then tilts it 5 degrees while scaling back to
	/// 1; deselecting only rotates it back to 0.
	/// </summary>
	private void RotateButton(bool isClicked)
	{
		LeanTween.cancel(gameObject);
		if (isClicked)
		{
			LeanTween.scale(gameObject, Vector2.one * 0.9f, 0.05f).setOnComplete(() =>
			{
				LeanTween.rotateZ(gameObject, 5, 0.05f);
				LeanTween.scale(gameObject, Vector2.one, 0.05f);
			});
		}
		else
		{
			LeanTween.rotateZ(gameObject, 0, 0.05f);
		}
	}
}
