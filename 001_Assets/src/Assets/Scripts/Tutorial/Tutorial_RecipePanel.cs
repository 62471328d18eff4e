/*
 * Tutorial window view holding one recipe card plus the heart and up-down sort icons. The nested
 * serializable UIRecipeCard fills its labels from a recipe table entry or a TutorialRecipeModel in
 * one of four layouts: basic, learn-cook, challenge and synthesis. Each layout chooses which of
 * the body point, cook time, cook point, flavor and experience widgets stay shown. The challenge
 * and synthesis layouts first run the basic or learn-cook one, then overwrite fields and
 * visibility, so the order of steps inside them matters.
 */
using UnityEngine;
using System;
using System.Text;
using UnityEngine.UI;
using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_RecipePanel : IWindowView
    {
        public UIRecipeCard Card;
        public GameObject HeartIcon;
        public GameObject UpDownIcon;

        protected override void OnInitialize()
        {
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

        [Serializable]
        public class UIRecipeCard
        {
            public GameObject go;
            public Button button;
            public Text Name;
            public Text Level;
            public GameObject BodyPointObject;
            public Text BodyPoint;
            public GameObject CookTimeObject;
            public Text CookTime;
            public GameObject CookPointObject;
            public Text CookPoint;
            public GameObject FlavorObject;
            public Text Flavor;
            public Slider ExpSlider;
            public UGUIToggle toggle;
            public Image Recipe;

            /// <summary>
            /// Basic layout for a raw recipe id. It throws if the table has no entry or the icon
            /// sprite cannot be loaded, and always shows level 1.
            /// </summary>
            public void Initialize(uint id)
            {
                RecipeData _Data = Single.Table.GetRecipeData((int)id);
                if (_Data == null)
                    throw new Exception("[Tutorial_RecipePanel - UIRecipeCard] RecipeData Is Null!!");

                Name.text = _Data.name;
                Level.text = 1.ToString();
                BodyPoint.text = _Data.vitalCost.ToString();

                StringBuilder _Builder = new StringBuilder();
                // cookTime is treated as seconds and split into hours, minutes and seconds. For
                // example, 3725 gives 1, 2 (125 / 60) and 5, shown as 01:02:05. The 00 format pads
                // to two digits but lets hours above 99 grow wider.
                int _Hour = (int)_Data.cookTime / 3600;
                int _Minute = ((int)_Data.cookTime % 3600) / 60;
                int _Second = (int)_Data.cookTime % 60;

                _Builder.Append(string.Format("{0:00}:{1:00}:{2:00}", _Hour, _Minute, _Second));

                CookTime.text = _Builder.ToString();

                Recipe.sprite = Single.Resource.GetSprite(_Data.iconFile);

                if (Recipe.sprite == null)
                    throw new Exception("[Tutorial_RecipePanel - UIRecipeCard] Recipe Image Is Null!!");

                // Fixed value, written while CookPointObject is hidden below.
                CookPoint.text = "3";

                BodyPointObject.SetActive(true);
                CookTimeObject.SetActive(true);
                CookPointObject.SetActive(false);
                FlavorObject.SetActive(false);
                ExpSlider.SetVisible(false);
            }

            /// <summary>
            /// Same layout as Initialize, but name, level and recipe data come from the model
            /// instead of the table, and CookPoint is left untouched.
            /// </summary>
            public void InitializeLearnCook(TutorialRecipeModel model)
            {
                Name.text = model.RecipeData.name;
                Level.text = model.Level.ToString();
                BodyPoint.text = model.RecipeData.vitalCost.ToString();

                StringBuilder _Builder = new StringBuilder();
                int _Hour = (int)model.RecipeData.cookTime / 3600;
                int _Minute = ((int)model.RecipeData.cookTime % 3600) / 60;
                int _Second = (int)model.RecipeData.cookTime % 60;

                _Builder.Append(string.Format("{0:00}:{1:00}:{2:00}", _Hour, _Minute, _Second));

                CookTime.text = _Builder.ToString();

                Recipe.sprite = Single.Resource.GetSprite(model.RecipeData.iconFile);

                if (Recipe.sprite == null)
                    throw new Exception("[Tutorial_RecipePanel - UIRecipeCard] Recipe Image Is Null!!");

                BodyPointObject.SetActive(true);
                CookTimeObject.SetActive(true);
                CookPointObject.SetActive(false);
                FlavorObject.SetActive(false);
                ExpSlider.SetVisible(false);
            }

            /// <summary>
            /// Runs the learn-cook layout first, then switches it to show cook cost and flavor
            /// instead of body point and cook time.
            /// </summary>
            public void InitializeChallenge(TutorialRecipeModel model)
            {
                InitializeLearnCook(model);

                CookPoint.text = model.RecipeData.cookCost.ToString();

                // In the Challenge_1 and Challenge_2 chapters only Flavor is written here; other
                // chapters also write Level from the model again.
                if (Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_1 ||
                    Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Challenge_2)
                {
                    Flavor.text = model.Flavor.ToString();
                }
                else
                {
                    Level.text = model.Level.ToString();
                    Flavor.text = model.Flavor.ToString();
                }

                BodyPointObject.SetActive(false);
                CookTimeObject.SetActive(false);
                CookPointObject.SetActive(true);
                FlavorObject.SetActive(true);
                ExpSlider.SetVisible(false);

                // Flavor sits lower in this layout (-158) than in the synthesis layouts (-120).
                FlavorObject.transform.localPosition = new Vector2(-124, -158);
            }

            /// <summary>
            /// Synthesis layout built from raw values; a flavor of -1 is shown as a dash. It goes
            /// through Initialize, so it throws on the same missing table entry or sprite.
            /// </summary>
            public void InitializeSynthesis(uint id, int level, int flavor, int exp)
            {
                Initialize(id);

                Level.text = level.ToString();
                Flavor.text = (flavor != -1) ? flavor.ToString() : "-";
                FlavorObject.transform.localPosition = new Vector2(-124, -120);

                // Unity clamps Slider.value to the slider's min and max, so an exp outside that
                // range pins the bar at one end.
                ExpSlider.value = exp;

                BodyPointObject.SetActive(false);
                CookTimeObject.SetActive(false);
                CookPointObject.SetActive(false);
                FlavorObject.SetActive(true);
                ExpSlider.SetVisible(true);
            }

            /// <summary>
            /// Model-based synthesis layout. Unlike the id overload it starts from the learn-cook
            /// layout, so it never consults the table, though a missing sprite still throws.
            /// </summary>
            public void InitializeSynthesis(TutorialRecipeModel model)
            {
                InitializeLearnCook(model);

                Level.text = model.Level.ToString();
                Flavor.text = model.Flavor.ToString();
                FlavorObject.transform.localPosition = new Vector2(-124, -120);

                ExpSlider.value = model.Exp;

                BodyPointObject.SetActive(false);
                CookTimeObject.SetActive(false);
                CookPointObject.SetActive(false);
                FlavorObject.SetActive(true);
                ExpSlider.SetVisible(true);
            }
        }

        /// <summary>
        /// Shows or hides the heart. The up-down icon moves to x -166 when the heart is hidden and
        /// to x -67 when it is shown, at y 179 either way.
        /// </summary>
        public void SetSortIconUI(bool showHeart)
        {
            HeartIcon.SetActive(showHeart);

            if (showHeart == false)
                UpDownIcon.transform.localPosition = new Vector2(-166, 179);
            else
                UpDownIcon.transform.localPosition = new Vector2(-67, 179);
        }
    }
}
