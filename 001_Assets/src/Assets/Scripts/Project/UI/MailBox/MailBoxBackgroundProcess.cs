/*
 * Keeps the mailbox "new" indicators in step with the user's mail flags. This singleton polls
 * UpdateNewIcon every three seconds once StartProcess runs, and also refreshes whenever
 * SendMailEvent fires; in that case the sender's type may first set the food or recipe flag.
 * UpdateNewIcon drives both the deco-layer mailbox object and the main menu's new icon. The deco
 * object stays hidden while visiting a friend, off Floor1 or while the curtain is down.
 */
using UnityEngine;
using Cook2;

public class MailBoxBackgroundProcess : CKSingleton<MailBoxBackgroundProcess>
{
    public CKEvent SendMailEvent = new CKEvent();

    private const int NEW_ICON_UPDATE_TIME = 3;

    public override void OnInitialize()
    {
        // Subscribes the event overload of UpdateNewIcon; OnFinalize removes it and stops the
        // polling.
        SendMailEvent.Add(CKSingleton<MailBoxBackgroundProcess>.Instance.UpdateNewIcon, false);
    }

    public override void OnFinalize()
    {
        SendMailEvent.Del(CKSingleton<MailBoxBackgroundProcess>.Instance.UpdateNewIcon);
        CancelInvoke();
    }

    public void StartProcess()
    {
        CancelInvoke();

        // Cancelling first keeps repeated StartProcess calls from stacking timers; the first poll
        // comes after 1 second.
        InvokeRepeating("UpdateNewIcon", 1f, NEW_ICON_UPDATE_TIME);
    }

    public void StopProcess()
    {
    }

    public void UpdateNewIcon()
    {
        DecoLayer decoLayer = LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer;

        if(decoLayer == null)
        {
            return;
        }
        decoLayer.MailBoxIconObject.gameObject.SetActive(false);

        // Any one of the four mail sources is enough to mark mail as new.
        bool isExistNew = Single.User.IsExistNewMail() || Single.User.HasGeneralMail || Single.User.HasRecipeMail || Single.User.HasFoodMail == true;

        if (Single.User.IsVisitFriend() == false)
            decoLayer.MailBoxIconObject.gameObject.SetActive(isExistNew);

        Single.UIRestaurant.Indicator_MainUI.Menu_Main.SetVisibleMailBoxNewIcon(isExistNew);

        if (  Single.UIGlobal.IsDownCurtain() || Single.User.m_eCurFloor != Cook2Network.CobjectLocation.Floor1
           || Single.User.IsVisitFriend() == true )
        {
            decoLayer.MailBoxIconObject.gameObject.SetActive(false);
        }
    }

     /// <summary>
     /// A UIManager sender raises the food flag and a GachaPanel sender the recipe flag before the
     /// refresh.
     /// </summary>
     public void UpdateNewIcon(object pSender, System.EventArgs vArgs)
    {
        if((pSender as UIManager) != null)
        {
            Single.User.HasFoodMail = true;
        }

        if ((pSender as GachaPanel) != null)
        {
            Single.User.HasRecipeMail = true;
        }

        UpdateNewIcon();
    }

    /// <summary>
    /// Only clears flags whose container is empty; it never sets a flag to true.
    /// </summary>
    public void UpdateNewIconState()
    {
        if(Single.User.GeneralMailContainer.Count <= 0)
        {
            Single.User.HasGeneralMail = false;
        }

        if (Single.User.RecipeMailContainer.Count <= 0)
        {
            Single.User.HasRecipeMail = false;
        }        

        if (Single.User.FoodMailContainer.Count <= 0)
        {
            Single.User.HasFoodMail = false;
        }
    }
}
