/*
 * Contains two views. ChefView_CardUI draws a chef's card: it sets the portrait icon once when the
 * model is set, and refreshes the name, level, personality, talent and specialty icons on each
 * notify. It also shows a working overlay chosen by location and updates a countdown every second
 * from the model's timer. Clicks and long presses on the card are passed to callbacks set by the
 * owner. ChefView_FilteringWindow fills the filter window's labels from the string table and
 * offers two methods that switch the selection and direction texts.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Framework.UI;
using Cook2.MVC;
using Cook2Network;
using System;

namespace Cook2.Town
{
    public class ChefView_CardUI : IView<ChefModel>
    {
        public GameObject Chef_Card_Object;

        public UGUIImage cardImage;

        public GameObject[] Image_Specialty_List;

        public UGUIImage personalityImage;
        public UGUIImage talent0Image;
        public UGUIImage talent1Image;
        public GameObject[] Level_Object_List;
        public UGUILabel nameLabel;
        public UGUILabel levelLabel;
        public UGUILabel currentLevelLabel;
        public SpineUI chefSpineUI;
        public Image chefImageUI;

        /// <summary>
        /// Set by whoever owns the card and cleared in OnRelease, so a released card does not call
        /// back into its old owner.
        /// </summary>
        public Action<ChefView_CardUI> onClick { get; set; }
        public Action<ChefView_CardUI> onPress { get; set; }

        public Image Image_Cover;
        public Image[] Image_Working;
        public Text Text_Working;
        public Text Text_Time;

        protected override void OnInitialize()
        {
            // Fishing chefs get no countdown listener. For all other locations the listener is
            // invoked once at once, so the time text is filled before the first tick.
            if (model.GetLocation() != CharacterLocation.Fishing)
            {
                model.timer.onSecondChanged.AddListener(OnUpdate_PlantingTime);
                model.timer.onSecondChanged.Invoke(model.timer);
            }

            UGUIEvent_Click.Enable(cardImage, OnClick_Card);
            // A long press counts after 0.5 seconds on the card image.
            UGUIEvent_DeepPress.Enable(cardImage, 0.5f, OnPress_Card, false);
        }

        protected override void OnRelease()
        {
            // Callbacks and input events are removed before the model null check, so they are
            // cleared even when no model is bound.
            onClick = null;
            onPress = null;

            UGUIEvent_Click.Disable(cardImage, OnClick_Card);
            UGUIEvent_DeepPress.Disable(cardImage, OnPress_Card);

            if (model == null)
                return;

            model.timer.onSecondChanged.RemoveListener(OnUpdate_PlantingTime);
        }

        protected override void OnSetModel()
        {
            // The portrait sprite name comes from the character id, for example id 1001 gives
            // "Icon_1001".
            string icon_Image_Name = "Icon_" + model.GetCharacterID().ToString();
            chefImageUI.sprite = Single.Resource.GetSprite(icon_Image_Name);
        }

        protected override void OnNotify()
        {
            // All level objects are hidden here and none are turned back on in this method.
            for (int indexOf = 0; indexOf < Level_Object_List.Length; indexOf++)
                Level_Object_List[indexOf].SetActive(false);
            nameLabel.text = model.GetName();
            levelLabel.text = Single.Table.GetString(1010018u);
            currentLevelLabel.text = model.GetLevel().ToString();

            personalityImage.sprite = model.GetPersonalitySprite();
            talent0Image.sprite = model.GetTalent0Sprite();
            // A missing second talent shows the question-mark icon.
            if (null != model.GetTalent1Sprite())
                talent1Image.sprite = model.GetTalent1Sprite();
            else
                talent1Image.sprite = Single.Resource.GetSprite("Icon_skill_chef_QuestionMark");


            //스페셜리티 이미지를 불러오기 위한 작업. 
            for (int cnt = 0; cnt < Image_Specialty_List.Length; cnt++)
                Image_Specialty_List[cnt].SetActive(false);

            // Each specialty maps to a fixed slot from 0 to 6, so Image_Specialty_List needs at
            // least seven entries. Any other tag leaves every specialty icon hidden.
            switch (model.GetSpecialty())
            {
                case PlantationTag.Farm:
                    Image_Specialty_List[0].SetActive(true);
                    break;

                case PlantationTag.Ranch:
                    Image_Specialty_List[1].SetActive(true);
                    break;

                case PlantationTag.Fishing:
                    Image_Specialty_List[2].SetActive(true);
                    break;

                case PlantationTag.Forest:
                    Image_Specialty_List[3].SetActive(true);
                    break;

                case PlantationTag.Mine:
                    Image_Specialty_List[4].SetActive(true);
                    break;

                case PlantationTag.Academy:
                    Image_Specialty_List[5].SetActive(true);
                    break;

                case PlantationTag.Heart:
                    Image_Specialty_List[6].SetActive(true);
                    break;
            }

            // Cards without a cover image skip the whole working overlay.
            if (Image_Cover != null)
            {
                // The position of each colour tag matches the Image_Working slot and the case that
                // uses it, from 0 for the restaurant floors to 6 for Store.
                string[] colorCode = { "<color=#FEED7EFF>", "<color=#FC7E6BFF>", "<color=#FFA270FF>", "<color=#7AEDF7FF>",
                                   "<color=#86EDA8FF>", "<color=#B4C8B5FF>", "<color=#c75effff>"};
                for (int cnt = 0; cnt < Image_Working.Length; cnt++)
                    Image_Working[cnt].gameObject.SetActive(false);

                CharacterLocation characterLocation = model.GetLocation();
                bool _isSet = false;
                int _arrayIndex = 0;

                switch (characterLocation)
                {
                    case CharacterLocation.Inventory:
                        Image_Cover.gameObject.SetActive(false);
                        break;

                    // The restaurant floors are handled inline with slot 0 and no countdown.
                    // BFloor1 is not listed, so it falls to the default case and the cover stays
                    // hidden.
                    case CharacterLocation.Floor1:
                    case CharacterLocation.Floor2:
                    case CharacterLocation.Floor3:
                        Image_Cover.gameObject.SetActive(true);

                        Image_Working[0].gameObject.SetActive(true);
                        Text_Working.gameObject.SetActive(true);

                        string text = colorCode[0] + Single.Table.GetString(4070008u) + "</color>";
                        Text_Working.text = text;
                        Text_Time.gameObject.SetActive(false);
                        break;

                    // The plantation cases only set the text and slot; the shared block after the
                    // switch shows the cover, the slot image and the text.
                    case CharacterLocation.Farm:
                        Text_Working.text = colorCode[1] + Single.Table.GetString(4070009u) + "</color>";
                        _isSet = true;
                        _arrayIndex = 1;
                        break;

                    case CharacterLocation.Pasture:
                        Text_Working.text = colorCode[2] + Single.Table.GetString(4070010u) + "</color>";
                        _isSet = true;
                        _arrayIndex = 2;
                        break;

                    case CharacterLocation.Fishing:
                        Text_Working.text = colorCode[3] + Single.Table.GetString(4070011u) + "</color>";
                        _isSet = true;
                        _arrayIndex = 3;
                        break;

                    case CharacterLocation.Forest:
                        Text_Working.text = colorCode[4] + Single.Table.GetString(4070012u) + "</color>";
                        _isSet = true;
                        _arrayIndex = 4;
                        break;

                    case CharacterLocation.Mine:
                        Text_Working.text = colorCode[5] + Single.Table.GetString(4070013u) + "</color>";
                        _isSet = true;
                        _arrayIndex = 5;
                        break;

                    // Store uses a fixed "Academy" text instead of a table string.
                    case CharacterLocation.Store:
                        Text_Working.text = colorCode[6] + "Academy</color>";
                        _isSet = true;
                        _arrayIndex = 6;
                        break;

                    default:
                        Image_Cover.gameObject.SetActive(false);
                        break;
                }

                if (_isSet == true)
                {
                    Image_Cover.gameObject.SetActive(true);
                    Image_Working[_arrayIndex].gameObject.SetActive(true);
                    Text_Working.gameObject.SetActive(true);

                    // The countdown is hidden for Fishing, which matches the missing timer
                    // listener for that location in OnInitialize.
                    if (characterLocation == CharacterLocation.Fishing)
                        Text_Time.gameObject.SetActive(false);
                    else
                        Text_Time.gameObject.SetActive(true);
                }
            }
        }

        private void OnUpdate_PlantingTime(Timer timer)
        {
            // A stopped or completed timer shows a table string. Otherwise the remaining time is
            // shown as hh:mm:ss, for example 1 h 5 min 9 s gives "01:05:09".
            if (timer.state == Timer.State.STOP || timer.state == Timer.State.COMPLETE)
                Text_Time.text = Single.Table.GetString(4070014u);
            else
                Text_Time.text = string.Format("{0:00}:{1:00}:{2:00}", timer.remainedHour, timer.remainedMinute, timer.remainedSecond);
        }

        void OnClick_Card()
        {
            if (onClick != null)
                onClick(this);
        }

        void OnPress_Card()
        {
            if (onPress != null)
                onPress(this);
        }
    }

    /// <summary>
    /// Filtering window whose labels start with the all-selected and positive-direction texts.
    /// </summary>
    public class ChefView_FilteringWindow : IWindowView
    {
        public UGUILabel titleLabel;
        public UGUILabel selectionLabel;
        public UGUILabel directionLabel;

        public UGUIToggleGroup specialtyToggles;
        public UGUIButton selectAllButton;
        public UGUIButton directionButton;
        public UGUIButton confirmButton;

        protected override void OnInitialize()
        {
            titleLabel.text = Single.Table.GetString(1010052u);
            selectionLabel.text = Single.Table.GetString(1010054u);
            directionLabel.text = Single.Table.GetString(1010055u);
        }

        public void UpdateSelectionText(bool allSelected)
        {
            // True returns the same string that OnInitialize sets; false switches to the
            // partial-selection text.
            selectionLabel.text = allSelected ? Single.Table.GetString(1010054u) : Single.Table.GetString(1010053u);
        }

        public void UpdateDirectionText(int direction)
        {
            // A positive direction gives the initial text, and zero or a negative direction gives
            // the other one.
            directionLabel.text = direction > 0 ? Single.Table.GetString(1010055u) : Single.Table.GetString(1010056u);
        }
    }
}
