/*
 * Fills the collection's chef detail card from a CCharacterInfo and closes when the screen button
 * is pressed. SetData sets the name and a looping idle Spine animation, using the gray material
 * for a chef the user doesn't hold. It then uses the chef's ability data for the specialty flag
 * and text and for the personality, talent and acquisition text. Fixed section titles are set once
 * at initialization. The screen button is listened to only from the end of bring-in until
 * dismissal starts.
 */
using System.Text;
using Cook2;

public class CollectionChefDetailInfoPanel : BasePanel
{
    public const uint PERSONALITY_TITLE_TEXT_MESSAGE = 5070006;
    public const uint TALENT_TITLE_TEXT_MESSAGE = 5070007;
    public const uint ACQUIRE_TITLE_TEXT_MESSAGE = 5070008;
    public const uint SPECIALTY_TITLE_TEXT_MESSAGE = 5070012;

    public UnityEngine.UI.Text ChefName;
    public SkeletonGraphic Chef;

    public UnityEngine.UI.Text PersonalityMainTitle;
    public UnityEngine.UI.Text PersonalitySubTitle;
    public UnityEngine.UI.Text PersonalityDescription;

    public UnityEngine.UI.Text TalentMainTitle;
    public UnityEngine.UI.Text TalentSubTitle;
    public UnityEngine.UI.Text TalentDescription;

    public UnityEngine.UI.Text AcquireMainTitle;
    public UnityEngine.UI.Text AcquireMainDescription;
    public UnityEngine.UI.Text AcquireSubDescription;

    /// <summary>
    /// Indexed by specialty tag value minus one; SetCategoryFlag shows only the matching entry.
    /// </summary>
    public UnityEngine.UI.Image[] CategoryFlag;
    public UnityEngine.UI.Text CategoryMainTitle;              // 요리사 특화 분야(타입)
    public UnityEngine.UI.Text CategoryDescription;            // 요리사 특화 분야(상세 설명

    public BaseUIButton ScreenButton;

    protected override void Initialize()
    {
        base.Initialize();

        // 문자열 초기화 처리
        InitializeFixedText();
    }

    public override void OnAwakeToExplicit()
    {
        InitializeFixedText();
    }
    protected override void onEndedBringIn()
    {
        ScreenButton.AddEventListener(Constants.EVENT_SELECTED, OnPressScreenButton);

        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        ScreenButton.RemoveEventListener(Constants.EVENT_SELECTED, OnPressScreenButton);

        base.onStartDismiss();
    }

    private void InitializeFixedText()
    {
        PersonalityMainTitle.text = Single.Table.GetString(PERSONALITY_TITLE_TEXT_MESSAGE);
        TalentMainTitle.text = Single.Table.GetString(TALENT_TITLE_TEXT_MESSAGE);
        AcquireMainTitle.text = Single.Table.GetString(ACQUIRE_TITLE_TEXT_MESSAGE);
    }

    public void SetData(CCharacterInfo data)
    {
        // A chef counts as held when RetentionIndex is above -1, and that decides the shader
        // material.
        SetChefCardInfo(data.NameIndex, data.ResourcePath, data.RetentionIndex > -1);

        ChefAbilityData abilityData = Single.Table.GetChefAbilityData(data.abilityID);

        // Without ability data the method returns after the name and animation, so the specialty,
        // personality, talent and acquire fields keep whatever the previous chef set.
        if (abilityData == null)
        {
            return;
        }

        SetCategoryFlag(abilityData.specialty);
        SetPersonality(abilityData.personalityID);
        SetTalent(abilityData.talentID);
        // GainIndex supplies the main acquire text and DescriptionIndex the sub text.
        SetAcquire((uint)data.GainIndex, data.DescriptionIndex);
    }

    private void SetChefCardInfo(uint nameStringID, string resourcePath, bool Retention)
    {
        // The name string is passed through StringUtility.CheckRecipeName with 10 before it is
        // shown.
        ChefName.text = StringUtility.CheckRecipeName(Single.Table.GetString(nameStringID), 10);
        SetSpineObject(resourcePath, Retention);
    }

