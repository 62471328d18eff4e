/*
 * Sends game analytics to the Fox plugin: a conversion on Init, lifetime-value events for
 * finishing the tutorial, reaching level 10 and buying, plus session starts. A static flag stops
 * Init from sending the conversion twice. The level-10 event is recorded in PlayerPrefs under a
 * key built from the user ID, so it is sent once per user on that device.
 */
using System;

using UnityEngine;

using JsonFx.Json;

using Cook2;

public class FoxManager : MonoBehaviour
{
	/// <summary>
	/// Static, so once set it stays set for the whole process, whichever instance called Init.
	/// </summary>
	public static bool InitOnce = false;
	
	//Analytics ID
	public static int AOS_TUTORIAL_END_ID = 8389;
	public static int AOS_LV_10_ID = 8412;
	public static int AOS_BUY_ID = 8390;
	
	public static int IOS_TUTORIAL_END_ID = 8387;
	public static int IOS_LV_10_ID = 8411;
	public static int IOS_BUY_ID = 8388;
	
	
	private static FoxManager s_Instance;
	private string FIRST_INSTALL = "FIRST_INSTALL";
	private string LV_10 = "LV_10";
	private string BUY = "BUY";
	
	public static FoxManager Instance
	{
		get
		{
			if(s_Instance == null)
				return null;
			
			return s_Instance;
		}
	}
	
	public void Init()
	{
		if(InitOnce)
			return;
		
		FoxPlugin.sendConversion();
		InitOnce = true;
	}
	
	//튜토리얼_완료
	public void SendLTv_TutorialEnd()
	{
		FoxPlugin.sendLtv(AOS_TUTORIAL_END_ID);
		
	}
	
	//레벨_달성_10
	public void SendLTv_LV_10()
	{
		string key;
		key = Single.User.ID.ToString() + LV_10;
		
		string value;
		value = PlayerPrefs.GetString(key);
		
		//값이 있다? 패스
		if(value != string.Empty)
		{
			return;
		}
		else
		{
			FoxPlugin.sendLtv(AOS_LV_10_ID);
			PlayerPrefs.SetString(Single.User.ID.ToString() + LV_10, LV_10);	
		}
	}
	
	//구매
	public void SendLtv_Buy( int _price, CGoodsType _type )
	{
		string strCurrency = string.Empty;
		
		// Goods types other than these three leave the currency empty, and it is still sent.
		switch( _type )
		{
			case CGoodsType.Cash_DOLLAR:
				strCurrency = "USD";
				break;
			
			case CGoodsType.Cash_WON:
				strCurrency = "KRW";
				break;
			
			case CGoodsType.Cash_YEN:
				strCurrency = "JPY";
				break;
		}
		
		FoxPlugin.addParameter("_currency", strCurrency);
		FoxPlugin.addParameter("_price", _price.ToString());
		FoxPlugin.sendLtv(AOS_BUY_ID);
		FoxPlugin.sendEventPurchase("purchase", null, null, null, null, string.Empty, _price, 1, strCurrency);		
	}
	
	
	public void SendSession()
	{
		FoxPlugin.sendStartSession();	
	}
}
