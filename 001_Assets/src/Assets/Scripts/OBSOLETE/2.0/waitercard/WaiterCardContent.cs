/*
 * Groups a fixed row of ProfilePanelWaiterButton buttons into one card that is filled from a
 * WaiterInfo list and reports its buttons' events upward. SetContents gives the first buttons one
 * entry each and hides the rest. Any "selected", "longpress" or "update" event from a button
 * records that button's index in SelectIndex and is re-dispatched with this card as target, so a
 * listener reads the chosen waiter through ContentData.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaiterCardContent : BaseUIObject
{
	public ProfilePanelWaiterButton[] Contents;
	
	public int SelectIndex { get; set; }	
	/// <summary>
	/// Valid only after a button event has set SelectIndex; at the -1 set in Awake the array index
	/// is out of range.
	/// </summary>
	public WaiterInfo ContentData { get { return Contents[SelectIndex].m_WaiterInfo; } }
	
	public List<WaiterInfo> WaiterInfoDataList = new List<WaiterInfo>();
	
	public RectTransform m_RectTransform;
	public RectTransform RectTransform {
		get {
			if (null == m_RectTransform) {
				m_RectTransform = this.gameObject.GetComponent<RectTransform>();
			}
			return m_RectTransform;
		}
	}
	
	public Vector3 Position {
		get { return RectTransform.localPosition; }
		set { RectTransform.localPosition = value; }
	}
	
	public Vector2 Size {
		get { return RectTransform.sizeDelta; }
	}

	public override void Awake() {
		base.Awake();
		this.SelectIndex = -1;
	}
	
	public override void Start() {
		base.Start();
		for(int i=0; i<Contents.Length; i++){
			Contents[i].AddEventListener("selected", OnSelectedButtons);
            Contents[i].AddEventListener("longpress", OnSelectedButtons);
			Contents[i].AddEventListener("update", OnSelectedButtons);
		}
	}

	/// <summary>
	/// Removes the same three listeners Start added, before the base teardown.
	/// </summary>
	public override void OnDestroy() {
		for(int i=0; i<Contents.Length; i++){
			Contents[i].RemoveEventListener("selected", OnSelectedButtons);
			Contents[i].RemoveEventListener("longpress", OnSelectedButtons);
			Contents[i].RemoveEventListener("update", OnSelectedButtons);
		}
		base.OnDestroy();
	}
	
		
	public override void SetEnable( bool _enable ) {
		base.SetEnable(_enable);
		for(int i=0; i<Contents.Length; i++){
			Contents[i].SetEnable(_enable);
		}
	}

    public void SetContents( List<WaiterInfo> list,  bool is_refresh_ui = true)
    {
		// The list is kept, not copied; WaiterCardScrollRect later drains and refills this same
		// list in place.
		WaiterInfoDataList = list;
		
		for (int i = 0; i < Contents.Length; i++) {
		    bool visible = false;

		    // With 2 entries and 4 buttons, buttons 0 and 1 are filled and shown, while 2 and 3
		    // are only hidden.
		    if (WaiterInfoDataList.Count > i) {
				visible = true;
				Contents[i].SetContent(WaiterInfoDataList[i], is_refresh_ui);	
		    }
		
		    Contents[i].SetVisible(visible);
		}
	}

	private void OnSelectedButtons(BaseEvent _event)
	{
		DispatcherObject comp = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (comp != null)
        {
            this.SelectIndex = -1;
            for (int i = 0; i < this.Contents.Length; i++)
            {
                if (comp == this.Contents[i])
                {
                    this.SelectIndex = i;
                    break;
                }
            }
            if (0 <= this.SelectIndex && this.SelectIndex < this.Contents.Length)
            {
				DispatchEvent(new BaseEvent(_event.GetEventType(), this.gameObject));
            }
        }
	}

    public void RefreshUI()
	{
		for (int i = 0; i < Contents.Length; i++) 
			Contents[i].RefreshUI();
	}
}
