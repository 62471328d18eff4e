/*
 * Drives three per-category new-mail badges. UpdateNewMailIcon hides all of them, then shows and
 * animates the message badge when any general mail is unopened, and the recipe and food badges
 * when their containers hold anything.
 */
using UnityEngine;

public class MailBoxCategoryIconBehaviour : MonoBehaviour {
    /// <summary>
    /// The enum values are indices into Icon, so Icon needs at least three entries in this order.
    /// </summary>
    private enum ICON_TYPE
    {
        Message_Icon = 0,
        Recipe_Icon,
        Food_Icon,
    }

    public UINewIcon[] Icon;

    public void SetVisible(bool visible)
    {
        Icon[(int)ICON_TYPE.Message_Icon].SetVisible(visible);
        Icon[(int)ICON_TYPE.Recipe_Icon].SetVisible(visible);
        Icon[(int)ICON_TYPE.Food_Icon].SetVisible(visible);
    }

    public void UpdateNewMailIcon()
    {
        SetVisible(false);

        CheckGeneralMailNewState();        

        if (Single.User.RecipeMailContainer.Count > 0)
        {
            Icon[(int)ICON_TYPE.Recipe_Icon].SetVisible(true);
            Icon[(int)ICON_TYPE.Recipe_Icon].PlayAnimation();
        }

        if (Single.User.FoodMailContainer.Count > 0)
        {
            Icon[(int)ICON_TYPE.Food_Icon].SetVisible(true);
            Icon[(int)ICON_TYPE.Food_Icon].PlayAnimation();
        }
    }

    public void CheckGeneralMailNewState()
    {
        // With no general mail this does nothing: it leaves the badge hidden when called from
        // UpdateNewMailIcon, and unchanged when called on its own.
        if (Single.User.GeneralMailContainer.Count > 0)
        {
            bool isOpen = true;

            // Stops at the first unopened mail, since one is enough to show the badge.
            foreach (var data in Single.User.GeneralMailContainer.Values)
            {
                if (data.Packet.IsOpen == false)
                {
                    isOpen = false;
                    break;
                }
            }

            if (isOpen == false)
            {
                Icon[(int)ICON_TYPE.Message_Icon].SetVisible(true);
                Icon[(int)ICON_TYPE.Message_Icon].PlayAnimation();
            }
            else
            {
                Icon[(int)ICON_TYPE.Message_Icon].SetVisible(false);
            }
        }
    }
}
