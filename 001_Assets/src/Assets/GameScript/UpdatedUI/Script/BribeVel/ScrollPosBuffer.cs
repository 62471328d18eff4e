/*
 * Keeps a saved scroll ratio for each integer index, read from several scroll view types or given
 * directly. Only indices already registered through Create or Add can be overwritten. The
 * SaveScrollPos overloads and SetValue silently ignore unknown indices, and GetValue returns 0 for
 * them.
 */
using System.Collections.Generic;
using UnityEngine;
using Cook2.Framework.UI;

public class ScrollPosBuffer
{
    // 저장할 스크롤 포지션.
    private Dictionary<int, float> scrollPos = new Dictionary<int, float>(); 
    public Dictionary<int, float> ScrollPos
    {
        get { return scrollPos; }
    }

    /// <summary>
    /// 아이템 갯수만큼 스크롤 포지션 리스트 생성.
    /// </summary>
    public void Create(int maxIndex, float initValue = 0f)
    {
        // Create(3) registers indices 0, 1 and 2 with initValue and leaves any existing values as
        // they are, so calling it again does not reset saved positions.
        for (int i = 0; i < maxIndex; i++)
        {
            if (!scrollPos.ContainsKey(i))
                scrollPos.Add(i, initValue);
        }
    }

    /// <summary>
    /// 스크롤 포지션 저장.(UGUI) (일반적인 스크롤뷰에서 사용)
    /// </summary>
    public void SaveScrollPos(int index, UGUIScrollView view)
    {
        if (view == null)
            return;
        if (view.ScrollRect == null)
            return;

        if (scrollPos.ContainsKey(index))
        {
            // Logs the index, the old ratio and the new ratio before overwriting.
            Debug.LogFormat("{0} : {1}, {2}", index, scrollPos[index], view.GetScrollRatio());
            scrollPos[index] = view.GetScrollRatio();
        }
    }

    public void SaveScrollPos( int index, BaseScrollRect rect )
    {
        if( rect == null )
        {
            return;
        }
        
        if( scrollPos.ContainsKey( index ) )
        {
            scrollPos[ index ] = rect.GetScrollRatio();
        }
    }

    /// <summary>
    /// 스크롤 포지션 저장.(NGUI) (NGUIScrollView_UpdatedUI 스크롤뷰에서 사용)
    /// </summary>
    public void SaveScrollPos(int index, CKScrollView view)
    {
        if (view == null)
            return;

        if (scrollPos.ContainsKey(index))
        {
            Debug.LogFormat("{0} : {1}, {2}", index, scrollPos[index], view.GetScrollRatio());
            scrollPos[index] = view.GetScrollRatio();
        }
    }
    
    /// <summary>
    /// Stores a ratio given directly, with no view involved.
    /// </summary>
    public void SaveScrollPos( int index, float ratio )
    {
        if( scrollPos.ContainsKey( index ) )
        {
            scrollPos[ index ] = ratio;
        }
    }

    /// <summary>
    /// 스크롤 포지션 등록(누락시에만)
    /// </summary>
    public void Add(int index, float val)
    {
        if (!scrollPos.ContainsKey(index))
            scrollPos.Add(index, val);
    }
    public void SetValue(int index, float val)
    {
        if (scrollPos.ContainsKey(index))
            scrollPos[index] = val;
    }
    /// <summary>
    /// 스크롤 포지션 반환
    /// </summary>
    public float GetValue(int index)
    {
        // An unregistered index reads as 0 and is not added.
        if (!scrollPos.ContainsKey(index))
            return 0f;

        return scrollPos[index];
    }
    /// <summary>
    /// 스크롤 포지션 리셋
    /// </summary>
    public void ClearValue()
    {
        // The keys are copied out before Clear empties the dictionary, then each one is added back
        // with 0. The same indices stay registered, and only their values are reset.
        int[] keys = new int[scrollPos.Keys.Count];
        scrollPos.Keys.CopyTo(keys, 0);
        scrollPos.Clear();

        for (int i = 0; i < keys.Length; i++)
        {
            Add(keys[i], 0f);
        }
    }
    /// <summary>
    /// 스크롤 포지션 리셋
    /// </summary>
    public void ClearValue(int index)
    {
        if (scrollPos.ContainsKey(index))
            scrollPos[index] = 0f;
    }
}
