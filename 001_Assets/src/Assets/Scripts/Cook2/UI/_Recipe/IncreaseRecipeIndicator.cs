/*
 * Shows the recipe count against the recipe inventory limit and relays its button's clicks as a
 * selected event from this object. Register and UnRegister pair the button listener with a user
 * data change listener that refreshes both counts.
 */
using System;
using Cook2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class IncreaseRecipeIndicator : BaseUIObject
{
    public Text CurrentValueText;
    public Text MaxValueText;
    public BaseUIButton Button;

    UnityEvent CurrentCountChange = new UnityEvent();
    public void Register()
    {
        Button.AddEventListener("selected", OnSelectedRecipeButton);
        Single.User.eventDataChange.AddListener(UpdateUI);
    }

    public void UnRegister()
    {
        Button.RemoveEventListener("selected", OnSelectedRecipeButton);
         Single.User.eventDataChange.RemoveListener(UpdateUI);
    }

    public void UpdateUI(CKUserData user)
    {
        CurrentValueText.text = Single.User.GetRecipeInfo().Count.ToString();
        MaxValueText.text = user.CountRecipeInventory.ToString();
    }

    void OnSelectedRecipeButton(BaseEvent _event)
    {
        // 이벤트 전달
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        // Ignores selections coming from any object other than this indicator's button.
        if(dispatcher != Button)
        {
            return;
        }

        DispatchEvent(new BaseEvent("selected", this.gameObject));
    } 
}
