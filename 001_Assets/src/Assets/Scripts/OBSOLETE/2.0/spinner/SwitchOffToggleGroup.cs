/*
 * Keeps track of which of the Toggles is selected while letting the selection be empty. Choosing
 * the current toggle again clears it to index -1, and choosing another stores it and its position
 * in Toggles. Either way, a "change" event carrying that toggle's GameObject is dispatched.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ToggleGroup))]
public class SwitchOffToggleGroup : BaseUIObject
{
	public ToggleButton[] Toggles;
	private ToggleButton SelectedToggle;

	private ToggleGroup m_ToggleGroup;
	private ToggleGroup ToggleGroup {
		get {
			if (null == m_ToggleGroup) {
				m_ToggleGroup = this.gameObject.GetComponent<ToggleGroup>();
			}
			return m_ToggleGroup;
		}
	}

	public int SelectedIndex { get; set; }

	public override void Awake() {
		base.Awake();
		this.SelectedIndex = 0;
	}

	public override void Start() {
		base.Start();
		Initialize();
	}

	private void Initialize() {
		for(int i=0; i<Toggles.Length; ++i) {
			Toggles[i].AddEventListener("selected", OnSelectedToggle);
		}

		// Start replaces the 0 set in Awake, so nothing counts as selected until a toggle fires.
		SelectedIndex = -1;
		SelectedToggle = null;
		ToggleGroup.allowSwitchOff = true;
	}

	private void OnSelectedToggle(BaseEvent _event) {
		if (!IsEnable()) return;

		ToggleButton t = (_event.GetTarget() as GameObject).GetComponent<ToggleButton>();
		if (t == null) return;
		
		if (t.Equals(SelectedToggle)) {
			SelectedToggle = null;
			SelectedIndex = -1;

			DispatchEvent(new BaseEvent("change", t.gameObject));
		}
		else {
			SelectedToggle = t;
			// If t is not in Toggles, SelectedToggle changes but SelectedIndex keeps its old
			// value.
			for (int i = 0; i < Toggles.Length; i++) {
				if (Toggles[i].Equals(t)) {
					SelectedIndex = i;
					break;	
				}
			}

			DispatchEvent(new BaseEvent("change", SelectedToggle.gameObject));
		}	
	}
}
