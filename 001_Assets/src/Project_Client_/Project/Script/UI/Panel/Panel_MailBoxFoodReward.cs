/*
 * Shows a popup for one distributed food reward, with the recipe's icon and a two-line message,
 * and dismisses it when Confirm is pressed. The Confirm listener is added when bring-in starts and
 * removed when dismissal starts, so it is registered once for each showing.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class MailBoxFoodRewardPanel : BasePanel
{
    public Image ItemImage;
    public Text Message;
    public BaseUIButton Confirm;

    private Vector2 BottomPosition = new Vector2(0f, -60f);
    private Vector2 CenterPosition = new Vector2(0f, 60f);

    #region Override
    protected override void onStartBringIn()
    {
        base.onStartBringIn();

        Confirm.AddEventListener("selected", this.OnSelectedButtons);
    }

    protected override void onStartDismiss()
    {
        Confirm.RemoveEventListener("selected", this.OnSelectedButtons);

        base.onStartDismiss();
    }
    #endregion

    #region UI Event
    private void OnSelectedButtons(BaseEvent _event)
    {
        var eventObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (eventObject == null)
            return;

        this.Dismiss();
    }
    #endregion


    public void SetData(GameProtocol.NFoodDistributeResult food)
    {
        var recipe = Single.Table.GetRecipeData((int)food.RecipeId);
        if(recipe.Equals(null))
        {
            return;
        }

        // The message is placed at BottomPosition, (0, -60), before its text is filled in.
        this.Message.transform.localPosition = BottomPosition;

        StringBuilder msg = new StringBuilder();
        msg.Append(recipe.name);
        msg.Append("\n");
        // The second line is table string 2010032 with the amount inserted, then passed through
        // CheckRecipeName with 20.
        msg.Append(StringUtility.CheckRecipeName(StringUtility.ReplaceByParameter(Single.Table.GetString(2010032), food.Amount.ToString()), 20));

        this.Message.text = msg.ToString();

        ItemImage.gameObject.SetActive(true);

        ItemImage.sprite = Single.Resource.GetSprite(recipe.iconFile);
    }
}
