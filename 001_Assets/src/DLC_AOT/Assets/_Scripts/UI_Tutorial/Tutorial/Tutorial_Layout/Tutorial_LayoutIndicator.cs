/*
 * Toggles the tutorial layout screen's buttons. Initialize hides the whole object, and separate
 * calls show or hide the back, layout panel, save and store-all buttons. ShowBottomButton sets the
 * layout panel, save and store-all buttons together and leaves the back button alone.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
    public class Tutorial_LayoutIndicator : CKMonoBehaviour
    {
        public Button BackButton;
        public Button LayoutPanelButton;
        public Button SaveButton;
        public Button StoreAllButton;

        public void Initialize()
        {
            gameObject.SetActive(false);
        }

        public void ShowBottomButton(bool b)
        {
            LayoutPanelButton.SetVisible(b);
            ShowSaveButton(b);
            ShowStoreAllButton(b);
        }

        public void ShowSaveButton(bool b)
        {
            SaveButton.SetVisible(b);
        }

        public void ShowStoreAllButton(bool b)
        {
            StoreAllButton.SetVisible(b);
        }

        public void ShowBackButton(bool b)
        {
            BackButton.SetVisible(b);
        }

        public void ShowLayoutButton(bool b)
        {
            LayoutPanelButton.SetVisible(b);
        }
    }
}
