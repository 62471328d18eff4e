/*
 * Shows a horizontally scrolling list of shop IDs on a fixed pool of ShopPanelItemButton objects.
 * SetContents sizes the content from the buttons' widths, fills the buttons left to right and
 * keeps the remaining IDs in NextContentsList. During a drag, and while inertia still moves the
 * content, UpdateContents moves the button at one end of the pool to the other end and swaps its
 * ID with PrevContentsList or NextContentsList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System.Linq;
public class ShopScrollRect : BaseScrollRect
{
	public ShopPanelItemButton[] ShopItems;

	private bool HasVelocity = false;

	/// <summary>
	/// Key into DetectList of the item slot at the centre of the pool; modulo the pool size it
	/// names a button. -1 turns recycling off.
	/// </summary>
	private int CurrentCenterIndex = -1;						

	private float CurrentContentTotalWidth = 0.0f;						

	private List<uint> PrevContentsList = new List<uint>();

	private List<uint> NextContentsList = new List<uint>();

	/// <summary>
	/// Per item slot, the negated x of that slot's centre within the content.
	/// </summary>
	private Dictionary<int, float> DetectList = new Dictionary<int, float>();

	void Update()
	{
		if (HasVelocity == true)
		{
			// Flooring to hundredths makes a small positive residue such as 0.004 (0.4 floored to
			// 0) count as stopped.
			float Velocity = (Mathf.FloorToInt(m_scrollRect.velocity.x * 100.0f) * 0.01f);
			if (Velocity == 0.0f) HasVelocity = false;
			else
			{
				UpdateContents();
			}
		}
	}
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		for(int i = 0; i < ShopItems.Length; i++){
			ShopItems[i].SetEnable(_enable);
			if(_enable == true){
				if(ShopItems[i].m_ImageDisable != null){
					ShopItems[i].m_ImageDisable.gameObject.SetActive(false);
				}
			}
			else{
				if(ShopItems[i].m_ImageDisable != null){
					ShopItems[i].m_ImageDisable.gameObject.SetActive(true);
				}
			}
		}
		m_scrollRect.enabled = _enable;
	}
	/// <summary>
	///LimitMonthPayTotal과 비교하여 구입 가능/불가능 설정
	/// </summary>
	public void ModifyEnable(int limitMoney){
		// A limit of 0 enables every button that has data. Otherwise a button is disabled when its
		// price would push the month total past the limit: a total of 30000 plus a price of 5000
		// against a limit of 33000 gives 35000, so that button is disabled.
		for(int i = 0; i < ShopItems.Length; i++){
			if(ShopItems[i].Data != null){
				if(limitMoney == 0){
					ShopItems[i].SetEnable(true);
					if(ShopItems[i].m_ImageDisable != null){
						ShopItems[i].m_ImageDisable.gameObject.SetActive(false);
					}
				}
				else{
					if(Single.User.MonthPayTotal + ShopItems[i].Data.Price > limitMoney){
						ShopItems[i].SetEnable(false);
						if(ShopItems[i].m_ImageDisable != null){
							ShopItems[i].m_ImageDisable.gameObject.SetActive(true);
						}
					}
					else{
						ShopItems[i].SetEnable(true);
						if(ShopItems[i].m_ImageDisable != null){
							ShopItems[i].m_ImageDisable.gameObject.SetActive(false);
						}
					}
				}
			}
		}
	}
	public override void OnDrag(PointerEventData _data)
	{
		base.OnDrag(_data);
		UpdateContents();
	}
	public override void OnBeginDrag(PointerEventData _data)
	{
		// Selection listeners stay off for the whole drag, so releasing over a button does not
		// select it.
		base.OnBeginDrag(_data);
		EnableButtonsEvent(false);
		HasVelocity = false;
	}
	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag(_data);
		EnableButtonsEvent(true);
		HasVelocity = true;
	}

	public void SetContents(List<uint> list)
	{
		DetectList.Clear();
		EnableButtonsEvent(false);

		int Key = 0;
		int Index = 0;
		int Count = list.Count;
		CurrentContentTotalWidth = 0.0f;

		if (0 < Count)
		{
			// Slot widths cycle through the buttons' widths. Three items on 200-wide buttons give
			// keys 0, 1, 2 with values 100, -100, -300, and a total width of 600.
			while(0 < Count)
			{
				DetectList.Add(Key++, (CurrentContentTotalWidth - (ShopItems[Index].Size.x * 0.5f)) * -1.0f);

				CurrentContentTotalWidth += ShopItems[Index].Size.x;
				Count--;
				Index++;

				if (ShopItems.Length <= Index) Index = 0;
			}
		}

		Vector2 sizeDelta = m_scrollRect.content.sizeDelta;
		sizeDelta.x = CurrentContentTotalWidth;
		m_scrollRect.content.sizeDelta = sizeDelta;

		InitializeButtons(list);

		AlignContentPosition();
	}

	public void AlignContentPosition()
	{
		m_scrollRect.content.position = Vector3.zero;
		m_scrollRect.horizontalNormalizedPosition = 0.0f;
		m_scrollRect.verticalNormalizedPosition = 1.0f;
	}

	private void InitializeButtons(List<uint> _shopIDList)
	{
		List<uint> ShopIDList = _shopIDList;
		CurrentCenterIndex = Mathf.FloorToInt(ShopItems.Length * 0.5f);

		// 화면에 표시될 버튼 갯수
		for(int i = 0; i < ShopItems.Length; i++)
		{
			bool IsVisible = false;
			Vector3 ButtonPos = ShopItems[i].Position;

			if(0 < ShopIDList.Count)
			{
				if(i.Equals(0))
				{
					IsVisible = true;
					ButtonPos.x = ShopItems[i].Size.x * 0.5f;
				}
				else
				{
					IsVisible = true;
					float ButtonWidth = ShopItems[i-1].Size.x;
					Vector3 PrevButtonPos = ShopItems[i-1].Position;
					float PosX = PrevButtonPos.x + ((ButtonWidth + ShopItems[i].Size.x) * 0.5f);

					// A centre past the content width means no ID is left for this button. With
					// three 200-wide items, centres 100, 300 and 500 fit within 600, but 700 does
					// not.
					if(CurrentContentTotalWidth < PosX)
					{
						IsVisible = false;

						if (0 < CurrentCenterIndex)
							CurrentCenterIndex = -1;
					}
					ButtonPos.x = PosX;
				}

				if (true == IsVisible)
				{
					uint ShopID = ShopIDList[0];
					ShopIDList.Remove(ShopID);
					ShopItems[i].SetContent(ShopID);
				}
			}
			else CurrentCenterIndex = -1;

			ShopItems[i].Position = ButtonPos;
			ShopItems[i].SetVisible(IsVisible);
			EnableButtonsEvent(true);
		}

		// 이전 아이템 리스트 지우기
		PrevContentsList.Clear();

		// 이후 아이템 리스트에 나머지 아이템들 묶기
		NextContentsList.Clear();
		// The caller's list object, already stripped of the shown IDs, becomes NextContentsList.
		NextContentsList = ShopIDList;
	}

	private void EnableButtonsEvent(bool _enable)
	{
		for(int i = 0; i < ShopItems.Length; i++)
		{
			if(_enable)
			{
				ShopItems[i].AddEventListener("selected", OnSelectedContentCallback);
				ShopItems[i].AddEventListener("shop package group seleted", OnSelectedContentCallback);
			}
			else
			{
				ShopItems[i].RemoveEventListener("selected", OnSelectedContentCallback);
				ShopItems[i].RemoveEventListener("shop package group seleted", OnSelectedContentCallback);
			}
		}
	}

	/// <summary>
	/// update contents
	/// </summary>
	private void UpdateContents()
	{
		if (false == CurrentCenterIndex.Equals(-1))
		{
			int CurrentCenterWeapon = CurrentCenterIndex % ShopItems.Length;
			
			float Half = ShopItems[CurrentCenterWeapon].Size.x * 0.5f;
			float LeftEdge = m_scrollRect.content.anchoredPosition.x + ((m_scrollRect.transform as RectTransform).sizeDelta.x * -0.5f);
			float Detector = DetectList[CurrentCenterIndex];
			

			// Scrolled back: the rightmost button takes PrevContentsList's last ID and gives its
			// own ID to the front of NextContentsList. It then moves to the left of the leftmost
			// button.
			if ((Detector + Half) < LeftEdge && 0 < PrevContentsList.Count)
			{
				// With 5 buttons and centre 2, Right is 4 and Left is 0; with 4 buttons and centre
				// 2, Right is 3 and Left is 0.
				int Right = CurrentCenterWeapon + Mathf.FloorToInt(ShopItems.Length * 0.5f);
				if (0 == (ShopItems.Length % 2)) Right -= 1;
				if (ShopItems.Length <= Right) Right -= ShopItems.Length;

				int Left = CurrentCenterWeapon - Mathf.FloorToInt(ShopItems.Length * 0.5f);
				if (Left < 0) Left += ShopItems.Length;

				uint prevWeaponId = ShopItems[Right].Data.ShopID;
				NextContentsList.Insert(0, prevWeaponId);

				prevWeaponId = PrevContentsList[PrevContentsList.Count - 1];
				PrevContentsList.Remove(prevWeaponId);

				ShopItems[Right].SetContent(prevWeaponId);

				Vector3 screenPos = ShopItems[Right].Position;
				Vector3 PrevWeaponPos = ShopItems[Left].Position;
				screenPos.x = (PrevWeaponPos.x) - ((ShopItems[Left].Size.x + ShopItems[Right].Size.x) * 0.5f);
				ShopItems[Right].Position = screenPos;

				CurrentCenterIndex--;
			}
			else if (LeftEdge < (Detector - Half) && 0 < NextContentsList.Count)
			{
				// Scrolled forward: the mirror move. The leftmost button's ID is appended to
				// PrevContentsList, and the button takes the first ID of NextContentsList and
				// moves to the right of the rightmost button.
				int Left = CurrentCenterWeapon - Mathf.FloorToInt(ShopItems.Length * 0.5f);
				if (Left < 0) Left += ShopItems.Length;

				int Right = CurrentCenterWeapon + Mathf.FloorToInt(ShopItems.Length * 0.5f);
				if (0 == (ShopItems.Length % 2)) Right -= 1;
				if (ShopItems.Length <= Right) Right -= ShopItems.Length;

				uint nextWeaponId = ShopItems[Left].Data.ShopID;
				PrevContentsList.Add(nextWeaponId);

				nextWeaponId = NextContentsList[0];
				NextContentsList.Remove(nextWeaponId);

				ShopItems[Left].SetContent(nextWeaponId);

				Vector3 screenPos = ShopItems[Left].Position;
				Vector3 PrevWeaponPos = ShopItems[Right].Position;
				screenPos.x = (PrevWeaponPos.x) + ((ShopItems[Left].Size.x + ShopItems[Right].Size.x) * 0.5f);
				ShopItems[Left].Position = screenPos;

				CurrentCenterIndex++;
			}
		}
	}

	/// <summary>
	/// Contentsのボタン選択時
	/// </summary>
	private void OnSelectedContentCallback(BaseEvent _event)
	{
		// Selections are ignored while the list is disabled; otherwise the event is re-sent with
		// the same type and the ShopPanelItemButton as its target.
		if(IsEnable() == false) return;
		ShopPanelItemButton Button = (_event.GetTarget() as GameObject).GetComponent<ShopPanelItemButton>();
		if (Button == null) return;
		DispatchEvent(new BaseEvent(_event.GetEventType(), Button));
	}
}
