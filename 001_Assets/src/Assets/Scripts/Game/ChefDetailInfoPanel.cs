/*
 * Fills a chef detail view from a CCharacterInfo. SetData first sets the name and description text
 * and a looping idle Spine animation. It then uses the chef's ability data to set personality,
 * talent and acquisition text in that order. If the chef has no ability data, it stops after the
 * name, description and animation, and the remaining fields keep their previous contents.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Text;


public class ChefDetailInfoPanel : BasePanel
{
    public UGUILabel    Title;
    public SkeletonGraphic TargetSpine;

    public Image        SpecialityIcon;

    public Image        PersonalityIcon;
    public Image        TalentIcon;
    public Text        PersonalityTitle;
    public Text        PersonalityDescription;
    public Text        TalentTitle;
    public Text        TalentDescription;
    
    public Text        DetailDescription;
    
    public Text        AcquireTitle;
    public Text        AcquireDescription;

    public void SetData(CCharacterInfo data)
    {
        SetBasicInfo(data.NameIndex, data.DescriptionIndex);
        SetSpineObject(data.ResourcePath);

        ChefAbilityData abilityData =
            Single.Table.GetChefAbilityData(data.abilityID);

        // Returning here leaves the personality, talent and acquire fields showing the previously
        // displayed chef.
        if(abilityData == null)
        {
            return;
        }

        SetPersonality(abilityData.personalityID);
        SetTalent(abilityData.talentID);
        SetAcquireDescription(data.NameIndex, (uint)data.GainIndex);
    }

    public void SetBasicInfo(uint nameStringID, uint descriptionStringID)
    {
        Title.text = Single.Table.GetString(nameStringID);
        DetailDescription.text = Single.Table.GetString(descriptionStringID);
    }

    public void SetSpineObject(string path)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(path);
        // If the skeleton or its fl_idle animation is missing, the method returns early and
        // TargetSpine keeps whatever it showed before.
        SkeletonDataAsset skeleton = Single.Resource.GetSkeleton(sb.ToString());

        if (skeleton == null)
        {
            if (SelectServerSetting.m_ShowLog)
                Debug.LogError("Not Found SkeletonDataAsset");
            return;
        }

        Spine.Animation objectAni = skeleton.GetAnimationStateData().SkeletonData.FindAnimation("fl_idle");
        if (objectAni == null)
        {
            return;
        }

        TargetSpine.skeletonDataAsset = skeleton;

        // Initialize(true) rebuilds the graphic for the newly assigned skeleton data before the
        // idle animation is set looping on track 0.
        TargetSpine.Initialize(true);
        TargetSpine.AnimationState.SetAnimation(0, objectAni, true);
        TargetSpine.gameObject.SetActive(true);
    }

    public void SetPersonality(uint personalityID)
    {
        ChefPersonalityData data = Single.Table.GetChefPersonalityData(personalityID);

        // The icon sprite is loaded by the row's resource name through the resource manager; the
        // texts come from the string table.
        PersonalityIcon.sprite = Single.Resource.GetSprite(data.resourceName);
        PersonalityTitle.text =  Single.Table.GetString(data.nameStringID) ;
        PersonalityDescription.text = Single.Table.GetString(data.descriptionStringID);
    }

    public void SetTalent(uint talentID)
    {
        ChefTalentData data = Single.Table.GetChefTalentData(talentID);

        TalentIcon.sprite = Single.Resource.GetSprite(data.resourceName);
        TalentTitle.text = Single.Table.GetString(data.nameStringID) ;
        TalentDescription.text = Single.Table.GetString(data.descriptionStringID);
    }

    /// <summary>
    /// The acquire text is the string-table entry for gainId, which SetData takes from the
    /// character's GainIndex.
    /// </summary>
    public void SetAcquireDescription(uint nameId, uint gainId)
    {
        AcquireDescription.text = Single.Table.GetString(gainId);
    }
}
