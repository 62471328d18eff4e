/*
 * Serialized view for the heads-up display: it holds the current HUD state, a coroutine state
 * machine keyed by that state, a gacha egg id, anchor positions, and the indicator and button
 * widgets that the controllers drive.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Framework.UI;
using Cook2.Lib;
using Cook2.MVC;

public class HUDView : IView
{
	public enum State : int
	{
		None,
		Restaurant,
		Town,
		Layout,
		LayoutRestaurant,
		GachaCoin,
		GachaPoint,
		GachaTicket,
		BlackGacha,
		PecoriMedal,
		Academy,
		PiyopiShop,
		MyRoom,
		ChefMode,
	}

	/// <summary>
	/// An empty subclass that fixes the generic state machine to State, so the field below can be
	/// serialized.
	/// </summary>
	[System.Serializable]
	public class StateMachine : CoroutineStateMachine<State>
	{
	}

	[HideInInspector]
	public StateMachine		m_StateMachine;
	[HideInInspector]
	public State			m_State;
	[HideInInspector]
	public uint				m_GachaEggId;

	public Vector2	m_HUDPosition = new Vector2(0.0f, 323.0f);
	/// <summary>
	/// These Vector3 literals convert implicitly to Vector2, dropping z. Each shift position sits
	/// 65 units left of its normal one: 291 becomes 226, and 532 becomes 467.
	/// </summary>
	public Vector2	m_GoodsIndicatorPosition = new Vector3(291.0f, 0.0f);
	public Vector2	m_RubyIndicatorPosition = new Vector3(532.0f, 0.0f);
	public Vector2	m_GoodsShiftIndicatorPosition = new Vector3(226.0f, 0.0f);
	public Vector2	m_RubyShiftIndicatorPosition = new Vector3(467.0f, 0.0f);

	public IndicatorView_UserInfo	m_UserInfoView;
	public IndicatorView_Ability	m_BodyPointView;
	public IndicatorView_Ability	m_CookPointView;
	public IndicatorView_Goods		m_GoodsView;
	public IndicatorView_Goods		m_RubyView;
	public CKButton					m_PremiumRemainDayButton;
	public Button					m_RestaurantButton;
	public Image					m_ProtectImage;
}
