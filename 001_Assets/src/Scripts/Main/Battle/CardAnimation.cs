/*
 * Drives one gacha result card, which starts face down as one of several coloured back buttons and
 * flips to reveal a RecipeCardIndicator showing the prize. Callers use Reset to close the card and
 * choose whether taps may flip it, then SetCardInfo to pick the back and fill the indicator, then
 * OpenCard; otherwise the player taps the back. The flip ends in onComplete_OpenAnimation, which
 * marks the card Opened, raises onOpened and may show a coloured glow. m_ShowGlow and cardType
 * carry the choice from SetCardInfo to that point.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CardAnimation : MonoBehaviour
{
	[Serializable]
	public class CardEvent : UnityEvent<CardAnimation>
	{
	}

	public enum State
	{
		Closed,
		Opened
	}

	public enum Type
	{
		Normal,
		Silver,
		Cyan,
		Gold,
		Etc,
		Etc_Gold,
		Violet
	}

	/// <summary>
	/// Chosen by SetCardType. OpenCard uses it to know which back to flip, and the open step uses
	/// it to pick the glow sprite.
	/// </summary>
	public CardAnimation.Type cardType;

	public CardAnimation.State cardState;

	public UnityEngine.UI.Button Button_NormalCard;

	public UnityEngine.UI.Button Button_SilverCard;

	public UnityEngine.UI.Button Button_CyanCard;

	public UnityEngine.UI.Button Button_GoldCard;

	public UnityEngine.UI.Button Button_VioletCard;

	public UnityEngine.UI.Image Image_Glow;

	public Sprite Silver;

	public Sprite Green;

	public Sprite Violet;

	public Sprite Gold;

	public RecipeCardIndicator Indicator_OpendCard;

	/// <summary>
	/// Set by Reset. While it is false, taps on any back are ignored and only OpenCard can flip the
	/// card.
	/// </summary>
	private bool m_useCardClick;

	/// <summary>
	/// Set by SetCardInfo for 5-star recipes and for objects with a possession limit. It is cleared
	/// once the glow has been shown.
	/// </summary>
	private bool m_ShowGlow;

	public CardAnimation.CardEvent onOpened = new CardAnimation.CardEvent();

	/// <summary>
	/// Its sprite is the fallback back image for the silver-style types when SetCardType gets no
	/// sprite.
	/// </summary>
	public UnityEngine.UI.Image OriginSilverBackSprite;

	private void OnEnable()
	{
		this.Button_NormalCard.onClick.AddListener(new UnityAction(this.onClick_NormalCard));
		this.Button_SilverCard.onClick.AddListener(new UnityAction(this.onClick_SilverCard));
		this.Button_CyanCard.onClick.AddListener(new UnityAction(this.onClick_CyanCard));
		this.Button_GoldCard.onClick.AddListener(new UnityAction(this.onClick_GoldCard));
		if (this.Button_VioletCard != null)
		{
			this.Button_VioletCard.onClick.AddListener(new UnityAction(this.onClick_VioletCard));
		}
	}

	/// <summary>
	/// UnityAction delegates built from the same method and target compare equal, so these new
	/// delegates remove the ones added in OnEnable.
	/// </summary>
	private void OnDisable()
	{
		this.Button_NormalCard.onClick.RemoveListener(new UnityAction(this.onClick_NormalCard));
		this.Button_SilverCard.onClick.RemoveListener(new UnityAction(this.onClick_SilverCard));
		this.Button_CyanCard.onClick.RemoveListener(new UnityAction(this.onClick_CyanCard));
		this.Button_GoldCard.onClick.RemoveListener(new UnityAction(this.onClick_GoldCard));
		if (this.Button_VioletCard != null)
		{
			this.Button_VioletCard.onClick.RemoveListener(new UnityAction(this.onClick_VioletCard));
		}
	}

	public void Reset(bool _useCardClick = true)
	{
		this.cardState = CardAnimation.State.Closed;
		this.m_useCardClick = _useCardClick;
		this.Indicator_OpendCard.gameObject.SetActive(false);
	}

	public void HideBackCard()
	{
		this.Button_SilverCard.gameObject.SetActive(false);
		this.Button_NormalCard.gameObject.SetActive(false);
		this.Button_CyanCard.gameObject.SetActive(false);
		this.Button_GoldCard.gameObject.SetActive(false);
		if (this.Button_VioletCard != null)
		{
			this.Button_VioletCard.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Hides every back, then shows the one for the type. Silver, Etc and Etc_Gold share the silver
	/// button and take the given sprite, falling back to OriginSilverBackSprite; if both are null,
	/// no back is shown for those types. Scales are reset to one because an earlier flip shrinks
	/// the back's X scale to zero.
	/// </summary>
	private void SetCardType(CardAnimation.Type _cardType, Sprite _sprite = null)
	{
		this.cardType = _cardType;
		this.Button_SilverCard.gameObject.SetActive(false);
		this.Button_NormalCard.gameObject.SetActive(false);
		this.Button_CyanCard.gameObject.SetActive(false);
		this.Button_GoldCard.gameObject.SetActive(false);
		if (this.Button_VioletCard != null)
		{
			this.Button_VioletCard.gameObject.SetActive(false);
		}
		if (_sprite == null)
		{
			_sprite = this.OriginSilverBackSprite.sprite;
		}
		if (_sprite == null)
		{
			this.Button_SilverCard.gameObject.SetActive(false);
		}
		else
		{
			if (_cardType == CardAnimation.Type.Etc)
			{
				this.Button_SilverCard.GetComponent<UnityEngine.UI.Image>().sprite = _sprite;
				this.Button_SilverCard.gameObject.SetActive(true);
			}
			if (_cardType == CardAnimation.Type.Etc_Gold)
			{
				this.Button_SilverCard.GetComponent<UnityEngine.UI.Image>().sprite = _sprite;
				this.Button_SilverCard.gameObject.SetActive(true);
			}
			if (_cardType == CardAnimation.Type.Silver)
			{
				this.Button_SilverCard.GetComponent<UnityEngine.UI.Image>().sprite = _sprite;
				this.Button_SilverCard.gameObject.SetActive(true);
			}
		}
		// Gold, Normal, Cyan and Violet use their own art and ignore the sprite.
		if (_cardType == CardAnimation.Type.Gold)
		{
			this.Button_GoldCard.gameObject.SetActive(true);
		}
		if (_cardType == CardAnimation.Type.Normal)
		{
			this.Button_NormalCard.gameObject.SetActive(true);
		}
		if (_cardType == CardAnimation.Type.Cyan)
		{
			this.Button_CyanCard.gameObject.SetActive(true);
		}
		if (_cardType == CardAnimation.Type.Violet && this.Button_VioletCard != null)
		{
			this.Button_VioletCard.gameObject.SetActive(true);
		}
		this.Button_SilverCard.transform.localScale = Vector3.one;
		this.Button_NormalCard.transform.localScale = Vector3.one;
		this.Button_CyanCard.transform.localScale = Vector3.one;
		this.Button_GoldCard.transform.localScale = Vector3.one;
		if (this.Button_VioletCard != null)
		{
			this.Button_VioletCard.transform.localScale = Vector3.one;
		}
		this.Image_Glow.gameObject.SetActive(false);
	}

	/// <summary>
	/// Picks the back and fills the indicator for one prize. With _extra set, only the indicator's
	/// extra-item view is filled, the glow flag is cleared and the back and type stay as they were.
	/// _itemqty is passed on only for shop items, tools and materials.
	/// </summary>
	public void SetCardInfo(CGachaGetItem _item, Cook2.CGachaItemKind _kind = Cook2.CGachaItemKind.RECIPE, int _itemqty = 0, Sprite _sprite = null, string panelName = "", bool _extra = false)
	{
		this.m_ShowGlow = false;
		if (_extra)
		{
			this.Indicator_OpendCard.SetExtraItem();
			return;
		}
		switch (_kind)
		{
		case Cook2.CGachaItemKind.RECIPE:
		{
			// A purple recipe gets the violet back whatever its rarity. Otherwise stars choose the
			// back: 5 is gold, 4 cyan, 3 silver with the given sprite, and 1 or 2 normal. Any
			// other star value makes no SetCardType call, so the back and type from the card's
			// previous use remain.
			RecipeData recipeData = Single.Table.GetRecipeData((int)_item.recipeInfo.RecipeId);
			if (recipeData.isPurpleCard)
			{
				this.SetCardType(CardAnimation.Type.Violet, null);
			}
			else
			{
				uint rareStar = (uint)_item.recipeInfo.RareStar;
				if (rareStar != 5u)
				{
					if (rareStar != 4u)
					{
						if (rareStar != 3u)
						{
							if (rareStar == 2u || rareStar == 1u)
							{
								this.SetCardType(CardAnimation.Type.Normal, null);
							}
						}
						else
						{
							this.SetCardType(CardAnimation.Type.Silver, _sprite);
						}
					}
					else
					{
						this.SetCardType(CardAnimation.Type.Cyan, null);
					}
				}
				else
				{
					this.SetCardType(CardAnimation.Type.Gold, null);
				}
			}
			// The glow depends only on stars, so a purple 5-star recipe still glows, using the
			// violet glow sprite.
			if (_item.recipeInfo.RareStar == 5u)
			{
				this.m_ShowGlow = true;
			}
			this.Indicator_OpendCard.SetRecipeInfo(_item.recipeInfo);
			break;
		}
		case Cook2.CGachaItemKind.COBJECT:
			// Objects with a possession limit of one or more get the Etc_Gold type and a glow;
			// others use the plain Etc back.
			if (_item.objectInfo.PossessionLimit >= 1)
			{
				this.SetCardType(CardAnimation.Type.Etc_Gold, _sprite);
				this.m_ShowGlow = true;
			}
			else
			{
				this.SetCardType(CardAnimation.Type.Etc, _sprite);
			}
			this.Indicator_OpendCard.SetCobjectInfo(_item.objectInfo, panelName);
			break;
		case Cook2.CGachaItemKind.SHOPITEM:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetShopItemInfo(_item.shopItemInfo, _itemqty);
			break;
		case Cook2.CGachaItemKind.PECORI:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetPecoriInfo(_item.PecoriPoint);
			break;
		case Cook2.CGachaItemKind.GOODSITEM:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetTotalGoodsInfo(_item.totalGoods);
			break;
		case Cook2.CGachaItemKind.EXP:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetExp(_item.Exp);
			break;
		case Cook2.CGachaItemKind.CHARACTER:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetCharacterInfo(_item.characterInfo);
			break;
		case Cook2.CGachaItemKind.TOOL:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetToolInfo(_item.toolData, _itemqty);
			break;
		case Cook2.CGachaItemKind.MATERIAL:
			this.SetCardType(CardAnimation.Type.Etc, _sprite);
			this.Indicator_OpendCard.SetMaterialInfo(_item.materialData, _itemqty);
			break;
		}
	}

	/// <summary>
	/// Flips the back that matches cardType; Silver, Etc and Etc_Gold all live on the silver
	/// button. For Violet with no button assigned, nothing happens, so the card stays Closed and
	/// onOpened never fires.
	/// </summary>
	public void OpenCard(bool _animationOn = true)
	{
		switch (this.cardType)
		{
		case CardAnimation.Type.Normal:
			this.PlayCardOpenAnimation(this.Button_NormalCard.gameObject, _animationOn);
			break;
		case CardAnimation.Type.Silver:
		case CardAnimation.Type.Etc:
		case CardAnimation.Type.Etc_Gold:
			this.PlayCardOpenAnimation(this.Button_SilverCard.gameObject, _animationOn);
			break;
		case CardAnimation.Type.Cyan:
			this.PlayCardOpenAnimation(this.Button_CyanCard.gameObject, _animationOn);
			break;
		case CardAnimation.Type.Gold:
			this.PlayCardOpenAnimation(this.Button_GoldCard.gameObject, _animationOn);
			break;
		case CardAnimation.Type.Violet:
			if (this.Button_VioletCard != null)
			{
				this.PlayCardOpenAnimation(this.Button_VioletCard.gameObject, _animationOn);
			}
			break;
		}
	}

	public bool IsOpened()
	{
		return this.cardState.Equals(CardAnimation.State.Opened);
	}

	/// <summary>
	/// Every tap handler follows this pattern: the tap is ignored unless Reset enabled card clicks,
	/// and otherwise the tapped back is flipped with animation.
	/// </summary>
	private void onClick_NormalCard()
	{
		if (!this.m_useCardClick)
		{
			return;
		}
		this.PlayCardOpenAnimation(this.Button_NormalCard.gameObject, true);
	}

	private void onClick_SilverCard()
	{
		if (!this.m_useCardClick)
		{
			return;
		}
		this.PlayCardOpenAnimation(this.Button_SilverCard.gameObject, true);
	}

	private void onClick_CyanCard()
	{
		if (!this.m_useCardClick)
		{
			return;
		}
		this.PlayCardOpenAnimation(this.Button_CyanCard.gameObject, true);
	}

	private void onClick_GoldCard()
	{
		if (!this.m_useCardClick)
		{
			return;
		}
		this.PlayCardOpenAnimation(this.Button_GoldCard.gameObject, true);
	}

	private void onClick_VioletCard()
	{
		if (!this.m_useCardClick || this.Button_VioletCard == null)
		{
			return;
		}
		this.PlayCardOpenAnimation(this.Button_VioletCard.gameObject, true);
	}

	/// <summary>
	/// Both scales are set to one first, so a half-finished earlier flip does not skew this one.
	/// When animated, the back shrinks to zero width in 0.1 s, then all backs hide and the face
	/// grows from zero to full width in 0.1 s, so the open step runs about 0.2 s after the call.
	/// Without animation, the swap and the open step happen at once.
	/// </summary>
	private void PlayCardOpenAnimation(GameObject closedCard, bool _AnimationOn = true)
	{
		Transform transform = closedCard.transform;
		Vector3 vector = Vector3.one;
		this.Indicator_OpendCard.transform.localScale = vector;
		transform.localScale = vector;
		if (_AnimationOn)
		{
			this.Indicator_OpendCard.transform.localScale = new Vector3(0f, 1f, 1f);
			LeanTween.scaleX(closedCard, 0f, 0.1f).setOnComplete(delegate
			{
				this.Button_SilverCard.gameObject.SetActive(false);
				this.Button_NormalCard.gameObject.SetActive(false);
				this.Button_CyanCard.gameObject.SetActive(false);
				this.Button_GoldCard.gameObject.SetActive(false);
				if (this.Button_VioletCard != null)
				{
					this.Button_VioletCard.gameObject.SetActive(false);
				}
				this.Indicator_OpendCard.gameObject.SetActive(true);
				LeanTween.scaleX(this.Indicator_OpendCard.gameObject, 1f, 0.1f).setOnComplete(delegate
				{
					this.onComplete_OpenAnimation();
				});
			});
		}
		else
		{
			this.Button_SilverCard.gameObject.SetActive(false);
			this.Button_NormalCard.gameObject.SetActive(false);
			this.Button_CyanCard.gameObject.SetActive(false);
			this.Button_GoldCard.gameObject.SetActive(false);
			if (this.Button_VioletCard != null)
			{
				this.Button_VioletCard.gameObject.SetActive(false);
			}
			this.Indicator_OpendCard.gameObject.SetActive(true);
			this.onComplete_OpenAnimation();
		}
	}

	private void onComplete_OpenAnimation()
	{
		// The state is set before onOpened fires, so listeners that call IsOpened see true.
		this.cardState = CardAnimation.State.Opened;
		this.onOpened.Invoke(this);
		// The glow flag is consumed here, so the glow shows at most once per SetCardInfo.
		if (this.m_ShowGlow)
		{
			this.m_ShowGlow = false;
			this.Image_Glow.gameObject.SetActive(true);
		}
		// A Normal card never glows, even if the flag was set. Other types swap the glow sprite;
		// for example, Cyan uses Green and Etc_Gold uses Gold.
		switch (this.cardType)
		{
		case CardAnimation.Type.Normal:
			this.Image_Glow.gameObject.SetActive(false);
			break;
		case CardAnimation.Type.Silver:
			this.Image_Glow.sprite = this.Silver;
			break;
		case CardAnimation.Type.Cyan:
			this.Image_Glow.sprite = this.Green;
			break;
		case CardAnimation.Type.Gold:
			this.Image_Glow.sprite = this.Gold;
			break;
		case CardAnimation.Type.Etc:
			this.Image_Glow.sprite = this.Silver;
			break;
		case CardAnimation.Type.Etc_Gold:
			this.Image_Glow.sprite = this.Gold;
			break;
		case CardAnimation.Type.Violet:
			this.Image_Glow.sprite = this.Violet;
			break;
		}
	}
}
