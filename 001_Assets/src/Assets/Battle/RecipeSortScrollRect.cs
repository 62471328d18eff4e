/*
 * Shows recipe theme entries as rows of toggle buttons in a vertical list that reuses a fixed set
 * of rows. RecipeSortContent fills one row's buttons from a list of entries and re-dispatches
 * their toggle events. RecipeSortScrollRect splits the entries across rows and sizes the scroll
 * content. While dragging, or after release until the scroll stops, it moves the row at one end to
 * the other end and trades that row's entries with PrevItemInfoList or NextItemInfoList.
 * ToggleList holds the on/off state for each theme Id, so a row refilled during scrolling shows
 * the stored state. SetToggleList fills that map with true for every given Id; Ids missing from it
 * show as off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

/// <summary>
/// One row of the list: a fixed array of toggle buttons, plus the theme entries currently assigned
/// to them.
/// </summary>
public class RecipeSortContent : BaseContent {

	public RecipeSortPanelItemButton[] Contents;
	public int SelectIndex { get; set; }
	/// <summary>
	/// Reads the button at SelectIndex, so SelectIndex must be set within the range of Contents
	/// first; Awake sets it to -1.
	/// </summary>
	public RecipeThemeData ContentData 
	{
		get 
		{
			return Contents [SelectIndex].ThemeData;
		}
	}

	public RectTransform m_RectTransform;

	/// <summary>
	/// Looks up the RectTransform on first use and caches it in m_RectTransform.
	/// </summary>
	public RectTransform RectTransform {
		get {
			if (null == m_RectTransform)
				m_RectTransform = gameObject.GetComponent<RectTransform> ();
			return m_RectTransform;
		}
	}

	//レシピデータ
	public List<RecipeThemeData> ThemeDataList = new List<RecipeThemeData>();

	public Vector3 Position {
		get {
			return RectTransform.localPosition;
		}
		set {
			RectTransform.localPosition = value; 
		}
	}

	public Vector2 Size {
		get {
			return RectTransform.sizeDelta;
		}
	}
	
	public override void Awake()
	{
		base.Awake();
		SelectIndex = -1;
	}

	public override void Start() 
	{
		base.Start();
		for (int i = 0; i < Contents.Length; ++i) 
		{
			// The row listens to its own buttons from Start on, and OnDestroy removes every
			// listener from them.
			Contents[i].AddEventListener("toggle", OnSelectedToggleCallback);	
		}
	}

	public override void OnDestroy()
	{
		for (int i = 0; i < Contents.Length; ++i) 
		{
			Contents[i].RemoveAllEventListener();	
		}
		base.OnDestroy();
	}
	
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		for (int i = 0; i < Contents.Length; ++i) 
		{
			Contents[i].SetEnable(_enable);	
		}
	}

	/// <summary>
	/// セット
	/// 表示する6コンテンツに分割した時の初期化メソッド
	/// </summary>
	/// <param name="list">List.</param>
	/// <param name="toggleList">Toggle list.</param>
	public void SetContents(List<RecipeThemeData> list, Dictionary<ulong, bool> toggleList)
	{
		// The list is stored by reference. RecipeSortScrollRect later empties and refills this
		// same list object when it recycles the row.
		ThemeDataList = list;
		for (int i = 0; i < Contents.Length; ++i) 
		{
			bool visible = false;
			if (i < ThemeDataList.Count) 
			{
				visible = true;
				bool toggleIsOn = true;
				// TryGetValue overwrites its out argument, so an Id missing from toggleList yields
				// false, not the initial true.
				toggleList.TryGetValue((ulong)ThemeDataList[i].Id, out toggleIsOn);
				Contents [i].SetContent (ThemeDataList [i], toggleIsOn);
			}
			// Buttons beyond the entry count are hidden. For example, 2 entries in a 6-button row
			// show only buttons 0 and 1.
			Contents [i].SetVisible (visible);
		}
	}

	/// <summary>
	/// ボタン決定コールバック
	/// </summary>
	/// <param name="_event">Event.</param>
	private void OnSelectedToggleCallback(BaseEvent _event)
	{
		// Re-sends the toggle as a "toggle" event whose target is the button's GameObject, which
		// is the form the scroll's callback reads.
		DispatcherObject dispatcher		= (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(dispatcher == null)
		{
			return;
		}				
		DispatchEvent(new BaseEvent("toggle",  dispatcher.gameObject));
	}

	/// <summary>
	/// コンテンツの全トグルの状態を設定
	/// </summary>
	/// <param name="toggle"></param>
	public void SetToggle(bool toggle)
	{
		for (int i = 0; i < Contents.Length; i++) 
		{
			Contents [i].SetToggleOn (toggle);
		}
	}
}

/// <summary>
/// レシピのりょうりのしゅるいをあらわす
/// 6個のボタンを表示する
/// </summary>
public class RecipeSortScrollRect : BaseScrollRect
{		
	public RecipeSortContent[] Contents;
	public RecipeThemeData ContentData;

	// スクロール移動
	private bool HasVelocity;
	// スクロールの中心となるIndex
	private int CurrentCenterIndex;
	// スクロール可能な縦方向の長さ
	private float CurrentContentTotalHeight;
	// 現在のスクロールで画面に表示するコンテンツの情報
	// 前後のデータ
	private List<RecipeThemeData> PrevItemInfoList = new List<RecipeThemeData>();
	/// <summary>
	/// Entries not yet shown below the last visible row, in list order. PrevItemInfoList keeps the
	/// entries scrolled off the top, with the most recent at its end.
	/// </summary>
	private List<RecipeThemeData> NextItemInfoList = new List<RecipeThemeData>();
	// スクロール位置
	private Dictionary<int, float> DetectList = new Dictionary<int, float>();
	// トグルの状態を保持しているリスト
	private Dictionary<ulong, bool> ToggleList = new Dictionary<ulong, bool>();

	public override void Awake()
	{
		base.Awake();
		HasVelocity = false;
		CurrentCenterIndex = -1;
		CurrentContentTotalHeight = 0;
	}

	void Update()
	{
		if(HasVelocity)
		{
			// Inertia stops only when the velocity truncated to hundredths is exactly zero. For
			// example, 0.009 gives 0, but -0.001 floors to -0.01 and keeps the updates running.
			float velocity = Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f;
			if(velocity.Equals(0))
			{
				HasVelocity = false;
				return;
			}
			UpdateContents ();
		}
	}
	
	public override void SetEnable(bool enable)
	{
		base.SetEnable(enable);
		SetContentsEnable(enable);
		m_scrollRect.enabled = enable;
	}

	/// <summary>
	/// コンテンツ群のEnable操作
	/// </summary>
	/// <param name="enable"></param>
	private void SetContentsEnable(bool enable)
	{
		for(int i = 0; i < Contents.Length; i++)
		{
			Contents[i].SetEnable(enable);
		}
	}

	/// <summary>
	/// スクロールを可視状態にする
	/// </summary>
	/// <param name="visible">If set to <c>true</c> is visible.</param>
	public override void SetVisible(bool visible)
	{
		base.SetVisible(visible);
		
		//アクティブ状態が変更する場合のみ実行
		if (m_scrollRect.gameObject.activeInHierarchy != visible) 
		{
			m_scrollRect.gameObject.SetActive (visible);
		}
	}

	public override void OnBeginDrag(PointerEventData _data)
	{
		base.OnBeginDrag(_data);
		EnableContentsEvent(false);
		HasVelocity = false;
	}

	public override void OnDrag(PointerEventData _data)
	{
		base.OnDrag(_data);
		UpdateContents ();
	}

	/// <summary>
	/// ドラッグ終了時の操作
	/// Velocityをチェックする
	/// </summary>
	/// <param name="_data">Data.</param>
	public override void OnEndDrag(PointerEventData _data)
	{
		base.OnEndDrag (_data);
		EnableContentsEvent (true);
		HasVelocity = true;
	}

	/// <summary>
	/// コンテンツのコールバックの設定
	/// </summary>
	/// <param name="_enable"></param>
	private void EnableContentsEvent(bool _enable)
	{
		for(int i = 0; i < Contents.Length; i++)
		{
			if(_enable)
			{
				Contents[i].AddEventListener("toggle", OnSelectedToggleCallback);
			}
			else
			{
				Contents[i].RemoveEventListener("toggle", OnSelectedToggleCallback);
			}
		}
	}

	/// <summary>
	/// 全トグルリスト操作
	/// </summary>
	/// <param name="list"></param>
	public void SetToggleList(List<RecipeThemeData> list)
	{
		// Fills the map only once: while it holds any entry, later calls return unchanged. Every
		// Id starts as on. A repeated Id in the list makes Dictionary.Add throw.
		if ( 0 < ToggleList.Count ) 
		{
			return;	
		}
		ToggleList.Clear ();
		for (int i = 0; i < list.Count; i++) 
		{
			ToggleList.Add ((ulong)list [i].Id, true);
		}
	}

	/// <summary>
	/// スクロールコンテンツ
	/// </summary>
	/// <param name="list">List.</param>
	public void SetContents(List<RecipeThemeData> list)
	{		
		//スクロールを動的に作成する
		DetectList.Clear();
		EnableContentsEvent(false);
		int index = 0;
		int loopIndex = 0;
		int count_ = list.Count;
		CurrentContentTotalHeight = 0;
		if (0 < count_) 
		{
			while (0 < count_) 
			{
				// Each row gets one threshold, its cumulative top minus half its height, and uses
				// up to its button count of entries. Example: 14 entries with rows of 6 buttons
				// and height 200 give three rows (6, 6 and 2 entries), thresholds -100, 100 and
				// 300, and a total height of 600.
				DetectList.Add(index++, CurrentContentTotalHeight - Contents[loopIndex].Size.y * 0.5f);
				CurrentContentTotalHeight += Contents[loopIndex].Size.y;
				int dataCount = Contents [loopIndex].Contents.Length;
				if (count_ < dataCount) 
				{
					dataCount = count_;
				}
				count_ -= dataCount;
				loopIndex++;
				if (Contents.Length <= loopIndex) 
				{
					loopIndex = 0;
				}
			}
		}
		//全体の高さを設定
		Vector2 size = m_scrollRect.content.sizeDelta;
		size.y = CurrentContentTotalHeight;
		m_scrollRect.content.sizeDelta = size;
		//コンテンツを初期化する
		initializeContents(list);
		AlignContentPosition();
	}

	/// <summary>
	/// コンテンツの場所を初期位置へ移動
	/// </summary>
	public void AlignContentPosition()
	{
		// Resets the content's world position, then scrolls to the top-left through the normalized
		// positions.
		m_scrollRect.content.position = Vector3.zero;
		m_scrollRect.horizontalNormalizedPosition = 0;
		m_scrollRect.verticalNormalizedPosition = 1;
	}

	/// <summary>
	/// 下地となるコンテンツを作成する
	/// </summary>
	private void initializeContents(List<RecipeThemeData> list)
	{
		// This is the caller's own list. Displayed entries are removed from it, and what remains
		// becomes NextItemInfoList.
		List<RecipeThemeData> removedDataList = list;
		// Recycling starts centered on the middle row. It is switched off when any row would sit
		// below the content's bottom edge.
		CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);

		for(int i = 0; i < Contents.Length; i++)
		{
			bool isVisible = false;
			Vector3 position = Contents[i].Position;
			if(i == 0)
			{
				isVisible = true;
				position.y = Contents[i].Size.y * -0.5f;
			}
			else
			{
				isVisible = true;
				float height_ = Contents[i - 1].Size.y;
				float pos = Contents[i - 1].Position.y - (height_ + Contents[i].Size.y) * 0.5f;
				if(pos < CurrentContentTotalHeight * -1.0f)
				{
					//ボタンがこれ以上下に行くことはないので、不要になる
					isVisible = false;
					if(0 < CurrentCenterIndex)
					{
						CurrentCenterIndex = -1;
					}
				}
				position.y = pos;
			}
			if (isVisible) 
			{
				List<RecipeThemeData> itemInfo = new List<RecipeThemeData>();
				int dataCount = Contents [i].Contents.Length;
				// A visible row takes up to its button count of entries from the head of the list.
				// A row past the end gets an empty list and shows no buttons.
				if (removedDataList.Count < dataCount) 
				{
					dataCount = removedDataList.Count;
				}
				if (0 < dataCount) 
				{
					for (; 0 < dataCount;dataCount--) 
					{
						RecipeThemeData itemData = removedDataList [0];
						removedDataList.Remove (itemData);
						itemInfo.Add (itemData);
					}
				}
				//コンテンツにデータを渡す
				Contents [i].SetContents (itemInfo,ToggleList);
			}
			//コンテンツの位置、可視状態　操作
			Contents[i].Position = position;
			Contents[i].SetVisible(isVisible);
			EnableContentsEvent(true);
		}
		PrevItemInfoList.Clear ();
		NextItemInfoList.Clear ();
		NextItemInfoList = removedDataList;
	}

	/// <summary>
	/// スクロールしたらコンテンツを更新する
	/// </summary>
	private void UpdateContents(bool search = false)
	{
		if(!CurrentCenterIndex.Equals(-1))
		{
			int centerIndex = CurrentCenterIndex % Contents.Length;
			// The margin here is the center row's full height. With threshold 100 and height 200,
			// a step fires below -100 or above 300.
			float halfHeight = Contents[centerIndex].Size.y;
			float scrollPos = m_scrollRect.content.anchoredPosition.y;
			float detectPos = DetectList[CurrentCenterIndex];
			if(scrollPos < detectPos - halfHeight && 0 < PrevItemInfoList.Count)
			{//ボタンが下に行きすぎたので、上のボタンへ移動する
				// With 3 rows and center row 1, target is row 2 (the bottom one) and from is row 0
				// (the top one), so the bottom row is placed above the top.
				int targetIndex = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
				if(Contents.Length <= targetIndex)
				{
					targetIndex -= Contents.Length;
				}
				int fromIndex = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
				if(fromIndex < 0)
				{
					fromIndex += Contents.Length;
				}
				//現在のコンテンツが持っている情報を次へ移動する
				List<RecipeThemeData> info = Contents [targetIndex].ThemeDataList;
				// The row's entries are taken from its end and inserted at index 0, so they reach
				// the front of NextItemInfoList in their original order. Entries pulled from the
				// end of PrevItemInfoList are likewise inserted at 0, so the row stays in list
				// order.
				while (0 < info.Count) 
				{
					RecipeThemeData item = info [info.Count - 1];//最後を渡す
					info.Remove (item);
					NextItemInfoList.Insert (0, item);
				}
				info.Clear ();
				//新しい情報を渡す
				int dataCount = Contents [targetIndex].Contents.Length;
				if (PrevItemInfoList.Count < dataCount) 
				{
					dataCount = PrevItemInfoList.Count;
				}
				for (; 0 < dataCount;dataCount--) 
				{
					RecipeThemeData item = PrevItemInfoList [PrevItemInfoList.Count - 1];
					PrevItemInfoList.Remove (item);
					info.Insert (0, item);
				}
				Contents [targetIndex].SetContents (info,ToggleList);
				//上に移動するので、もう一つ上のコンテンツの高さ分上に表示要素の位置を移動する
				Vector3 localPosition = Contents[targetIndex].Position;
				localPosition.y = Contents[fromIndex].Position.y + (Contents[fromIndex].Size.y + Contents[targetIndex].Size.y) * 0.5f;
				Contents[targetIndex].Position = localPosition;
				CurrentCenterIndex--;
			}
			else if(detectPos + halfHeight < scrollPos && 0 < NextItemInfoList.Count)
			{
				//コンテンツが上に行きすぎたので、下のボタンへ移動する
				int targetIndex = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
				if(targetIndex < 0)
				{
					targetIndex += Contents.Length;
				}
				int fromIndex = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
				if(Contents.Length <= fromIndex)
				{
					fromIndex -= Contents.Length;
				}
				//現在のコンテンツが持っている情報を上に渡す
				List<RecipeThemeData> info = Contents [targetIndex].ThemeDataList;
				while (0 < info.Count) 
				{
					RecipeThemeData item = info [0];//先頭を渡す
					info.Remove (item);
					PrevItemInfoList.Add (item);
				}
				info.Clear ();
				//新しい情報を渡す
				int dataCount = Contents [targetIndex].Contents.Length;
				if (NextItemInfoList.Count < dataCount) 
				{
					dataCount = NextItemInfoList.Count;
				}
				for (; 0 < dataCount;dataCount--) 
				{
					RecipeThemeData item = NextItemInfoList [0];//先頭を取得
					NextItemInfoList.Remove (item);
					info.Add (item);
				}
				Contents [targetIndex].SetContents (info,ToggleList);
				//下に移動するので、もう一つ下のボタンの高さ分下に表示する要素の位置を移動する
				Vector3 localPosition = Contents[targetIndex].Position;
				localPosition.y = Contents[fromIndex].Position.y - (Contents[targetIndex].Size.y + Contents[fromIndex].Size.y) * 0.5f;
				Contents[targetIndex].Position = localPosition;
				CurrentCenterIndex++;
			}
		}
	}

	/// <summary>
	/// ボタン決定コールバック
	/// </summary>
	/// <param name="_event">Event.</param>
	private void OnSelectedToggleCallback(BaseEvent _event)
	{
		DispatcherObject dispatcher		= (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(dispatcher == null)
		{
			return;
		}	
		var toggle = dispatcher as RecipeSortPanelItemButton;
		//ボタンの参照を持っているかを検索
		if(toggle == null)
		{
			return;
		}	
		//選択時の操作を行う前に、idをトグルの状態リストに保存する
		if (ToggleList.ContainsKey ((ulong)toggle.ThemeData.Id)) 
		{
			ToggleList.Remove ((ulong)toggle.ThemeData.Id);
		}
		// Replaces any stored state for this Id with the inverse of the toggle's current isOn
		// value.
		ToggleList.Add ((ulong)toggle.ThemeData.Id, !toggle.GetToggle ().isOn);
	}

	/// <summary>
	/// コンテンツの全トグルの状態を設定 
	/// </summary>
	/// <param name="toggle"></param>
	public void SetToggle(bool toggle)
	{
		// The keys are copied first because the dictionary is cleared before it is refilled. The
		// visible rows are then set directly.
		List<ulong> keyList = new List<ulong> (ToggleList.Keys);
		ToggleList.Clear ();
		for (int i = 0; i < keyList.Count; i++) 
		{
			ToggleList.Add (keyList [i], toggle);
		}
		for (int i = 0; i < Contents.Length; i++) 
		{
			Contents [i].SetToggle (toggle);
		}
	}

	/// <summary>
	/// Idを元にコンテンツの中にあるトグルの状態を参照する
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public bool GetToggle(uint id)
	{
		// Ids never recorded are reported as on.
		bool toggle = true;
		if (ToggleList.TryGetValue ((ulong)id, out toggle)) 
		{
			return toggle;	
		}
		return true;
	}
}
