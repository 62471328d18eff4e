/*
 * Shows a waiter level-up sequence. BringIn resets the state and loads the waiter's skeleton.
 * onEndedBringIn starts the idle animation and the first entry of Effect_Data_List, and
 * FixedUpdate then steps through the list by each entry's ani_play_time. The close button first
 * jumps ahead to m_Skip_Index, and once m_Skip_Dealy_Time has passed it dismisses the panel if
 * m_isEnableSkip allows. The capture and post popups toggle m_isEnableSkip, and dismissal
 * refreshes the waiter list and may open an extra reward window.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileWaiterLevelUpPanel : BasePanel
{
	private const int MAX_WAITER_LEVEL = 15;
	public WaiterLevelUpEffectData[] Effect_Data_List;
	/// <summary>
	/// Play_State is -1 before the sequence starts, 0 while effects are advancing, and 1 after the
	/// last entry; FixedUpdate only advances while it is 0.
	/// </summary>
	public int Play_State = ( -1 );
	public int Effect_Index;
	public float Effect_Start_Time;
	public GameObject Food_Image;
	public GameObject Title_Image;
	public Button Close_Button_Object;
	public SkeletonGraphic m_Character_Object;
	public SkeletonGraphic m_Effect_Level_UP;
	public int m_Skip_Index;
	public float m_Skip_Dealy_Time;
	private float m_Skip_Start_Time;
	public bool m_Is_Skip;
	/// <summary>
	/// Gates the dismiss branch of OnClick_CloseButton. It is set in onEndedBringIn only when the
	/// capture panel is not already open, cleared on "confirm", and set again when a capture fails
	/// or the post panel closes.
	/// </summary>
	private bool m_isEnableSkip;

	#region override from selection

	protected override void Initialize()
	{
		base.Initialize();

		Close_Button_Object.onClick.AddListener(OnClick_CloseButton);

		// The level-up skeleton is assigned once here; if it is not found, m_Effect_Level_UP keeps
		// no data and onEndedBringIn leaves it inactive.
		var skeletonDataAsset = Single.Resource.GetSkeleton("Effect/Chef/Ef_chef_levelup");

		if (skeletonDataAsset == null)
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError("Not Found SkeletonDataAsset -> Effect/Chef/Ef_chef_levelup");
			return;
		}

		m_Effect_Level_UP.Clear();
		m_Effect_Level_UP.skeletonDataAsset = skeletonDataAsset;
	}

	public void BringIn (uint waiterId)
	{
		Play_State = -1;

		Close_Button_Object.gameObject.SetActive(false);

		var waiterInfo = Single.Table.GetCharacterInfo(waiterId);

		// With no valid table entry, whatever skeleton was assigned before stays on
		// m_Character_Object.
		if (waiterInfo == null || waiterInfo.CharacterID == 0) {
			if (SelectServerSetting.m_ShowLog)
				Debug.Log("CCharacterInfo is NULL - " + waiterId);
		}
		else{
			m_Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(waiterInfo.ResourcePath);
		}

		m_Character_Object.gameObject.SetActive(false);
		m_Effect_Level_UP.gameObject.SetActive(false);
		Food_Image.SetActive(false);
		Title_Image.SetActive(false);

		m_Is_Skip = false;
		// Starts the skip-delay clock, so a later dismiss press measures m_Skip_Dealy_Time from
		// here or from when skipping began.
		m_Skip_Start_Time = Time.time;
		base.BringIn(null);
	}

	protected override void onStartBringIn()
	{
		base.onStartBringIn();
	}

	protected override void onEndedBringIn()
	{
		var panel = Single.UIPanel.Get<PleasureCapturePanel>();
		// Marks the WaiterLevelUp close check false while this panel is shown; onStartDismiss sets
		// it back to true.
		panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.WaiterLevelUp, false);

		Invoke("Sound", 1f);

		if (m_Character_Object != null && m_Character_Object.skeletonDataAsset != null)
		{
			m_Character_Object.Initialize(true);
			m_Character_Object.gameObject.SetActive(true);
			m_Character_Object.AnimationState.SetAnimation(0, "fl_idle", true);
		}

		if (m_Effect_Level_UP != null && m_Effect_Level_UP.skeletonDataAsset != null)
		{
			m_Effect_Level_UP.Initialize(true);
			m_Effect_Level_UP.gameObject.SetActive(true);
		}
		// Playing entry 0 and then setting Play_State to 0 hands the timing over to FixedUpdate.
		Effect_Index = 0;
		Play_Effect();
		Play_State = 0;

		Close_Button_Object.gameObject.SetActive(true);
		// If the capture panel is already open, m_isEnableSkip keeps its previous value and no new
		// listeners are added.
		if (Single.UIPanel.Get<PleasureCapturePanel>().IsOpened().Equals(false))
		{
            m_isEnableSkip = true;
            if (SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            {
                Single.UIPanel.OpenPopup<PleasureCapturePanel>((PleasureCapturePanel w) =>
                {
                    w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.LevelUp_Waiter;
                    w.AddEventListener("confirm", onEventPleasureCapture);
                    w.AddEventListener("update", onEventPleasureCapture);
                });
            }
        }

        Single.Orca.ShowFloatIcon("ProfileWaiterLevelUpPanel");

        base.onEndedBringIn();
		ProfileWaiterListPanel.bClickFood = false;
	}

	private void Sound()
	{
		AudioManager.Instance.PlayFX("ef_ui_41", false, string.Empty);
	}

	private void onEventPleasureCapture(BaseEvent _event)
	{
		// The listener removes itself for the event type it received, so each registration handles
		// a single event.
		IEventDispatcher dispatcher = _event.GetTarget() as IEventDispatcher;
		if (dispatcher != null)
			dispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);

		var eventType = _event.GetEventType();
		if( eventType != null )
		{
			switch (eventType)
			{
				case "confirm":
					m_isEnableSkip = false;
					break;
				case "update":
					// A captured texture disables the capture panel and opens the post panel, and
					// dismissal stays blocked until that panel closes; without a texture,
					// dismissal is allowed again.
					if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
					{
						Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
						Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
						Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
						Single.UIPanel.OpenPopup<TwitterPostPanel>(null);
					}
					else
					{
						if (SelectServerSetting.m_ShowLog)
							Debug.LogWarning("Captured failed from <" + name + ">");
						m_isEnableSkip = true;
					}
					break;
			}
		}
	}

	private void onCloseTwitterPostPanel(BaseEvent _event)
	{
		Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
		Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

		m_isEnableSkip = true;
	}

	protected override void onStartDismiss()
	{
		// Teardown closes the capture panel and restores its close check before the waiter list is
		// refreshed.
		Single.Orca.RollBack();

		PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
		panel.RemoveEventListener("confirm", onEventPleasureCapture);
		panel.RemoveEventListener("update", onEventPleasureCapture);
		panel.Dismiss();
		panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.WaiterLevelUp, true);

		base.onStartDismiss ();

		// 갱신
		ProfileWaiterListPanel.RefreshUI ();

		if (ProfileWaiterListPanel.bExtraReward)
		{
			// 보상 UI 띄워라
			CommonRewardModel rewardModel = null;
			// At waiterLevel 15 or above, reward 4090059 is shown; below that, 4090058 is shown.
			if (ProfileWaiterListPanel.waiterLevel >= MAX_WAITER_LEVEL)
			{
				rewardModel = new CommonRewardModel(4090059u);
			}
			else
			{
				rewardModel = new CommonRewardModel(4090058u);
			}
			
			Single.UIPanel.OpenPopup<CommonView_RewardWindow>((CommonView_RewardWindow window) =>
			{
				window.Release();
				window.Initialize(rewardModel, new Cook2.CommonReward.RewardController_Extra());
			});
			
			// Clearing the flag means this reward window opens only once per level-up.
			ProfileWaiterListPanel.bExtraReward = false;
		}	
	}
	#endregion

	private void Play_Effect ()
	{
		// Shows or hides the entry's object by set_active, restarts the target's looping animation
		// on track 0, and stamps the time that FixedUpdate measures against.
		Effect_Data_List[Effect_Index].game_object.SetActive(Effect_Data_List[Effect_Index].set_active);
		if (Effect_Data_List[Effect_Index].target != null)
		{
			Effect_Data_List[Effect_Index].target.Initialize(true);
			Effect_Data_List[Effect_Index].target.AnimationState.SetAnimation(0, Effect_Data_List[Effect_Index].ani_name, true);
		}
		Effect_Start_Time = Time.time;
	}

	private void FixedUpdate ()
	{
		// For example, an entry with ani_play_time 0.5 is replaced after 0.5 seconds of Time.time.
		// Reaching m_Skip_Index also marks the sequence as skipped and starts the skip delay.
		if (Play_State == 0 && Time.time - Effect_Start_Time >= Effect_Data_List[Effect_Index].ani_play_time)
		{
			Effect_Index++;
			if (Effect_Index >= Effect_Data_List.Length) {
				Play_State = 1;
			}
			else
			{
				if (Effect_Index >= m_Skip_Index)
				{
					m_Is_Skip = true;
					m_Skip_Start_Time = Time.time;
				}
				Play_Effect();
			}
		}
	}

	private void OnClick_CloseButton()
	{
		// The first press plays every entry up to m_Skip_Index in the same frame, so with index 1
		// and skip index 4 it plays entries 2, 3 and 4. Later presses dismiss only after the delay
		// and only when skipping is enabled.
		if( !m_Is_Skip )
		{
			while (Effect_Index < m_Skip_Index)
			{
				Effect_Index++;
				Play_Effect();
			}
			m_Is_Skip = true;
			m_Skip_Start_Time = Time.time;
		}
		else if( m_isEnableSkip && Time.time - m_Skip_Start_Time >= m_Skip_Dealy_Time )
			Dismiss();
	}

}
