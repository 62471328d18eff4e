/*
 * View for the reward result window. It owns the title images, a description panel with a
 * slide-in, two extra description boxes, a reward card animation, two Spine effects, a fade mask,
 * a skip button and a lazily created coroutine state machine over the State stages. Clear hides
 * all of these and loads the Spine skeletons and the card only when they are missing. For a
 * CommonRewardModel, SetItemCard puts one reward on the card and SetDescription writes the text,
 * each taking the first non-empty reward category in its own fixed order; GetAniamtionIndex and
 * GetRecieveType classify the reward set.
 */
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using Cook2.Framework.UI;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using CommonReward = Cook2.CommonReward;


public class CommonView_RewardWindow : IWindowView
{
	public readonly float CARD_APPEAR_TIME = 0.792f;							// 카드등장시간

	public const uint MAX_LEVEL_DESCRIPTION_TEXT = 8010003;
	public const uint EXTRA_DEEP_FLAVOR_TEXT = 8010002;

	[HideInInspector]
	public State _state;
	private Cook2.Lib.CoroutineStateMachine<State>	_stateMachine = null;
	/// <summary>
	/// Created on first access and then reused for the life of the view.
	/// </summary>
	public	Cook2.Lib.CoroutineStateMachine<State>	StateMachine
	{
		get
		{
			if (this._stateMachine == null)
				this._stateMachine = new Cook2.Lib.CoroutineStateMachine<State>();
			return this._stateMachine;
		}
	}
#region region for Title
	[System.Serializable]
	public class UIRewardTitle
	{
		/// <summary>
		/// Each member is used as an index into _images by SetVisible(TITLE_TYPE); unnumbered
		/// members continue the count, so RUBY is 3 and ALL is 8, and _images needs nine entries to
		/// reach every member.
		/// </summary>
		public enum TITLE_TYPE
		{
			ITEM = 0,
			RECIPE = 1,
			COIN = 2,
			RUBY,
			EXP,
			GACHAPOINT,
			CHEF,
			WAITER,
			ALL,
		}

		public GameObject _parent;
		public Image[] _images;
	
		public void Initialize()
		{
			SetVisible(false);
		}
	
		/// <summary>
		/// Shows exactly one image; e.g. COIN hides every image and then shows _images[2].
		/// </summary>
		public void SetVisible(TITLE_TYPE type)
		{
			for (int i = 0; i < this._images.Length; ++i)
			{
				this._images[i].SetVisible(false);
			}
			this._images[(int)type].SetVisible(true);
		}
	
		public void SetVisible(bool visible)
		{
			for (int i = 0; i < this._images.Length; ++i)
			{
				this._images[i].SetVisible(visible);
			}
		}
	}

	public UIRewardTitle _title;
#endregion

#region region for RewardDescription
	[System.Serializable]
	public class UIRewardDescription
	{
		public GameObject _panel;
		public Text	_itemNameDescription;
		public readonly float DESCRIPTION_ANIMATION_TIME = 0.198f;						// 카드가보상받은아이템을보여줄시간
		public void Initialize()
		{
			this.SetVisible(false);
		}

		public void SetVisible(bool visible)
		{
			this._panel.SetActive(visible);
			this._itemNameDescription.SetVisible(visible);
		}

		/// <summary>
		/// Each call snaps the panel to local y -500 and tweens it up to -280 over
		/// DESCRIPTION_ANIMATION_TIME with easeOutQuad, so repeated calls replay from the same
		/// start.
		/// </summary>
		public void Show()
		{
			this.SetVisible(true);

			this._panel.GetComponent<RectTransform>().localPosition = new Vector3(0f, -500f, 0f);
			LeanTween.moveLocalY(this._panel.gameObject, -280f, DESCRIPTION_ANIMATION_TIME).setEase(LeanTweenType.easeOutQuad);
		}
	}
	public UIRewardDescription	_rewardDescription;

