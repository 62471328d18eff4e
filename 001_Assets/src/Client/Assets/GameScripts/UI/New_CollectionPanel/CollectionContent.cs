/*
 * Represents one row of collection item buttons that a scroll rect places and refills. SetContents
 * binds list entries to buttons by position and hides the buttons left over. When a button raises
 * "selected" or "update", the row finds that button's index, stores it in SelectIndex and
 * re-dispatches the same event type from its own GameObject. ContentData then returns the selected
 * button's data.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2.Town;

public class CollectionContent : BaseContent
{
    public CollectionPanelItemButton[] Contents;

    /// <summary>
    /// Held by reference. The scroll rect's recycling later empties and refills this same list
    /// object before passing it back to SetContents.
    /// </summary>
    public List<CollectionData> CollectionDataList = new List<CollectionData>();

    public RectTransform m_RectTransform = null;

    public RectTransform RectTransform
    {
        get
        {
            if (null == m_RectTransform)
            {
                // Looked up once and then cached.
                m_RectTransform = base.gameObject.GetComponent<RectTransform>();
            }

            return m_RectTransform;
        }
    }

    public int SelectIndex
    {
        get;
        set;
    }

    public CollectionData ContentData
    {
        // Reads the button at SelectIndex. It must only be read after a selection has set
        // SelectIndex to a valid index, because SelectIndex starts at -1.
        get { return Contents[SelectIndex].CollectionData; }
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
            // The size comes from sizeDelta, which the scroll rect uses as the row's height for
            // stacking.
            return RectTransform.sizeDelta;
        }
    }

    public override void Awake()
    {
        base.Awake();

        SelectIndex = -1;
    }

    public override void Start() 
    {
        base.Start();

        for (int i = 0; i < Contents.Length; i++)
        {
            // Both events go to one handler, so an "update" from a button is reported the same way
            // as a selection.
            Contents[i].AddEventListener("selected", OnSelectedButtons);
            Contents[i].AddEventListener("update", OnSelectedButtons);
        }
    }

    public override void OnDestroy()
    {
        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].RemoveEventListener("selected", OnSelectedButtons);
            Contents[i].RemoveEventListener("update", OnSelectedButtons);
        }

        base.OnDestroy();
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

        for (int i = 0; i < Contents.Length; i++)
        {
            Contents[i].SetEnable(_enable);
        }
    }

    public void SetContents(List<CollectionData> list)
    {
        CollectionDataList = list;

        for (int i = 0; i < Contents.Length; i++)
        {
            bool isVisible = false;

            // Entry i goes to button i. For example, a list of 3 on a 4-button row shows buttons 0
            // to 2 and hides button 3.
            if (CollectionDataList.Count > i)
            {
                isVisible = true;

                Contents[i].SetContent(CollectionDataList[i]);
            }

            Contents[i].SetVisible(isVisible);
        }
    }

    private void OnSelectedButtons(BaseEvent _event)
    {
        DispatcherObject dispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

        if (dispatcher != null)
        {
            // Reset first so that a target outside this row leaves the row with no selection and
            // nothing is dispatched.
            SelectIndex = -1;

            for (int i = 0; i < Contents.Length; ++i)
            {
                if (dispatcher == Contents[i])
                {
                    SelectIndex = i;
                    break;
                }
            }

            if (0 <= SelectIndex && SelectIndex < Contents.Length)
            {
                DispatchEvent(new BaseEvent(_event.GetEventType(), this.gameObject));
            }
        }
    }
}
