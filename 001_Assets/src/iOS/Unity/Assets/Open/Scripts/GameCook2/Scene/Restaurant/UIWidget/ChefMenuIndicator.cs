/*
 * Drives a panel of restaurant buttons with count labels. It shows or hides the buttons as a
 * group, switches the premium button's sprites, and refreshes the labels from user and table data.
 * Touch hit testing walks a lazily built list of the ten buttons and reports whether any of them
 * contains the touch point. Awake hides the block-bath button and puts the premium button in its
 * off state before any caller toggles it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
public class ChefMenuIndicator : BaseUIObject
{
	public BaseUIButton Button_Back;
	public BaseUIButton Button_Chobap;
	public BaseUIButton Button_Preminum;
	public BaseUIButton Button_Star1;
	public BaseUIButton Button_Star2;
	public BaseUIButton Button_Makanai;
	public BaseUIButton Button_Drink;
	public BaseUIButton Button_Bath;
	public BaseUIButton Button_Background;
	public BaseUIButton Button_BlockBath;
	
	public Text Text_Star1;
	public Text Text_Star2;
	public Text Text_Makanai;
	public Text Text_Drink;
	public Text Text_Bath;
	public Text Text_Chobap;

	private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
	/// <summary>
	/// Filled on first read, so it holds the inspector-assigned buttons. It is refilled only while
	/// empty, so reassigning a button field later does not change the list.
	/// </summary>
	private List<BaseUIObject> m_uiObjectList{
		get 
		{
			if(uiObjectList.Count == 0)
			{
				uiObjectList.Add (Button_Back);
				uiObjectList.Add (Button_Chobap);
				uiObjectList.Add (Button_Preminum);
				uiObjectList.Add (Button_Star1);
				uiObjectList.Add (Button_Star2);
				uiObjectList.Add (Button_Makanai);
				uiObjectList.Add (Button_Drink);
				uiObjectList.Add (Button_Bath);
				uiObjectList.Add (Button_Background);
				uiObjectList.Add (Button_BlockBath);
			}
			return uiObjectList;
		}
	}

	public Text Text_PreminumLimitTime;
	
	public Sprite PremiumSprite_On;
	public Sprite PremiumSprite_Off;

	public Image Image_Cover;

	bool bSetNade = false;
	
	public override void Awake () 
    {
        base.Awake();
        Button_BlockBath.gameObject.SetActive(false);
        // Starts in the off state, so the limit-time label stays hidden until premium is switched
        // on.
        IsPremiumOn(false);
    }

	public bool GetNade()
	{
		return bSetNade;
	}

	/// <summary>
	/// Uses one sprite for the disabled, pressed and highlighted states and for the resting image,
	/// so the button looks the same in every state. The limit-time label is shown only when _enable
	/// is true.
	/// </summary>
	public void IsPremiumOn(bool _enable)
	{
		if(_enable)
		{
			var ss = new SpriteState();
			ss.disabledSprite = PremiumSprite_On;
			ss.pressedSprite = PremiumSprite_On;
			ss.highlightedSprite = PremiumSprite_On;
			
			Button_Preminum.GetComponent<Button>().spriteState = ss;
			Button_Preminum.GetComponent<Image>().sprite = PremiumSprite_On;
		}
		else
		{
			var ss = new SpriteState();
			ss.disabledSprite = PremiumSprite_Off;
			ss.pressedSprite = PremiumSprite_Off;
			ss.highlightedSprite = PremiumSprite_Off;
			
			Button_Preminum.GetComponent<Button>().spriteState = ss;
			Button_Preminum.GetComponent<Image>().sprite = PremiumSprite_Off;
		}
		
		Text_PreminumLimitTime.gameObject.SetActive(_enable);
	}
    
	/// <summary>
	/// When _friendvisit is true, every button except Back is hidden whatever _enable is, and the
	/// counts are not refreshed. For example, SetEnable(true, true) shows only Back.
	/// Button_BlockBath is left untouched in both branches.
	/// </summary>
	public void SetEnable(bool _enable,bool _friendvisit = false)
	{
		Button_Back.gameObject.SetActive(_enable);
		
		if(_friendvisit)
		{
			Button_Chobap.gameObject.SetActive(false);
			Button_Preminum.gameObject.SetActive(false);
			Button_Star1.gameObject.SetActive(false);
			Button_Star2.gameObject.SetActive(false);
			Button_Makanai.gameObject.SetActive(false);
			Button_Drink.gameObject.SetActive(false);
			Button_Bath.gameObject.SetActive(false);
			Button_Background.gameObject.SetActive(false);

		}
		else
		{
			Button_Chobap.gameObject.SetActive(_enable);
			Button_Preminum.gameObject.SetActive(_enable);
			Button_Star1.gameObject.SetActive(_enable);
			Button_Star2.gameObject.SetActive(_enable);
			Button_Makanai.gameObject.SetActive(_enable);
			Button_Drink.gameObject.SetActive(_enable);
			Button_Bath.gameObject.SetActive(_enable);
			Button_Background.gameObject.SetActive(_enable);

			// Runs for both true and false _enable, so the labels are already current whenever the
			// buttons are next shown.
			UpdateChefItemCount();
		}
	}


	public void UpdateChefItemCount()
	{
		// Each count label is "x" followed by the value, so a value of 3 shows "x3". The Chobap
		// label shows the meal cost with no prefix.
		Text_Star1.text = "x" + Single.User.FriendFoodAllEatStick.ToString();
		Text_Star2.text = "x"+ Single.User.FriendChefAllPalmStick.ToString();
		Text_Makanai.text = "x"+ Single.User.MakanaiTicket.ToString();
		Text_Drink.text = "x"+ Single.User.CPDrink.ToString();
		Text_Bath.text = "x"+ Single.User.BathTicket.ToString();
		Text_Chobap.text =string.Format("{0}", Single.Table.GetChefMealCost());		
	}

	/// <summary>
	/// Checks the buttons in list order and stops at the first one that reports the touch. A
	/// disabled indicator always returns false without testing any button.
	/// </summary>
	public override bool IsIntersect(Vector2 _touchPosByCanvas)
	{
		bool bIntersect = false;

		if( IsEnable() )
		{
			for(int i = 0; i < m_uiObjectList.Count; ++i)
			{
				bIntersect = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);
				if(bIntersect)
				{
					if( SelectServerSetting.m_ShowLog )
					{
						Debug.Log("indicator obj " + m_uiObjectList[i].name);
					}
					break;
				}
			}
		}

		return bIntersect;
	}
}
