/*
 * Shows a list of strings of any length through a fixed pool of LetterContent slots inside a
 * ScrollRect, and recycles the slots as the user scrolls. SetContents sizes the scroll content and
 * stores one detect offset per string in DetectList. It then calls InitializeContents, which fills
 * the slots from the top down and queues the leftover strings in NextContentsList. Dragging and
 * post-drag inertia both call UpdateContents. Each call moves at most one slot from one edge of
 * the pool to the other and trades strings between PrevContentsList and NextContentsList.
 * CurrentCenterIndex is the string index of the middle slot, and -1 turns recycling off.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class LetterScrollRect : BaseScrollRect
{
    public LetterContent[] Contents;

    /// <summary>
    /// Set when a drag ends and cleared when a drag begins or the inertia dies out, so Update
    /// recycles slots only while the ScrollRect is still coasting.
    /// </summary>
    private bool HasVelocity;
    /// <summary>
    /// String index whose detect offset UpdateContents compares against; taken modulo the pool
    /// size, it also picks the slot currently in the middle. -1 means no slot is recycled.
    /// </summary>
    private int CurrentCenterIndex;
    private float CurrentContentTotalHeight;  
    private List<string> PrevContentsList = new List<string>();
    private List<string> NextContentsList = new List<string>();    
    /// <summary>
    /// Maps each string index to the running height minus half its slot height; e.g. three 100-unit
    /// slots give -50, 50 and 150, with a total of 300.
    /// </summary>
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();

    public override void Awake()
    {
        base.Awake();

        HasVelocity = false;
        CurrentCenterIndex = -1;
        CurrentContentTotalHeight = 0;
    }

    private void Update()
    {
        if (HasVelocity == true)
        {
            // Velocity is cut to two decimals before the test, so 0.015 becomes 0.01 and stops the
            // inertia, while 0.025 becomes 0.02 and keeps updating.
            float tempAbs = Mathf.Abs(Mathf.FloorToInt(m_scrollRect.velocity.y * 100) * 0.01f );
            if (tempAbs <= 0.01f)
            {
                HasVelocity = false;
            }
            else
            {
                // Runs every frame while coasting; each call shifts at most one slot, so a fast
                // fling catches up over several frames.
                UpdateContents();
            }
        }
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        for (int i = 0; i < this.Contents.Length; ++i)
        {
            this.Contents[i].SetEnable(_enable);
        }

        this.m_scrollRect.enabled = _enable;
    }    

    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);
        UpdateContents();
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);
        HasVelocity = false;
    }

    public override void OnEndDrag(PointerEventData _data)
    {
        base.OnEndDrag(_data);
        HasVelocity = true;
    }    

    public ScrollRect GetScrollRect()
    {
        return this.m_scrollRect;
    }

    public void SetContents(List<string> list)
    {
        DetectList.Clear();

        int stage = 0;
        int index = 0;        
        int count = list.Count;        

        this.CurrentContentTotalHeight = 0f;        
        if (0 < count)
        {            
            while (0 < count)
            {
                // String k is measured with slot k modulo the pool size, which is the slot it
                // occupies when the pool wraps around.
                this.DetectList.Add(stage++, this.CurrentContentTotalHeight - this.Contents[index].Size.y * 0.5f);
                this.CurrentContentTotalHeight += this.Contents[index].Size.y;

                count--;
                index++;                
                if (this.Contents.Length <= index)
                {
                    index = 0;
                }
            }
        }


        Vector2 contentSize = this.m_scrollRect.content.sizeDelta;
        contentSize.y = CurrentContentTotalHeight;
        this.m_scrollRect.content.sizeDelta = contentSize;
                       
        // InitializeContents removes the shown strings from the passed list and keeps that same
        // list object as the next-queue, so the caller's list is consumed here.
        this.InitializeContents(list);
        this.AlignContentPosition();
    }

    private void InitializeContents(List<string> list)
    {
        for (int i = 0; i < this.Contents.Length; ++i)
        {
            // Stops pending Invoke calls on every slot before its text is replaced.
            this.Contents[i].CancelInvoke();
        }

        List<string> totalList = list;

        // Middle slot of the pool, e.g. 2 for five slots; with fewer strings than slots nothing
        // needs recycling, hence -1.
        this.CurrentCenterIndex = Mathf.FloorToInt(this.Contents.Length * 0.5f);
        if (totalList.Count < this.Contents.Length)
        {
            this.CurrentCenterIndex = -1;
        }
        
        for (int i = 0; i < this.Contents.Length; ++i)
        {
            bool visible = false;            
            Vector3 localPosition = this.Contents[i].Position;            

            if (0 < totalList.Count)
            {
                if (i == 0)
                {
                    visible = true;
                    // Slots stack downward from the content top: slot 0 is centred half its height
                    // below zero, and each later slot sits half of both heights below the one
                    // before it.
                    localPosition.y = this.Contents[i].Size.y * -0.5f;
                }
                else
                {
                    visible = true;
                    float beforeHeight = this.Contents[i - 1].Size.y;
                    Vector3 beforePos = this.Contents[i - 1].Position;
                    float fefPos = (beforePos.y - (beforeHeight + this.Contents[i].Size.y) * 0.5f);
                    // A slot whose centre would fall below the total content height has no string
                    // to show, so it is hidden and recycling is turned off.
                    if (fefPos < this.CurrentContentTotalHeight * -1)
                    {
                        visible = false;
                        if (0 < this.CurrentCenterIndex)
                        {
                            this.CurrentCenterIndex = -1;
                        }
                    }

                    localPosition.y = fefPos;
                }
            }            

            if (visible == true)
            {
                string contents = totalList[0];
                totalList.Remove(contents);
                this.Contents[i].SetContent(contents);
            }

            this.Contents[i].Position = localPosition;
            this.Contents[i].SetVisible(visible);
        }

        this.PrevContentsList.Clear();
        this.NextContentsList.Clear();
        // The leftover strings, in order, become the queue that scrolling down pulls from.
        this.NextContentsList = totalList;
    }

    private void AlignContentPosition()
    {
        // Puts the content back at the top-left (vertical normalized 1 is the top), so the first
        // string is in view after a reload.
        this.m_scrollRect.content.position = Vector3.zero;        
        this.m_scrollRect.horizontalNormalizedPosition = 0;
        this.m_scrollRect.verticalNormalizedPosition = 1;
    }

    private void UpdateContents()
    {
        if (this.CurrentCenterIndex.Equals(-1) == false)
        {            
            int index = this.CurrentCenterIndex % this.Contents.Length;
            float height = Contents[index].Size.y * 0.5f;
            float conPos = this.m_scrollRect.content.anchoredPosition.y;
            float detectPos = this.DetectList[this.CurrentCenterIndex];
            // Content has moved back above the middle slot's band and earlier strings exist, so
            // the bottom-most slot is moved to the top.
            if (conPos < detectPos - height && 0 < this.PrevContentsList.Count)
            {
                // Bottom-most slot: half the pool below the middle, one less for an even pool
                // size, wrapped; e.g. five slots with middle 2 give 4, and four slots with middle
                // 2 give 3.
                int index1 = index + Mathf.FloorToInt(Contents.Length * 0.5f);
                if ((Contents.Length % 2) == 0)
                {
                    index1 -= 1;
                }
                if (this.Contents.Length <= index1)
                {
                    index1 -= this.Contents.Length;
                }

                // Top-most slot: half the pool above the middle, wrapped; 0 in both examples.
                int index2 = index - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (index2 < 0)
                {
                    index2 += this.Contents.Length;
                }

                // The recycled slot's string goes back to the front of the next-queue, and the
                // last string scrolled past is restored into the slot.
                string contents = this.Contents[index1].Content.text;
                this.NextContentsList.Insert(0, contents);
                contents = this.PrevContentsList[this.PrevContentsList.Count - 1];
                this.PrevContentsList.Remove(contents);
                this.Contents[index1].SetContent(contents);

                Vector3 localPos = this.Contents[index1].Position;
                Vector3 rearPos = this.Contents[index2].Position;
                // Placed directly above the current top slot, offset by half of both heights.
                localPos.y = rearPos.y + (this.Contents[index2].Size.y + this.Contents[index1].Size.y) * 0.5f;
                this.Contents[index1].Position = localPos;                

                this.CurrentCenterIndex--;
            }
            else if (detectPos + height < conPos && 0 < this.NextContentsList.Count)
            {
                // Mirror case: content has moved below the band and more strings are waiting, so
                // the top-most slot index1 becomes the new bottom slot under index2.
                int index1 = index - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (index1 < 0)
                {
                    index1 += this.Contents.Length;
                }

                int index2 = index + Mathf.FloorToInt(Contents.Length * 0.5f);
                if ((Contents.Length % 2) == 0)
                {
                    index2 -= 1;
                }
                if (this.Contents.Length <= index2)
                {
                    index2 -= this.Contents.Length;
                }

                string contents = this.Contents[index1].Content.text;
                // The top string is appended to PrevContentsList, so scrolling back restores
                // strings in the same order.
                this.PrevContentsList.Add(contents);
                contents = this.NextContentsList[0];
                this.NextContentsList.Remove(contents);
                this.Contents[index1].SetContent(contents);

                Vector3 localPos = this.Contents[index1].Position;
                Vector3 nextPos = this.Contents[index2].Position;
                localPos.y = nextPos.y - (this.Contents[index1].Size.y + this.Contents[index2].Size.y) * 0.5f;
                this.Contents[index1].Position = localPos;

                this.CurrentCenterIndex++;
            }
        }
    }
}
