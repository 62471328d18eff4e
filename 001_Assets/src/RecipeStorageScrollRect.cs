/*
 * Shows user recipes in a horizontal scrolling list that uses a fixed pool of item buttons, moving
 * and refilling them as the list scrolls, so the button count never grows with the recipe count.
 * SetContents measures the list, sizes the scroll content and fills the pool from the front of the
 * list. Recipes not yet shown wait in a "next" list, and recipes scrolled past collect in a "prev"
 * list. UpdateContents runs on drags and from Update while inertia lasts; each call moves at most
 * one button from one end of the pool to the other and swaps its recipe through those lists.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class RecipeStorageScrollRect : BaseScrollRect
{
    /// <summary>
    /// Used as a ring: after initialization, slot CurrentCenterIndex % Length shows the recipe
    /// whose data index is CurrentCenterIndex.
    /// </summary>
    public RecipeStorageItemButton[] Contents;

    /// <summary>
    /// Set when a drag ends and cleared when a drag begins or when Update sees the velocity settle,
    /// so UpdateContents keeps running while the list coasts.
    /// </summary>
    private bool HasVelocity;
    /// <summary>
    /// Data index of the recipe in the middle of the pool; -1 turns recycling off, which happens
    /// when the recipes do not fill every button or the list is empty.
    /// </summary>
    private int CurrentCenterIndex;
    private float CurrentContentTotalWidth;
    private bool Toggle;

    /// <summary>
    /// Recipes scrolled off the left end; the last element is the one nearest the pool.
    /// </summary>
    private List<CUserRecipeInfo> PrevContentsList = new List<CUserRecipeInfo>();
    /// <summary>
    /// Recipes beyond the right end; the first element is the one nearest the pool.
    /// </summary>
    private List<CUserRecipeInfo> NextContentsList = new List<CUserRecipeInfo>();
    /// <summary>
    /// Keyed by data index; the value is -(width of all earlier recipes - half this recipe's
    /// width). With every width at 100 this gives 50, -50, -150 for indices 0, 1, 2.
    /// </summary>
    private Dictionary<int, float> DetectList = new Dictionary<int, float>();
    /// <summary>
    /// Recipe UID mapped to the toggle state the user chose, so a recycled button can restore it
    /// when the recipe comes back.
    /// </summary>
    private Dictionary<ulong, bool> ToggleList = new Dictionary<ulong, bool>();

    public override void Awake()
    {
        base.Awake();
        HasVelocity = false;
        
        CurrentCenterIndex = -1;
        CurrentContentTotalWidth = 0.0f;
    }

    void Update()
    {
        if (HasVelocity == true)
        {
            // Floors the velocity to two decimals: 0.004 becomes 0 and ends the coasting updates,
            // while -0.004 becomes -0.01 and keeps them going.
            float calVal = Mathf.FloorToInt(m_scrollRect.velocity.x * 100.0f) * 0.01f;
            if (calVal.Equals(0.0f) == true)
            {
                HasVelocity = false;
            }
            else
            {
                UpdateContents();
            }
        }
    }

    public override void SetEnable(bool enable)
    {
        base.SetEnable(enable);
        SetContentsEnable(enable);
        m_scrollRect.enabled = enable;
    }

    private void SetContentsEnable(bool enable)
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].SetEnable(enable);
        }
    }

    public override void SetVisible(bool visible)
    {
        base.SetVisible(visible);
        // Changes the active state only when it differs from the requested visibility.
        if (m_scrollRect.gameObject.activeInHierarchy != visible)
        {
            m_scrollRect.gameObject.SetActive(visible);
        }
    }

    public override void OnBeginDrag(PointerEventData _data)
    {
        base.OnBeginDrag(_data);
        // Listeners are removed so that a press which turns into a drag does not also select,
        // long-press or toggle a recipe.
        EnableContentsEvent(false);
        HasVelocity = false;
    }

    public override void OnDrag(PointerEventData _data)
    {
        base.OnDrag(_data);
        UpdateContents();
    }

    public override void OnEndDrag(PointerEventData _data)
    {
        base.OnEndDrag(_data);
        EnableContentsEvent(true);
        HasVelocity = true;
    }

    private void EnableContentsEvent(bool _enable)
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            if (_enable == true)
            {
                Contents[i].AddEventListener("selected", OnSelectedRecipe);
                Contents[i].AddEventListener("longpress", OnLongPress);
                Contents[i].AddEventListener("toggle", OnSelectedToggle);
            }
            else
            {
                Contents[i].RemoveEventListener("selected", OnSelectedRecipe);
                Contents[i].RemoveEventListener("longpress", OnLongPress);
                Contents[i].RemoveEventListener("toggle", OnSelectedToggle);
            }
        }
    }

    /// <summary>
    /// Consumes the given list: initializeContents removes each recipe it places and keeps the same
    /// list object as NextContentsList, so the caller's list changes. Null leaves everything as it
    /// was; an empty list hides every button.
    /// </summary>
    public void SetContents(List<CUserRecipeInfo> list )
    {
        if (list == null)
        {
            return;
        }
        // Stored toggle states do not survive a new list, and listeners are removed before
        // refilling because initializeContents adds them again.
        DetectList.Clear();
        ToggleList.Clear();
        EnableContentsEvent(false);

        // 전체 텍스트 박스 폭[x]를 계산 한다.
        int Index = 0;
        int ContentsIndex = 0;
        int Amount = list.Count;
        CurrentContentTotalWidth = 0.0f;
        if (0 < Amount)
        {
            while (0 < Amount)
            {
                // Widths cycle through the pool: with 3 buttons, recipe 3 is measured with button
                // 0's width.
                DetectList.Add(Index++, (CurrentContentTotalWidth - Contents[ContentsIndex].Size.x * 0.5f) * -1.0f);
                CurrentContentTotalWidth += Contents[ContentsIndex].Size.x;
                Amount--;
                ContentsIndex++;

                if (Contents.Length <= ContentsIndex)
                {
                    ContentsIndex = 0;
                }
            }
        }

        // 계산된 폭으로 리스트 폭을 조절 한다
        Vector2 contentSizeDelta = m_scrollRect.content.sizeDelta;
        contentSizeDelta.x = CurrentContentTotalWidth;
        m_scrollRect.content.sizeDelta = contentSizeDelta;

        // initializeContents needs CurrentContentTotalWidth from the loop above to find which
        // buttons still fit.
        initializeContents(list);
        AlignContentPosition();
    }

    public void AlignContentPosition()
    {
        // Resets the content to the world origin, then pins the scroll to the left edge and the
        // top.
        m_scrollRect.content.position = Vector3.zero;
        m_scrollRect.horizontalNormalizedPosition = 0.0f;
        m_scrollRect.verticalNormalizedPosition = 1.0f;
    }
    
    private void initializeContents(List<CUserRecipeInfo> list)
    {
        List<CUserRecipeInfo> __list__ = list;

        // Initial center: with 5 buttons it is 2, the data index shown by slot 2.
        CurrentCenterIndex = Mathf.FloorToInt(Contents.Length * 0.5f);
        for (int index = 0; index < Contents.Length; index++)
        {
            bool isFitting = false;
            Vector3 currentPosition = Contents[index].Position;
            if (__list__.Count > 0)
            {
                if (index.Equals(0) == true)
                {
                    isFitting = true;
                    // The first button's center sits half its width from the left edge. Each later
                    // button touches the previous one: widths 100 then 80, with the first at x 50,
                    // put the second at x 140.
                    currentPosition.x = Contents[index].Size.x * 0.5f;
                }
                else
                {
                    isFitting = true;
                    float contentsWidth = Contents[index - 1].Size.x;
                    Vector3 prevPosition = Contents[index - 1].Position;
                    float newPosX = prevPosition.x + (contentsWidth + Contents[index].Size.x) * 0.5f;
                    // A button whose center would lie past the content width has no recipe left to
                    // show, so it is hidden and recycling is turned off.
                    if (CurrentContentTotalWidth < newPosX)
                    {
                        isFitting = false;
                        // A center index of 0, as with a one-button pool, is left unchanged.
                        if (0 < CurrentCenterIndex)
                        {
                            CurrentCenterIndex = -1;
                        }
                    }

                    currentPosition.x = newPosX;
                }

                if (isFitting == true)
                {
                    // Recipes are taken from the front in order; when the UID has no stored entry,
                    // the toggle falls back to false.
                    CUserRecipeInfo content = __list__[0];
                    __list__.Remove(content);
                    Toggle = false;
                    ToggleList.TryGetValue(content.m_ulRecipeUID, out Toggle);
                    Contents[index].SetContent(content, Toggle);
                }
            }
            else
            {
                CurrentCenterIndex = -1;
            }

            Contents[index].Position = currentPosition;
            Contents[index].SetVisible(isFitting);
        }
        EnableContentsEvent(true);

        PrevContentsList.Clear();
        NextContentsList.Clear();
        // Recipes that were not placed become the next queue.
        NextContentsList = __list__;
    }

    private void UpdateContents(bool search = false)
    {
        if (CurrentCenterIndex.Equals(-1) == false)
        {
            // Pool slot holding the center recipe.
            int centerIndex = CurrentCenterIndex % Contents.Length;

            // 센터 텍스트 박스 넓이의 절반[x]과 좌표를 얻는다.
            float centerWidthHalf = Contents[centerIndex].Size.x * 0.5f;
            // Content x offset minus half the viewport width, compared with the center's detect
            // value.
            float left = m_scrollRect.content.anchoredPosition.x + (m_scrollRect.transform as RectTransform).sizeDelta.x * -0.5f;
            float centerLeft = DetectList[CurrentCenterIndex];

            // Moving back: the tail button moves to the front of head and takes the last recipe
            // from prev.
            if ((left > centerLeft + centerWidthHalf) && (0 < PrevContentsList.Count))
            {
                // Head and tail are the first and last slots in ring order. With 5 buttons and
                // center slot 2, head is 0 and tail is 4. With 4 buttons and center slot 2, the
                // even-count step makes tail 3 and head 0.
                int tail = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Contents.Length % 2 == 0)
                    tail--;

                if (Contents.Length <= tail)
                    tail -= Contents.Length;

                int head = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (head < 0)
                    head += Contents.Length;

                CUserRecipeInfo lastContent = Contents[tail].ContentData;
                // The tail's recipe goes to the front of the next queue, so the order is kept.
                NextContentsList.Insert(0, lastContent);

                CUserRecipeInfo frontContent = PrevContentsList[PrevContentsList.Count - 1];
                PrevContentsList.Remove(frontContent);
                Toggle = false;
                ToggleList.TryGetValue(frontContent.m_ulRecipeUID, out Toggle);
                Contents[tail].SetContent(frontContent, Toggle);

                Vector3 newPos = Contents[tail].Position;
                Vector3 headPos = Contents[head].Position;
                // Placed left of head with edges touching.
                newPos.x = headPos.x - (Contents[head].Size.x + Contents[tail].Size.x) * 0.5f;

                Contents[tail].Position = newPos;

                --CurrentCenterIndex;
            }
            else if ((left < centerLeft - centerWidthHalf) && (0 < NextContentsList.Count))
            {
                // Moving forward: the head's recipe is appended to prev, and head takes the first
                // recipe from next and moves to the right of tail.
                int head = centerIndex - Mathf.FloorToInt(Contents.Length * 0.5f);
                if (head < 0)
                    head += Contents.Length;

                int tail = centerIndex + Mathf.FloorToInt(Contents.Length * 0.5f);
                if (Contents.Length % 2 == 0)
                    tail--;

                if (Contents.Length <= tail)
                    tail -= Contents.Length;


                CUserRecipeInfo lastContent = Contents[head].ContentData;
                PrevContentsList.Add(lastContent);

                CUserRecipeInfo frontContent = NextContentsList[0];
                NextContentsList.Remove(frontContent);
                Toggle = false;
                ToggleList.TryGetValue(frontContent.m_ulRecipeUID, out Toggle);
                Contents[head].SetContent(frontContent, Toggle);

                Vector3 newPos = Contents[head].Position;
                Vector3 headPos = Contents[tail].Position;
                newPos.x = headPos.x + (Contents[head].Size.x + Contents[tail].Size.x) * 0.5f;

                Contents[head].Position = newPos;

                ++CurrentCenterIndex;
            }
        }
    }

    private void OnSelectedRecipe(BaseEvent _event)
    {
        RecipeStorageItemButton recipeBtn = (_event.GetTarget() as GameObject).GetComponent<RecipeStorageItemButton>();
        if (recipeBtn == null)
        {
            return;
        }

        // Re-dispatches with the same event type, targeting the button's gameObject.
        DispatchEvent(new BaseEvent(_event.GetEventType(), recipeBtn.gameObject));
    }

    private void OnSelectedToggle(BaseEvent _event)
    {
        DispatcherObject toggleBtn = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (toggleBtn == null)
        {
            return;
        }

        RecipeStorageItemButton recipeBtn = toggleBtn as RecipeStorageItemButton;
        if (recipeBtn == null)
        {
            return;
        }

        // Replaces any earlier entry with the inverse of the current toggle state, which is the
        // state it is about to switch to.
        if (ToggleList.ContainsKey(recipeBtn.ContentData.m_ulRecipeUID) == true)
        {
            ToggleList.Remove(recipeBtn.ContentData.m_ulRecipeUID);
        }
        ToggleList.Add(recipeBtn.ContentData.m_ulRecipeUID, !recipeBtn.Select.GetToggle().isOn);
        recipeBtn.Select.SetToggleOn(!recipeBtn.Select.GetToggle().isOn);
        // The blind image follows the toggle state after the switch.
        recipeBtn.BlindImage.SetVisible(recipeBtn.Select.GetToggle().isOn);
        DispatchEvent(new BaseEvent("toggle", toggleBtn.gameObject));
    }

    private void OnLongPress(BaseEvent _event)
    {
        DispatcherObject recipeBtn = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if(recipeBtn == null)
        {
            return;
        }

        DispatchEvent(new BaseEvent("longpress", recipeBtn.gameObject));
    }

    /// <summary>
    /// 제작하기 체크박스 
    /// </summary>
    public void SetActiveToggle(bool active)
    {
        for(int i = 0; i < Contents.Length; ++i)
        {
            // Skips buttons that are not active in the hierarchy, such as hidden ones.
            if (!Contents[i].gameObject.activeInHierarchy)
                continue;

            Contents[i].SetActiveToggle(active);
        }
    }
}
