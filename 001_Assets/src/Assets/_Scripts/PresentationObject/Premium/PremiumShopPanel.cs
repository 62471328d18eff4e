/*
 * Shows premium shop items and a countdown of the remaining premium time. BringIn fills the item
 * buttons from a list of shop ids and takes the remaining seconds from the user data. After 0.3
 * seconds it resets the scroll position. updateRemainTime formats the stored seconds as days plus
 * hh:mm, with a colon that blinks. While time remains it schedules itself again every second
 * through Invoke. It reads the stored seconds but does not change them, so the numbers change only
 * when SetPremiumRemainTimeTicks is called again.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

using GameProtocol;
using Cook2Network;

public class PremiumShopPanel : BaseUIObject
{
	private const uint STRING_INDEX_DAYS = 1010013;
	private const uint STRING_INDEX_REMAINS = 1010017;

	public Image TitleOnImage = null;
	public Image TitleOffImage = null;
	public Image TimeOnImage = null;
	public Image TimeOffImage = null;
	public Text RemainText = null;
	public Text RemainDateText = null;
	public Text[] PremiumContentText = null;
	public ScrollRect ScrollRect = null;
	public ShopPanelItemButton[] PremiumItems = null;

	bool m_isVisibleSec = false;
	uint m_remainPremiumTimePerSec = 0;
	uint m_selectedShopID = 0;

	public override void Awake()
	{
		base.Awake();
		m_isVisibleSec = false;
		m_remainPremiumTimePerSec = 0;
		m_selectedShopID = 0;
	}

	public uint GetRemainPremiumTime()
	{
		return m_remainPremiumTimePerSec;
	}

	public	override	void	SetEnable( bool _enable )
	{
		base.SetEnable ( _enable );

		for ( int i = 0; i < PremiumItems.Length; i++ )
		{
			PremiumItems[i].SetEnable ( _enable );
		}
	}

	public void SetPremiumRemainTimeTicks(uint _remainTime)
	{
		// A value of zero hides the countdown text and shows the disabled title sprite.
		if (0 < _remainTime)
		{
			m_remainPremiumTimePerSec = _remainTime;
		}
		else
		{
			m_remainPremiumTimePerSec = 0;
		}

		updateRemainTime();
	}

	/// <summary>
	/// Example: with five buttons and three ids, buttons 0 to 2 are shown with content and buttons
	/// 3 and 4 are hidden. The HasEventListener checks keep each button at one listener however
	/// often this runs.
	/// </summary>
	public void SetShopIDList( List<uint> _shopIDList )
	{
		for( int i = 0; i < PremiumItems.Length; i++ )
		{
			if ( i < _shopIDList.Count )
			{
				if (PremiumItems[i].HasEventListener("selected", onSelectedItem) == false)
				{
					PremiumItems[i].AddEventListener("selected", onSelectedItem);
				}

				PremiumItems[i].SetVisible( true );
				PremiumItems[i].SetContent( _shopIDList[i] );
			}
			else
			{
				if (PremiumItems[i].HasEventListener("selected", onSelectedItem) == true)
				{
					PremiumItems[i].RemoveEventListener("selected", onSelectedItem);
				}
				PremiumItems[i].SetVisible( false );
			}
		}
	}

	public uint GetSelectedShopID()
	{
		return m_selectedShopID;
	}

	public void BringIn(List<uint> list)
	{
		SetShopIDList(list);
		SetPremiumRemainTimeTicks(Single.User.GetPremiumRemainTimeForSec());
		StartCoroutine(AlignContentPosition());
	}

	IEnumerator AlignContentPosition()
	{
		// Waits 0.3 seconds before resetting. A vertical position of 1 puts the list at its top.
		yield return new WaitForSeconds(0.3f);
		ScrollRect.content.position = Vector3.zero;
		ScrollRect.horizontalNormalizedPosition = 0;
		ScrollRect.verticalNormalizedPosition = 1;
		transform.localScale = new Vector3(1,1,1);
	}

	private void updateRemainTime()
	{
		// Cancels any pending call so that only one one-second chain runs, even when the time is
		// set repeatedly.
		if (IsInvoking("updateRemainTime") == true)
		{
			CancelInvoke("updateRemainTime");
		}

		Sprite	backgroundImage = null;

		if (0 < this.m_remainPremiumTimePerSec)
		{
			int day1 = 0;
			int hour1 = 0;
			int min1 = 0;

			// 초 단위를 일단위로 변경
			if (86400 <= this.m_remainPremiumTimePerSec)
				day1 = Mathf.FloorToInt(this.m_remainPremiumTimePerSec / 86400);
			// 일단위를 제외한 시간 단위 처리
			if (3600 <= (this.m_remainPremiumTimePerSec - (day1 * 86400)))
				hour1 = Mathf.FloorToInt((this.m_remainPremiumTimePerSec - (day1 * 86400)) / 3600);
			// 일단위 시간단위를 제외한 시간 단위 처리
			if (60 <= (this.m_remainPremiumTimePerSec - (day1 * 86400) - (hour1 * 3600)))
				min1 = Mathf.FloorToInt((this.m_remainPremiumTimePerSec - (day1 * 86400) - (hour1 * 3600)) / 60);
			if (0 > this.m_remainPremiumTimePerSec)
				this.m_remainPremiumTimePerSec = 0;

			StringBuilder sb = new StringBuilder();

			sb.Append(Single.Table.GetString(STRING_INDEX_REMAINS));
			sb.Append(" ");

			if (0 < day1)
			{
				sb.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_DAYS), day1.ToString()));
				sb.Append(" ");
			}

			sb.Append(string.Format("{0:00}", hour1));

			// The colon switches between opaque and fully transparent on each call, so it blinks
			// once per second while keeping the text width.
			if (m_isVisibleSec)
			{
				sb.Append("<color=#323232ff>");
				sb.Append(":");
				sb.Append("</color>");

				m_isVisibleSec = false;
			}
			else
			{
				sb.Append("<color=#32323200>");
				sb.Append(":");
				sb.Append("</color>");

				m_isVisibleSec = true;
			}

			sb.Append(string.Format("{0:00}", min1));

			this.RemainDateText.text = sb.ToString();

			backgroundImage = Single.Resource.GetSprite("UI/Image/Shop_Premium_Title_Enable");

			Invoke("updateRemainTime", 1.0f);
		}
		else
		{
			backgroundImage = Single.Resource.GetSprite("UI/Image/Shop_Premium_Title_Disable");
		}

		// The countdown text is visible only while time remains.
		this.RemainDateText.gameObject.SetActive(0 < this.m_remainPremiumTimePerSec);

		this.TitleOnImage.sprite = backgroundImage;
	}

	private void onSelectedItem(BaseEvent _event)
	{
	}
}
