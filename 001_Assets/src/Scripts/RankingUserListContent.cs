/*
 * Shows one ranking row. SetData keeps the given TRankingDetailData, writes rank, name and points
 * into the texts, and shows a crown only for ranks up to three. Size and local position are
 * exposed for the scroll list that places the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;

public class RankingUserListContent : BaseUIObject
{
    //  여기는 컴포넌트 설정

    public TRankingDetailData m_TRankingDetailData = null;

    public Image[] m_Image_Crown_List = null;

    public Text m_Text_User_Ranking = null;
    public Text m_Text_User_Name = null;
    public Text m_Text_User_Point = null;

    RectTransform rectTransform;
    /// <summary>
    /// Looks up the RectTransform on first use and caches it.
    /// </summary>
    RectTransform m_rectTransform
    {
        get
        {
            if (null == rectTransform)
                rectTransform = GetComponent<RectTransform>();

            return rectTransform;
        }
    }

    public override void Awake()
    {
        base.Awake();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
    }

    public Vector2 GetSize()
    {
        return m_rectTransform.sizeDelta;
    }

    public void SetLocalPos(Vector3 _localPos)
    {
        if (false == m_rectTransform.localPosition.Equals(_localPos))
        {
            m_rectTransform.localPosition = _localPos;
        }
    }

    public Vector3 GetLocalPos()
    {
        return m_rectTransform.localPosition;
    }

    public void SetData(TRankingDetailData _TRankingDetailData)
    {
        m_TRankingDetailData = _TRankingDetailData;

        // 여기서 UI의 값을 셋팅한다.
        int tempRank = _TRankingDetailData.Rank;
        // Both texts come from table strings looked up by ID, with the value filled in. "#,0"
        // groups thousands and drops decimals, so 1234567 becomes "1,234,567".
        m_Text_User_Ranking.text = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013u),
            new string[] { tempRank.ToString() });
        m_Text_User_Name.text = m_TRankingDetailData.Name;
        m_Text_User_Point.text = StringUtility.ReplaceByParameter(Single.Table.GetString(16010017u), new string[] { m_TRankingDetailData.Point.ToString("#,0") });
        
        // 왕관 비활성화
        for (int i = 0; i < m_Image_Crown_List.Length; ++i)
        {
            m_Image_Crown_List[i].gameObject.SetActive(false);
        }

        // Ranks 1 to 3 show crowns 0 to 2. Other ranks keep every crown hidden by the loop above.
        if (m_TRankingDetailData.Rank <= 3)
        {
            m_Image_Crown_List[m_TRankingDetailData.Rank - 1].gameObject.SetActive(true);
        }
    }
}
