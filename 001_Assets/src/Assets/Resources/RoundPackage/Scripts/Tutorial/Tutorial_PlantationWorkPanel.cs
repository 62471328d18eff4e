/*
 * Tutorial plantation work window showing a sliding character, the chef, tool info and a bobbing
 * speech balloon. OnInitialize fills the texts from the string table, loads both spine characters
 * hidden, places the balloon and tool sprite, and hooks close-start. OnOpen slides the character
 * in from x -820 over 0.5 s, then shows the balloon and starts an endless up/down loop.
 * Close-start cancels the balloon tweens, hides the balloon and slides the character out. OnClose
 * hides both spines and pauses the character animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_PlantationWorkPanel : IWindowView
    {
        public Text Descroption;
        public SpineUI m_SpineCharacter;
        public Image Image_Ballon;
        public Image Image_Word;
        public SpineUI Chef;
        public Text ChefName;
        public Image Tool;
        public Text ToolName;
        public UGUIButton buttonWork;
        public UGUILabel okLabel;

        float BallonUpPosition;
        float BallonDownPosition;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Descroption.text = Single.Table.GetString(11010011);
            okLabel.text = Single.Table.GetString(1010061);
            // 셰프
            Chef.SetSpineObject(Single.Resource.GetSkeleton("Character/Chef/Npc_20020"), 1.0f);
            // Disabling raycasts keeps the chef graphic from catching pointer events meant for the
            // window.
            Chef.graphic.raycastTarget = false;
            Chef.PlayAnimationLoop("fl_idle");

            Chef.SetVisible(false);
            ChefName.text = Single.Table.GetString(Single.Table.GetCharacterInfo(20020).NameIndex);

            m_SpineCharacter.SetSpineObject(Single.Resource.GetSkeleton("Town/Farm/Town_farm_npc_cut"), 0.01f);
            m_SpineCharacter.SetVisible(false);

            Image_Ballon.transform.localPosition = new Vector3(-369.5f, 190.0f, 0.0f);
            // The balloon bobs between y 190 and 150. The down tween bounces over 0.55 s, and the
            // up tween waits 0.5 s, then eases over 0.3 s.
            BallonUpPosition = 190.0f;
            BallonDownPosition = BallonUpPosition - 40.0f;

            // The tool icon and name come from the tool table entry for id 10.
            ToolData toolData = Single.Table.GetToolData(10);
            Tool.sprite = Single.Resource.GetSprite(toolData.resourceName);
            ToolName.text = Single.Table.GetString(toolData.nameStringID);

            window.onCloseStarted.AddListener(OnCloseStarted);
        }

        protected override void OnOpen()
        {
            base.OnOpen();

            Chef.SetVisible(true);
            m_SpineCharacter.SetVisible(true);

            m_SpineCharacter.PlayAnimationLoop("fl_loop");
            UGUIExpansion.SetVisible(Image_Ballon, false);

            // The start position is reset on every open so the character slides in again each
            // time.
            m_SpineCharacter.transform.localPosition = new Vector2(-820.0f, 0.0f);
            LeanTween.moveLocalX(m_SpineCharacter.gameObject, 0.0f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() =>
            {
                UGUIExpansion.SetVisible(Image_Ballon, true);
                OnStartBallonDownAnimation();
            });
        }

        protected override void OnClose()
        {
            base.OnClose();
            Chef.SetVisible(false);
            m_SpineCharacter.SetVisible(false);
            m_SpineCharacter.PauseAnimation();
        }

        void OnCloseStarted(UGUIWindow window)
        {
            // The up and down tweens restart each other from their completion callbacks, so they
            // must be cancelled on the balloon object or the loop keeps running after close.
            LeanTween.cancel(Image_Ballon.gameObject);
            UGUIExpansion.SetVisible(Image_Ballon, false);
            LeanTween.moveLocalX(m_SpineCharacter.gameObject, -820.0f, 0.5f).setEase(LeanTweenType.easeOutQuad);
        }

        void OnStartBallonUpAnimation()
        {
            LeanTween.moveLocalY(Image_Ballon.gameObject, BallonUpPosition, 0.3f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(OnStartBallonDownAnimation);
        }

        void OnStartBallonDownAnimation()
        {
            LeanTween.moveLocalY(Image_Ballon.gameObject, BallonDownPosition, 0.55f).setEase(LeanTweenType.easeOutBounce).setOnComplete(OnStartBallonUpAnimation);
        }
    }
}
