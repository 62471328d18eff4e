/*
 * Shows the recipe storage count against the storage limit and relays its button's clicks as a
 * selected event from this object. Between Register and UnRegister, every user data change
 * refreshes both counts.
 */
using System;
using System.Linq;
using Cook2;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class IncreaseStorageIndicator : BaseUIObject
{
    public Text CurrentValueText;
    public Text MaxValueText;
    public BaseUIButton Button;

    UnityEvent CurrentCountChange = new UnityEvent();

    public void Register()
    {
        Button.AddEventListener("selected", OnSelectedStorageButton);
        Single.User.eventDataChange.AddListener(UpdateUI);
    }

    public void UnRegister()
    {
        Button.RemoveEventListener("selected", OnSelectedStorageButton);
         Single.User.eventDataChange.RemoveListener(UpdateUI);
    }

    public void UpdateUI(CKUserData user)
    {
        // The same counts are mirrored into the RecipePanel obtained from the panel manager on
        // every update, so that panel's inventory texts change together with this indicator.
        CurrentValueText.text = Single.User.m_pRecipeStorage.Count().ToString();
        MaxValueText.text = user.CountRecipeStorage.ToString();
        
        Single.UIPanel.Get<RecipePanel>().Text_InventoryCount.text = CurrentValueText.text;
        Single.UIPanel.Get<RecipePanel>().Text_InventoryMaxCount.text = MaxValueText.text;
    }

    void OnSelectedStorageButton(BaseEvent _event)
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
