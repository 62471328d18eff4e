/*
 * Filters and sorts the cookbook's chef list by specialty and by ownership. Six category toggles
 * choose which specialties pass, a select-all button flips every toggle at once, and a retention
 * toggle switches between two orderings. Filter reads that state whenever a caller asks for a
 * list. The controls are enabled and listened to only from the end of bring-in until dismissal
 * starts. Confirming only dispatches EVENT_CONFIRM, so the owner calls Filter and closes the
 * panel.
 */
using System.Collections.Generic;

using Cook2;
using Cook2.Framework.UI;
using UniLinq;
using UnityEngine.UI;


// 쿡북의 Chef 필터링 UI를 제어하는 클래스
public class ChefSortCategoryPanel : BasePanel
{
    /// <summary>
    /// The values are indices into ChefCategoryGroup, so the inspector array must list the toggles
    /// in this order and have at least six entries.
    /// </summary>
    enum CategoryType
    {
        Farm        = 0,
        Ranch       = 1,
        FishingHole = 2,
        Forest      = 3,
        Mine        = 4,
        All         = 5
    }

    private const int DISPLAY_TITLE_MESSAGE = 1010052;
    private const int SELECT_ALL_ON_MESSAGE = 1010053;
    private const int SELECT_ALL_OFF_MESSAGE = 1010054;
    private const int SORT_ASCENDING_MESSAGE = 1010055;
    private const int SORT_DESCENDING_MESSAGE = 1010056;

    public ToggleButton[] ChefCategoryGroup;     // 요리사 특화 분야

    public BaseUIButton ToggleSwitchAll;         // 전체 선택
    /// <summary>
    /// True means the last select-all press switched every toggle on, so the next press turns them
    /// all off. It starts true to match the label InitializeLabel sets.
    /// </summary>
    private bool ToggleSwitchAllType = true;

    public CKToggle ToggleRetention;             // 보유 상태
    /// <summary>
    /// Starts as Descending, which matches an unchecked retention toggle.
    /// </summary>
    private SORT_TYPE SortType = SORT_TYPE.Descending;

    public BaseUIButton ConfirmButton;           // 선택 완료

    public Text TitleLabel;
    public Text SwitchAllLabel;

    protected override void Initialize()
    {
        base.Initialize();

        // 문자열 초기화 처리
        InitializeLabel();
    }
    /// <summary>
    /// Runs the same label setup as Initialize, for this entry point.
    /// </summary>
    public override void OnAwakeToExplicit()
    {
        InitializeLabel();
    }
    
    protected override void onEndedBringIn()
    {
        // Single.Orca.ShowFloatIcon is keyed by this class's name, and onStartDismiss undoes it
        // with RollBack.
        Single.Orca.ShowFloatIcon(GetType().Name);
        RegistEvent();
        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        Single.Orca.RollBack();
        UnRegistEvent();
        base.onStartDismiss();
    }

    /// <summary>
    /// Category toggles are enabled here and disabled in UnRegistEvent, so they can't change while
    /// the panel is closed or animating in.
    /// </summary>
    private void RegistEvent()
    {
        for (int i = 0; i < ChefCategoryGroup.Length; ++i)
        {
            ChefCategoryGroup[i].SetEnable(true);
        }

        ToggleSwitchAll.AddEventListener(Constants.EVENT_SELECTED, OnSwitchAllCallback);

        ToggleRetention.onValueChanged.AddListener(OnSortRetentionCallback);

        ConfirmButton.AddEventListener(Constants.EVENT_SELECTED, OnConfirmCallback);
        ConfirmButton.SetEnable(true);
    }
    private void UnRegistEvent()
    {
        for (int i = 0; i < ChefCategoryGroup.Length; ++i)
        {
            ChefCategoryGroup[i].SetEnable(false);
        }

        ToggleSwitchAll.RemoveEventListener(Constants.EVENT_SELECTED, OnSwitchAllCallback);

        ConfirmButton.RemoveEventListener(Constants.EVENT_SELECTED, OnConfirmCallback);
        ConfirmButton.SetEnable(false);

        ToggleRetention.onValueChanged.RemoveListener(OnSortRetentionCallback);
    }

    private void InitializeLabel()
    {
        TitleLabel.text = Single.Table.GetString(DISPLAY_TITLE_MESSAGE);

        SwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);

