/*
 * Plays a timed chain of effects after a chef's level is reset. BringIn assigns the chef's
 * skeleton and hides the character, the effect and the title. The visible sequence starts in
 * onEndedBringIn, once the bring-in has finished. FixedUpdate then moves Effect_Index forward each
 * time the current step's ani_play_time has passed since Effect_Start_Time. After the last step it
 * sets Play_State to 1 and shows the close button. Play_State is the gate: FixedUpdate advances
 * steps only while it is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;
using DG.Tweening;
using Spine.Unity;

/// <summary>
/// One step of the sequence: an object to switch on or off, an optional skeleton whose animation
/// loops on track 0, and the seconds to wait before the next step.
/// </summary>
[System.Serializable]
public class ChefLevelResetEffectData
{
	public SkeletonGraphic		target;
	public GameObject			game_object;
	public bool					set_active;
	public string				ani_name;
	public float				ani_play_time;
}

public class ProfileChefLevelResetPanel : BasePanel
{
	public ChefLevelResetEffectData[]		Effect_Data_List;

	public int								Effect_Index = 0;
	public float							Effect_Start_Time = 0f;		// 시작 시간.
	public int								Play_State = -1;			// 0 : 플레이 진행, 1 : 완료, -1 : 대기.
	
	public GameObject						Close_Button_Object = null;

	public SkeletonGraphic					m_Character_Object	= null;
	public SkeletonGraphic					m_Effect_Level_Reset = null;	// 레벨 리셋 이펙트.
	public GameObject						m_Title_Image = null;		// 타이틀 이미지.

	protected override void Initialize()
	{
		base.Initialize();

		// On a missing asset the method returns early, so the effect graphic keeps whatever
		// skeleton it had before.
		SkeletonDataAsset level_reset_effect_asset = Single.Resource.GetSkeleton("Effect/Chef/Ef_levelreset");
		if (level_reset_effect_asset == null) {
			if (SelectServerSetting.m_ShowLog)
				Debug.LogError("Not Found SkeletonDataAsset -> " + "Effect/Chef/Ef_levelreset");
			return;
		}
		// The graphic is cleared before the new asset is assigned, and Initialize(true) then
		// rebuilds the skeleton from that asset.
		m_Effect_Level_Reset.Clear();
		m_Effect_Level_Reset.skeletonDataAsset = level_reset_effect_asset;
		m_Effect_Level_Reset.Initialize(true);
	}

	public void BringIn(uint _character_id)
	{
		// Setting -1 stops FixedUpdate from stepping during the bring-in. The close button stays
		// hidden until the whole sequence has played.
		Play_State = -1;
		Close_Button_Object.SetActive(false);

		CCharacterInfo old_info = Single.Table.GetCharacterInfo(_character_id);
		// A CharacterID of 0 is treated as "not found". In that case the character graphic keeps
		// its previous skeleton asset.
		if (old_info.CharacterID == 0) {
			if (SelectServerSetting.m_ShowLog)
				Debug.Log("CCharacterInfo is NULL - " + _character_id);
		} else {
			m_Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(old_info.ResourcePath); // 캐릭 바뀐거에 대한 정보 얻어온다 프로파일 SelectPanel에서 _character_id값 준다.
		}
		m_Character_Object.		gameObject.SetActive(false);
		m_Effect_Level_Reset.	gameObject.SetActive(false);

		m_Title_Image.	SetActive(false);

		base.BringIn(null);
	}

	protected override void	onStartBringIn()
	{
		base.onStartBringIn();
	}

	protected override void onEndedBringIn()
	{			
		// Initialize(true) rebuilds each graphic so that the asset assigned in BringIn takes
		// effect before the graphic is shown.
		m_Character_Object.		Initialize(true);
		m_Character_Object.		gameObject.SetActive(true);
		m_Effect_Level_Reset.	Initialize(true);
		m_Effect_Level_Reset.	gameObject.SetActive(true);
		
		Effect_Index = 0;
		Play_Effect();

		Play_State = 0;
		base.onEndedBringIn();
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
	}

	/// <summary>
	/// Applies the step at Effect_Index and stamps Effect_Start_Time, so the step's duration is
	/// measured from this moment.
	/// </summary>
	void Play_Effect()	// 이펙트 플레이 시킨다.
	{
		Effect_Data_List[Effect_Index].game_object.SetActive(Effect_Data_List[Effect_Index].set_active);
		if (Effect_Data_List[Effect_Index].target != null) {
			Effect_Data_List[Effect_Index].target.AnimationState.SetAnimation(0, Effect_Data_List[Effect_Index].ani_name, true );
		}
		Effect_Start_Time = Time.time;
	}

	void FixedUpdate()
	{
		if (Play_State == 0) {
			// Example: step 0 has ani_play_time 1.5 and started at Time.time 10.0. It advances on
			// the first fixed step at or after 11.5. Reaching the end of the list finishes the
			// sequence instead of playing a step.
			if (Time.time - Effect_Start_Time >= Effect_Data_List[Effect_Index].ani_play_time) {
				Effect_Index++;
				if (Effect_Index >= Effect_Data_List.Length) {
					Play_State = 1;
					Close_Button_Object.SetActive(true);
					return;
				}
				Play_Effect();
			}
		}
	}
}
