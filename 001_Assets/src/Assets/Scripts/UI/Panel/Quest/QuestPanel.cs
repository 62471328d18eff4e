using System.Collections.Generic;
using UnityEngine;
using Cook2;
using Cook2Network;
using GameProtocol;

//==============================================
// comment : 퀘스트 창 (메인 메뉴 "main quest")
//           퀘스트 종류(오늘의 퀘스트, 페로리) 탭의 목록, 진행 중인 퀘스트는 설명 창, 달성한 퀘스트는 보상 받기
//           쌓인 퀘스트 진행(NSetQuestData)은 GetQuestList 로 서버에 저장, 트로피 보상은 Panel_RewardPile
//==============================================
public class QuestPanel : BasePanel
{
	public QuestScrollRect ScrollRect;

	public BaseUIButton[] Button_Tabs;				// 탭 순서 : QuestKind.Day, QuestKind.Perori

	public GameObject[] Object_TabAlarm;			// 탭의 새 퀘스트/보상 알림 (PlayAnimation/StopAnimation)

	public ChallengeRewardGainPanel Panel_RewardPile;

	// 트로피 보상의 종류 (0 : 오늘의 퀘스트, 1 : 페코리 퀘스트, 2 : 페로리 도전)
	public int TrophyKind;

	private QuestKind m_questKind = QuestKind.Day;
	private uint m_quickQuestID;
	private uint m_rewardQuestID;

	public QuestKind CurrentQuestKind
	{
		get { return m_questKind; }
	}

	public override void BringIn(System.Action onClose = null)
	{
		base.BringIn(onClose);

		if (null != Panel_RewardPile)
		{
			Panel_RewardPile.SetQuestPanel(this);
		}

		SetQuestKind(m_questKind);
		GetQuestList();
	}

	protected override void onEndedBringIn()
	{
		Cook2StateManager.Instance.PushState(Cook2State.Res_QuestPanel);
		base.onEndedBringIn();
	}

	// 닫히면 고른 가이드 퀘스트를 시작한다 (QuestPanelDescription 의 가이드 버튼)
	protected override void onEndedDismiss()
	{
		base.onEndedDismiss();
		Cook2StateManager.Instance.PopState();

		if (0 < GuideQuestManager.Instance.SelectedQuestID)
		{
			GuideQuestManager.Instance.ProcessGuideQuest();
		}
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);

		if (null != ScrollRect)
		{
			if (_enable)
				ScrollRect.AddEventListener("selected", onSelectedQuest);
			else
				ScrollRect.RemoveEventListener("selected", onSelectedQuest);
		}