	[System.Serializable]
	public class UIExtraValueDescription
	{
		public Image	_background;
		public Text	_description;

		/// <summary>
		/// Hides the background and empties the text; SetDescription shows the background again
		/// along with its text.
		/// </summary>
		public void Initilize()
		{
			this._background.SetVisible(false);
			this._description.text = string.Empty;
		}

		public void SetDescription(string description)
		{
			this._background.SetVisible(true);
			this._description.text = description;
		}
	}
	public UIExtraValueDescription		_maxLevelDescription;
	public UIExtraValueDescription		_deepFlavorDescription;
#endregion

	/// <summary>
	/// Created from the Animation_Card resource by Clear on first use and reused after that.
	/// </summary>
	[HideInInspector]
	public CardAnimation		_itemCard;
	public Transform				_itemCardParent;

	public Text					_delicacyText;
	public Text					_expText;

	public SpineUI				_spineReward;
	public SpineUI				_spineFont;
	public Image					_fadeMask;
	public Cook2.Framework.UI.CKButton		_skipButton;

	public Sprite[]				_titleSpriteList;

	[HideInInspector]
	public TOUCH_STATE			TouchState;

	[System.Serializable]
	public enum State
	{
		FadeMask,					// 결과창진입시FadeIn
		Start,						// 진입준비
		Action,						// 카드애니메이션
		TextFont,						// 카드애니종료후보상텍스트애니메이션
		AnimationFont,					// Exp, Delicacy, Text, 같은친구들
		SendMail,						// MailOpen
	}

	public enum TOUCH_STATE
	{
		None,
		Already_Touch,
	}

	/// <summary>
	/// Resets every element, then makes the fade mask white with zero alpha, which is fully
	/// transparent.
	/// </summary>
	protected override void OnInitialize()
	{
		this.Clear();
		this._fadeMask.color = new Color(1, 1, 1, 0f);
	}

	public void Clear()
	{
		this._title.Initialize();
		this._rewardDescription.Initialize();
		this._maxLevelDescription.Initilize();
		this._deepFlavorDescription.Initilize();
		this._expText.SetVisible(false);
		this._delicacyText.SetVisible(false);

		// The skeleton is loaded only while none is set, so later Clear calls reuse it;
		// raycastTarget is turned off so the effect graphic does not take pointer raycasts.
		if (this._spineReward.graphic.skeletonDataAsset == null)
		{
			this._spineReward.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward"), 0.01f);
			this._spineReward.graphic.raycastTarget = false;
		}
		this._spineReward.SetVisible(false);

		if (this._spineFont.graphic.skeletonDataAsset == null)
		{
			this._spineFont.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_reward_font"), 0.01f);
			this._spineFont.graphic.raycastTarget = false;
		}
		this._spineFont.SetVisible(false);

		// The card is instantiated once under _itemCardParent at local zero position and unit
		// scale; each later Clear only resets and deactivates it.
		if (this._itemCard == null)
		{
			this._itemCard = Single.Resource.GetGameObject("Animation_Card").GetComponent<CardAnimation>();
			this._itemCard.SetParent(this._itemCardParent, false);
			this._itemCard.transform.localPosition = Vector2.zero;
			this._itemCard.transform.localScale = Vector2.one;
		}
		this._itemCard.Reset(true);
		this._itemCard.gameObject.SetActive(false);
	}

