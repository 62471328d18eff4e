/*
 * Toggle button for one recipe theme in the sort panel; it turns its own "selected" event into a
 * "toggle" event for its listeners.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RecipeSortPanelItemButton : ToggleButton
{
	public Text ThemeText;
	
	public RecipeThemeData ThemeData { get; set; }

	public RectTransform m_RectTransform;
	public RectTransform RectTransform
	{
		get
		{
			if (m_RectTransform == null)
			{
				m_RectTransform = (gameObject.GetComponent(typeof(RectTransform)) as RectTransform);
			}
			return m_RectTransform;
		}
	}

	public Vector3 Position
	{
    	get { return RectTransform.localPosition; }
    	set { RectTransform.localPosition = value; }
	}

	public Vector2 Size
	{
		get { return RectTransform.sizeDelta; }
	}

	public override void Awake()
	{
		base.Awake();
		
		AddEventListener("selected", OnToggleSelectCallback);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		 
		// Clears every listener, including the one added in Awake.
		RemoveAllEventListener();
	}
	
	public void SetContent(RecipeThemeData data, bool toggle)
	{
		ThemeData = data;
		// Reads data.Name directly, so data must not be null.
		ThemeText.text = data.Name;
		SetToggleOn(toggle);
	}



	void OnToggleSelectCallback(BaseEvent _event)
	{
		// The selected object must carry a DispatcherObject; without one, nothing is sent.
		DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if (target == null)
		{
			return;
		}
		
		this.DispatchEvent(new BaseEvent("toggle", target.gameObject));
	}
}
