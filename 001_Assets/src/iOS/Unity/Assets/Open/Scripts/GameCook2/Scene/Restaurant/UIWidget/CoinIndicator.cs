/*
 * Shows a coin count beside a button that opens the coin tab of the shop in the way the current
 * scene needs. Awake builds the hit-test list, shows zero and subscribes the button handler.
 * Destroy removes that same handler, so the two calls pair up. SetCoin rewrites the label only
 * when the value changes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;

public class CoinIndicator : BaseUIObject
{
	public UnityEngine.UI.Text Text_Coin;
	public BaseUIButton Button_Increase;

	int m_coinCount;

	List<BaseUIObject> m_uiObjectList;

	public override void Awake()
	{
		base.Awake();

		m_uiObjectList = new List<BaseUIObject>();
		// This button is the only hit-test target. The coin label's area is never tested.
		m_uiObjectList.Add(Button_Increase);

		m_coinCount = 0;
		if (Text_Coin != null)
		{
			Text_Coin.text = m_coinCount.ToString();
		}

		if (Button_Increase != null)
		{
			Button_Increase.GetComponent<Button>().onClick.AddListener(onOpenCoinShop);
		}
	}

	public void Destroy()
	{
		if (Button_Increase != null)
		{
			Button_Increase.GetComponent<Button>().onClick.RemoveListener(onOpenCoinShop);
		}
	}

	public override bool IsIntersect(Vector2 _touchPosByCanvas)
	{
		bool bIntersect = false;

		if (IsEnable())
		{
			for (int i = 0; i < m_uiObjectList.Count; ++i)
			{
				// Skips a null entry, which is what the list holds when Button_Increase is not
				// assigned.
				if (m_uiObjectList[i] == null) continue;

				bIntersect = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);
				if (bIntersect)
				{
					if (SelectServerSetting.m_ShowLog)
					{
						Debug.Log("indicator obj " + m_uiObjectList[i].name);
					}
					break;
				}
			}
		}

		return bIntersect;
	}

	public void SetCoin(int _coin)
	{
		// Skips the text write when the value is unchanged. For example, calling SetCoin(120)
		// twice updates the label once.
		if (!m_coinCount.Equals(_coin))
		{
			m_coinCount = _coin;
			Text_Coin.text = m_coinCount.ToString();
		}
	}

	public int GetCoin()
	{
		return m_coinCount;
	}

	private void onOpenCoinShop()
	{
        // Ignores taps made while more than one finger is down.
        if (Input.touchCount > 1) return;

        // Only the Town and Restaurant scenes react. In any other scene the tap does nothing.
        if (Single.Scene.GetCurrentScene() == eSceneType.Town)
        {
            Single.UIPanel.Get<ShopView_MainWindow>().SetMenuTab(CShopMenuTabType.Coin);
        }
        else if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            // In the restaurant nothing opens in TakeAPicture mode. Otherwise an already open shop
            // switches to the coin tab instead of opening the panel again.
            if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture) == false)
            {
                if (Single.UIPanel.Get<ShopPanel>().IsOpened())
                {
                    Single.UIPanel.Get<ShopPanel>().ChangeTab(CShopMenuTabType.Coin);
                }
                else
                {
                    Single.UIPanel.OpenShopPanel(CShopMenuTabType.Coin);
                }
            }
        }
	}
}