	/// <summary>
	/// Adds up six lists (chef, waiter, cobject, item, material, tool). More than one gives All,
	/// exactly one gives One, and none also gives All because the second check overrides. E.g. one
	/// chef gives One and two items give All.
	/// </summary>
	public CommonReward.RECIEVE_TYPE GetRecieveType(Res_SetMailOpenAll model)
	{
		CommonReward.RECIEVE_TYPE type = CommonReward.RECIEVE_TYPE.None;

		if (model.NewChefList.Count + model.NewWaiterList.Count + model.NewCobjectList.Count + model.NewItemList.Count + model.NewMaterialList.Count + model.NewToolList.Count > 1)
		{
			type = CommonReward.RECIEVE_TYPE.All;
		}
		else
		{
			type = CommonReward.RECIEVE_TYPE.One;
		}

		if (model.NewChefList.Count + model.NewWaiterList.Count + model.NewCobjectList.Count + model.NewItemList.Count + model.NewMaterialList.Count + model.NewToolList.Count <= 0)
		{
			type = CommonReward.RECIEVE_TYPE.All;
		}

		return type;
	}

	/// <summary>
	/// Picks by priority: any chef or waiter gives "0" and any recipe gives "1". Otherwise the
	/// first item's id, read as ShopItemType, maps Exp, Coin, Ruby and GachaPoint to "2" through
	/// "5" and anything else to "0". With no item at all the result stays empty and becomes "0".
	/// </summary>
	public string GetAniamtionIndex(CommonRewardModel model)
	{
		if (model.NewChefList.Count > 0)
		{
			return "0";
		}
		if (model.NewWaiterList.Count > 0)
		{
			return "0";
		}
		if (model.NewRecipeList.Count > 0)
		{
			return "1";
		}
		string result = string.Empty;
		if (model.NewItemList.Count > 0)
		{
			switch ((ShopItemType)model.NewItemList[0].ItemId)
			{
				case ShopItemType.Exp:
				result = "2";
				break;
				case ShopItemType.Coin:
				result = "3";
				break;
				case ShopItemType.Ruby:
				result = "4";
				break;
				case ShopItemType.GachaPoint:
				result = "5";
				break;
				default:
				result = "0";
				break;
			}
		}

		if (string.IsNullOrEmpty(result))
		{
			return "0";
		}

		return result;
	}

	/// <summary>
	/// Shows one reward, the first that applies in this order: exp-only flag, chef, waiter,
	/// cobject, shop item, premium time, tool, material, recipe, player exp, goods. Only the first
	/// entry of each list counts, and if nothing applies the card keeps its previous content.
	/// </summary>
	public void SetItemCard(CommonRewardModel model)
	{
		var itemCardInfo = new CGachaGetItem(0);
		// The flag is cleared whenever it was set, even when ChallengeDescriptionExp is zero and
		// the method goes on to the other categories.
		if (Single.User.IsOnlyExpReward == true)
		{
			Single.User.IsOnlyExpReward = false;
			if (0 < model.ChallengeDescriptionExp)
			{
				itemCardInfo.Exp = (ulong)model.ChallengeDescriptionExp;
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.EXP, 0);
				return;
			}
		}

