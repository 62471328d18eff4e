/*
 * Shows one category's recipe IDs in a vertical list that reuses a fixed set of buttons. Init
 * filters and sorts the IDs, records a scroll threshold for each ID, sizes the scroll content to
 * the summed button heights and gives the first IDs to the buttons, while the rest wait in
 * m_nextUIDList. During a drag, and after release until the scroll slows, updateContents compares
 * the content offset with the threshold of the current center ID. When the offset passes it, the
 * button at one end of the ring moves to the other end and trades its ID with m_prevUIDList or
 * m_nextUIDList.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

///レシピ（匠）スクロール
public class RecipeExpertScrollRect : BaseScrollRect
{
	public RecipeExpertContent[] List_RecipeExpertContents;

	// 現在のレシピ料理タイプ
	public Cook2.CRecipeFoodCategory m_CurrentRecipeFoodCategory;

	private bool m_hasVelocity;
	/// <summary>
	/// Position in the sorted recipe list of the recipe used as the middle of the visible buttons.
	/// Taken modulo the button count it gives the button slot, and it is also the key into
	/// m_detectList. The value -1 turns recycling off.
	/// </summary>
	private int m_currentCenterIndex;
	private float m_currentButtonTotalHeight;
	/// <summary>
	/// Maps each recipe's position in the sorted list to the content offset at which recycling
	/// around it fires. Keys run from 0 to the recipe count minus one.
	/// </summary>
	private Dictionary<int, float> m_detectList = new Dictionary<int, float>();
	private List<uint> m_Recipe_ID_List = new List<uint>();
	/// <summary>
	/// IDs scrolled off above the first visible button, in list order; the last entry is the one
	/// nearest the top button. m_nextUIDList holds the IDs still below the last visible button, and
	/// its head comes next.
	/// </summary>
	private List<uint> m_prevUIDList = new List<uint>();
	private List<uint> m_nextUIDList = new List<uint>();

	public override void Awake()
	{
		base.Awake();
		m_hasVelocity = false;
		m_currentCenterIndex = -1;
		m_currentButtonTotalHeight = 0;
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="category"></param>
	public void Init(Cook2.CRecipeFoodCategory category)
	{
		m_CurrentRecipeFoodCategory = category;
		
		//任命可能リスト作成
		m_Recipe_ID_List.Clear();
		if( ProfilePanel.RecipeCookPointDataDic[m_CurrentRecipeFoodCategory].Count > 0 )
		{
			for(int i = 0; i < ProfilePanel.RecipeCookPointDataDic[m_CurrentRecipeFoodCategory].Count; i++)
			{
				uint id = ProfilePanel.RecipeCookPointDataDic[m_CurrentRecipeFoodCategory][i].RecipeId;
				// With the master flag off, only recipes whose stored cook point count is under
				// the table's maxCookPoint are listed, and IDs with no table row are dropped. With
				// it on, every ID of the category is listed.
				if (ProfileRecipeDetailPanel.IsMasterOn == false)
				{
					//種別ごとに任命可能なレシピのみ取得
					RecipeData recipeData = Single.Table.GetRecipeData((int)id);
					if(recipeData != null)
					{
						int count = Single.User.GetRecipeCookPointData(id);
						if(count < recipeData.maxCookPoint)
						{
							m_Recipe_ID_List.Add(id);
						}
					}
				}
				else
				{
					m_Recipe_ID_List.Add(id);
				}
			}
		}
		m_Recipe_ID_List.Sort();

		m_detectList.Clear();

		// Listeners are removed before the rebuild and added again in initializeButtons.
		enableButtonsEvent(false);

		int index = 0;
		int loopIndex = 0;
		int count_ = m_Recipe_ID_List.Count;
		m_currentButtonTotalHeight = 0;
		while(0 < count_)
		{
			float height = List_RecipeExpertContents[loopIndex].GetSize().y;
			// The threshold sits one and a half heights before the ID's top edge. With 100-unit
			// buttons, IDs 0, 1 and 2 get -150, -50 and 50. Heights cycle through the buttons in
			// slot order, matching the slot each ID will occupy.
			float pos = m_currentButtonTotalHeight - height * 1.5f;
			m_detectList.Add(index++, pos);
			m_currentButtonTotalHeight += height;
			count_--;
			loopIndex++;
			if(List_RecipeExpertContents.Length <= loopIndex)
			{
				loopIndex = 0;
			}
		}

		Vector2 size = m_scrollRect.content.sizeDelta;
		size.y = m_currentButtonTotalHeight;
		m_scrollRect.content.sizeDelta = size;

		initializeButtons();

		m_scrollRect.horizontalNormalizedPosition = 0;
		m_scrollRect.verticalNormalizedPosition = 1;
		m_scrollRect.content.localPosition = Vector3.zero;
	}

	/// <summary>
	/// ボタン初期化
	/// </summary>
	private void initializeButtons()
	{
		// Recycling needs more IDs than buttons. With fewer, the index is -1 and each button keeps
		// its first assignment.
		m_currentCenterIndex = Mathf.FloorToInt(List_RecipeExpertContents.Length * 0.5f);
		if(m_Recipe_ID_List != null && List_RecipeExpertContents != null && m_Recipe_ID_List.Count < List_RecipeExpertContents.Length)
		{
			m_currentCenterIndex = -1;
		}

		for(int i = 0; i < List_RecipeExpertContents.Length; i++)
		{
			List_RecipeExpertContents[i].SetVisible(true);
		}

		for(int i = 0; i < List_RecipeExpertContents.Length; i++)
		{
			bool isVisible = false;
			Vector3 localPosition = List_RecipeExpertContents[i].GetLocalPos();
			if(m_Recipe_ID_List != null && 0 < m_Recipe_ID_List.Count)
			{
				if(i.Equals(0))
				{
					isVisible = true;
					localPosition.y = List_RecipeExpertContents[i].GetSize().y * -0.5f;
				}
				else
				{
					//前のボタンを基準に配置を行う
					isVisible = true;
					float height_ = List_RecipeExpertContents[i - 1].GetSize().y;
					float pos = List_RecipeExpertContents[i - 1].GetLocalPos().y - (height_ + List_RecipeExpertContents[i].GetSize().y) * 0.5f;
					// A button whose center would fall below the content's bottom edge is hidden,
					// and recycling is switched off.
					if(pos < m_currentButtonTotalHeight * -1.0f)
					{
						//ボタンがこれ以上下に行くことはないので、不要になる
						isVisible = false;
						if(0 < m_currentCenterIndex)
						{
							m_currentCenterIndex = -1;
						}
					}
					localPosition.y = pos;
				}
			}

			if(isVisible && m_Recipe_ID_List != null && 0 < m_Recipe_ID_List.Count)
			{
				//表示要素の場合
				uint Recipe_ID = m_Recipe_ID_List[0];
				m_Recipe_ID_List.Remove(Recipe_ID);
				List_RecipeExpertContents[i].SetData(Recipe_ID);
			}

			//ボタンの位置更新
			List_RecipeExpertContents[i].SetLocalPos(localPosition);
			List_RecipeExpertContents[i].SetVisible(isVisible);
			enableButtonsEvent(true);
		}
		//リスト初期化
		m_prevUIDList.Clear();
		m_nextUIDList.Clear();

		//残りは次のデータとして保持
		for(int i = 0; i < m_Recipe_ID_List.Count; i++)
		{
			m_nextUIDList.Add(m_Recipe_ID_List[i]);
		}
		m_Recipe_ID_List.Clear();
	}

	void Update()
	{
		if(m_hasVelocity)
		{
			// Velocity is truncated to hundredths before the test. For example, 0.019 becomes 0.01
			// and ends the inertia updates, while -0.5 stays -0.5 and keeps them running.
			float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
			if(Mathf.Abs(velocity) <= 0.01f)
			{
				m_hasVelocity = false;
				return;
			}
			updateContents();
		}
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		for(int i = 0; i < List_RecipeExpertContents.Length; i++)
		{
			List_RecipeExpertContents[i].SetEnable(_enable);
		}
		m_scrollRect.enabled = _enable;
	}

	public override void OnDrag(PointerEventData _data)
	{
		base.OnDrag(_data);
		updateContents();
	}
	
	public override void OnBeginDrag(PointerEventData _data)
	{
		base.OnBeginDrag(_data);
		// Selection listeners are removed for the length of a drag. OnEndDrag restores them and
		// starts the inertia checks in Update.
		enableButtonsEvent(false);
		m_hasVelocity = false;
	}
	
	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag(_data);
		enableButtonsEvent(true);
		m_hasVelocity = true;
	}

	/// <summary>
	/// ボタン決定イベントの有効無効を設定
	/// </summary>
	/// <param name="_enable">If set to <c>true</c> enable.</param>
	private void enableButtonsEvent(bool _enable)
	{
		for(int i = 0; i < List_RecipeExpertContents.Length; i++)
		{
			if(_enable)
			{
				List_RecipeExpertContents[i].AddEventListener("selected", OnSelectedButton);
			}
			else
			{
				List_RecipeExpertContents[i].RemoveEventListener("selected", OnSelectedButton);
			}
		}
	}

	/// <summary>
	/// 表示内容更新
	/// </summary>
	private void updateContents()
	{
		// An offset below the threshold minus half the center button's height means the list moved
		// back toward the top. An offset above the threshold plus that half means it moved
		// forward. Each call moves at most one button.
		if(!m_currentCenterIndex.Equals(-1))
		{
			int centerIndex = m_currentCenterIndex % List_RecipeExpertContents.Length;
			float halfHeight = List_RecipeExpertContents[centerIndex].GetSize().y * 0.5f;
			float scrollPos = m_scrollRect.content.anchoredPosition.y;
			float detectPos = m_detectList[m_currentCenterIndex];
			if(scrollPos < detectPos - halfHeight && 0 < m_prevUIDList.Count)
			{
				//ボタンが下に行きすぎたので、上のボタンへ移動する
				int targetIndex = centerIndex + Mathf.FloorToInt(List_RecipeExpertContents.Length * 0.5f);
				if(List_RecipeExpertContents.Length % 2 == 0){
					targetIndex--;
				}
				if(List_RecipeExpertContents.Length <= targetIndex)
				{
					targetIndex -= List_RecipeExpertContents.Length;
				}
				int fromIndex = centerIndex - Mathf.FloorToInt(List_RecipeExpertContents.Length * 0.5f);
				if(fromIndex < 0)
				{
					fromIndex += List_RecipeExpertContents.Length;
				}
				//一度保存しておく
				uint contentId = List_RecipeExpertContents[targetIndex].GetRecipeID();
				// The displaced ID goes back to the front of m_nextUIDList, and the button takes
				// the last ID of m_prevUIDList, which keeps both lists in list order.
				m_nextUIDList.Insert(0, contentId);
				
				//表示するリストはデータの種類があるので、移動したボタンは新しい内容へ変更する
				contentId = m_prevUIDList[m_prevUIDList.Count - 1];
				m_prevUIDList.Remove(contentId);
				List_RecipeExpertContents[targetIndex].SetData(contentId);
				
				//上に移動するので、もう一つ上のボタンの高さ分上に表示するボタンの位置を移動する
				Vector3 localPosition = List_RecipeExpertContents[targetIndex].GetLocalPos();
				localPosition.y = List_RecipeExpertContents[fromIndex].GetLocalPos().y + (List_RecipeExpertContents[fromIndex].GetSize().y + List_RecipeExpertContents[targetIndex].GetSize().y) * 0.5f;
				List_RecipeExpertContents[targetIndex].SetLocalPos(localPosition);
				
				m_currentCenterIndex--;
			}
			else if(detectPos + halfHeight < scrollPos && 0 < m_nextUIDList.Count)
			{
				//ボタンが上に行きすぎたので、下のボタンへ移動する
				int targetIndex = centerIndex - Mathf.FloorToInt(List_RecipeExpertContents.Length * 0.5f);
				if(targetIndex < 0)
				{
					targetIndex += List_RecipeExpertContents.Length;
				}
				int fromIndex = centerIndex + Mathf.FloorToInt(List_RecipeExpertContents.Length * 0.5f);
				if(List_RecipeExpertContents.Length % 2 == 0){
					fromIndex--;
				}
				if(List_RecipeExpertContents.Length <= fromIndex)
				{
					fromIndex -= List_RecipeExpertContents.Length;
				}
				
				//一度保存しておく
				uint contentId = List_RecipeExpertContents[targetIndex].GetRecipeID();
				m_prevUIDList.Add(contentId);
				
				//表示するリストはデータの種類があるので、移動したボタンは新しい内容へ変更する
				contentId = m_nextUIDList[0];
				m_nextUIDList.Remove(contentId);
				List_RecipeExpertContents[targetIndex].SetData(contentId);
				
				//下に移動するので、もう一つ下のボタンの高さ分下に表示するボタンの位置を移動する
				Vector3 localPosition = List_RecipeExpertContents[targetIndex].GetLocalPos();
				localPosition.y = List_RecipeExpertContents[fromIndex].GetLocalPos().y - (List_RecipeExpertContents[targetIndex].GetSize().y + List_RecipeExpertContents[fromIndex].GetSize().y) * 0.5f;
				List_RecipeExpertContents[targetIndex].SetLocalPos(localPosition);
				
				m_currentCenterIndex++;
			}
		}
	}

	/// <summary>
	/// ボタン決定コールバック
	/// </summary>
	/// <param name="_event">Event.</param>
	private void OnSelectedButton(BaseEvent _event)
	{
		//入力有効の場合のみ
		if(!IsEnable())
		{
			return;
		}

		// The event is forwarded only when its sender is one of this list's buttons. It is re-sent
		// with the same event type from that button's GameObject.
		RecipeExpertContent content = (_event.GetTarget() as GameObject).GetComponent<RecipeExpertContent>();
		if(content != null)
		{
			//ボタンの参照を持っているかを検索
			int index = -1;
			for(int i = 0; i < List_RecipeExpertContents.Length; i++)
			{
				if(List_RecipeExpertContents[i].Equals(content))
				{
					index = i;
					break;
				}
			}

			if(0 <= index)
			{
				//ボタンを持っているので、実行
				DispatchEvent(new BaseEvent(_event.GetEventType(), content.gameObject));
			}
		}
	}
}
