/*
 * Shows one synthesis entry: up to six ingredient slots and a confirm button. SetContent hides all
 * six slots and then fills them in order, first with the model's recipe ingredients and then with
 * its materials. Each slot is shown in gray when the user has too few of that ingredient, and the
 * confirm button is enabled only when Single.User.HasMaterialsForSynthesis approves the model.
 * Pressing confirm opens the mixer popup for the stored recipe id and synthesis index, then
 * dispatches "close".
 */
using Cook2.Town;
using UniLinq;
using UnityEngine;
using UnityEngine.UI;

public class CollectionSynthesisContent : BaseContent
{
    /// <summary>
    /// Stored by SetContent and passed to the mixer controller when confirm is pressed.
    /// </summary>
    private uint CurrentRecipeId;
    private int CurrentSynthesisIndex;
    public Image[] Slot;
    public Image[] Material;
    public BaseUIButton Confirm;
    public Text ConfirmText;

    public Material DefaultMaterial;
    public Material GrayMaterial;

    const uint SYNTHESIS_TEXT_MESSAGE = 5070005;
    /// <summary>
    /// The number of slot and material images, which is the upper limit for recipes plus materials
    /// in one model.
    /// </summary>
    const int MAX_SYNTHESIS_MATERIAL = 6;

    public RectTransform m_RectTransform = null;

    Image m_ConfirmImage;

    /// <summary>
    /// Half-transparent white, used to dim the confirm button while it is disabled.
    /// </summary>
    Color TRANSLUCENCE_COLOR = new Color(1f, 1f, 1f, 0.5f);

    public RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                m_RectTransform = base.gameObject.GetComponent<RectTransform>();
            }

            return m_RectTransform;
        }
    }

    public Cook2.Town.SynthesisModel Model
    {
        get;
        set;
    }

    private Image ConfirmImage
    {
        get
        {
            if (null == m_ConfirmImage)
            {
                m_ConfirmImage = Confirm.GetComponent<Image>();
            }

            return m_ConfirmImage;
        }
    }

    /// <summary>
    /// Always 1, because the entry is a single item.
    /// </summary>
    public int Length
    {
        get
        {
            return 1;
        }
    }

    public Vector3 Position
    {
        get
        {
            return RectTransform.localPosition;
        }

        set
        {
            RectTransform.localPosition = value;
        }
    }

    public Vector2 Size
    {
        get
        {
            return RectTransform.sizeDelta;
        }
    }

    public override void Awake()
    {
        base.Awake();

        // The button label is loaded from the string table once, in Awake.
        ConfirmText.text = Single.Table.GetString(SYNTHESIS_TEXT_MESSAGE);
    }

    public override void Start()
    {
        base.Start();

        Confirm.AddEventListener("selected", OnSelectedSynthesisCallback);
    }

    public override void OnDestroy()
    {
        Confirm.RemoveEventListener("selected", OnSelectedSynthesisCallback);

        base.OnDestroy();
    }

    /// <summary>
    /// ?⑹꽦泥섎━
    /// </summary>
    /// <param name="id">UID</param>
    /// <param name="recipeId">Recipe id</param>
    /// <param name="currentSynthesisIndex">?⑹꽦寃곌낵 諛섑솚??李몄“媛믪엯?덈떎.</param>
    public void SetContent(uint id, uint recipeId, int currentSynthesisIndex)
    {
        // The model is looked up by id. Every step below reads it.
        Model = Single.User.m_pSynthesisInven.GetModel(id);
        CurrentRecipeId = recipeId;
        CurrentSynthesisIndex = currentSynthesisIndex;

        // All six slots are hidden first, so slots from an earlier model with more ingredients do
        // not stay visible.
        for (int i = 0; i < MAX_SYNTHESIS_MATERIAL; ++i)
        {
            UGUIExpansion.SetVisible(Slot[i], false);
            UGUIExpansion.SetVisible(Material[i], false);
        }

        // Shared slot cursor: recipes take slots from 0 and materials continue after them. For
        // example, 2 recipes and 3 materials fill slots 0 to 4 and leave slot 5 hidden.
        int index = 0;
        /// recipe
        for (int i = 0; i < Model.MaterialModel.m_recipes.Count; ++i)
        {
            Slot[index].gameObject.SetActive(true);
            Material[index].gameObject.SetActive(true);
            Material[index].sprite = Single.Resource.GetSprite(Model.MaterialModel.m_recipes[i].m_pRecipeData.iconFile);

            // Counts the user's recipe entries whose id matches this ingredient. If 2 are needed
            // and 1 is owned, the slot turns gray.
            int recipecount = Single.User.GetRecipeInfo().Where(v => (long)v.GetRecipeID() == Model.MaterialModel.m_recipes[i].m_pRecipeData.id).ToList().Count;

            SetContentColor(Slot[index], Material[index], recipecount >= Model.MaterialModel.m_recipes[i].m_synthesisQuantity);

            ++index;
        }

        /// material
        for (int i = 0; i < Model.MaterialModel.m_materials.Count; ++i)
        {
            Slot[index].gameObject.SetActive(true);
            Material[index].gameObject.SetActive(true);
            Material[index].sprite = Model.MaterialModel.m_materials[i].GetSprite();

            // Material slots are gray unless storage reports the required quantity of that
            // material.
            SetContentColor(Slot[index], Material[index], Single.User.m_pStorage.HasMaterial(Model.MaterialModel.m_materials[i].GetID(), Model.MaterialModel.m_materials[i].GetQuantity()));

            ++index;
        }

        // Enabling depends on the full check for the model, not on the per-slot colors.
        EnableConfirmButton(Single.User.HasMaterialsForSynthesis(Model));
    }

    private void SetContentColor(Image slot, Image material, bool retention)
    {
        if (retention)
        {
            slot.material = DefaultMaterial;
            material.material = DefaultMaterial;
        }
        else
        {
            slot.material = GrayMaterial;
            material.material = GrayMaterial;
        }
    }


    void EnableConfirmButton(bool enable)
    {
        Confirm.SetEnable(enable);

        // A disabled button is dimmed to half alpha, and an enabled one goes back to white.
        if (false == enable)
        {
            ConfirmImage.color = TRANSLUCENCE_COLOR;
            ConfirmText.color = TRANSLUCENCE_COLOR;
        }

        else
        {
            ConfirmImage.color = Color.white;
            ConfirmText.color = Color.white;
        }
    }

    private void OnSelectedSynthesisCallback(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (dispatcher == null)
        {
            return;
        }

        // The popup is set up with the stored recipe id and synthesis index. The second callback
        // makes the CollectionPanel resize its contents.
        Single.UIPanel.OpenPopup<AcademyView_MixerWindow>(
            (window) =>
            {
                window.Initialize();

                window.SetController<AcademyController_MixerWindow>(
                    new AcademyController_MixerWindow((int)CurrentRecipeId, CurrentSynthesisIndex, SynthesisCategory.None));
            },
            () =>
            {
                Single.UIPanel.Get<CollectionPanel>().OnFixedResizeContents();
            });

        // "close" is dispatched right after the popup is requested.
        DispatchEvent(new BaseEvent("close", gameObject));
    }
}
