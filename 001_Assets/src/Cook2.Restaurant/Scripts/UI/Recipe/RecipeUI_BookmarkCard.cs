/*
 * A card whose select button is wired once in Awake and re-raises each click as the parameterless
 * eventAddClick, so listeners never touch the button.
 */
using UnityEngine.Events;
using UnityEngine.UI;

namespace Cook2.Restaurant
{
    public class RecipeUI_BookmarkCard : UGUIBase
    {
        public Button buttonSelect;

        public Event eventAddClick = new Event();

        public class Event : UnityEvent
        {
        }

        private void Awake()
        {
            buttonSelect.onClick.AddListener(OnClick_SelectButton);
        }

        protected void OnClick_SelectButton()
        {
            eventAddClick.Invoke();
        }
    }
}
