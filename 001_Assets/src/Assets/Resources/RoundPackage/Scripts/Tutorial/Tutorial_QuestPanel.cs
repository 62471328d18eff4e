/*
 * Tutorial quest window with two tabs, a request tab and a trophy tab, each with its own alarm
 * animation. SetPanel picks the tab from the current tutorial chapter: Quest1 and Quest2 show a
 * single quest entry with a finish button and a pointing finger, and any other chapter shows three
 * trophies. VisibleRequestAlarm and VisibleTrophyAlarm each play one alarm and stop the other.
 * SetCompleteImage swaps the quest entry's before and after images. All tab content is hardcoded
 * from string-table ids and resource paths, and the nested serializable classes group the
 * inspector-wired widgets for each entry.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;
using Cook2Network;

namespace Cook2.Tutorial
{
    public class Tutorial_QuestPanel : IWindowView
    {
        public Button FinishButton;
        public Text FinishButtonText;

        public AlarmAnimation Finger;

        public UGUIToggle RequestToggle;
        public UGUIToggle TrophyToggle;

        public Text PecoriWord;

        public UIQuestContent QuestContent;
        public UITrophyContent[] TrophyContent;

        public AlarmAnimation RequestAlarm;
        public AlarmAnimation TrophyAlarm;

        protected override void OnInitialize()
        {
            FinishButtonText.text = Single.Table.GetString(13010015);

            // Both alarms are stopped at initialization, so neither plays until one of the Visible
            // methods is called.
            RequestAlarm.Stop();
            TrophyAlarm.Stop();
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

        public void VisibleRequestAlarm()
        {
            RequestAlarm.Play();
            TrophyAlarm.Stop();
        }

        public void VisibleTrophyAlarm()
        {
            RequestAlarm.Stop();
            TrophyAlarm.Play();
        }

        public void SetPanel(TutorialChapter currentChapter)
        {
            // The finger is stopped first. Only the request tab starts it again, so on the trophy
            // tab it stays still.
            Finger.Stop();

            // 튜토리얼 진행 단계가 퀘스트 완료 전, 트로피 탭이 아닌 가챠상자 탭에 머물러있는 것을 방지
            if ((currentChapter == TutorialChapter.Quest1) ||
                (currentChapter == TutorialChapter.Quest2))
            {
                SetPecoriTabPanel();
            }
            else
            {
                SetTrophyTabPanel();
            }
        }

        private void SetPecoriTabPanel()
        {
            // Both toggles are set explicitly so the shown tab does not depend on earlier state.
            RequestToggle.isOn = true;
            TrophyToggle.isOn = false;

            PecoriWord.text = Single.Table.GetString(13010006);

            UGUIExtension.SetVisible(FinishButton, true);

            QuestContent.obj.SetActive(true);
            // The title comes from quest 1 in the quest table.
            QuestContent.Title.text = Single.Table.GetString(Single.Table.GetQuestData(1).NameIndex);
            QuestContent.State.text = Single.Table.GetString(13010010);
            // The reward count text is a literal, not a table lookup.
            QuestContent.RubyCount.text = "x10";

            // Trophy entries are hidden so only the quest entry shows on this tab.
            foreach (UITrophyContent content in TrophyContent)
                content.obj.SetActive(false);

            Finger.Play();
        }

        public void SetCompleteImage(bool isComplete)
        {
            UGUIExpansion.SetVisible(QuestContent.AfterComplete, isComplete);
            UGUIExpansion.SetVisible(QuestContent.BeforeComplete, !isComplete);
        }

        private void SetTrophyTabPanel()
        {
            RequestToggle.isOn = false;
            TrophyToggle.isOn = true;

            PecoriWord.text = Single.Table.GetString(13010009);

            // The finish button belongs to the request tab and is hidden here.
            UGUIExtension.SetVisible(FinishButton, false);

            QuestContent.obj.SetActive(false);

            foreach (UITrophyContent content in TrophyContent)
                content.obj.SetActive(true);

            // Each of the three trophy entries gets the same setup: load its skeleton at 0.55
            // scale, start AdjustPosAnimation on the shared Single.Coroutine runner, loop the
            // "pause" animation, turn off raycasts and show it. Each call of this method starts
            // three new coroutines. TrophyContent must hold at least three elements.
            TrophyContent[0].Trophy.SetSpineObject(Single.Resource.GetSkeleton("Objects/Trophy/Cob_179090000"), 0.55f);
            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(TrophyContent[0].Trophy.graphic, 0.01f, 0, 55));
            TrophyContent[0].Trophy.PlayAnimationLoop("pause");
            TrophyContent[0].Trophy.graphic.raycastTarget = false;
            TrophyContent[0].Trophy.SetVisible(true);
            TrophyContent[0].Title.text = Single.Table.GetString(13010019);

            TrophyContent[1].Trophy.SetSpineObject(Single.Resource.GetSkeleton("Objects/Trophy/Cob_179090500"), 0.55f);
            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(TrophyContent[1].Trophy.graphic, 0.01f, 0, 55));
            TrophyContent[1].Trophy.PlayAnimationLoop("pause");
            TrophyContent[1].Trophy.graphic.raycastTarget = false;
            TrophyContent[1].Trophy.SetVisible(true);
            TrophyContent[1].Title.text = Single.Table.GetString(13010020);

            TrophyContent[2].Trophy.SetSpineObject(Single.Resource.GetSkeleton("Objects/Trophy/Cob_179091000"), 0.55f);
            Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(TrophyContent[2].Trophy.graphic, 0.01f, 0, 55));
            TrophyContent[2].Trophy.PlayAnimationLoop("pause");
            TrophyContent[2].Trophy.graphic.raycastTarget = false;
            TrophyContent[2].Trophy.SetVisible(true);
            TrophyContent[2].Title.text = Single.Table.GetString(13010021);
        }

        /// <summary>
        /// Serializable so the fields of the quest entry can be assigned in the inspector.
        /// </summary>
        [System.Serializable]
        public class UIQuestContent
        {
            public GameObject obj;
            public Text State;
            public Text Title;
            public Text RubyCount;
            public Image AfterComplete;
            public Image BeforeComplete;
            public Button ConfirmButton;
        }

        /// <summary>
        /// Serializable group for one trophy entry's widgets, set up in order by SetTrophyTabPanel.
        /// </summary>
        [System.Serializable]
        public class UITrophyContent
        {
            public GameObject obj;
            public Text Title;
            public SpineUI Trophy;
            public Button RewardButton;
        }
    }
}
