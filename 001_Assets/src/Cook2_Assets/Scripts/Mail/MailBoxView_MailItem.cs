/*
 * Holds the UI parts of one mail row and the timer that controllers start and listen to. The
 * serializable frame classes group each section's widgets. UIThumbNail picks one background by
 * category, rarity or purple-card flag. UIReceiveButton can loop a jump animation on its mark
 * image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

using Cook2.MVC;

public class MailBoxView_MailItem : IView
{
	public Image NewImage;

	public UIThumbNail ThumbNailFrame;

	public UIMailTitle MailTitleFrame;

	public UIRemainTime RemainTimeFrame;

	public UIReceiveButton ReceiveButtonFrame;

	[HideInInspector]
	public Timer m_Timer = new Timer();

	#region Private Method..

	/// <summary>
	/// The timer is advanced from this MonoBehaviour's Update each frame, so it only ticks while
	/// the view is active.
	/// </summary>
	private void Update()
	{
		if (this.m_Timer == null) return;
		this.m_Timer.Update(0f);
	}

	#endregion
}

[System.Serializable]
public class UIThumbNail
{
	public Image ItemImage;
	public SkeletonGraphic ItemSpine;

	public Image[] Background;
	public Image FreshIcon;
	public Image RareStarIcon;
	public Text RareStarCount;

	/// <summary>
	/// Every background is hidden first, then at most one is shown. Event mail uses slot 0 and
	/// purple cards use the last slot. Rarity 1 or 2 uses slot 1, and any other rarity uses slot
	/// rareStar-1 if it exists; for example, 4 stars with 6 backgrounds shows slot 3.
	/// </summary>
	public void SetVisibleBackground(MailBoxPanel.MAIL_CATEGORY key, int rareStar, bool isPurpleCard)
	{
		if (key == MailBoxPanel.MAIL_CATEGORY.EVENT)
		{
			if (this.Background != null && this.Background.Length > 0)
			{
				for (int i = 0; i < this.Background.Length; ++i)
					UGUIExpansion.SetVisible(this.Background[i], false);

				UGUIExpansion.SetVisible(this.Background[0], true);
			}
		}
		else
		{
			if (this.Background != null && this.Background.Length > 0)
			{
				for (int i = 0; i < this.Background.Length; ++i)
					UGUIExpansion.SetVisible(this.Background[i], false);

				if (isPurpleCard)
				{
					UGUIExpansion.SetVisible(this.Background[this.Background.Length - 1], true);
				}
				else
				{
					if (rareStar == 1 || rareStar == 2)
					{
						if (this.Background.Length > 1)
						{
							UGUIExpansion.SetVisible(this.Background[1], true);
						}
					}
					else
					{
						if (rareStar - 1 < this.Background.Length)
						{
							UGUIExpansion.SetVisible(this.Background[rareStar - 1], true);
						}
					}
				}
			}
		}
	}
}

[System.Serializable]
public class UIMailTitle
{
	public Text MainTitle;
	public Text SubTitle;
}

[System.Serializable]
public class UIRemainTime
{
	public Image NormalTimerImage;
	public Image WarningTimerImage;
	public Text TimeText;
}

[System.Serializable]
public class UIReceiveButton
{
	public Image GiftImage;
	public Image FoodImage;
	public Image NotOpenMailImage;
	public Image AlreadyOpenMailImage;
	public Image ImageMark;

	public Button Button;

	/// <summary>
	/// The mark bounces around this local Y, up to 61 and down to 41.
	/// </summary>
	private float OriginLocalPosition = 51;

	#region Public Method..

	public void PlayAnimation()
	{
		// 점프 애니메이션 실행..
		this.OnStartJumpAnimation();
	}

	/// <summary>
	/// Any running tween on the mark is cancelled first, so calling PlayAnimation again restarts
	/// the loop instead of stacking a second one.
	/// </summary>
	private void OnStartJumpAnimation()
	{
		// 애니메이션 중지..
		this.StopAnimation();

		LeanTween.moveLocalY(this.ImageMark.gameObject, this.OriginLocalPosition + 10, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(this.OnStartLandingAnimation);
	}

	private void OnStartLandingAnimation()
	{
		// Its completion starts the next jump, so the loop runs until StopAnimation cancels it.
		LeanTween.moveLocalY(this.ImageMark.gameObject, this.OriginLocalPosition - 10, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(this.OnStartJumpAnimation);
	}

	public void StopAnimation()
	{
		LeanTween.cancel(this.ImageMark.gameObject);
	}

	#endregion
}
