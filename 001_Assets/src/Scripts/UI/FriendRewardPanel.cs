/*
 * Reveals a reward card. On bring-in, the confirm button is hidden and the card animation starts,
 * and the button appears only when the card reports that it has opened. Confirm dismisses the
 * panel and dispatches "close". SetCard fills the card, and for recipes it also fills the level
 * and flavor labels and shows a cloud for each value above zero.
 */
using Cook2;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FriendRewardPanel : BasePanel
{
    /// <summary>
    /// String-table ids for the level and flavor templates; SetCard passes the same values as
    /// literals.
    /// </summary>
    private const int LEVEL = 8010003;

    private const int TASTE = 8010002;

    public Button Button_Confirm;

    public CardAnimation Animation_Card;

    public Text Text_Level;

    public Text Text_Delicacy;

    public Image Cloud1;

    public Image Cloud2;

    public Sprite[] SpriteTitleList;

    public Image Image_Title;

    protected override void onStartBringIn()
    {
        base.onStartBringIn();
        Button_Confirm.onClick.AddListener(onClick_ConfirmButton);
        Button_Confirm.gameObject.SetActive(false);
        // Subscribes before OpenCard starts, so the opened callback reaches onOpened_Card even if
        // the card opens at once.
        Animation_Card.onOpened.AddListener(onOpened_Card);
        Animation_Card.OpenCard(true);
    }

    protected override void onStartDismiss()
    {
        base.onStartDismiss();
        // RemoveAllListeners also drops any other subscriber on onOpened.
        Animation_Card.onOpened.RemoveAllListeners();
        Button_Confirm.onClick.RemoveListener(onClick_ConfirmButton);
    }

    private void onOpened_Card(CardAnimation card)
    {
        Button_Confirm.gameObject.SetActive(true);
    }

    private void onClick_OnceMoreButton()
    {
        // "OneMore" is dispatched before dismissing, while confirm dismisses first and then
        // dispatches "close".
        DispatchEvent(new BaseEvent("OneMore", base.gameObject));
        Dismiss();
    }

    private void onClick_ConfirmButton()
    {
        Dismiss();
        DispatchEvent(new BaseEvent("close", base.gameObject));
    }

    /// <summary>
    /// Both clouds are hidden first, so only a recipe with a positive Level or DeepFlavor shows
    /// them. Other kinds keep both hidden and leave the label texts unchanged.
    /// </summary>
    public void SetCard(CGachaGetItem _item, CGachaItemKind _kind = CGachaItemKind.RECIPE)
    {
        Cloud1.gameObject.SetActive(false);
        Cloud2.gameObject.SetActive(false);
        Animation_Card.SetCardInfo(_item, _kind);
        switch (_kind)
        {
            case CGachaItemKind.RECIPE:
                if (0 < _item.recipeInfo.Level)
                {
                    Cloud1.gameObject.SetActive(true);
                }
                if (0 < _item.recipeInfo.DeepFlavor)
                {
                    Cloud2.gameObject.SetActive(true);
                }
                Text_Level.text = Single.Table.GetString(8010003u);
                // Puts the level into the template, e.g. level 3 fills the placeholder with "3".
                Text_Level.text = StringUtility.ReplaceByParameter(Text_Level.text, new string[] { _item.recipeInfo.Level.ToString() });
                Text_Delicacy.text = Single.Table.GetString(8010002u);
                Text_Delicacy.text = StringUtility.ReplaceByParameter(Text_Delicacy.text, new string[] { _item.recipeInfo.DeepFlavor.ToString() });
                break;
            case CGachaItemKind.COBJECT:
                break;
            case CGachaItemKind.SHOPITEM:
                break;
            case CGachaItemKind.PECORI:
                break;
        }
    }

    public void IsAllRecipe(bool _isAllRecipe)
    {
        string text = string.Empty;
        if (_isAllRecipe)
        {
            text = "UI/Image/Gacha_Reward_Title_Recipe";
        }
        else
        {
            text = "UI/Image/Gacha_Reward_Title_Item";
        }
    }
}
