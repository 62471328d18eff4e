/*
 * Shows a vertically scrolling list of recipe data on a fixed pool of SynthesisContent rows, each
 * row holding several entries. SetContents rebuilds the slot table and content height;
 * initializeContents then lays the rows out top to bottom and deals entries to them in order,
 * leaving the rest in NextItemInfoList. During a drag, and while inertia lasts, UpdateContents
 * moves the top or bottom row to the other end and refills it from PrevItemInfoList or
 * NextItemInfoList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class SynthesisScrollRect : BaseScrollRect
{
    public SynthesisContent[] Contents;
	public RecipeSynthesisData ContentData;
    private bool HasVelocity = false;

    /// <summary>
    /// Key into DetectList of the slot at the pool's centre; modulo the row count it names a row.
    /// -1, the value after Awake, turns recycling off.
    /// </summary>
    private int CurrentCenterIndex = 0;       
    private float CurrentContentTotalHeight = 0.0f;

    /// <summary>
    /// Holds entries scrolled off the top, oldest first; NextItemInfoList holds the entries not yet
    /// shown below, in order.
    /// </summary>
    private List<RecipeSynthesisData> PrevItemInfoList = new List<RecipeSynthesisData>();
    private List<RecipeSynthesisData> NextItemInfoList = new List<RecipeSynthesisData>();
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();

    public override void Awake()
    {
        base.Awake();
        HasVelocity = false;
        CurrentCenterIndex = -1;               
        CurrentContentTotalHeight = 0.0f;
    }

    void Update()
    {
        if (HasVelocity == true)
        {
            // Flooring to hundredths makes a tiny positive velocity count as stopped.
            float Velocity = (Mathf.FloorToInt(m_scrollRect.velocity.y * 100.0f) * 0.01f);
            if (Velocity == 0.0f) HasVelocity = false;
            else
            {
                UpdateContents();
            }
        }
    }

    public override void SetEnable(bool enable)
    {
        base.SetEnable(enable);

        SetContentsEnable(enable);
        m_scrollRect.enabled = enable;
    }
    private void SetContentsEnable(bool enable)
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].SetEnable(enable);
        }
    }

	public override void SetVisible(bool visible)
	{
		base.SetVisible(visible);

		// The scroll rect's object is toggled only when its hierarchy state differs from the
		// requested one.
		if (m_scrollRect.gameObject.activeInHierarchy != visible)
			m_scrollRect.gameObject.SetActive(visible);
	}

    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);
        HasVelocity = false;
    }
    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);
        UpdateContents();
    }
    public override void OnEndDrag(PointerEventData _data)
    {
        base.OnEndDrag(_data);
        HasVelocity = true;
    }

    public void SetContents(uint recipeId)
    {
        List<RecipeSynthesisData> collectionItemData = new List<RecipeSynthesisData>();

        DetectList.Clear();

        int Key = 0;
        int Index = 0;
        int Count = collectionItemData.Count;
        CurrentContentTotalHeight = 0.0f;

        if (0 < Count)
        {
            // Each pass stands for one row slot and uses up as many entries as that row has
            // panels. Seven entries in 100-high rows of 3 panels take three passes: keys 0, 1, 2
            // get -50, 50, 150, and the height is 300.
            while (0 < Count)
            {
                DetectList.Add(Key++, (CurrentContentTotalHeight - (Contents[Index].Size.y * 0.5f)));

                CurrentContentTotalHeight += Contents[Index].Size.y;

                int ContentCount = Contents[Index].Contants.Length;
                if (Count < ContentCount) ContentCount = Count;

                Count -= ContentCount;
                Index++;

                if (Contents.Length <= Index) Index = 0;
            }
        }

        Vector2 sizeDelta = m_scrollRect.content.sizeDelta;
        sizeDelta.y = CurrentContentTotalHeight;
        m_scrollRect.content.sizeDelta = sizeDelta;

        initializeContents(collectionItemData);

        AlignContentPosition();
    }

    public void AlignContentPosition()
    {
        m_scrollRect.content.position = Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0.0f;
        m_scrollRect.verticalNormalizedPosition = 1.0f;
    }

    private void initializeContents(List<RecipeSynthesisData> list)
    {
        List<RecipeSynthesisData> collectionItemData = list;
        // The middle row is the starting centre. It becomes -1 below when the rows reach past the
        // content height, which leaves nothing to recycle.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);

        for (int i = 0; i < Contents.Length; i++)
        {
            bool IsVisible = false;
            Vector3 ContentPos = Contents[i].Position;

            // Rows are stacked downward. Row 0 is centred at minus half its height, and each next
            // row at the previous centre minus half of both heights. Row 0 is shown even when
            // there is no data.
            if (i == 0)
            {
                IsVisible = true;
                ContentPos.y = Contents[i].Size.y * (-0.5f);
            }
            else
            {
                IsVisible = true;
                float contentHeight = Contents[i - 1].Size.y;
                Vector3 prevContentPos = Contents[i - 1].Position;
                float posY = prevContentPos.y - ((contentHeight + Contents[i].Size.y) * 0.5f);

                // A row whose centre falls below the content's bottom gets no entries and is
                // hidden.
                if (posY < CurrentContentTotalHeight * -1.0f)
                {
                    IsVisible = false;

                    if (0 < CurrentCenterIndex)
                        CurrentCenterIndex = -1;
                }
                ContentPos.y = posY;
            }

            if (IsVisible == true)
            {
                List<RecipeSynthesisData> orders = new List<RecipeSynthesisData>();

                // Each visible row takes up to its panel count of entries from the front of the
                // list, which shrinks as it goes.
                int addCount = Contents[i].Contants.Length;
                if (collectionItemData.Count < addCount) addCount = collectionItemData.Count;

                if (0 < addCount)
                {
                    for (; 0 < addCount; addCount--)
                    {
                        RecipeSynthesisData ContentID = collectionItemData[0];
                        collectionItemData.Remove(ContentID);
                        orders.Add(ContentID);
                    }
                }

                Contents[i].SetContents(orders);
            }

            Contents[i].Position = ContentPos;
            Contents[i].SetVisible(IsVisible);
        }

        PrevItemInfoList.Clear();
        NextItemInfoList.Clear();
        // The entries the rows did not take become NextItemInfoList.
        NextItemInfoList = collectionItemData;
    }

    private void UpdateContents(bool search = false)
    {
        if (false == CurrentCenterIndex.Equals(-1))
        {
            int CurrentCenterWeapon = CurrentCenterIndex % Contents.Length;
            float Half = Contents[CurrentCenterWeapon].Size.y;
            float TopEdge = m_scrollRect.content.anchoredPosition.y;
            float Detector = DetectList[CurrentCenterIndex];

            // Scrolling back: the bottom row's entries go to the front of NextItemInfoList in
            // their order. The row is then refilled with up to its panel count of the last
            // PrevItemInfoList entries, still in order, and moved above the top row.
            if (TopEdge < (Detector - Half) && 0 < PrevItemInfoList.Count)
            {
                // With 5 rows and centre 2, Lowerindex is 4 and Upperindex is 0.
                int Lowerindex = CurrentCenterWeapon + Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Contents.Length <= Lowerindex) Lowerindex -= Contents.Length;
                int Upperindex = CurrentCenterWeapon - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Upperindex < 0) Upperindex += Contents.Length;

                // itemCollections is the row's own CollectionDataList, so it is emptied and
                // refilled in place before SetContents gets it back.
                List<RecipeSynthesisData> itemCollections = Contents[Lowerindex].CollectionDataList;
                while (0 < itemCollections.Count)
                {
                    RecipeSynthesisData ItemID = itemCollections[itemCollections.Count - 1];
                    itemCollections.Remove(ItemID);

                    NextItemInfoList.Insert(0, ItemID);
                }
                itemCollections.Clear();

                int removeCount = Contents[Lowerindex].Contants.Length;
                if (PrevItemInfoList.Count < removeCount) removeCount = PrevItemInfoList.Count;

                for (; 0 < removeCount; removeCount--)
                {
                    RecipeSynthesisData itemID = PrevItemInfoList[PrevItemInfoList.Count - 1];
                    PrevItemInfoList.Remove(itemID);
                    itemCollections.Insert(0, itemID);
                }


                Contents[Lowerindex].SetContents(itemCollections);

                Vector3 screenPos = Contents[Lowerindex].Position;
                Vector3 PrevWeaponPos = Contents[Upperindex].Position;
                screenPos.y = (PrevWeaponPos.y) + ((Contents[Upperindex].Size.y + Contents[Lowerindex].Size.y) * 0.5f);
                Contents[Lowerindex].Position = screenPos;

                CurrentCenterIndex--;
            }
            else if ((Detector + Half) < TopEdge && 0 < NextItemInfoList.Count)
            {
                // Scrolling forward: the mirror move. The top row's entries are appended to
                // PrevItemInfoList, the row is refilled from the front of NextItemInfoList, and it
                // is placed below the bottom row.
                int Upperindex = CurrentCenterWeapon - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Upperindex < 0) Upperindex += Contents.Length;

                int Lowerindex = CurrentCenterWeapon + Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Contents.Length <= Lowerindex) Lowerindex -= Contents.Length;

                List<RecipeSynthesisData> itemIDs = Contents[Upperindex].CollectionDataList;
                while (0 < itemIDs.Count)
                {
                    RecipeSynthesisData itemID = itemIDs[0];
                    itemIDs.Remove(itemID);
                    PrevItemInfoList.Add(itemID);
                }
                itemIDs.Clear();


                int removeCount = Contents[Upperindex].Contants.Length;
                if (NextItemInfoList.Count < removeCount) removeCount = NextItemInfoList.Count;

                for (; 0 < removeCount; removeCount--)
                {
					RecipeSynthesisData itemID = NextItemInfoList[0];
                    NextItemInfoList.Remove(itemID);
                    itemIDs.Add(itemID);
                }


                Contents[Upperindex].SetContents(itemIDs);

                Vector3 screenPos = Contents[Upperindex].Position;
                Vector3 PrevWeaponPos = Contents[Lowerindex].Position;
                screenPos.y = (PrevWeaponPos.y) - ((Contents[Upperindex].Size.y + Contents[Lowerindex].Size.y) * 0.5f);
                Contents[Upperindex].Position = screenPos;

                CurrentCenterIndex++;
            }
        }

    }
}