		if (0 < model.NewChefList.Count)
		{
			// An entry whose id is zero does not return, so the next category is tried; the same
			// holds for waiters, cobjects, items, tools and materials.
			if (0 < model.NewChefList[0].CharacterId)
			{
				itemCardInfo.characterInfo = Single.Table.GetCharacterInfo(model.NewChefList[0].CharacterId);
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.CHARACTER, 0);
				return;
			}
		}

		if (0 < model.NewWaiterList.Count)
		{
			if (0 < model.NewWaiterList[0].CharacterId)
			{
				itemCardInfo.characterInfo = Single.Table.GetCharacterInfo(model.NewWaiterList[0].CharacterId);
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.CHARACTER, 0);
				return;
			}
		}

		if (0 < model.NewCobjectList.Count)
		{
			if (0 < model.NewCobjectList[0].CobjectId)
			{
				itemCardInfo.objectInfo = Single.Table.GetObjectInfo(model.NewCobjectList[0].CobjectId);
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.COBJECT, 0);
				return;
			}
		}

		if (0 < model.NewItemList.Count)
		{
			if (0 < model.NewItemList[0].ItemId)
			{
				itemCardInfo.shopItemInfo = Single.Table.GetShopItemInfo(model.NewItemList[0].ItemId);
				// Shop items, tools and materials pass their quantity as the card count;
				// characters, cobjects, recipes, exp and goods pass 0.
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.SHOPITEM, (int)model.NewItemList[0].Count);
				return;
			}
		}

		// With premium time set, the card shows shop item 1000000 with the count of the quest's
		// first chance group entry; an empty chance list returns and leaves the card unset.
		if (0 < model.PremiumEndTimeTicks)
		{
			CQuestData questData = Single.Table.GetQuestData(model.QuestId);

			if (questData.Equals(null))
			{
				return;
			}

			List<ChanceGroupInfo> chanceInfo = Single.Table.GetChanceGroupInfo(questData.ChanceId);

			if (chanceInfo.Equals(null))
			{
				return;
			}

			if (chanceInfo.Count <= 0)
			{
				return;
			}

			itemCardInfo.shopItemInfo = Single.Table.GetShopItemInfo(1000000u);
			this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.SHOPITEM, chanceInfo[0].Count);

			return;
		}

		if (0 < model.NewToolList.Count)
		{
			if (0 < model.NewToolList[0].ToolId)
			{
				itemCardInfo.toolData = Single.Table.GetToolData(model.NewToolList[0].ToolId);
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.TOOL, (int)model.NewToolList[0].Qty);
				return;
			}
		}

		if (0 < model.NewMaterialList.Count)
		{
			if (0 < model.NewMaterialList[0].MaterialId)
			{
				itemCardInfo.materialData = Single.Table.GetMaterialData(model.NewMaterialList[0].MaterialId);
				this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.MATERIAL, (int)model.NewMaterialList[0].Qty);
				return;
			}
		}

		if (0 < model.NewRecipeList.Count)
		{
			// The recipe entry itself goes on the card, with no table lookup.
			itemCardInfo.recipeInfo = model.NewRecipeList[0];
			this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.RECIPE, 0);
			return;
		}

		if (0 < model.NewPlayerExp)
		{
			itemCardInfo.Exp = (ulong)model.NewPlayerExp;
			this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.EXP, 0);
			return;
		}

		if (0 < model.NewGoodsList.Count)
		{
			itemCardInfo.totalGoods = model.NewGoodsList[0];
			this._itemCard.SetCardInfo(itemCardInfo, CGachaItemKind.GOODSITEM, 0);
			return;
		}
	}

