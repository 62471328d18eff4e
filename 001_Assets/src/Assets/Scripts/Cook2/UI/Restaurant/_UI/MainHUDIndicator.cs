/*
 * Groups the main HUD's user info, body point, cook point, ruby and coin indicators and forwards
 * value updates to them. Visibility changes are applied to the whole group at once. Touch hit
 * tests check the four value indicators in a fixed order, leaving out the user info panel. The
 * remaining methods pass straight through to the child indicator they name.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainHUDIndicator : BaseUIObject {
    public Cook2.Restaurant.UserInfoIndicator Indicator_UserInfo;
    public BodyPointIndicator Indicator_BodyPoint;
    public CookPointIndicator Indicator_CookPoint;
    public RubyIndicator Indicator_Ruby;
    public CoinIndicator Indicator_Coin;

	private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
	/// <summary>
	/// Built lazily on first access, so the hit-test list is filled even if no Start has run; it
	/// refills only while it is empty.
	/// </summary>
	private List<BaseUIObject> m_uiObjectList
	{
		get
		{
			if(uiObjectList.Count == 0)
			{
				this.uiObjectList.Add(Indicator_BodyPoint);
				this.uiObjectList.Add(Indicator_CookPoint);
				this.uiObjectList.Add(Indicator_Ruby);
				this.uiObjectList.Add(Indicator_Coin);
			}
			
			return uiObjectList;
    	}
	}

	public override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// The flag goes to the base SetEnable and to SetVisible on all five child indicators.
	/// </summary>
	public override void SetVisible(bool _enable)
	{
		base.SetEnable (_enable);

        Indicator_UserInfo.SetVisible(_enable);
		Indicator_BodyPoint.SetVisible(_enable);
		Indicator_CookPoint.SetVisible(_enable);
		Indicator_Ruby.SetVisible(_enable);
        Indicator_Coin.SetVisible(_enable);
	}

	/// <summary>
    /// IntersectByCollider 대체
    /// 마우스, 터치 인식
    /// </summary>
    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
		// Only a HUD that is both visible and enabled reports hits. The first indicator containing
		// the point ends the search and, when logging is on, its name is written to the log.
		bool result = false;
        // 각 UI AABB 체크하여 몬지않에 겹쳤는지 판단
		if(this.IsVisible() && this.IsEnable())
		{
			for(int i = 0; i < m_uiObjectList.Count; i++)
			{
                result = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);
				if(result)
				{
                    if(SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("main indicator obj " + m_uiObjectList[i].name);    
                    }     
                    
					break;
				}
			}
		}
		
		return result;
    }

    public void SetUserExpValue(int _startValue, uint _currentValue, int _totalValue)
    {
        // The current value arrives as uint and is cast to int before it reaches the user info
        // indicator.
        Indicator_UserInfo.SetUserExp(_startValue, (int)_currentValue, _totalValue);
    }

    public void SetVitalValue(int _currentValue, int _totalValue)
	{
        Indicator_BodyPoint.SetBodyPoint(_currentValue, _totalValue);        
    }

    public void SetCookPointValue(int _currentValue, int _totalValue) 
	{
        Indicator_CookPoint.SetCookPoint(_currentValue, _totalValue);
    }

    public void SetBodyPointAfterCharge()
    {
        Indicator_BodyPoint.SetAfterCharge();
    }
    
    public void SetBodyPointWindowEnable(bool enable)
    {
        Indicator_BodyPoint.SetWindowEnable(enable);
    }

    public void CheckBodyPointMakanaiOn()
    {
        Indicator_BodyPoint.CheckMakanaiOn();
    }

    public void SetCookPointAfterCharge(bool _bath = false)
    {
        Indicator_CookPoint.SetAfterCharge(_bath);
    }

    public void SetCookPointWindowEnable(bool enable)
    {
        Indicator_CookPoint.SetWindowEnable(enable);
    }

    public void CheckCookPointCharge()
    {
        Indicator_CookPoint.CheckCharge();
    }

    public void CheckCookPointDrinkOn()
    {
        Indicator_CookPoint.CheckCPDrinkOn();
    }    

    public int GetDisplayedRuby()
    {
        return Indicator_Ruby.GetRuby();
    }

    public void SetDisplayedRuby(int _ruby)
    {
        Indicator_Ruby.SetRuby(_ruby);
    }

    public int GetDisplayedCoin()
    {
        return Indicator_Coin.GetCoin();
    }

    public void SetDisplayedCoin(int _coin)
    {
        Indicator_Coin.SetCoin(_coin);
    }    
}
