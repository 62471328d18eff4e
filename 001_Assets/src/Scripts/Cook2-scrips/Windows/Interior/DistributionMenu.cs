/*
 * Runs a popup over a selected food object that offers Throw for the player's own food or Eat when
 * visiting a friend. Open stores the object's unique id, places the popup by zoom level, chooses
 * which controls appear and wires both buttons to onSelectedButtons. Close hides the popup by
 * scaling it to zero and unwires the buttons. Each server request waits in a coroutine until no
 * other web send is pending, then listens on the shared "common web complete" event. Its handler
 * then dispatches a FoodEvent or updates the friend and gacha state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

public class DistributionMenu : BaseUIObject
{
	/// <summary>
	/// String table index of the confirmation text shown in the warning panel before food is
	/// thrown.
	/// </summary>
	private const uint STRING_INDEX_QUESTION_RESTORE_FOOD = 3030002;
	
	public BaseUIButton Button_Throw;
	public BaseUIButton Button_Eat;
	public Text Text_EatAmount;
	public Image Image_AmountBackground;
	public Text Text_Amount;
	public GameObject m_FriendFoodInfo;
	public Sprite[] m_SpriteMainIcon;
	public Sprite[] m_SpriteFoodIcon;
	public Text m_TextRecipeName;
	public Image m_ImageMain;
	public Image m_ImageFood;
	public Image m_ImageTheme;
	
	/// <summary>
	/// Awake sets this to true so that the Close call in Start passes its guard and hides the
	/// popup. Open and Close each act only from the opposite state.
	/// </summary>
	private bool m_isOpened;
	private string m_eventType = string.Empty;
	private ulong m_selectedObjectUniqueID = 0;
	private LayerModeType m_prevTouchMode;
	
	/// <summary>
	/// Divided by the camera zoom ratio in SetObjectPos to lift the popup above the object; at zoom
	/// 2 the lift is 5 units.
	/// </summary>
	private const float HEIGHT_VALOCITY = 10f;
	private const float AVERAGE_Y_POS = -124.0f;
	/// <summary>
	/// Maps a zoom scale rounded to one decimal onto a local y position; Open adds ADJUST_Y_POS to
	/// the value it finds.
	/// </summary>
	private Dictionary<float, float> adjustdic = new Dictionary<float, float>();
	private const float ADJUST_Y_POS = 8.0f;
	
	//////////////////////////////////////////////////////////////////////////////////

	Transform m_transform
	{
		get
		{
			if (null == ptransform)
			{
				ptransform = this.gameObject.GetComponent<Transform>();
			}
			return ptransform;
		}
	}
	Transform ptransform;
	
	//////////////////////////////////////////////////////////////////////////////////
	
	// Use this for initialization
	public override void Awake()
	{
		base.Awake();
		
		m_isOpened = true;
		m_selectedObjectUniqueID = 0;
		
		// Keys run from 0.5 to 4.0 in steps of 0.1. Higher zoom gives a lower y, levelling off at
		// -178 from 3.3 upward; a repeated key would make Dictionary.Add throw.
		adjustdic.Add(0.5f, -88.0f);
		adjustdic.Add(0.6f, -107.0f);
		adjustdic.Add(0.7f, -123.0f);
		adjustdic.Add(0.8f, -127.0f);
		adjustdic.Add(0.9f, -138.0f);
		adjustdic.Add(1.0f, -139.0f);
		adjustdic.Add(1.1f, -140.0f);
		adjustdic.Add(1.2f, -142.0f);
		adjustdic.Add(1.3f, -146.0f);
		adjustdic.Add(1.4f, -150.0f);
		adjustdic.Add(1.5f, -154.0f);
		adjustdic.Add(1.6f, -157.0f);
		adjustdic.Add(1.7f, -159.0f);
		adjustdic.Add(1.8f, -161.0f);
		adjustdic.Add(1.9f, -163.0f);
		adjustdic.Add(2.0f, -165.0f);
		adjustdic.Add(2.1f, -167.0f);
		adjustdic.Add(2.2f, -169.0f);
		adjustdic.Add(2.3f, -171.0f);
		adjustdic.Add(2.4f, -173.0f);
		adjustdic.Add(2.5f, -174.0f);
		adjustdic.Add(2.6f, -175.0f);
		adjustdic.Add(2.7f, -176.0f);
		adjustdic.Add(2.8f, -176.0f);
		adjustdic.Add(2.9f, -176.0f);
		adjustdic.Add(3.0f, -177.0f);
		adjustdic.Add(3.1f, -177.0f);
		adjustdic.Add(3.2f, -177.0f);
		adjustdic.Add(3.3f, -178.0f);
		adjustdic.Add(3.4f, -178.0f);
		adjustdic.Add(3.5f, -178.0f);
		adjustdic.Add(3.6f, -178.0f);
		adjustdic.Add(3.7f, -178.0f);
		adjustdic.Add(3.8f, -178.0f);
		adjustdic.Add(3.9f, -178.0f);
		adjustdic.Add(4.0f, -178.0f);
	}
	
	public override void Start()
	{
		base.Start();
		Close();
	}
	
	//클릭을 막거나 활성화.
	public override void SetEnable(bool _enable)
	{
		// The buttons are toggled along with the base so that touches on either are blocked while
		// the popup is closed or busy.
		base.SetEnable(_enable);
		
		Button_Throw.SetEnable(_enable);
		Button_Eat.SetEnable(_enable);
	}
		
	//UnityEngine.UI.Button의 IsIntersect가 Public이라 roundIsButton의 IsIntersect가 안먹힘.
	//이를 Override해서 Public으로 재정의.
	public override bool IsIntersect(Vector2 _touchPosByCanvas)
	{
		// Hit-tests only while enabled and visible, trying Throw first and Eat only if Throw
		// missed.
		bool result = false;
		if ((false != IsEnable()) && (false != IsVisible()))
		{
			result = Button_Throw.IsIntersect(_touchPosByCanvas);
			if (false == result)
			{
				result = Button_Eat.IsIntersect(_touchPosByCanvas);
			}
		}
		return result;
	}
	
	public void Open(ulong _uid)
	{
		if (false == m_isOpened)
		{
			if (false == m_selectedObjectUniqueID.Equals(_uid))
			{
				m_selectedObjectUniqueID = _uid;
			}
			
			m_isOpened = true;
			// The popup is hidden and shown through scale alone, so its game object stays active.
			m_transform.localScale = new Vector3 (1, 1, 1);
			
			float zoomRatio = Single.Input.GetZoomScale();
			Vector3 localpos = m_transform.localPosition;
			// Example: a zoom scale of 1.23 rounds to 1.2, which maps to -142, so y = -134 after
			// the 8-unit adjustment.
			localpos.y = AdjustYPosByZoomRatio(zoomRatio) + ADJUST_Y_POS;
			m_transform.localPosition = localpos;
				
			Button_Eat.AddEventListener("selected", onSelectedButtons);
			Button_Throw.AddEventListener("selected", onSelectedButtons);
			
			// While visiting a friend only Eat is offered and the own-food amount is hidden;
			// otherwise only Throw and its amount show.
			if (Single.User.IsVisitFriend())
			{
				Button_Eat.gameObject.SetActive(true);
				Button_Throw.gameObject.SetActive (false);
				Image_AmountBackground.gameObject.SetActive(false);
				Text_Amount.gameObject.SetActive(false);

				bool isNotQuestFood = true;
				// The recipe info stays hidden when the selected layer object belongs to any quest
				// icon entry.
				foreach (QuestIconInfo info in Single.User.m_DicQuestIconPos.Values)
				{
					if (info.m_Object == LayerManager.Instance.GetSelectedObject())
					{
						isNotQuestFood = false;
						break;
					}
				}
				
				if (isNotQuestFood)
				{
					m_FriendFoodInfo.SetActive(true);
					UpdateFriendFoodInfo();
				}
				else
				{
					m_FriendFoodInfo.SetActive(false);
				}
			}
			else
			{
				Button_Eat.gameObject.SetActive(false);
				Button_Throw.gameObject.SetActive (true);
				Image_AmountBackground.gameObject.SetActive(true);
				Text_Amount.gameObject.SetActive(true);

				m_FriendFoodInfo.SetActive(false);
			}
			SetEnable(true);
			
			UpdateAmount();

			DispatchEvent(new BaseEvent("opened", this.gameObject));
		}
	}
	
	public void UpdateFriendFoodInfo()
	{
		// Looks up the stored object's food info and its recipe row, then sets the name and the
		// category, food-type and theme icons.
		CUserFoodInfo foodinfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		RecipeData recipeData = Single.Table.GetRecipeData ((int)foodinfo.RecipeID);
		
		m_TextRecipeName.text = StringUtility.InsertNewLine2(recipeData.name, 20);
		UpdateMainIcon(recipeData.mainCategory);
		UpdateFoodIcon(recipeData.foodCategory);

		UpdateThemeIcon(recipeData.themeID);


	}

	public void UpdateMainIcon(CRecipeCategory recipeCategory)
	{
		// Blue, Green, Red and All use sprite slots 0 to 3. A short array or any other category
		// keeps the previous sprite, and visibility follows whether a sprite is set.
		switch (recipeCategory)
		{
		case CRecipeCategory.Blue:
			if (m_SpriteMainIcon.Length >= 1)
			{
				m_ImageMain.sprite = m_SpriteMainIcon[0];
			}
			break;
		case CRecipeCategory.Green:
			if (m_SpriteMainIcon.Length >= 2)
			{
				m_ImageMain.sprite = m_SpriteMainIcon[1];
			}
			break;
		case CRecipeCategory.Red:
			if (m_SpriteMainIcon.Length >= 3)
			{
				m_ImageMain.sprite = m_SpriteMainIcon[2];
			}
			break;
		case CRecipeCategory.All:
			if (m_SpriteMainIcon.Length >= 4)
			{
				m_ImageMain.sprite = m_SpriteMainIcon[3];
			}
			break;
		}

		m_ImageMain.SetVisible(m_ImageMain.sprite != null);
		
	}

	public void UpdateFoodIcon(CRecipeFoodCategory recipeFoodCategory)
	{
		// Appetizer through Beverage use slots 0 to 5. All clears the sprite so the image hides,
		// while a short array keeps the earlier sprite.
		switch (recipeFoodCategory)
		{
		case CRecipeFoodCategory.Appetizer:
			if (m_SpriteFoodIcon.Length >= 1)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[0];
			}
			break;
		case CRecipeFoodCategory.Soup:
			if (m_SpriteFoodIcon.Length >= 2)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[1];
			}
			break;
		case CRecipeFoodCategory.Main_1:
			if (m_SpriteFoodIcon.Length >= 3)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[2];
			}
			break;
		case CRecipeFoodCategory.Main_2:
			if (m_SpriteFoodIcon.Length >= 4)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[3];
			}
			break;
		case CRecipeFoodCategory.Dessert:
			if (m_SpriteFoodIcon.Length >= 5)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[4];
			}
			break;
		case CRecipeFoodCategory.Beverage:
			if (m_SpriteFoodIcon.Length >= 6)
			{
				m_ImageFood.sprite = m_SpriteFoodIcon[5];
			}
			break;
		case CRecipeFoodCategory.All:
			m_ImageFood.sprite = null;
			break;
		}

		m_ImageFood.SetVisible(m_ImageFood.sprite != null);
	}

	public void UpdateThemeIcon(int themeID)
	{
		m_ImageTheme.SetVisible(false);
		ThemeInfo info = Single.Table.GetThemeInfo((uint)themeID);

		// Theme ids 0 and 10 show no icon. Any other id loads a sprite by name, such as
		// "Icon_theme_5" for id 5, and shows it only if it exists.
		if (false == themeID.Equals(0) && false == themeID.Equals(10))
		{
			string iconname = "Icon_theme_" + themeID;
			m_ImageTheme.sprite = Single.Resource.GetSprite(iconname);
			m_ImageTheme.SetVisible(m_ImageTheme.sprite != null);
		}
		else
		{
			m_ImageTheme.SetVisible(false);
		}
	}

	/// <summary>
	/// Rounds in decimal, where ties go to even, so 1.25 becomes 1.2, then looks the result up in
	/// adjustdic. A ratio with no table entry returns the rounded ratio itself.
	/// </summary>
	private float AdjustYPosByZoomRatio(float _ratio)
	{
		float result = ADJUST_Y_POS;
		decimal changedRatio = System.Convert.ToDecimal(_ratio);
		result = (float)(System.Math.Round(changedRatio, 1));
		if (adjustdic.ContainsKey(result))
		{
			return adjustdic[result];
		}
		return result;
	}
	
	public void Close()
	{
		// Acts only while open. The chef menu flag is cleared on every close, and the layer always
		// returns to work mode.
		if (true == m_isOpened)
		{
			Single.UIRestaurant.Menu_Chef.IsStartGonroOrDistribution = false;

			m_isOpened = false;
			m_transform.localScale = new Vector3 (0, 0, 1);
			SetEnable(false);

			Button_Eat.RemoveEventListener("selected", onSelectedButtons);
			Button_Throw.RemoveEventListener("selected", onSelectedButtons);

			//손님 방문 중 배분한 음식 선택하는 오류 수정
			AddEventListener ("close", onCheckClose);


			// onCheckClose is registered just before this dispatch and removes itself when it
			// runs.
			DispatchEvent(new BaseEvent("close", this.gameObject));
			LayerManager.Instance.SetLayerMode(LayerModeType.LayerWork);

		}
	}

	public bool IsOpened()
	{
		return m_isOpened;
	}
	
	public void UpdateAmount()
	{
		string amountStr = string.Empty;
		// The text stays blank when no object is selected. Amounts are capped at 99999; above 10
		// "{0:0,0}" adds group separators, so 12345 shows as 12,345 under a culture that uses
		// commas.
		if (0 < m_selectedObjectUniqueID)
		{
			int amount = 0;
			if (FoodStateManager.Instance.HasUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID))
			{
				amount = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID).Amount;
			}
		
			if (99999 <= amount)
			{
				amount = 99999;
			}
			
			if (10 < amount)
			{
				amountStr = string.Format("{0:0,0}", amount);
			}
			else
			{
				amountStr = amount.ToString();
			}
		}
		
		// 텍스트 변경이 있을 때 만
		if (false == Text_Amount.text.Equals(amountStr))
		{
			Text_Amount.text = amountStr;
		}
		
		//먹일 수 있는 횟수 업뎃
		if (Single.User.IsVisitFriend())
		{
			CUserFriendInfo _friendinfo = Single.User.GetSelectedFriendInfo();
			if (SelectServerSetting.m_ShowLog) Debug.Log("_friendinfo.EatFoodRemainCount = " + _friendinfo.EatFoodRemainCount);
			// Friend-type entries allow 2 eats and other types 1. The label shows that limit minus
			// EatFoodRemainCount, floored at 0, and the count goes up by one after each successful
			// eat.
			if (_friendinfo.Type == CFriendType.Friend)
			{
				int count = 2 - _friendinfo.EatFoodRemainCount;
				if (count < 0)
				{
					count = 0;
				}

				Text_EatAmount.text = count.ToString();
			}
			else
			{
				int count = 1 - _friendinfo.EatFoodRemainCount;
				if (count < 0)
				{
					count = 0;
				}
				
				Text_EatAmount.text = count.ToString();
			}

		}
	}

	public void SetObjectPos(Vector3 _objectPos)
	{
		Vector3 objectPos = m_transform.localPosition;
		objectPos.x = _objectPos.x;
		// Keeps z, follows the object's x, and raises y by HEIGHT_VALOCITY over the zoom ratio.
		// The transform is written only when the position changes.
		objectPos.y = _objectPos.y + (HEIGHT_VALOCITY / CameraManager.Instance.GetZoomRatio());
		if (false == m_transform.localPosition.Equals(objectPos))
		{
			m_transform.localPosition = objectPos;
		}
	}
	
	private void onSelectedButtons(BaseEvent _event)
	{
		CUserFoodInfo foodinfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		
		ulong FoodUniqueID = foodinfo.FoodUniqueID;
		
		DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (SelectServerSetting.m_ShowLog) Debug.Log("RecipeDispose Button Event = " + target.name);
		
		if(null != target)
		{
			// Disables the popup at once so further taps are ignored while the action runs; the
			// Throw branch enables it again when it shows the confirmation.
			SetEnable(false);
			if (target == Button_Eat)
			{
				// With a non-empty auth token the eat goes to the server; otherwise an empty
				// FoodEvent carrying the current m_eventType is dispatched.
				if (!Single.User.AuthToken.Equals(string.Empty))
				{
					CUserFoodInfo friendfoodinfo = FoodStateManager.Instance.GetFriendFoodInfoByOjbectUniqueID(LayerManager.Instance.TempFriendFoodUid);

					CUserFriendInfo _friendinfo = Single.User.GetSelectedFriendInfo();

					if (_friendinfo.Type == CFriendType.Friend)
					{
						int count = 2 - _friendinfo.EatFoodRemainCount;
						if (count < 0)
						{
							count = 0;
						}
						
						Text_EatAmount.text = count.ToString();
					}
					else
					{
						int count = 1 - _friendinfo.EatFoodRemainCount;
						if (count < 0)
						{
							count = 0;
						}
						
						Text_EatAmount.text = count.ToString();
					}
					
					int leftfoodcount = 0;

					if (_friendinfo.Type == CFriendType.Friend)
					{
						leftfoodcount = (2 - _friendinfo.EatFoodRemainCount);
					}
					else
					{
						leftfoodcount = (1 - _friendinfo.EatFoodRemainCount);
					}
					
					// Sends only when eats remain and the friend food has a recipe; otherwise a
					// message box opens and the popup closes. Example: a non-friend type at count
					// 1 leaves 0, so the message path runs.
					if (0 < leftfoodcount && 0 < friendfoodinfo.RecipeID)
					{
						if (SelectServerSetting.m_ShowLog) Debug.Log("food eat");
						StartCoroutine(CheckRequestEattingFoodBySocial(friendfoodinfo.RecipeID, (int)_friendinfo.FriendUID));
					}
					else
					{
						Single.UIRestaurant.OpenMessageBox(10010079, MESSAGE_BOX_TYPE.OK, null);
						
						Close();
					}
				}
				else
				{
					List<ulong> listFoodUids = new List<ulong>();
					DispatchEvent(new FoodEvent(m_eventType, gameObject, listFoodUids, 0, 0, false, false));
				}
			}
			else if( target == Button_Throw)
			{
				CUserFoodInfo _foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
				// Zero amount closes without asking. Otherwise the warning panel asks for
				// confirmation, and the throw itself is sent only through RequestThrowFood.
				if (0 == _foodInfo.Amount)
				{
					Close();
					return;
				}
				
				SetEnable( true);
				
				Single.UIRestaurant.m_WarningMessage = WarningMessageText.THROW_THE_FOOD;
                Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false, false, string.Empty, true, false, string.Empty);
                Single.UIPanel.Get<WarningPanel>().SetMessage(Single.Table.GetString(STRING_INDEX_QUESTION_RESTORE_FOOD));
				
            }
        }
    }
	
	public void RequestThrowFood()
	{
		// Zero amount closes the popup; otherwise a loading panel stays up until
		// onCompleteThrowFood closes it.
		ulong FoodUniqueID = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID).FoodUniqueID;
		
		CUserFoodInfo _foodInfo = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID(m_selectedObjectUniqueID);
		if (0 == _foodInfo.Amount)
		{
			Close();
			return;
		}
		
		
		Single.UIGlobal.OpenLoadingPanel();
		
		StartCoroutine(CheckRequestThrowFood(FoodUniqueID));
	}
	
	IEnumerator CheckRequestThrowFood(ulong _fooduniqueid)
	{
		// Polls once per frame until no web send is pending. The completion listener is added
		// before the request goes out.
		while(0 < Single.Web.GetServerSendCount())
		{
			yield return null;
		}
		
		if(0 == Single.Web.GetServerSendCount())
		{
			Single.Web.AddEventListener("common web complete", onCompleteThrowFood);
			Single.Web.RequestThrowFood( _fooduniqueid, Single.Web.GetProtocolSeq());
		}
	}
	
	public void SetLayerMode()
	{
		LayerManager.Instance.SetLayerMode(m_prevTouchMode);
		Close();
		InputManager.Instance.m_Locked = false;
	}
	
	private void onCompleteThrowFood(BaseEvent _event)
	{
		string resultPacket = Single.Web.GetStringResultData(PROTODEF.ThrowFood);
		Res_ThrowFood packet = GameReceivePacket.ResponsePacketData<Res_ThrowFood>(resultPacket);
		// On a null packet, a nonzero result or an empty response, it closes the loading panel,
		// removes the listener and leaves the popup as it was. Both paths remove the listener
		// because the event is shared.
		if (null == packet || 0 != packet.Result || string.IsNullOrEmpty(resultPacket))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", onCompleteThrowFood);
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", onCompleteThrowFood);
		
		m_eventType = "food throw";
		
		LayerManager.Instance.SetLayerMode(m_prevTouchMode);
		
		Single.UIGlobal.CloseLoadingPanel();
		
		List<ulong> listFoodUids = new List<ulong>();
		listFoodUids.Add(packet.FoodUniqueId);
		// Reports the thrown food by the unique id the server returned, together with the user's
		// selected recipe id.
		DispatchEvent(new FoodEvent(m_eventType, gameObject, listFoodUids, 0, (uint)(Single.User.GetSelectedRecipeID()), false, false));
	}
	
	IEnumerator CheckRequestEattingFoodBySocial(uint _recipeid, int _socialuserid)
	{
		while (0 < Single.Web.GetServerSendCount())
		{
			yield return null;
		}
		
		if (0 == Single.Web.GetServerSendCount())
		{
			Single.Web.AddEventListener("common web complete", onCompleteEattingFoodBySocial);
			Single.Web.RequestEattingFoodBySocial(Single.Web.GetProtocolSeq(), _recipeid, _socialuserid);
		}
	}
	
	private void onCompleteEattingFoodBySocial(BaseEvent _event)
	{
		string resultPacket = Single.Web.GetStringResultData(PROTODEF.EattingFoodBySocial);
		Res_EattingFoodBySocial packet = GameReceivePacket.ResponsePacketData<Res_EattingFoodBySocial>(resultPacket);
		if (null == packet || 0 != packet.Result || string.IsNullOrEmpty(resultPacket))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteEattingFoodBySocial);
			return;
		}
		
		Single.Web.RemoveEventListener("common web complete", onCompleteEattingFoodBySocial);
		
		LayerManager.Instance.AddFriendFoodToEat (LayerManager.Instance.TempFriendObject);
		m_eventType = "food eat";
		
		CUserFriendInfo _friendinfo = Single.User.GetSelectedFriendInfo();
		// Records the eat on the friend entry and stores it both in the friend list and as the
		// selected friend, so later counts use the new value.
		_friendinfo.EatFoodRemainCount = _friendinfo.EatFoodRemainCount + 1;
		Single.User.ChangeFriendInfo(_friendinfo);
		Single.User.SetSelectedFriendInfo(_friendinfo, false);
		LayerManager.Instance.getInteriorLayer().EffectUpMoveGachaPoint(LayerManager.Instance.GetSelectedDistribution(), "+" + 10.ToString());
		
		if (SelectServerSetting.m_ShowLog) Debug.Log("_friendinfo.EatFoodRemainCount = " + _friendinfo.EatFoodRemainCount);
		
		// This label shows the incremented count itself, floored at 0, not the remaining count
		// that UpdateAmount computes.
		if (_friendinfo.EatFoodRemainCount < 0)
		{
			_friendinfo.EatFoodRemainCount = 0;
		}
		
		Text_EatAmount.text = _friendinfo.EatFoodRemainCount.ToString();

		CharacterManager.Instance.SpawnPecoriToEat(CharacterState.SpawnToEat, PecoriState.DEFAULT);

		Close();
		
		Single.User.GachaPoint = packet.TotalGachaPoint;
	}

	//손님 방문 중 배분한 음식 선택하는 오류 수정
	private void onCheckClose(BaseEvent _event)
	{
		RemoveEventListener ("close", onCheckClose);
		// Deactivates the game object only if the popup still reports open and the layer is in
		// work mode.
		if (true == IsOpened() && LayerModeType.LayerWork == LayerManager.Instance.GetLayerMode())
		{
			this.gameObject.SetActive (false);
		}
	}

}
