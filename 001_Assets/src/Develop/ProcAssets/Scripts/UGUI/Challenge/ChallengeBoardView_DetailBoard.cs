/*
 * Declares the detail board view and a serializable group of requester badge images. The view
 * resets its widgets on initialize and hands rendering to its controller on Notify.
 */
using Cook2.Framework.UI;
using Cook2.MVC;
using System;
using UnityEngine.UI;
using UnityEngine;

[Serializable]
public class RequesterTypeIcon{
    public Image singleBadge;
    public Image friendBadge;
    public Image gmBadge;
}
public class ChallengeBoardView_DetailBoard : IView<ChallengeNoteModel>
{
    public SpineUI hunter;
    public Text hunterName;
    public Text requesterName;
    public Text friendName;
    public GameObject levelObject;
    public Text level;
	public RequesterTypeIcon requesterTypeIcon;

    public CKButton catalogButton;
    public CKButton helpButton;
    public CKButton boardButton;

    /// <summary>
    /// Clears every widget so data from a previous model does not show before the controller fills
    /// it.
    /// </summary>
    protected override void OnInitialize()
    {
        hunter.SetVisible(false);
        hunterName.text = string.Empty;
        requesterName.text = string.Empty;
        friendName.text = string.Empty;
        level.text = 0.ToString();
        requesterTypeIcon.singleBadge.SetVisible(false);
        requesterTypeIcon.friendBadge.SetVisible(false);
        requesterTypeIcon.gmBadge.SetVisible(false);
        base.OnInitialize();
    }

    protected override void OnNotify()
    {
        if (controller == null)
        {
            return;
        }

        controller.Notify();
    }
}
