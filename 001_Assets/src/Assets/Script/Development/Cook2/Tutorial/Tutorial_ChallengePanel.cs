/*
 * Shows the tutorial challenge selection with two views: a category card and a scroll list. Each
 * OnOpen resets to the category card. It fills both views from the challenge row keyed by
 * XMLScriptId and the hunter row linked to it, setting names, the hunter animation, a table string
 * and the price. OpenScrollView swaps the card for the list.
 */
namespace Cook2.Tutorial {


using Cook2.Town;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_ChallengePanel : IWindowView
{
    public GameObject Category;
    public GameObject ScrollView;

    public Button CategoryButton;
    public SpineUI CategoryHunter;
    public Text CategoryHunterName;
    public Text CategoryTime;

    public Button ContentButton;
    public SpineUI ContentHunter;      
    public Text ContentHunterName;       
    public Text ContentPrice;

    /// <summary>
    /// Key for GetBasicChallengeInfo. It defaults to 1 and is hidden from the inspector.
    /// </summary>
    [HideInInspector]
    public uint XMLScriptId = 1;

    protected override void OnInitialize()
    {
        // OnInitialize and OnOpen both force the category card on and the list off. In this class,
        // only these two methods switch back from the list.
        Category.SetActive(true);
        ScrollView.SetActive(false);

        base.OnInitialize();
    }

    protected override void OnOpen()
    {
        Category.SetActive(true);
        ScrollView.SetActive(false);

        var basicChallengeInfo = Single.Table.GetBasicChallengeInfo(XMLScriptId);
        // Here a missing row is only passed to Debug.LogError, and the method carries on.
        if (basicChallengeInfo == null) Debug.LogError(new Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null"));

        var hunterInfo = Single.Table.GetHunterInfo(basicChallengeInfo.HunterID);
        if (hunterInfo == null) Debug.LogError(new Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null"));
       
        CategoryHunterName.text = Single.Table.GetString(hunterInfo.NameIndex);
        CategoryTime.text = Single.Table.GetString(1010148u);
        // The same hunter skeleton path is loaded separately for the category card and the content
        // entry. Each uses scale 0.01 and ignores raycasts.
        CategoryHunter.SetSpineObject(Single.Resource.GetSkeleton(hunterInfo.ResourcePathOfStart), 0.01f);
        CategoryHunter.graphic.raycastTarget = false;

        CategoryHunterName.text = Single.Table.GetString(hunterInfo.NameIndex);
        // The price is shown as a plain ToString with no formatting.
        ContentPrice.text = basicChallengeInfo.Price.ToString();
        ContentHunter.SetSpineObject(Single.Resource.GetSkeleton(hunterInfo.ResourcePathOfStart), 0.01f);
        ContentHunter.graphic.raycastTarget = false;
        ContentHunterName.text = Single.Table.GetString(hunterInfo.NameIndex);

        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    public void OpenScrollView()
    {
        Category.SetActive(false);
        ScrollView.SetActive(true);
    }
   }

} // namespace Cook2.Tutorial
