using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using GameProtocol;

/// <summary>
/// 조리대(コンロ)에 올릴 요리를 고르는 레시피 패널.
/// 카드를 누르면 조리 요청(DoCooking)을 보내고, 응답의 음식 고유 ID, 조리 완료/신선도 시간, 숙련 추가 수량을
/// FoodStateManager 에 넘길 값으로 남긴 뒤 "selected" 를 보낸다 (UIManager.onEventRecipePanel -> "food cooking").
/// </summary>
public class RecipePanel : BasePanel
{
	// 북마크 선택 모드 (카드에 북마크 토글을 보인다)
	public static bool SelectedBookMark = false;

	// 필터 창의 "전체 선택" 상태: 조리대(통상) / 챌린지(グルメハンター) 레시피
	public static bool bFoodCategoryAll_Gonro = true;
	public static bool bFoodCategoryAll_Challenge = true;
	public static bool bThemeCategoryAll_Gonro = true;
	public static bool bThemeCategoryAll_Challenge = true;

	// 조리대 카드를 눌러 패널이 닫히는 중 (입력 잠금용)
	public static bool bClickGonroCard = false;

	// 랭킹 이벤트 챌린지에서 연 패널
	public bool IsRankingEvent = false;

	public Transform CardParent;
	public Text Text_InventoryCount;
	public Text Text_InventoryMaxCount;

	private List<RecipeView_CommonCard> m_cardList = new List<RecipeView_CommonCard>();
	private RecipeView_CommonCard m_selectedCard = null;
	private ulong m_selectedFoodUniqueID = 0ul;
	private ulong m_requestedRecipeUniqueID = 0ul;

	protected override void onStartBringIn()
	{
		m_selectedCard = null;
		m_selectedFoodUniqueID = 0ul;
		m_requestedRecipeUniqueID = 0ul;
		bClickGonroCard = false;

		ChangeCategorySet();
		UpdateRecipeInvenMaxCount();

		base.onStartBringIn();
	}

	protected override void onEndedDismiss()
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteDoCooking);
		IsRankingEvent = false;

		base.onEndedDismiss();
	}

	/// <summary>
	/// 고른 카드 (조리 요청이 성공한 카드)
	/// </summary>
	public RecipeView_CommonCard GetSelectedRecipeInfo()
	{
		return m_selectedCard;
	}

	/// <summary>
	/// 조리 요청 응답으로 받은 음식 고유 ID
	/// </summary>
	public ulong GetSelectedFoodUniqueID()
	{
		return m_selectedFoodUniqueID;
	}

	/// <summary>
	/// 카드 목록을 지금 보기 종류(조리대/챌린지)와 카테고리로 다시 만든다.
	/// </summary>
	public void ChangeCategorySet()
	{
		clearCards();

		List<CUserRecipeInfo> recipeList = Single.User.GetRecipeInfo();
		if (recipeList == null)
			return;

		for (int i = 0; i < recipeList.Count; i++)
		{
			CUserRecipeInfo recipe = recipeList[i];
			if (recipe == null || recipe.m_ulRecipeUID == 0ul)
				continue;

			RecipeView_GonroCard card = RecipeView_GonroCard.CreateGonroCard(recipe);
			if (card == null)
				continue;

			if (CardParent != null)
			{
				card.transform.SetParent(CardParent, false);
			}
			card.SetController(new RecipeController_GonroCard(onClickCard));
			m_cardList.Add(card);
		}
	}

	/// <summary>
	/// 레시피 가방: 가진 수 / 최대 수
	/// </summary>
	public void UpdateRecipeInvenMaxCount()
	{
		if (Text_InventoryCount != null)
		{
			List<CUserRecipeInfo> recipeList = Single.User.GetRecipeInfo();
			Text_InventoryCount.text = ((recipeList != null) ? recipeList.Count : 0).ToString();
		}

		if (Text_InventoryMaxCount != null)
		{
			Text_InventoryMaxCount.text = Single.User.CountRecipeInventory.ToString();
		}
	}

	private void clearCards()
	{
		for (int i = 0; i < m_cardList.Count; i++)
		{
			RecipeView_CommonCard.Release(m_cardList[i]);
		}
		m_cardList.Clear();
	}

	/// <summary>
	/// 카드를 누르면: 쿡포인트/체력이 모자라면 경고, 아니면 선택한 조리대에 조리 요청
	/// </summary>
	private void onClickCard(RecipeView_CommonCard _card)
	{
		if (_card == null || _card.model == null || m_requestedRecipeUniqueID != 0ul)
			return;

		if (SelectedBookMark)
			return;

		CUserRecipeInfo recipe = _card.model;
		if (recipe.GetRecipeType() != RecipeUseType.Food)
			return;

		if (Single.User.CookPoint < recipe.GetCookCost())
		{
			Single.UIRestaurant.OpenWarningPanel(WarningMessageText.LackOfCookpointAndUseRecover);
			return;
		}

		// 챌린지(グルメハンター) 보기: 고른 레시피를 헌터(또는 랭킹 이벤트 챌린지)에게 대접한다
		if (Single.User.GetRecipeShowType() == CRecipeShowType.GurumeHunter)
		{
			m_selectedCard = _card;
			Dismiss();
			if (IsRankingEvent)
			{
				RankingChallengDetailPanel.TreateChallengeEvent(recipe.m_ulRecipeUID);
			}
			else
			{
				ChallengePanel challengePanel = Single.UIPanel.Get<ChallengePanel>();
				CUserChallengeInfo challengeInfo = challengePanel.GetChallengeInfo();
				challengePanel.RequestTreatHunter(challengeInfo.ChallengeUniqueID, recipe.m_ulRecipeUID, recipe.GetResourcePath(), (uint)challengeInfo.UserId);
			}
			return;
		}

		if (Single.User.BodyPowerPoint < recipe.GetVitalPoint())
		{
			Single.UIRestaurant.OpenWarningPanel(WarningMessageText.LackOfBodypointAndUseRecover);
			return;
		}

		BaseObject stove = LayerManager.Instance.GetSelectedObject();
		if (stove == null)
			return;

		ulong stoveUniqueID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(stove.GetID(), stove.GetCurrentGrid());

		m_selectedCard = _card;
		m_requestedRecipeUniqueID = recipe.m_ulRecipeUID;
		bClickGonroCard = true;

		Single.Web.AddEventListener("common web complete", onCompleteDoCooking);
		Single.Web.RequestDoCooking(stoveUniqueID, recipe.m_ulRecipeUID, Single.Web.GetProtocolSeq());
	}

	private void onCompleteDoCooking(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteDoCooking);

		string resultData = Single.Web.GetStringResultData(PROTODEF.DoCooking);
		Res_DoCooking response = string.IsNullOrEmpty(resultData) ? null : GameReceivePacket.ResponsePacketData<Res_DoCooking>(resultData);

		m_requestedRecipeUniqueID = 0ul;

		if (response == null || response.Result != 0)
		{
			m_selectedCard = null;
			bClickGonroCard = false;
			return;
		}

		// 다음 FoodStateManager.AddUserFoodInfo(Cooking) 에 쓰인다
		FoodStateManager.TempExpertFoodCount = response.ExpertAddQuantity;
		FoodStateManager.m_FoodEndTickTime = response.FoodEndTimeTicks;
		FoodStateManager.m_FreshTickTime = response.FreshEndTimeTicks;
		m_selectedFoodUniqueID = response.FoodUniqueId;

		Single.User.CookPoint = response.PlayerCookPoint;
		Single.User.BodyPowerPoint = response.TotalVital;

		DispatchEvent(new BaseEvent("selected", gameObject));
	}
}
