/*
 * Combines a text field with an up and a down button into one control: a touch hits it when it
 * falls inside the field's rect or hits either button, and from Start on, each button's "selected"
 * event writes a fixed label into the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spinner : BaseUIObject {
	public BaseUIButton Button_ValueUp;
	public BaseUIButton Button_ValueDown;
	public InputField TextField_Value;

	public override void Awake() {
		base.Awake();
	}

	public override void Start() {
		base.Start();
		initialize();
	}

	public override bool IsIntersect(Vector2 _touchPosByCanvas) {
		bool result = false;
		result = (TextField_Value.transform as RectTransform).rect.Contains(_touchPosByCanvas) ||
			Button_ValueUp.IsIntersect(_touchPosByCanvas) ||
			Button_ValueDown.IsIntersect(_touchPosByCanvas);
		return result;
	}

	private void initialize() {
		Button_ValueUp.AddEventListener("selected", onSelectedButtons);
		Button_ValueDown.AddEventListener("selected", onSelectedButtons);
	}

	private void onSelectedButtons(BaseEvent _event) {
		// The firing button is found by comparing the target's DispatcherObject component by
		// reference with the two buttons.
		DispatcherObject comp = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(comp != null){
			if(comp == Button_ValueUp){
				TextField_Value.text = "UP";
			}
			else if(comp == Button_ValueDown){
				TextField_Value.text = "Down";
			}
		}
	}
}
