/*
 * Tutorial quest reward window showing three reward piles. RewardPileItem fills one pile from the
 * object table and can swap its closed box image for the open one. The panel sets its title, loads
 * three fixed object ids on initialize, and ChangeRewardBox opens only the first pile's box.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;

namespace Cook2.Tutorial
{
    [System.Serializable]
    public class RewardPileItem
    {
        public Text Title;
        public Image CloseBox;
        public Image OpenBox;
        public SpineUI Trophy;

        public void SetContent(uint objectId)
        {
            // If the id has no object entry, an error is logged and the title and trophy are left
            // unset.
            ObjectInfo info = Single.Table.GetObjectInfo(objectId);

            if (info == null)
            {
                Debug.LogError(new System.Exception("[RewardPileItem - SetContent] object Is Null!!"));
                return;
            }

            Title.text = info.Name;
            // The trophy skeleton comes from the object's own resource path and is shown at 0.55
            // scale with raycasts off.
            Trophy.SetSpineObject(Single.Resource.GetSkeleton(info.ResourcePathByObject), 0.55f);
            Trophy.PlayAnimationLoop("pause");
            Trophy.graphic.raycastTarget = false;
        }

        public void ChangeBoxShape()
        {
            // Hides the closed box and shows the open one. Nothing here switches them back.
            UGUIExpansion.SetVisible(CloseBox, false);
            UGUIExpansion.SetVisible(OpenBox, true);
        }
    }

    public class Tutorial_QuestRewardPanel : IWindowView
    {
        public Text Title;
        public Button RewardBoxButton;
        public RewardPileItem[] PileItem;

        protected override void OnInitialize()
        {
            Title.text = Single.Table.GetString(13010032);

            // PileItem must hold at least three elements.
            PileItem[0].SetContent(179090500);
            PileItem[1].SetContent(179090510);
            PileItem[2].SetContent(179090520);

            base.OnInitialize();
        }

        protected override void OnOpen()
        {
            base.OnOpen();
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        public void ChangeRewardBox()
        {
            // Only the first pile's box is opened.
            PileItem[0].ChangeBoxShape();
        }
    }
}
