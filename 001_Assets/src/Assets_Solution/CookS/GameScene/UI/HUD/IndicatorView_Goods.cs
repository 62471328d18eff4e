/*
 * Goods indicator view whose sprite and background arrays are indexed by the TYPE and BACKGROUND
 * enums, so prefab array order must match enum order. Controllers cap the displayed counts at the
 * two limits.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

public class IndicatorView_Goods : IView
{
	public enum TYPE : int
	{
		Coin,
		Ruby,
		GT,
		GP,
		BlackGacha,
		PecoriMedal,
	}

	public enum BACKGROUND : int
	{
		None,
		Button,
	}

	public readonly int LIMIT_DISPLAY_GOODS = 99999999;
	public readonly int LIMIT_DISPLAY_RUBY = 99999;

	public Text		m_ValueText;
	public Button	m_PlusButton;
	public Image	m_PlusImage;
	public Image[]	m_GoodsSprites;
	public Image	m_Background;
	public Sprite[]	m_BackgroundSprite;

	[HideInInspector]
	public Vector2	ValueTextPosition = new Vector2(-10.5f, -12.0f);
	[HideInInspector]
	public Vector2	GachaValueTextPosition = new Vector2(28.0f, -12.0f);
}