#region for Description
	/// <summary>
	/// Builds the description text in two parts: an optional exp line ending in a newline, then the
	/// name of one reward chosen in this order: chef, waiter, cobject, material, tool, shop item,
	/// goods. Each of those returns after appending; recipe does not, so a premium text can follow
	/// a recipe name.
	/// </summary>
	public void SetDescription(CommonRewardModel model)
	{
		this._rewardDescription._itemNameDescription.text = string.Empty;

		if (0 < model.ChallengeDescriptionExp)
		{
			this._rewardDescription._itemNameDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090024), model.ChallengeDescriptionExp.ToString()) + "\n";
		}

		// When both exp values are positive, this assignment replaces the challenge exp line
		// instead of adding a second line.
		if (0 < model.NewPlayerExp)
		{
			this._rewardDescription._itemNameDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090024), model.NewPlayerExp.ToString()) + "\n";
		}

		if (0 < model.NewChefList.Count)
		{
			CCharacterInfo character = Single.Table.GetCharacterInfo(model.NewChefList[0].CharacterId);
			// Chefs, waiters, cobjects and recipes all put their name into the same table string,
			// 1010107.
			this._rewardDescription._itemNameDescription.text += StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), Single.Table.GetString(character.NameIndex));
			return;
		}

		if (0 < model.NewWaiterList.Count)
		{
			CCharacterInfo character = Single.Table.GetCharacterInfo(model.NewWaiterList[0].CharacterId);
			this._rewardDescription._itemNameDescription.text += StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), Single.Table.GetString(character.NameIndex));
			return;
		}

		if (0 < model.NewCobjectList.Count)
		{
			ObjectInfo cObject = Single.Table.GetObjectInfo(model.NewCobjectList[0].CobjectId);
			this._rewardDescription._itemNameDescription.text += StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), cObject.Name);
			return;
		}

		if (0 < model.NewMaterialList.Count)
		{
			MaterialData material = Single.Table.GetMaterialData(model.NewMaterialList[0].MaterialId);
			if (1 < model.NewMaterialList[0].Qty)
			{
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(material.nameStringID), model.NewMaterialList[0].Qty);
			}
			else
			{
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(material.nameStringID), model.NewMaterialList[0].Qty);
			}

			return;
		}

		if (0 < model.NewToolList.Count)
		{
			ToolData tool = Single.Table.GetToolData(model.NewToolList[0].ToolId);
			if (1 < model.NewToolList[0].Qty)
			{
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(tool.nameStringID), model.NewToolList[0].Qty);
			}
			else
			{
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringMaterialorTool(Single.Table.GetString(tool.nameStringID), model.NewToolList[0].Qty);
			}

			return;
		}

		if (0 < model.NewItemList.Count)
		{
			ShopItemInfo material = Single.Table.GetShopItemInfo(model.NewItemList[0].ItemId);
			// The item id, localized name and count go to ReturnStringItem; the premium branches
			// below use the same helper with item 1000000.
			this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringItem(model.NewItemList[0].ItemId, Single.Table.GetString(material.NameIndex), model.NewItemList[0].Count);

			return;
		}

		if (0 < model.NewGoodsList.Count)
		{
			// Uses the text currently held by the card's opened-card indicator, so it depends on
			// what the card was last set up with.
			this._rewardDescription._itemNameDescription.text += StringUtility.InsertNewLine(this._itemCard.Indicator_OpendCard.tempstr, 28);
			return;
		}

		if (0 < model.NewRecipeList.Count)
		{
			RecipeData recipe = Single.Table.GetRecipeData((int)model.NewRecipeList[0].RecipeId);
			this._rewardDescription._itemNameDescription.text += StringUtility.InsertNewLine(StringUtility.ReplaceByParameter(Single.Table.GetString(1010107), recipe.name), 28);
		}

		// For premium time with a quest id, the count is the quest's first chance group count;
		// without a quest id it is the remaining premium time in whole days.
		if (0 < model.PremiumEndTimeTicks)
		{
			if (0 < model.QuestId)
			{
				CQuestData questData = Single.Table.GetQuestData(model.QuestId);

				if (questData.Equals(null))
				{
					return;
				}

				List<ChanceGroupInfo> chanceInfo = Single.Table.GetChanceGroupInfo(questData.ChanceId);

				if (chanceInfo.Equals(null))
				{
					return;
				}

				if (chanceInfo.Count <= 0)
				{
					return;
				}

				ShopItemInfo outItemInfo = Single.Table.GetShopItemInfo(1000000u);
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringItem(outItemInfo.ID, Single.Table.GetString(outItemInfo.NameIndex), chanceInfo[0].Count);
			}
			else
			{
				ShopItemInfo outItemInfo = Single.Table.GetShopItemInfo(1000000u);
				// Remaining ticks are clamped at zero and rounded up to days: 36 hours left gives
				// TotalDays 1.5 and shows 2, and an end time already passed shows 0.
				long endDate = model.PremiumEndTimeTicks - ServerTime.Now.Ticks;
				var time = new TimeSpan(Math.Max(0L, endDate));
				this._rewardDescription._itemNameDescription.text += RecipeCardIndicator.ReturnStringItem(outItemInfo.ID, Single.Table.GetString(outItemInfo.NameIndex),(int)Math.Ceiling(time.TotalDays));
			}
		}
	}

#endregion
}
