/*
 * Shows the player's chefs as scrollable cards. Opening the panel calls LoadCard, which clears the
 * static lists and waits until no web request is pending, then asks for the chef list. The
 * response handler builds a ChefInfo for each server entry, filling it from the ability and
 * personality tables. It sorts the result by CharacterId and passes it to the scroll rect through
 * RefreshScrollList. Static fields let the filter panel and other code refresh the list, open the
 * select popup or play the level reset effect without holding this instance. While the panel is
 * open, the plantation timer's completion event reloads the list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameProtocol;
using Cook2Network;
using EGoodsType = GameProtocol.EGoodsType;
using Cook2;
using Cook2.Town;
using Cook2.MVC;

/// <summary>
/// Flat chef record: the server fields come first, followed by values looked up from the ability
/// and personality tables.
/// </summary>
[System.Serializable]
public class ChefInfo
{
	public ulong		CharacterUniqueId = 0;
	public uint			CharacterId = 0;
	public uint			ChefId = 0;
	public int			ChefLevel = 0;
	public int			ChefExp = 0;
	public uint			ChefExtendTalent = 0;
	public int			ChefLocation = 0;
	public long			PlantingEndTimeTicks = 0;
	public short		Exception = 0;
	
	public PlantationTag		specialty;
	public uint					personalityID = 0;					// 셰프 성격 ID
	public uint					talentID = 0;						// 셰프 특성 ID
	public int					expressSpecial;						// 특화 재료 재배 시간 표시 여부(0:미표시, 1:표시)
	public float				expressRatio;						// 재료 재배 시간 표시 단위비율
	public float				applyTime;							// 셰프 재배 시간 적용 비율
	public float				applyQuantity;						// 셰프 재배 개수 적용 비율
	public float				applyExp;							// 셰프 재배 경험치 적용 비율
	public int					addTool;							// 셰프 재배 슬롯 증가
	public uint					nameStringID = 0;					// 셰프 성격 - 이름	
	public uint					descriptionStringID = 0;			// 셰프 성격 - 설명 텍스트
	public string				resourceName;						// 셰프 성격 - 리소스 이름

	/// <summary>
	/// Copies back only the nine server fields; none of the table-derived values go into the
	/// protocol object.
	/// </summary>
	public GameProtocol.NChefInfo GetChefInfo()
	{
		NChefInfo info = new NChefInfo();
		
		info.CharacterUniqueId = this.CharacterUniqueId;
		info.CharacterId = this.CharacterId;
		info.ChefId = this.ChefId;
		info.ChefLevel = this.ChefLevel;
		info.ChefExp = this.ChefExp;
		info.ChefExtendTalent = this.ChefExtendTalent;
		info.ChefLocation = this.ChefLocation;
		info.PlantingEndTimeTicks = this.PlantingEndTimeTicks;
		info.Exception = this.Exception;

		return info;
	}

	/// <summary>
	/// Copies every field, the server ones and the table-derived ones alike, from another ChefInfo.
	/// </summary>
	public void SetData( ChefInfo info )
	{
		CharacterUniqueId = info.CharacterUniqueId;
		CharacterId = info.CharacterId;
		ChefId = info.ChefId;
		ChefLevel = info.ChefLevel;
		ChefExp = info.ChefExp;
		ChefExtendTalent = info.ChefExtendTalent;
		ChefLocation = info.ChefLocation;
		PlantingEndTimeTicks = info.PlantingEndTimeTicks;
		Exception = info.Exception;

		specialty = info.specialty;
		personalityID = info.personalityID;
		talentID = info.talentID;
		expressSpecial = info.expressSpecial;
		expressRatio = info.expressRatio;
		applyTime = info.applyTime;
		applyQuantity = info.applyQuantity;
		applyExp = info.applyExp;
		addTool = info.addTool;
		
		nameStringID = info.nameStringID;
		descriptionStringID = info.descriptionStringID;
		resourceName = info.resourceName;
	}
}

/// <summary>
/// Orders chefs by CharacterId, ascending when OrderByID is true and descending when it is false.
/// Equal ids compare as 0.
/// </summary>
public class SortChefID : IComparer<ChefInfo>
{
    /// <summary>
    /// Per IComparer, a positive result places a after b, and a negative one places it before b.
    /// </summary>
    const int  EXECUTE_SWAP = 1;    //교체 하는 경우.
    const int  DO_NOT_SWAP = -1;     //교체 안 하는 경우.
    const int  SAME_VALUE = 0;      //동일 값 인 경우.

    public bool OrderByID = true;

    public int Compare(ChefInfo a, ChefInfo b)
    {
        if (OrderByID)
        {
            if (a.CharacterId > b.CharacterId)
            {
                return EXECUTE_SWAP;
            }
            else if (a.CharacterId < b.CharacterId)
            {
                return DO_NOT_SWAP;
            }
        }
        else
        {
            if (a.CharacterId < b.CharacterId)
            {
                return EXECUTE_SWAP;
            }
            else if (a.CharacterId > b.CharacterId)
            {
                return DO_NOT_SWAP;
            }
        }
        
        return SAME_VALUE;
    }
}

public class ProfileChefListPanel : BasePanel
{
	/// <summary>
	/// Set by the response handler to the last chef whose ChefLocation is 1 to 3. It is refreshed
	/// from the shown list when a card is tapped.
	/// </summary>
	public ChefInfo 				m_CurrentChefInfo = null;	// 현재 장착중인 

	public ChefCardScrollRect		m_ChefCardScrollRect;
	public ProfileChefSelectPanel	m_ChefSelectPanel;
	public ProfileChefLevelResetPanel m_PanelChefLevelReset;

	/// <summary>
	/// m_InitChefInfoList holds the full sorted server list. m_ChefInfoList is rebuilt from it as a
	/// new list each time RefreshScrollList runs.
	/// </summary>
	public static List<ChefInfo>	m_InitChefInfoList = new List<ChefInfo>();
	public static List<ChefInfo>	m_ChefInfoList = new List<ChefInfo>();
	public static ProfileChefSelectPanel s_ChefSelectPanel;
	// ScrollPosBuffer
	private ScrollPosBuffer 		scrollPos = new ScrollPosBuffer();
	
	/// <summary>
	/// Assigned only after a successful response and set to null on dismiss. While it is null,
	/// RefreshScrollList does nothing.
	/// </summary>
	private static ChefCardScrollRect m_ScrollRect = null;
	private static ProfileChefListPanel m_Panel = null;

	public static void RefreshScrollList()
	{
		// The old list is cleared before being replaced, so any code still holding the old
		// reference sees it empty.
		if (m_ScrollRect != null && m_InitChefInfoList != null)
		{
			m_ChefInfoList.Clear();
			m_ChefInfoList = m_InitChefInfoList.ToList();
			m_ScrollRect.Init();
		}
	}

	protected override void Initialize()
	{
		base.Initialize();

		// Both child panels are switched on here. s_ChefSelectPanel is stored so that the static
		// OpenSelectPopup can reach the select panel.
		bool ActiveFlag = m_ChefSelectPanel.gameObject.activeInHierarchy;
		if (ActiveFlag.Equals(false))
		{
			m_ChefSelectPanel.gameObject.SetActive(true);
		}
		if (m_PanelChefLevelReset.gameObject.activeInHierarchy.Equals(false)) {
			m_PanelChefLevelReset.gameObject.SetActive(true);
		}

		s_ChefSelectPanel = m_ChefSelectPanel;
		m_ChefCardScrollRect.AddEventListener("selected", OnOpenChefSelectPanel);
		m_ChefCardScrollRect.AddEventListener("longpress", this.OnOpenChefDetailPanel);
		
		m_Panel = this;
		// A single scroll slot is used. It is restored in onEndedBringIn and saved at index 0 in
		// onStartDismiss.
		scrollPos.Create(1, 1f); // ScrollPosBuffer, sync.
	}

	/// <summary>
	/// base.onStartBringIn is not called here. The response handler calls it once the request
	/// succeeds or fails, so the bring-in continues only after that.
	/// </summary>
	protected override void onStartBringIn()
	{        
		gameObject.SetActive(true);
		LoadCard();
	}

	protected override void	onEndedBringIn()
	{
		if (Defines.RenewalScrollView)
		{
			m_ChefCardScrollRect.MoveScrollRatio(scrollPos.GetValue(0)); // ScrollPosBuffer, sync.
		}

		m_ChefCardScrollRect.SetVisible(true);
		base.onEndedBringIn();

		ProfileUIPanel.Instance.CompleteOpenPanel();
		
		// Added on every bring-in and removed in onStartDismiss. Each timer completion reruns the
		// full request through LoadCard.
		Single.EventPlantationTimer.onComplete.AddListener(LoadCard);
	}

	void LoadCard()
	{
		Single.UIGlobal.OpenLoadingPanel();
		m_ChefCardScrollRect.SetVisible(false);
		m_InitChefInfoList.Clear();
		m_ChefInfoList.Clear();

		StartCoroutine(CheckRequestGetChefList());
	}

	IEnumerator CheckRequestGetChefList()
	{
		// Polls once per frame until every pending server request has finished, then sends its own
		// request.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount() == 0)
		{
			// Listens on the shared "common web complete" event. The handler removes itself on
			// both success and failure.
			Single.Web.AddEventListener("common web complete", onCompleteRequestGetChefList);
			Single.Web.RequestGetChefList(Single.Web.GetProtocolSeq());
		}
	}

	/**
	* @brief  C_REQ_GET_CHEP_LIST 프로토콜 응답 처리함수.
	* @param   _event 이벤트.
	* @return  void
	*/
	void onCompleteRequestGetChefList(BaseEvent _event)
	{
		string resultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetChefList);
		Res_GetChefList receiveData = GameReceivePacket.ResponsePacketData<Res_GetChefList>(resultData);
		// On failure the loading panel closes and the bring-in continues, but m_ScrollRect is not
		// set, so the list is not rebuilt.
		if (receiveData == null || receiveData.Result != 0 || string.IsNullOrEmpty(resultData))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetChefList);
			base.onStartBringIn();
			return;
		}

		Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetChefList);
		m_InitChefInfoList.Clear();

		if (receiveData.ChefInfoList != null)
		{
			for ( int i = 0; i < receiveData.ChefInfoList.Count; i++)
			{
				ChefInfo temp = new ChefInfo();

				temp.CharacterUniqueId = receiveData.ChefInfoList[i].CharacterUniqueId;
				temp.CharacterId = receiveData.ChefInfoList[i].CharacterId;
				temp.ChefId = receiveData.ChefInfoList[i].ChefId;
				temp.ChefLevel = receiveData.ChefInfoList[i].ChefLevel;
				temp.ChefExp = receiveData.ChefInfoList[i].ChefExp;
				temp.ChefExtendTalent = receiveData.ChefInfoList[i].ChefExtendTalent;
				temp.ChefLocation = receiveData.ChefInfoList[i].ChefLocation;
				temp.PlantingEndTimeTicks = receiveData.ChefInfoList[i].PlantingEndTimeTicks;

				// A negative end time throws here. That abandons the remaining entries and the
				// rest of this handler.
				if (receiveData.ChefInfoList[i].PlantingEndTimeTicks < 0)
				{
					throw new System.Exception("Res_GetChefList[ " + temp.CharacterUniqueId + " ] PlantingEndTimeTicks -> " + temp.PlantingEndTimeTicks);
				}
				
				temp.Exception = (short)receiveData.ChefInfoList[i].Exception;
				
				// 셰프 재능 데이터
				ChefAbilityData AbilityData = Single.Table.GetChefAbilityData(temp.ChefId);
				
				temp.specialty = AbilityData.specialty;
				temp.personalityID = AbilityData.personalityID;
				temp.talentID = AbilityData.talentID;

				// 셰프 성격 데이터
				ChefPersonalityData PersonalityData = Single.Table.GetChefPersonalityData(temp.personalityID);
				
				temp.expressSpecial = PersonalityData.expressSpecial;
				temp.expressRatio = PersonalityData.expressRatio;
				temp.applyTime = PersonalityData.applyTime;
				temp.applyQuantity = PersonalityData.applyQuantity;
				temp.applyExp = PersonalityData.applyExp;
				temp.addTool = PersonalityData.addTool;
				
				temp.nameStringID = PersonalityData.nameStringID;
				temp.descriptionStringID = PersonalityData.descriptionStringID;
				temp.resourceName = PersonalityData.resourceName;

				// 현재 선택된 세프
				// (미배치 = 0, 배치1 = 1, 배치2 = 2, 배치3 = 3)
				if (temp.ChefLocation >= 1 && temp.ChefLocation <= 3)
				{
					m_CurrentChefInfo = temp;
				}

				m_InitChefInfoList.Add(temp);
			}
		}

		// Sorts ascending by CharacterId. OrderBy is stable, so chefs with equal ids keep their
		// server order.
		m_InitChefInfoList = m_InitChefInfoList.OrderBy<ChefInfo,uint>(v=>v.CharacterId).ToList();
		Single.UIGlobal.CloseLoadingPanel();
		// m_ScrollRect must be set before RefreshScrollList runs, or the refresh does nothing.
		m_ScrollRect = m_ChefCardScrollRect;
		RefreshScrollList();
		base.onStartBringIn();
	}

	/// <summary>
	/// Builds the list the same way as the response handler, but one frame after starting and from
	/// an already parsed response.
	/// </summary>
	IEnumerator CoonCompleteRequestGetChefList(Res_GetChefList resultData)
	{
		yield return null;
		m_InitChefInfoList.Clear();

		for( int i = 0; i < resultData.ChefInfoList.Count; i++ )
		{
			ChefInfo info = new ChefInfo();

			info.CharacterUniqueId = resultData.ChefInfoList[i].CharacterUniqueId;
			info.CharacterId = resultData.ChefInfoList[i].CharacterId;
			info.ChefId = resultData.ChefInfoList[i].ChefId;
			info.ChefLevel = resultData.ChefInfoList[i].ChefLevel;
			info.ChefExp = resultData.ChefInfoList[i].ChefExp;
			info.ChefExtendTalent = resultData.ChefInfoList[i].ChefExtendTalent;
			info.ChefLocation = resultData.ChefInfoList[i].ChefLocation;
			info.PlantingEndTimeTicks = resultData.ChefInfoList[i].PlantingEndTimeTicks;

			if (resultData.ChefInfoList[i].PlantingEndTimeTicks < 0)
			{
				throw new System.Exception("Res_GetChefList[ " + info.CharacterUniqueId + " ] PlantingEndTimeTicks -> " + info.PlantingEndTimeTicks);
			}
				
			info.Exception = (short)resultData.ChefInfoList[i].Exception;
				
			// 셰프 재능 데이터
			ChefAbilityData AbilityData = Single.Table.GetChefAbilityData(info.ChefId);
				
			info.specialty = AbilityData.specialty;
			info.personalityID = AbilityData.personalityID;
			info.talentID = AbilityData.talentID;

			// 셰프 성격 데이터
			ChefPersonalityData PersonalityData = Single.Table.GetChefPersonalityData(info.personalityID);
				
			info.expressSpecial = PersonalityData.expressSpecial;
			info.expressRatio = PersonalityData.expressRatio;
			info.applyTime = PersonalityData.applyTime;
			info.applyQuantity = PersonalityData.applyQuantity;
			info.applyExp = PersonalityData.applyExp;
			info.addTool = PersonalityData.addTool;
				
			info.nameStringID = PersonalityData.nameStringID;
			info.descriptionStringID = PersonalityData.descriptionStringID;
			info.resourceName = PersonalityData.resourceName;

			// 현재 선택된 세프
			// (미배치 = 0, 배치1 = 1, 배치2 = 2, 배치3 = 3)
			if (info.ChefLocation >= 1 && info.ChefLocation <= 3)
			{
				m_CurrentChefInfo = info;
			}

			m_InitChefInfoList.Add(info);
		}

		m_InitChefInfoList = m_InitChefInfoList.OrderBy<ChefInfo,uint>(v=>v.CharacterId).ToList();
		Single.UIGlobal.CloseLoadingPanel();
		m_ScrollRect = m_ChefCardScrollRect;
		RefreshScrollList();
		base.onStartBringIn();
	}

	protected override void	onStartDismiss()
	{        
		// The position is saved before m_ScrollRect is set to null, because SaveScrollPos reads
		// from it.
		scrollPos.SaveScrollPos(0, m_ScrollRect); // ScrollPosBuffer
		m_InitChefInfoList.Clear();
		m_ChefInfoList.Clear();
		m_ScrollRect = null;
		Single.EventPlantationTimer.onComplete.RemoveListener(LoadCard);
		ProfileUIPanel.Instance.OpenProfilePanel(this);
		base.onStartDismiss();
	}

	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
	}

	void OnOpenChefSelectPanel( BaseEvent _event )
	{
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if ( dispatcher == null )
			return;

		// 검색 목록 선택셰프이고 배치가 되지 않은 셰프만 팝업
		if (m_ChefCardScrollRect.ContentData != null && m_ChefCardScrollRect.ContentData.ChefLocation == 0)
		{
			for (int i = 0; i < m_ChefInfoList.Count; i++)
			{
				if (m_ChefInfoList[i].ChefLocation >= 1 && m_ChefInfoList[i].ChefLocation <= 3)
				{
					m_CurrentChefInfo = m_ChefInfoList[i];
					break;
				}
			}

			// Passes a string table id together with the placed chef and the tapped chef.
			OpenSelectPopup(4070000, m_CurrentChefInfo, m_ChefCardScrollRect.ContentData);
		}
	}

	/// <summary>
	/// Static, so it works only after some instance's Initialize has set s_ChefSelectPanel.
	/// is_reset defaults to false.
	/// </summary>
	public static void OpenSelectPopup(uint string_index, ChefInfo current_chef, ChefInfo new_chef, bool is_reset = false)
	{
		string context = Single.Table.GetString(string_index);

		ProfileChefListPanel.s_ChefSelectPanel.Init(context, current_chef, new_chef, is_reset);
		ProfileChefListPanel.s_ChefSelectPanel.BringIn(null);
	}

	void OnOpenChefDetailPanel( BaseEvent _event )
	{
		DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if ( dispatcher == null )
			return;

		if( m_ChefCardScrollRect.ContentData != null )
		{
			// A long press opens the info window with a ChefModel built from the pressed card's
			// data, then notifies its controller.
			Single.UIPanel.OpenPopup<ChefView_InfoWindow>(delegate (ChefView_InfoWindow w)
				{
					var model = new ChefModel(m_ChefCardScrollRect.ContentData);
					w.Initialize(model, new ChefController_UserDataDetailInfo());
					w.controller.Notify();
				}, null);
		}

	}

	/// <summary>
	/// Static entry point. It does nothing until a panel instance has run Initialize and set
	/// m_Panel.
	/// </summary>
	public static void ChefLevelResetEffect(uint _character_id)
	{
		if (m_Panel != null) {
			m_Panel.m_PanelChefLevelReset.BringIn(_character_id);
		}
	}
}
