/*
 * Shows one ranking entry as a pressable card and turns pointer input into tap and long-press
 * events. Pointer-down records the start time and starts a per-frame coroutine. After 0.1 s that
 * coroutine shows the global long-press animation, and after 1.0 s it fires the long press. A
 * release between 0.05 s and 1.0 s sends "selected". SetContent stores the RankingData, and
 * RefreshUI picks the title, icon, background and state text from it before starting a countdown
 * that rewrites itself every second.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using GameProtocol;
using Cook2;

public class RankingCardButton : BaseContent, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
	public RankingData m_RankingData;

	public GameObject[] m_Title_Background_List;
	public Text m_Text_Title;
	public GameObject[] m_Image_Icon_List;
	public Text m_Text_State;
	public Text m_Text_Timer;

	/// <summary>
	/// Filled lazily by the RectTransform property, so GetComponent runs only on first use.
	/// </summary>
	RectTransform m_RectTransform;
	private RectTransform RectTransform
	{
		get
		{
			if (m_RectTransform == null)
			{
				m_RectTransform = (gameObject.GetComponent(typeof(RectTransform)) as RectTransform);
			}
			return m_RectTransform;
		}
	}

	float TimePressStarted;
	bool IsPointerDown;
	bool LongPressTriggered;
	Coroutine m_UpdateCoroutine;

	public override void Awake()
	{
		base.Awake();
	}

	public RankingData ContentData
	{
		get{return m_RankingData;}
	}

	public Vector3 Position
	{
    	get { return RectTransform.localPosition; }
    	set { RectTransform.localPosition = value; }
	}
	
	public Vector2 Size
	{
		get { return RectTransform.sizeDelta; }
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		// A second pointer-down while a press is live is ignored, so only one timing coroutine
		// runs at a time.
		if (IsPointerDown)
		{
			return;
		}
		
		TimePressStarted = Time.time;
		IsPointerDown = true;
		LongPressTriggered = false;
		
		DispatchEvent(new ButtonEvent("button down", gameObject));
		
    	m_UpdateCoroutine = StartCoroutine(CoroutineUpdate());
		LeanTween.scale(gameObject, Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		IsPointerDown = false;
		LongPressTriggered = false;
		
		DispatchEvent(new ButtonEvent("button exit", gameObject));
		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);

		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		IsPointerDown = false;
		LongPressTriggered = false;

		DispatchEvent(new ButtonEvent("button up", gameObject));
		
		// Elapsed time decides a tap. Pressed at 3.00 and released at 3.40 gives 0.40, which is
		// inside [0.05, 1.0), so "selected" is sent. A 0.02 s touch or a hold of 1.0 s or more
		// sends nothing here.
		if (Time.time - TimePressStarted >= 0.05f && Time.time - TimePressStarted < 1.0f)
		{
			Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero);
			DispatchEvent(new BaseEvent("selected", gameObject));
		}

		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);

		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}
	
	public void OnPointerLongPress()
	{
		IsPointerDown = false;
		LongPressTriggered = false;
		// Zeroing the start time makes the following pointer-up see an elapsed time equal to
		// Time.time. Once play is past one second, that fails the under-1.0 test, so a long press
		// is not also reported as a tap.
		TimePressStarted = 0;

		DispatchEvent(new ButtonEvent("button up", gameObject));
		DispatchEvent(new ButtonEvent("longpress", gameObject));
		
		if (m_UpdateCoroutine != null) StopCoroutine(m_UpdateCoroutine);
		LeanTween.scale(gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
	}

	private IEnumerator CoroutineUpdate()
	{
		while(true)
    	{
    		if (IsPointerDown && LongPressTriggered == false)
    		{
    			if (Time.time - TimePressStarted > 0.1f)
    			{
    				Single.UIGlobal.ShowLongPressSpineUI(true, transform.position);
    			}
    			
    			if (Time.time - TimePressStarted > 1.0f)
    			{
    				Single.UIGlobal.ShowLongPressSpineUI(false, Vector3.zero);
	    			 
	    			LongPressTriggered = true;
	    			// OnPointerLongPress stops this same coroutine through m_UpdateCoroutine, so
	    			// the loop does not resume after this frame.
	    			OnPointerLongPress();
    			}
    		}
    		
    		yield return null;
    	}
	}
	
	public void SetContent(RankingData data)
	{
		m_RankingData = data;
		 
		RefreshUI();
	}
	
	public void RefreshUI()
	{	
		int i;

		// Every icon and background is hidden first, so only the ones chosen below stay visible
		// after a type change.
		for (i = 0; i < m_Title_Background_List.Length; i++)
		{
			m_Title_Background_List[i].SetActive(false);
		}

		for (i = 0; i < m_Image_Icon_List.Length; i++)
		{
			m_Image_Icon_List[i].SetActive(false);
		}

		// Indices are fixed per type: backgrounds 0 to 3 for Sales, Collection, Challenge and
		// Delivery; icons 0, then 4 for Quantity or 1 for both MaxSize and TotalSize, then 2 and
		// 3. The arrays therefore need at least four backgrounds and five icons.
		switch(m_RankingData.RankingType)
		{
		case Cook2Network.RankingType.Sales:
			 {
				m_Text_Title.text = Single.Table.GetString(16010000u);
				
				m_Image_Icon_List[0].SetActive(true);
				m_Title_Background_List[0].SetActive(true);
			}
			break;
		case Cook2Network.RankingType.Collection:
			{
				uint q_id = 0;
				switch (m_RankingData.RankingSizeType)
				{
				case Cook2Network.RankingSizeType.Quantity:
					{
						q_id = 16010001u;
						
						m_Image_Icon_List[4].SetActive(true);
					} 
					break;
				case Cook2Network.RankingSizeType.MaxSize:
					{
						q_id = 16010002u;
						
						m_Image_Icon_List[1].SetActive(true);
					} 
					break;
				case Cook2Network.RankingSizeType.TotalSize:
					{
						q_id = 16010003u;
						
						m_Image_Icon_List[1].SetActive(true);
					} 
					break;
				}
				
				m_Text_Title.text = Single.Table.GetString(q_id);
				
				m_Title_Background_List[1].SetActive(true);
			}
			
			break;
		case Cook2Network.RankingType.Challenge:
			{
				m_Text_Title.text = Single.Table.GetString(16010004u);
				
				m_Image_Icon_List[2].SetActive(true);
				m_Title_Background_List[2].SetActive(true);
			}
			
			break;
		case Cook2Network.RankingType.Delivery:
			{
				m_Text_Title.text = Single.Table.GetString(16010005u);
				
				m_Image_Icon_List[3].SetActive(true);
				m_Title_Background_List[3].SetActive(true);
			}
			
			break;
		}

		// EndDateTicks is read as DateTime ticks and compared with ServerTime.Now.
		DateTime endDate = new DateTime(m_RankingData.EndDateTicks);
		TimeSpan ts = endDate - ServerTime.Now;

		// The state text has three outcomes. An end already passed picks one id, fewer than 24
		// hours left picks another (10 hours left gives TotalHours 10), and anything longer keeps
		// this default.
		uint text_sw_id = 16010006u;
		if (endDate < ServerTime.Now)
		{   //  기간 만료
			text_sw_id = 16010008u;
		}
		else if(ts.TotalHours < 24)
		{   //  24시간 미만
			text_sw_id = 16010007u;
		}

		m_Text_State.text = Single.Table.GetString(text_sw_id);


		updateRemainedTime();
	}


	/// <summary>
	/// Writes the remaining time and reschedules itself by name through Invoke every second, so
	/// renaming the method stops the repeat.
	/// </summary>
	public void updateRemainedTime()
	{
		DateTime endDate = new DateTime(m_RankingData.EndDateTicks);

		if (endDate < ServerTime.Now)
		{//  기간 만료
			m_Text_Timer.text = Single.Table.GetString(16010011u);
		}
		else
		{
			TimeSpan ts = endDate - ServerTime.Now;

			// Days are truncated from TotalDays, while hours and minutes are components. For
			// example, 2 days 5 h 7 min left gives day "2" and the suffix " 5:7".
			string day = "" + (int)ts.TotalDays;
			string dayString = StringUtility.ReplaceByParameter(Single.Table.GetString(1010013u), new string[] { day });
			m_Text_Timer.text = dayString + " " + ts.Hours + ":" + ts.Minutes;
		}

		Invoke("updateRemainedTime", 1.0f);
	}
}
