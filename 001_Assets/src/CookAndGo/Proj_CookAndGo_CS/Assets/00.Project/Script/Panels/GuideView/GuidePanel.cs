/*
 * Shows the guide screen, with category toggles, a scrolling list of topics for the chosen
 * category, a description pane and an FAQ button. On bring-in, events are registered and the
 * controls are hidden and disabled while a coroutine fills the toggles and the list from the guide
 * table. The base bring-in only runs after that coroutine ends. When the bring-in finishes, the
 * controls are shown and enabled again. Scroll ratios are kept per category index in a
 * ScrollPosBuffer, so each category reopens where it was left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UniLinq;

public class GuidePanel : BasePanel
{
    [System.Serializable]
    public class ToggleButtonUI
    {
        public ToggleButton Button;
        public Text DefaultText;
        public Text SelectedText;
    }

    private const string URL = "";

    [SerializeField]
    public ToggleButtonGroup CategoryGroup;
    /// <summary>
    /// Index of the shown category. It is also the key used to look up the category in the guide
    /// table and to read or save its scroll ratio.
    /// </summary>
    private int CategorySelectedIndex = 0;

    [SerializeField]
    public List<ToggleButtonUI> ToggleButtons;

    [SerializeField]
    public BaseUIButton FAQButton;

    [SerializeField]
    public UGUIScrollView ListScrollRect;
    [SerializeField]
    public GuideDescriptionScrollRect DescriptionScrollRect;

    private ScrollPosBuffer scrollPos = new ScrollPosBuffer();

    /// <summary>
    /// Passes the enabled state on to the category group and both scroll views, so input is blocked
    /// on all of them together.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        CategoryGroup.SetEnable(_enable);

        ListScrollRect.SetEnable(_enable);
        DescriptionScrollRect.SetEnable(_enable);
    }

    protected override void onStartBringIn()
    {
        RegistEvent();
        SetEnable(false);

        ListScrollRect.SetVisible(false);
        DescriptionScrollRect.SetVisible(false);
        UGUIExpansion.SetVisible(DescriptionScrollRect.TitleText, false);

        // base.onStartBringIn is not called here. LoadGuideFile calls it only after the content
        // has been built.
        StartCoroutine(LoadGuideFile());
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        if (Defines.RenewalScrollView)
        {
            // Restores the saved ratio of the current category after the list was built, but only
            // on the renewal scroll path.
            ListScrollRect.MoveScrollRatio(scrollPos.GetValue(CategorySelectedIndex));
        }

        SetEnable(true);

        ListScrollRect.SetVisible(true);
        DescriptionScrollRect.SetVisible(true);
        UGUIExpansion.SetVisible(DescriptionScrollRect.TitleText, true);
    }

    protected override void onStartDismiss()
    {
        // The list's position is saved before the events are removed, so reopening the panel
        // returns to the same place.
        scrollPos.SaveScrollPos(CategorySelectedIndex, ListScrollRect);

        UnregistEvent();

        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
    }

    private void RegistEvent()
    {
        CategoryGroup.AddEventListener("change", OnChangeCategoryButtonCallback);
        FAQButton.AddEventListener("selected", OnSelectedFAQButton);
    }

    private void UnregistEvent()
    {
        CategoryGroup.RemoveEventListener("change", OnChangeCategoryButtonCallback);
        FAQButton.RemoveEventListener("selected", OnSelectedFAQButton);
    }

    private IEnumerator LoadGuideFile()
    {
        // Keeps one scroll slot per guide category, each starting at 1f. If the category count
        // changed, every saved position is dropped and rebuilt, since old indices may no longer
        // match.
        if (scrollPos.ScrollPos.Count != Single.Table.GetGuideTable().Keys.Count)
        {
            scrollPos.ScrollPos.Clear();
            scrollPos.Create(Single.Table.GetGuideTable().Keys.Count, 1f);
        }

        // With no categories, bring-in still goes on through the base call, but the list stays
        // empty.
        if (!InitializeCategories()) { base.onStartBringIn(); yield break; }
        // Clamps a stored index that the table may have outgrown, e.g. index 5 with 3 categories
        // gives Min(5, 2) = 2.
        CategorySelectedIndex = Mathf.Min(CategorySelectedIndex, Single.Table.GetGuideTable().Keys.Count - 1);
        InitializeContents(CategorySelectedIndex);

        // Waits one frame after building the list before the base bring-in starts.
        yield return null;
        base.onStartBringIn();
    }

    private bool InitializeCategories()
    {
        // Hides every toggle first, so only as many toggles as the table has categories show again
        // below.
        for (int i = 0; i < ToggleButtons.Count; i++)
        {
            ToggleButtons[i].Button.SetEnable(false);
            ToggleButtons[i].Button.SetVisible(false);
        }

        if (Single.Table.GetGuideTable() == null ||
            Single.Table.GetGuideTable().Count <= 0)
        {
            ListScrollRect.SetVisible(false);
            DescriptionScrollRect.SetVisible(false);
            DescriptionScrollRect.TitleText.text = string.Empty;
            return false;
        }

        int index = 0;
        // Fills toggles in the order the table's Values enumerate. The toggle at position i is
        // meant to match table key i.
        foreach (GuideCategory category in Single.Table.GetGuideTable().Values)
        {
            ToggleButtons[index].Button.SetEnable(true);
            ToggleButtons[index].Button.SetVisible(true);
            ToggleButtons[index].DefaultText.text = category.Category;
            ToggleButtons[index].SelectedText.text = category.Category;
            index++;
        }

        return true;
    }

    private void InitializeContents(int selected)
    {
        if (Single.Table.GetGuideTable() == null || Single.Table.GetGuideTable().Count <= 0)
            return;

        GuideCategory currentCategory = null;

        // Leaves the list as it was if no category has the requested key.
        if (!Single.Table.GetGuideTable().TryGetValue(selected, out currentCategory))
            return;

        if (Defines.RenewalScrollView)
        {
            // Starts the list at the category's saved scroll ratio, so switching back to a
            // category restores its position.
            ListScrollRect.Initialize<GuideContent>(scrollPos.GetValue(selected), currentCategory.Content.ToList(),
                // OnCreatedCallback
                (item, data) =>
                {
                    var view = item.GetComponent<GuideView_SubjectItem>();
                    var model = data as GuideContent;
                    // The view is released before being bound to the new model and its selection
                    // callback.
                    view.Release();
                    view.Initialize(model, new GuideController_SubjectItem((selected_View_Scroll, selected_Model_Scroll) =>
                    {
                        OnSelectedContentCallback(selected_View_Scroll, selected_Model_Scroll);
                    }));
                    view.controller.Notify();

                    // 선택된 model 값이 있다면 자동으로 출력 (씬 초기화 목적)
                    if (model.UISelected)
                    {
                        DescriptionScrollRect.SetContent(model);
                    }
                },
                // OnSelectedCallback
                (item, data) =>
                {
                    // On selection the existing view is bound to the data again, then Notify
                    // refreshes it.
                    var view = item.GetComponent<GuideView_SubjectItem>();
                    view.SetModel(data as GuideContent);
                    view.controller.Notify();
                });
        }
        else {
            // Without the renewal scroll view, the list always starts at ratio 1.0 and saved
            // positions are ignored.
            ListScrollRect.Initialize<GuideContent>(1.0f, currentCategory.Content.ToList(),
                // OnCreatedCallback
                (item, data) =>
                {
                    var view = item.GetComponent<GuideView_SubjectItem>();
                    var model = data as GuideContent;
                    view.Release();
                    view.Initialize(model, new GuideController_SubjectItem((selected_View_Scroll, selected_Model_Scroll) =>
                    {
                        OnSelectedContentCallback(selected_View_Scroll, selected_Model_Scroll);
                    }));
                    view.controller.Notify();

                    // 선택된 model 값이 있다면 자동으로 출력 (씬 초기화 목적)
                    if (model.UISelected)
                    {
                        DescriptionScrollRect.SetContent(model);
                    }
                },
                // OnSelectedCallback
                (item, data) =>
                {
                    var view = item.GetComponent<GuideView_SubjectItem>();
                    view.SetModel(data as GuideContent);
                    view.controller.Notify();
                });
        }
    }

    private void OnChangeCategoryButtonCallback(BaseEvent _event)
    {
        DispatcherObject target = _event.GetTarget() as DispatcherObject;
        if (target == null)
            return;

        // Saves the scroll ratio under the old index before CategorySelectedIndex changes. Saving
        // after the change would write it to the new category.
        scrollPos.SaveScrollPos(CategorySelectedIndex, ListScrollRect);
        CategorySelectedIndex = CategoryGroup.GetSelectedIndex();
        InitializeContents(CategorySelectedIndex);
    }

    private void OnSelectedContentCallback(GuideView_SubjectItem selectedView, GuideContent model)
    {
        GuideCategory currentCategory = null;

        if (!Single.Table.GetGuideTable().TryGetValue(CategorySelectedIndex, out currentCategory))
            return;

        // Keeps at most one selected topic per category. All flags are cleared, then only the
        // chosen model is set.
        foreach (var content in currentCategory.Content)
            content.UISelected = false;

        model.UISelected = true;
        // Every list child is notified, not just the clicked one, so the item that was selected
        // before also redraws without its highlight.
        ListScrollRect.GetChildren().ForEach(v =>
        {
            var view = v.GetComponent<GuideView_SubjectItem>();
            view.controller.Notify();
        });

        // Description
        DescriptionScrollRect.SetContent(model);
    }

    private void OnSelectedFAQButton(BaseEvent _event)
    {
        // The event target is treated as a GameObject, and the DispatcherObject component is read
        // from it.
        DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (target == null)
            return;

        Single.UIPanel.OpenPopup<WebViewPanel>(
            popup =>
            {
                // The FAQ address comes from the table's URL info. If that info is null, the
                // popup's URL is left unchanged.
                URLInfo info = Single.Table.GetURLInfo();
                if (info != null)
                    popup.URL = info.m_URLFAQ;
            }, null);

    }
}
