/*
 * Tutorial restaurant level-up popup. OnOpen hides the panel, fills it from the level table for
 * the user's current level, and plays the left and right spine intros side by side. When the left
 * intro ends, a sound plays and the centre effect runs its action animation, then loops. When the
 * right intro ends, the panel pops in from scale zero and the centre effect becomes the click
 * target that closes the window. OnClose unregisters that click handler.
 */
using UnityEngine;
using UnityEngine.UI;

using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_RestaurantLevelupPanel : IWindowView
    {
        public Text Level;

        public Image UpperIcon;
        public Text UpperDescription;

        public Image LowerIcon;
        public Text LowerDescription;

        /// <summary>
        /// Icons are chosen by the 1-based index parsed from each description string, so index 1
        /// selects element 0.
        /// </summary>
        public Sprite[] IconContainer;
        
        public SpineUI Effect;
        public SpineUI EffectLeft;
        public SpineUI EffectRight;

        protected override void OnInitialize()
        {
            Effect.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_levelup"));
            Effect.graphic.raycastTarget = false;
            Effect.SetVisible(false);

            // The left and right effects load the same skeleton and differ only in the animation
            // names played in OnOpen.
            EffectLeft.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_levelup_fr"));
            EffectLeft.graphic.raycastTarget = false;
            EffectLeft.SetVisible(false);

            EffectRight.SetSpineObject(Single.Resource.GetSkeleton("Effect/UI/Ef_levelup_fr"));
            EffectRight.graphic.raycastTarget = false;
            EffectRight.SetVisible(false);

            base.OnInitialize();
        }

        protected override void OnOpen()
        {
            window.panel.SetVisible(false);
            SetLevelupInfo();
            Effect.SetVisible(false);
            EffectLeft.SetVisible(true);
            EffectLeft.GraphicInitialize();
            EffectLeft.PlayAnimation("fl_start_left", null, () =>
            {
                Single.Audio.PlayFX("ef_ui_05");
                Effect.SetVisible(true);
                Effect.GraphicInitialize();
                Effect.PlayAnimation("fl_action", null, () => 
                {
                    Effect.PlayAnimation("fl_loop", null, null, true);
                });
                EffectLeft.PlayAnimation("fl_action_left");
            });

            EffectRight.SetVisible(true);
            EffectRight.GraphicInitialize();
            EffectRight.PlayAnimation("fl_start_right", null, () =>
            {
                EffectRight.PlayAnimation("fl_action_right");

                // The window can be closed only once the right intro has finished.
                UGUIEvent_Click.Enable(Effect.graphic, OnClosePanel);

                window.panel.SetVisible(true);
                // Scale is reset to zero so the tween grows the panel to full size over 0.3 s with
                // a slight overshoot.
                window.panel.transform.localScale = Vector2.zero;

                LeanTween.scale(window.panel.gameObject, new Vector3(1f, 1f, 1f), 0.3f)
                        .setEase(LeanTweenType.easeOutBack);
            });

            base.OnOpen();
        }

        protected override void OnClose()
        {
            UGUIEvent_Click.Disable(Effect.graphic, OnClosePanel);

            Effect.SetVisible(false); ;
            
            base.OnClose();
        }

        public void SetLevelupInfo()
        {
            // The level-up parameter is stripped from the description text, and the same string is
            // parsed again for the icon index. An index of -1 means no icon, and the icon is
            // hidden.
            LevelDataInfo tempInfo = Single.Table.GetLevelDataInfo((uint)(Single.User.Level));

            Level.text = string.Format("{0}", Single.User.Level);

            // 윗 칸의 설명 글자.
            UpperDescription.text = StringUtility.GetStringExceptRestaurantLevelupParam(Single.Table.GetString(tempInfo.StringIndex));

            // 윗 칸의 아이콘.
            int _upperIconIndex = StringUtility.GetTextureIndexOfRestaurantLevelupPanel(Single.Table.GetString(tempInfo.StringIndex));
            if (_upperIconIndex != -1)
            {
                UpperIcon.gameObject.SetActive(true);
                UpperIcon.sprite = IconContainer[_upperIconIndex - 1];
            }
            else
            {
                UpperIcon.gameObject.SetActive(false);
            }

            // 아랫 칸의 설명 글과 아이콘.
            if (tempInfo.StringIndex2 == 0)
            {
                // 없는 데이터..
                LowerIcon.gameObject.SetActive(false);
                // A StringIndex2 of 0 marks a level with no lower row: its icon is hidden and its
                // text cleared.
                LowerDescription.text = string.Empty;
            }
            else
            {
                // The icon is shown first and hidden again if its string holds no icon index; the
                // text stays either way.
                LowerIcon.gameObject.SetActive(true);
                LowerDescription.text = StringUtility.GetStringExceptRestaurantLevelupParam(Single.Table.GetString(tempInfo.StringIndex2));

                int _ledIconIndex = StringUtility.GetTextureIndexOfRestaurantLevelupPanel(Single.Table.GetString(tempInfo.StringIndex2));
                if (_ledIconIndex != -1)
                {
                    LowerIcon.sprite = IconContainer[_ledIconIndex - 1];
                }
                else
                {
                    LowerIcon.gameObject.SetActive(false);
                }
            }
        }
        
        void OnClosePanel()
        {
            window.Close();
        }
    }
}
