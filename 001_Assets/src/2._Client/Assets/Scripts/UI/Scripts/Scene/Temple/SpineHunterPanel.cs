using System.Collections.Generic;
using UnityEngine;
using Cook2;

//==============================================
// comment : 피코리 메뉴의 헌터 등장 스파인
//           ChallengeUniqueId / HunterType / m_HunterKind : 피코리가 데려온 헌터 (CharacterManager 가 정한다)
//           PlayAnimation : 등장 애니메이션 뒤 말풍선 보이기,  HunterOpenEvent : 도전 패널을 열어 그 헌터를 보여준다
//==============================================
public class SpineHunterPanel : BaseUIObject
{
    public static ulong ChallengeUniqueId = 0;
    public static Cook2Network.ChallengeType HunterType = Cook2Network.ChallengeType.StartCooking;
    public static HunterKind m_HunterKind = HunterKind.RANDOM;

    public SpineUI Spine_Hunter;        // 헌터 스파인

    public void Init()
    {
        if (Spine_Hunter == null)
        {
            Spine_Hunter = GetComponentInChildren<SpineUI>(true);
        }

        if (Spine_Hunter != null)
        {
            Spine_Hunter.GraphicInitialize();
            Spine_Hunter.SetRaycastTarget(false);
        }
    }

    /// <summary>
    /// 헌터 등장 애니메이션. 끝나면 말풍선(_balloon)을 보인다
    /// </summary>
    public void PlayAnimation(string _animationName, GameObject _balloon, bool _loop)
    {
        if (_balloon != null)
        {
            _balloon.SetActive(false);
        }

        if (Spine_Hunter == null)
        {
            if (_balloon != null)
                _balloon.SetActive(true);
            return;
        }

        Spine_Hunter.gameObject.SetActive(true);
        Spine_Hunter.PlayAnimation(_animationName, null, () =>
        {
            if (_balloon != null)
                _balloon.SetActive(true);
        }, _loop);
    }

    /// <summary>
    /// 도전 패널을 열고 피코리가 데려온 헌터를 보여준다
    /// </summary>
    public void HunterOpenEvent()
    {
        Single.UIPanel.OpenPanel<ChallengePanel>((ChallengePanel panel) =>
        {
            panel.HunterOpenEvent(m_HunterKind);
        });
    }
}