        ToggleRetention.text = Single.Table.GetString(1010157);
    }

    /// <summary>
    /// Builds a new list from the toggled categories and leaves the input list unchanged. Each chef
    /// has one specialty, so a chef appears at most once. The All toggle matches only chefs whose
    /// specialty is PlantationTag.All, not every chef.
    /// </summary>
    public List<CCharacterInfo> Filter(List<CCharacterInfo> list)
    {
        List<CCharacterInfo> selectedList = new List<CCharacterInfo>();
        selectedList.Clear();

        if (ChefCategoryGroup[(int)CategoryType.Farm].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.Farm, ref selectedList);
        }

        if (ChefCategoryGroup[(int)CategoryType.Ranch].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.Ranch, ref selectedList);
        }

        if (ChefCategoryGroup[(int)CategoryType.FishingHole].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.Fishing, ref selectedList);
        }

        if (ChefCategoryGroup[(int)CategoryType.Forest].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.Forest, ref selectedList);
        }

        if (ChefCategoryGroup[(int)CategoryType.Mine].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.Mine, ref selectedList);
        }

        if (ChefCategoryGroup[(int)CategoryType.All].GetToggle().isOn == true)
        {
            FilterList(list, PlantationTag.All, ref selectedList);
        }

        switch (SortType)
        {
            case SORT_TYPE.Ascending:
                {
                    // With the retention toggle on (Ascending), held chefs (RetentionIndex above
                    // -1) come first, ordered by RetentionIndex from high to low, followed by the
                    // rest ordered by CharacterID. Example: RetentionIndex 2, -1 and 0 with IDs
                    // 30, 10 and 20 give the order 30, 20, 10.
                    List<CCharacterInfo> list1 =
                        (from v in selectedList where v.RetentionIndex > -1
                        orderby v.RetentionIndex descending select v).ToList();

                    List<CCharacterInfo> list2 =
                        (from v in selectedList
                        where v.RetentionIndex <= -1
                        orderby v.CharacterID
                        select v).ToList();

                    selectedList = list1.Concat(list2).ToList();
                }
                break;
            case SORT_TYPE.Descending:
                {
                    // With the toggle off, all selected chefs are ordered by CharacterID alone,
                    // whether held or not.
                    selectedList = (from v in selectedList orderby v.CharacterID select v).ToList();
                }
                break;
        }

        return selectedList;
    }

    /// <summary>
    /// Appends to the caller's list. Chefs without ability data are skipped.
    /// </summary>
    private void FilterList(List<CCharacterInfo> list, PlantationTag type, ref List<CCharacterInfo> result)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            ChefAbilityData data = Single.Table.GetChefAbilityData(list[i].abilityID);
            if (data == null)
            {
                continue;
            }

            // 검색 조건에 맞으면 추가
            if (data.specialty == type)
            {
                result.Add(list[i]);
            }
        }
    }

    // 전체 선택 or 전체 해제 처리   ToggleSwitchAll
    private void OnSwitchAllCallback(BaseEvent _event)
    {
        var eventTarget = _event.GetTarget() as UnityEngine.GameObject;
        var dispatcher = eventTarget.GetComponent<DispatcherObject>();

        if (dispatcher != ToggleSwitchAll)
        {
            return;
        }
        // The state is flipped first and then applied to every toggle, so toggles set individually
        // are overwritten.
        ToggleSwitchAllType = !ToggleSwitchAllType;

        for (int i = 0; i < ChefCategoryGroup.Length; ++i)
        {
            ChefCategoryGroup[i].SetToggleOn(ToggleSwitchAllType);
        }

        // The label shows SELECT_ALL_OFF_MESSAGE after all toggles were switched on, and
        // SELECT_ALL_ON_MESSAGE after they were switched off.
        if (ToggleSwitchAllType == true)
        {
            SwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_OFF_MESSAGE);
        }
        else
        {
            SwitchAllLabel.text = Single.Table.GetString(SELECT_ALL_ON_MESSAGE);
        }
    }

    // 정렬연산 방식 전환 처리
    private void OnSortRetentionCallback(bool isOn)
    {
        // Only SortType changes here; the list is reordered the next time Filter is called.
        if (isOn == false)
        {
            SortType = SORT_TYPE.Descending;
        }
        else
        {
            SortType = SORT_TYPE.Ascending;
        }
    }

    // 선택 완료 처리
    private void OnConfirmCallback(BaseEvent _event)
    {
        var eventTarget = _event.GetTarget() as UnityEngine.GameObject;
        var dispatcher = eventTarget.GetComponent<DispatcherObject>();

        if (dispatcher != ConfirmButton)
        {
            return;
        }

        // The panel neither filters nor dismisses itself; whoever listens for EVENT_CONFIRM does
        // that.
        DispatchEvent(new BaseEvent(Constants.EVENT_CONFIRM, gameObject));
    }
}
