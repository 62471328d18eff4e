/*
 * Represents one row of SynthesisItemPanel objects in a scrolling recipe list. SetContents keeps
 * the given list object as CollectionDataList and fills the panels in order, hiding any panel
 * beyond the list's length; the scroll view edits that same list and passes it back.
 */
using System.Collections.Generic;
using UnityEngine;
public class SynthesisContent : BaseContent
{
	public SynthesisItemPanel[] Contants;
	public RectTransform m_RectTransform;
	public List<RecipeSynthesisData> CollectionDataList = new List<RecipeSynthesisData>();
	public RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
                m_RectTransform = gameObject.GetComponent<RectTransform>();
            return m_RectTransform;
        }
    }

	public int SelectIndex { get; set; }
	/// <summary>
	/// SelectIndex is -1 after Awake, so it must be set to a panel index before ContentData is
	/// read.
	/// </summary>
	public RecipeSynthesisData ContentData { get { return Contants[SelectIndex].CollectionData; } }

	public Vector3 Position
    {
        set
        {
            RectTransform.localPosition = value;
        }
        get
        {
            return RectTransform.localPosition;
        }
    }

    public Vector2 Size { get { return RectTransform.sizeDelta; } }

	public override void Awake()
	{
		base.Awake();

		// 선택된 합성 번호 초기화
		SelectIndex = -1;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}
	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		for(int i = 0; i < Contants.Length; i++) Contants[i].SetEnable(_enable);
	}
	public void SetContents(List<RecipeSynthesisData> list)
	{
		CollectionDataList = list;
		for(int i=0; i<Contants.Length; ++i)
		{
			bool IsVisible = false;
			if( CollectionDataList.Count > i )
			{
				IsVisible = true;
				Contants[i].SetContent(CollectionDataList[i]);
			}
			Contants[i].SetVisible(IsVisible);
		}
	}

}
