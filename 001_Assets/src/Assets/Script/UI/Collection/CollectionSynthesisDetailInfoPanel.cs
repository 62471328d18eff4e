/*
 * Detail panel for one recipe. SetData fills the background, name, icon, rarity stars, max level
 * and max cooking point from a RecipeData, then gives the scroll list the ids of the user's
 * synthesis models for that recipe. The scroll list is disabled and hidden while the panel moves
 * in and is enabled once it arrives. At that point a "close" listener is attached to each scroll
 * content, and these listeners are removed when dismissal starts. A "close" event from any content
 * item dismisses the panel. Fixed title texts are set in both Initialize and OnAwakeToExplicit.
 */
using Cook2;
using Cook2.Town;
using Spine.Unity;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class CollectionSynthesisDetailInfoPanel : BasePanel
{
    private const uint MAX_LEVEL_TEXT_MESSAGE = 5010017;
    private const uint MAX_COOK_POINT_TEXT_MESSAGE = 5070004;
    private const uint LV_TEXT_MESSAGE = 1010018;

    public Image[] Background;
    public Image[] RareStar;
    public Text Name;

    public Text MaxLevelTitle;
    public Text MaxLevelValue;
    public Text MaxCookPointTitle;
    public Text MaxCookPointValue;

    public Image Recipe;
    public SkeletonGraphic Effect;
    public CollectionSynthesisScrollRect ScrollRect;
    public BaseUIButton ScreenButton;

    private List<uint> result = new List<uint>();

    protected override void Initialize()
    {
        base.Initialize();
        // Title texts come from the string table because they cannot be set on the GameObject.
        InitializeFixedText();
    }

    public override void OnAwakeToExplicit()
    {
        InitializeFixedText();
    }

    protected override void onStartBringIn()
    {
        this.ScrollRect.SetEnable(false);
        this.ScrollRect.SetVisible(false);

        base.onStartBringIn();
    }


    protected override void onEndedBringIn()
    {
        // Listeners are attached only once bring-in ends and removed in onStartDismiss, so a
        // content item cannot close the panel while it is still moving in.
        RegistEvent();

        this.ScrollRect.SetEnable(true);
        this.ScrollRect.SetVisible(true);

        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        UnRegistEvent();
        base.onStartDismiss();
    }

    /// <summary>
    /// gameobjectで編集できないテキストの初期化
    /// </summary>
    private void InitializeFixedText()
    {
        MaxLevelTitle.text = Single.Table.GetString(MAX_LEVEL_TEXT_MESSAGE);
        MaxCookPointTitle.text = Single.Table.GetString(MAX_COOK_POINT_TEXT_MESSAGE);
    }

    /// <summary>
    /// 表示するデータを設定
    /// </summary>
    /// <param name="data"></param>
    public void SetData(RecipeData data)
    {
        SetBackground(data.rareStar, data.isPurpleCard);
        SetRecipeName(data.name);
        // A RetentionIndex above -1 counts as retained; any other value grays out the icon.
        SetRecipeImage(data.iconFile, data.freshEffect, data.RetentionIndex > -1);
        SetRareStar(data.rareStar);
        SetMaxLevel(data.rareStar);
        SetMaxCookingPoint(data.maxCookPoint);

        result.Clear();
        // Keeps only the Id of each model returned for this recipe under category None; the scroll
        // list also receives the recipe id.
        result = Single.User.m_pSynthesisInven.GetModelList(data.id, SynthesisCategory.None).Select(v => v.Id).ToList();
        ScrollRect.SetContents(result, (uint)data.id);
    }

    private void SetBackground(int rareStar, bool isPurple)
    {
        for (int i = 0; i < this.Background.Length; ++i)
        {
            this.Background[i].gameObject.SetActive(false);
        }

        // A purple card always uses the last background, whatever its rarity.
        if (isPurple)
        {
            this.Background[this.Background.Length - 1].gameObject.SetActive(true);
            return;
        }

        // Shows only index rareStar - 1. For example, rareStar 3 shows Background[2], while 0 or a
        // value above the array length shows none.
        for (int i = 0; i < this.Background.Length; ++i)
        {
            this.Background[i].gameObject.SetActive(i == rareStar - 1);
        }
    }

    private void SetRecipeName(string name)
    {
        this.Name.text = StringUtility.CheckRecipeName(name, 10);
    }

    private void SetRecipeImage(string path, RecipeEffectType type, bool retention)
    {
        // The material is reset on every call because the panel is reused and an earlier recipe
        // may have left the gray material.
        Recipe.material = Constants.DEFAULT_SHADER_MATERIAL;

        this.Recipe.sprite = Single.Resource.GetSprite(path);
        this.Recipe.gameObject.SetActive(true);

        if (!retention)
            Recipe.material = Constants.GRAY_SHADER_MATERIAL;

        // The effect skeleton is hidden whatever effect type is passed in.
        this.Effect.gameObject.SetActive(false);
    }

    private void SetRareStar(int rare)
    {
        for (int i = 0; i < RareStar.Length; ++i)
        {
            // Shows the first rare stars; for example, rare 3 lights stars 0 to 2.
            this.RareStar[i].gameObject.SetActive(i < rare);
        }
    }

    private void SetMaxLevel(int rare)
    {
        // Max level is ten per rarity star; for example, rare 4 gives the Lv string followed by ".
        // 40".
        int maxLevel = rare * 10;

        var sb = new StringBuilder();
        sb.Append(Single.Table.GetString(LV_TEXT_MESSAGE));
        sb.Append(". ");
        sb.Append(maxLevel.ToString());

        MaxLevelValue.text = sb.ToString();
    }

    private void SetMaxCookingPoint(int point)
    {
        MaxCookPointValue.text = point.ToString();
    }

    private void RegistEvent()
    {
        for (int i = 0; i < this.ScrollRect.Contents.Length; ++i)
        {
            this.ScrollRect.Contents[i].AddEventListener("close", this.OnCloseSynthesisPanel);
        }
    }

    private void UnRegistEvent()
    {
        for (int i = 0; i < this.ScrollRect.Contents.Length; ++i)
        {
            this.ScrollRect.Contents[i].RemoveEventListener("close", this.OnCloseSynthesisPanel);
        }
    }

    private void OnCloseSynthesisPanel(BaseEvent _event)
    {
        // The event target is cast to GameObject; a target without a DispatcherObject is ignored.
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

        if (dispatcher == null)
        {
            return;
        }

        Dismiss();
    }
}