		if (null != Button_Tabs)
		{
			for (int i = 0; i < Button_Tabs.Length; ++i)
			{
				if (null == Button_Tabs[i])
					continue;

				if (_enable)
					Button_Tabs[i].AddEventListener("selected", onSelectedTab);
				else
					Button_Tabs[i].RemoveEventListener("selected", onSelectedTab);
			}
		}
	}

	#region List
	public void SetQuestKind(QuestKind _kind)
	{
		m_questKind = _kind;
		TrophyKind = (_kind == QuestKind.Perori) ? 1 : 0;
		RefreshList();
	}

	/// <summary>
	/// 지금 종류의 퀘스트 ID 목록 (유저가 가진 퀘스트 중 테이블의 종류가 같은 것)
	/// </summary>
	public List<uint> GetQuestIDList(QuestKind _kind)
	{
		List<uint> list = new List<uint>();
		List<uint> ids = Single.User.GetQuestInfoIDList();
		for (int i = 0; i < ids.Count; ++i)
		{
			CQuestData questData = Single.Table.GetQuestData(ids[i]);
			if (null != questData && questData.Kind == (uint)_kind)
			{
				list.Add(ids[i]);
			}
		}
		return list;
	}

	public void RefreshList()
	{
		if (null == ScrollRect)
			return;

		ScrollRect.SetQuestKind(m_questKind);
		ScrollRect.SetIDList(GetQuestIDList(m_questKind));
	}

	private void onSelectedTab(BaseEvent _event)
	{
		BaseUIButton button = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();
		for (int i = 0; i < Button_Tabs.Length; ++i)
		{
			if (Button_Tabs[i] == button)
			{
				SetQuestKind((i == 0) ? QuestKind.Day : QuestKind.Perori);
				break;
			}
		}
	}

	private void onSelectedQuest(BaseEvent _event)
	{
		uint questID = ScrollRect.GetSelectedID();
		NQuestData questInfo = Single.User.GetQuestInfoByID(questID);
		if (null == questInfo)
			return;

		switch ((QuestState)questInfo.State)
		{
			case QuestState.Success:
				RequestQuestReward(questID);
				break;

			case QuestState.Running:
				m_quickQuestID = questID;
				Single.UIPanel.OpenPopup<QuestPanelDescription>((panel) =>
				{
					panel.SetDescription(questID, m_questKind);
					panel.RemoveEventListener("selected", onSelectedQuickComplete);
					panel.AddEventListener("selected", onSelectedQuickComplete);
				}, null);
				break;
		}
	}

	// 알림 : 0, 1 탭, 2 이상 트로피
	public void PlayAnimation(int _index)
	{
		if (null != Object_TabAlarm && 0 <= _index && _index < Object_TabAlarm.Length && null != Object_TabAlarm[_index])
			Object_TabAlarm[_index].SetActive(true);
	}

	public void StopAnimation(int _index)
	{
		if (null != Object_TabAlarm && 0 <= _index && _index < Object_TabAlarm.Length && null != Object_TabAlarm[_index])
			Object_TabAlarm[_index].SetActive(false);
	}
	#endregion

	#region Save (GetQuestList)
	/// <summary>
	/// 쌓인 퀘스트 진행을 서버에 저장하고 목록을 다시 그린다
	/// </summary>
	public void GetQuestList()
	{
		Single.Web.AddEventListener("common web complete", onCompleteGetQuestList);
		Single.Web.RequestGetQuestList(Single.Web.GetProtocolSeq(), (int)m_questKind, Single.User.GetQuestDataList());
	}

	private void onCompleteGetQuestList(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteGetQuestList);

		var resultJson = Single.Web.GetStringResultData(PROTODEF.GetQuestList);
		var resultData = GameReceivePacket.ResponsePacketData<Res_GetQuestList>(resultJson);
		if (null == resultData || 0 != resultData.Result)
			return;

		Single.User.ClearQuestDatas();
		RefreshList();
	}
	#endregion

	#region Guide
	/// <summary>
	/// 고른 퀘스트를 가이드 퀘스트로 (가이드가 있는 퀘스트만)
	/// </summary>
	public void SetSelectedGuideQuest()
	{
		uint questID = (0 < m_quickQuestID) ? m_quickQuestID : ScrollRect.GetSelectedID();
		GuideQuestManager.Instance.SelectedQuestID = questID;
	}
	#endregion

	#region Quick Complete
	private void onSelectedQuickComplete(BaseEvent _event)
	{
		Single.UIRestaurant.m_WarningMessage = WarningMessageText.QUEST_QUICK_COMPLETE;
		Single.UIPanel.OpenCommonMessagePanel(WarningMessageText.QUEST_QUICK_COMPLETE, true);
	}

	/// <summary>
	/// 진행 중인 퀘스트를 값(루비 등)을 내고 바로 달성 (WarningPanel 의 확인)
	/// </summary>
	public void QuickComplete()
	{
		CQuestData questData = Single.Table.GetQuestData(m_quickQuestID);
		if (null == questData)
			return;

		if (false == Single.User.HasMoney((CGoodsType)questData.CompleteMoneyType, (int)questData.Price))
		{
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(1010154u));
			return;
		}

		Single.UIPanel.Get<QuestPanelDescription>().Dismiss();
		Single.UIGlobal.OpenLoadingPanel();
		Single.Web.AddEventListener("common web complete", onCompleteQuickComplete);
		Single.Web.RequestImmediatelyCompleteQuest(Single.Web.GetProtocolSeq(), (int)questData.Price, (int)questData.CompleteMoneyType, m_quickQuestID);
	}

	private void onCompleteQuickComplete(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		Single.Web.RemoveEventListener("common web complete", onCompleteQuickComplete);

		var resultJson = Single.Web.GetStringResultData(PROTODEF.ImmediatelyCompleteQuest);
		var resultData = GameReceivePacket.ResponsePacketData<Res_ImmediatelyCompleteQuest>(resultJson);
		if (null == resultData || 0 != resultData.Result)
			return;

		new CKGoodsUpdater().TotalGoods(resultData.TotalGoods);

		uint questID = (0 < resultData.QuestId) ? resultData.QuestId : m_quickQuestID;
		NQuestData questInfo = Single.User.GetQuestInfoByID(questID);
		if (null != questInfo)
		{
			questInfo.State = (int)QuestState.Success;
			Single.User.ChangeQuestInfo(questInfo);
		}

		m_quickQuestID = 0;
		RefreshList();
	}
	#endregion

	#region Reward
	/// <summary>
	/// 달성한 퀘스트(또는 트로피)의 보상 받기
	/// </summary>
	public void RequestQuestReward(uint _questID)
	{
		m_rewardQuestID = _questID;
		Single.UIGlobal.OpenLoadingPanel();
		Single.Web.AddEventListener("common web complete", onCompleteQuestReward);
		Single.Web.RequestGetRewardQuest(Single.Web.GetProtocolSeq(), _questID);
	}

	private void onCompleteQuestReward(BaseEvent _event)
	{
		Single.UIGlobal.CloseLoadingPanel();
		Single.Web.RemoveEventListener("common web complete", onCompleteQuestReward);

		var resultJson = Single.Web.GetStringResultData(PROTODEF.GetRewardQuest);
		var resultData = GameReceivePacket.ResponsePacketData<Res_GetRewardQuest>(resultJson);
		if (null == resultData || 0 != resultData.Result)
			return;

		NQuestData questInfo = Single.User.GetQuestInfoByID(m_rewardQuestID);
		if (null != questInfo)
		{
			questInfo.State = (int)QuestState.Complete;
			Single.User.ChangeQuestInfo(questInfo);
		}

		CommonRewardModel model = GetRewardModel(m_rewardQuestID);
		m_rewardQuestID = 0;
		RefreshList();

		if (null == model || model.IsEmpty())
			return;

		Single.UIPanel.OpenPopup<CommonView_RewardWindow>((window) =>
		{
			window.Release();
			window.Initialize(model, new Cook2.CommonReward.RewardController_Quest());
		}, null);
	}

	/// <summary>
	/// 퀘스트 테이블의 보상 (ChanceId 의 보상 묶음)
	/// </summary>
	public static CommonRewardModel GetRewardModel(uint _questID)
	{
		CQuestData questData = Single.Table.GetQuestData(_questID);
		if (null == questData)
			return null;

		CommonRewardModel model = new CommonRewardModel();
		model.QuestId = _questID;

		List<ChanceGroupInfo> chanceList = Single.Table.GetChanceGroupInfo(questData.ChanceId);
		if (null == chanceList)
			return model;

		for (int i = 0; i < chanceList.Count; ++i)
		{
			ChanceGroupInfo chance = chanceList[i];
			switch (chance.Type)
			{
				case UnitType.ShopItem:
					if ((ShopItemType)chance.UnitID == ShopItemType.Premium)
					{
						model.PremiumEndTimeTicks = ServerTime.Now.AddDays(chance.Count).Ticks;
					}
					else
					{
						NItemInfo item = new NItemInfo();
						item.ItemId = chance.UnitID;
						item.Count = chance.Count;
						model.NewItemList.Add(item);
					}
					break;

				case UnitType.Exp:
					model.NewPlayerExp += chance.Count;
					break;

				case UnitType.CookObject:
					NCobjectInfo cobject = new NCobjectInfo();
					cobject.CobjectId = chance.UnitID;
					model.NewCobjectList.Add(cobject);
					break;

				case UnitType.Material:
					NMaterialInfo material = new NMaterialInfo();
					material.MaterialId = chance.UnitID;
					material.Qty = chance.Count;
					model.NewMaterialList.Add(material);
					break;

				case UnitType.Tool:
					NToolInfo tool = new NToolInfo();
					tool.ToolId = chance.UnitID;
					tool.Qty = chance.Count;
					model.NewToolList.Add(tool);
					break;

				case UnitType.Recipe:
					NRecipeInfo recipe = new NRecipeInfo();
					recipe.RecipeId = chance.UnitID;
					model.NewRecipeList.Add(recipe);
					break;

				case UnitType.Character:
					NChefInfo chef = new NChefInfo();
					chef.CharacterId = chance.UnitID;
					model.NewChefList.Add(chef);
					break;
			}
		}

		return model;
	}
	#endregion
}
