/*
 * Shows a long list of uint ids with a fixed pool of CollectionSynthesisContent slots stacked
 * vertically, and reuses slots as the list scrolls instead of making one per id. SetContents works
 * out a scroll threshold for each list index and the total content height, fills the pool from the
 * front of the list, and keeps the ids that did not fit in NextContentsList. While dragging, and
 * afterwards until the inertia dies out in Update, UpdateContents compares the content offset with
 * the threshold of the list index at the middle slot. It then moves at most one slot per call from
 * one end of the stack to the other, passing ids between PrevContentsList and NextContentsList.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using Cook2;


public class CollectionSynthesisScrollRect : BaseScrollRect
{
    /// <summary>
    /// Slot pool; UpdateContents finds the slot for a list index by taking the index modulo
    /// Contents.Length.
    /// </summary>
    public CollectionSynthesisContent[] Contents;

    /// <summary>
    /// True from the end of a drag until the truncated velocity drops to 0.01 or below; Update only
    /// reuses slots while it is set.
    /// </summary>
    bool HasVelocity;

    #region SetList
    /// <summary>
    /// Ids scrolled off above the top slot; the last element is the one directly above it.
    /// </summary>
    List<uint> PrevContentsList = new List<uint>();
    /// <summary>
    /// Ids still waiting below the bottom slot; the first element is the next one. After
    /// SetContents this is the caller's own list object.
    /// </summary>
    List<uint> NextContentsList = new List<uint>();
    /// <summary>
    /// List index -&gt; threshold on the content's anchored y, read by UpdateContents.
    /// </summary>
    Dictionary<int, float> DetectList = new Dictionary<int, float>();

    /// <summary>
    /// List index shown by the middle slot, or -1 when the whole list fits in the pool, which turns
    /// slot reuse off.
    /// </summary>
    int CurrentCenterIndex;
    float CurrentContentTotalHeight;
    uint CurrentRecipeId;
    #endregion


    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        CurrentCenterIndex = -1;
        CurrentContentTotalHeight = 0;
    }


    void Update()
    {
        if (HasVelocity)
        {
            // Truncates toward negative infinity at two decimals: 0.019 becomes 0.01 and stops the
            // loop, while -0.015 becomes -0.02 and keeps reusing slots.
            var speed = Mathf.FloorToInt(m_scrollRect.velocity.y * 100f) * 0.01f;

            if (Mathf.Abs(speed) <= 0.01f)
            {
                HasVelocity = false;
            }
            else
            {
                UpdateContents();
            }
        }
    }


    public override void SetEnable(bool enable)
    {
        base.SetEnable(enable);

        for(int i = 0; i < Contents.Length; ++i)
        {
            Contents[i].SetEnable(enable);
        }

        m_scrollRect.enabled = enable;
    }


    public override void SetVisible(bool visible)
    {
        base.SetVisible(visible);

        if (m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }


    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);

        // A new drag ends the inertia loop; OnDrag reuses slots directly while the pointer moves.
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

        // Release hands over to Update so slots keep being reused while the ScrollRect coasts.
        HasVelocity = true;
    }


    public void SetContents(List<uint> list, uint recipeId)
    {
        CurrentRecipeId = recipeId;
        DetectList.Clear();

        int i = 0;
        int j = 0;
        var count = list.Count;

        CurrentContentTotalHeight = 0f;

        while(i < count)
        {
            // j follows i modulo Contents.Length, so each entry uses the height of the slot that
            // will show that index. With three ids and every slot 100 high, the entries are 0:-50,
            // 1:50, 2:150 and the total height is 300.
            DetectList.Add(i++, CurrentContentTotalHeight - (Contents[j].Size.y * 0.5f));

            CurrentContentTotalHeight += Contents[j].Size.y;

            j++;

            if(Contents.Length <= j)
            {
                j = 0;
            }
        }

        var size = m_scrollRect.content.sizeDelta;

        size.y = CurrentContentTotalHeight;
        m_scrollRect.content.sizeDelta = size;

        // Must run after the total height is known, because initializeContents hides slots that
        // would sit below -CurrentContentTotalHeight; it also consumes ids from list itself.
        initializeContents(list);

        AlignContentPosition();
    }


    public void AlignContentPosition()
    {
        m_scrollRect.content.anchoredPosition = Vector2.zero;
    }


    void initializeContents(List<uint> list)
    {
        var lastList = list;
        // Starts at the middle slot: 5 slots give index 2, and 4 slots also give 2.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);

        for (int i = 0; i < Contents.Length; ++i)
        {
            bool setContent = false;
            var pos = Contents[i].Position;

            if (i == 0)
            {
                // The first slot is filled only when there is an id; later slots are filled unless
                // they would fall below the content.
                setContent = 0 < lastList.Count;

                var sizeY = Contents[i].Size.y;

                pos.y = -sizeY * 0.5f;
            }
            else
            {
                setContent = true;

                var preContentSizeY = Contents[i - 1].Size.y;
                var preCOntentPosY = Contents[i - 1].Position.y;

                // Stacks each slot under the previous one, centre to centre by half of both
                // heights: a 100-high slot at -50 puts the next 100-high slot at -150.
                var posY = preCOntentPosY - (preContentSizeY + Contents[i].Size.y) * 0.5f;

                // A slot past the content's bottom edge is hidden and the center index becomes -1;
                // with two 100-high ids (total 200) the third slot at -250 is hidden.
                if (posY < CurrentContentTotalHeight * -1f)
                {
                    setContent = false;

                    if (0 < CurrentCenterIndex)
                    {
                        CurrentCenterIndex = -1;
                    }
                }

                pos.y = posY;
            }

            if (setContent)
            {
                // Takes ids from the front of the caller's list; Remove drops the first match,
                // which is index 0.
                var contentId = lastList[0];

                lastList.Remove(contentId);

                Contents[i].SetContent(contentId, CurrentRecipeId, i);
            }

            Contents[i].Position = pos;
            Contents[i].SetVisible(setContent);
        }

        PrevContentsList.Clear();
        NextContentsList.Clear();
        // The ids left in the caller's list object become the queue below the pool.
        NextContentsList = lastList;
    }


    void UpdateContents(bool search = false)
    {
        // -1 means every id already has a slot, so nothing is moved.
        if (!CurrentCenterIndex.Equals(-1))
        {
            var posYDetect = DetectList[CurrentCenterIndex];
            // Slot that currently shows the center list index.
            var contentGameObjectIndex = CurrentCenterIndex % Contents.Length;

            var contentSizeY = Contents[contentGameObjectIndex].Size.y;
            var contentPosY = m_scrollRect.content.anchoredPosition.y;

            // The offset has gone back more than one slot height under the threshold, so the
            // bottom slot moves above the top slot and takes the last id from PrevContentsList.
            if (contentPosY < posYDetect - contentSizeY && 0 < PrevContentsList.Count)
            {
                // Bottom slot of the ring around the center slot: with 5 slots and center slot 4,
                // first is 2 and last is 4+2-5=1, so the order is 2,3,4,0,1. An even pool has one
                // slot fewer below the center, so 4 slots with center slot 2 give first 0 and last
                // 3.
                var lastIndex = contentGameObjectIndex + Mathf.FloorToInt(Contents.Length * 0.5f);

                if (Contents.Length % 2 == 0)
                {
                    lastIndex -= 1;
                }

                if (Contents.Length <= lastIndex)
                {
                    lastIndex -= Contents.Length;
                }

                var firstIndex = contentGameObjectIndex - Mathf.FloorToInt(Contents.Length * 0.5f);

                if (firstIndex < 0)
                {
                    firstIndex += Contents.Length;
                }

                var id = 0U;

                id = Contents[lastIndex].Model.Id;
                // The bottom slot's id goes back to the front of the queue below before the slot
                // is reused.
                NextContentsList.Insert(0, id);

                id = PrevContentsList[PrevContentsList.Count - 1];
                PrevContentsList.Remove(id);

                Contents[lastIndex].SetContent(id, CurrentRecipeId, lastIndex);

                var pos = Contents[lastIndex].Position;
                // Places the reused slot directly above the current top slot.
                pos.y = Contents[firstIndex].Position.y + (Contents[firstIndex].Size.y + Contents[lastIndex].Size.y) * 0.5f;
                Contents[lastIndex].Position = pos;

                // Only one slot moves per call; a fast scroll catches up over later drag events or
                // frames.
                CurrentCenterIndex -= 1;
            }
            else if (posYDetect + contentSizeY < contentPosY && 0 < NextContentsList.Count)
            {
                // The offset has passed the threshold by more than one slot height, so the top
                // slot moves under the bottom slot and takes the next queued id.
                var firstIndex = contentGameObjectIndex - Mathf.FloorToInt(Contents.Length * 0.5f);

                if (firstIndex < 0)
                {
                    firstIndex += Contents.Length;
                }

                var lastIndex = contentGameObjectIndex + Mathf.FloorToInt(Contents.Length * 0.5f);

                if(Contents.Length % 2 == 0)
                {
                    lastIndex -= 1;
                }

                if(Contents.Length <= lastIndex)
                {
                    lastIndex -= Contents.Length;
                }

                var id = 0U;

                id = Contents[firstIndex].Model.Id;
                // The top slot's id joins the end of PrevContentsList, keeping that list in list
                // order.
                PrevContentsList.Add(id);

                id = NextContentsList[0];
                NextContentsList.Remove(id);

                Contents[firstIndex].SetContent(id, CurrentRecipeId, firstIndex);

                var pos = Contents[firstIndex].Position;
                // Places the reused slot directly under the current bottom slot.
                pos.y = Contents[lastIndex].Position.y - (Contents[firstIndex].Size.y + Contents[lastIndex].Size.y) * 0.5f;
                Contents[firstIndex].Position = pos;

                CurrentCenterIndex += 1;
            }
        }
    }
}