    private void SetSpineObject(string resourcePath, bool Retention)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(resourcePath);

        SkeletonDataAsset skeleton = Single.Resource.GetSkeleton(sb.ToString());

        if (skeleton == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                UnityEngine.Debug.LogError("Not Found SkeletonDataAsset");
            }

            return;
        }

        Spine.Animation objectAni = skeleton.GetAnimationStateData().SkeletonData.FindAnimation("fl_idle");
        if (objectAni == null)
        {
            return;
        }

        // The same graphic is reused for every chef, so its previous state is cleared before the
        // new skeleton data is assigned.
        Chef.Clear();

        Chef.skeletonDataAsset = skeleton;
        Chef.Initialize(true);
        Chef.AnimationState.SetAnimation(0, objectAni, true);
        Chef.gameObject.SetActive(true);

        // Held chefs use the default material; all others use the gray material.
        if (Retention == true)
        {
            Chef.material = Cook2.Constants.DEFAULT_SHADER_MATERIAL;
        }
        else
        {
            Chef.material = Cook2.Constants.GRAY_SHADER_MATERIAL;
        }
    }

    private void SetPersonality(uint personalityID)
    {
        ChefPersonalityData data = Single.Table.GetChefPersonalityData(personalityID);

        PersonalitySubTitle.text = Single.Table.GetString(data.nameStringID);
        PersonalityDescription.text = Single.Table.GetString(data.descriptionStringID);
    }

    private void SetTalent(uint talentID)
    {
        ChefTalentData data = Single.Table.GetChefTalentData(talentID);

        TalentSubTitle.text = Single.Table.GetString(data.nameStringID);
        TalentDescription.text = Single.Table.GetString(data.descriptionStringID);
    }

    private void SetAcquire(uint gainId, uint descriptionId)
    {
        AcquireMainDescription.text = Single.Table.GetString(gainId);
        AcquireSubDescription.text = Single.Table.GetString(descriptionId);
    }

    private void SetCategoryFlag(PlantationTag tag)
    {
        for (int i = 0; i < CategoryFlag.Length; ++i)
        {
            CategoryFlag[i].gameObject.SetActive(false);
        }

        // The flag index is the tag's numeric value minus one, so a tag whose value is 1 shows
        // CategoryFlag[0]. The loop above has already hidden every other flag.
        CategoryFlag[(int)tag - 1].gameObject.SetActive(true);

        CategoryMainTitle.text = Single.Table.GetString(SPECIALTY_TITLE_TEXT_MESSAGE);

        // Each of the six specialty tags has its own description string; any other tag leaves the
        // previous description.
        switch (tag)
        {
            case PlantationTag.Farm:
                {
                    CategoryDescription.text = Single.Table.GetString(5070013);
                }
                break;
            case PlantationTag.Ranch:
                {
                    CategoryDescription.text = Single.Table.GetString(5070014);
                }
                break;
            case PlantationTag.Fishing:
                {
                    CategoryDescription.text = Single.Table.GetString(5070015);
                }
                break;
            case PlantationTag.Forest:
                {
                    CategoryDescription.text = Single.Table.GetString(5070016);
                }
                break;
            case PlantationTag.Mine:
                {
                    CategoryDescription.text = Single.Table.GetString(5070017);
                }
                break;
            case PlantationTag.All:
                {
                    CategoryDescription.text = Single.Table.GetString(5070018);
                }
                break;
        }
    }

    /// <summary>
    /// A press from any object that carries a DispatcherObject dismisses the card; the sender is
    /// not compared with ScreenButton.
    /// </summary>
    private void OnPressScreenButton(BaseEvent _event)
    {
        var eventTarget = _event.GetTarget() as UnityEngine.GameObject;
        var dispatcher = eventTarget.GetComponent<DispatcherObject>();

        if (dispatcher == null)
        {
            return;
        }

        Dismiss();
    }
}
