/*
 * Holds one row of theme toggles, which the theme scroll list uses as a single recycled slot. It
 * fills its toggles from a list of theme data, hides those beyond the end of the list, and
 * forwards each toggle's "toggle" event to its own listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class RecipeThemeContents : BaseContent
{
    public RecipeThemeContent[] Contents;
    public RectTransform m_RectTransform;

	public List<ToggleRecipeThemeData> ThemeDataList = new List<ToggleRecipeThemeData>();

	#region proterty
	/// <summary>
	/// Falls back to this object's RectTransform on first access when none was assigned, and caches
	/// it.
	/// </summary>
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

	public int SelectIndex { get; set; }

	public Vector3 Position
	{
		get { return this.RectTransform.localPosition; }
		set { this.RectTransform.localPosition = value; }
	}

	public Vector2 Size
	{
		get { return RectTransform.sizeDelta; }
	}
	#endregion

	#region SystemMethod
	public override void Awake()
	{
		base.Awake();
		SelectIndex = -1;
	}

	public override void Start()
	{
		base.Start ();

		for(int i=0; i < Contents.Length; i++)
		{
			Contents[i].AddEventListener("toggle", OnToggleSelcetedCallback);
		}
	}

	public override void OnDestroy()
	{
		for(int i=0; i < Contents.Length; i++)
		{
			Contents[i].RemoveEventListener("toggle", OnToggleSelcetedCallback);
		}

		base.OnDestroy();
	}

	public override void SetEnable(bool _enable)
	{
		base.SetEnable(_enable);
		for(int i = 0; i < Contents.Length; ++i)
		{
			Contents[i].SetEnable(_enable);
		}
	}

	#endregion

	public void SetContents(List<ToggleRecipeThemeData> list )
	{
		// Keeps the caller's list object, not a copy, so the owner can edit ThemeDataList in place
		// and pass it back.
		ThemeDataList = list;
		for(int i = 0; i < Contents.Length; ++i)
		{
			bool visible = false;
			// Toggles past the end of the list are hidden; an empty list hides them all.
			if(ThemeDataList.Count > i )
			{
				visible = true;
				Contents[i].SetContent(ThemeDataList[i] as ToggleRecipeThemeData);
			}

			Contents[i].SetVisible(visible);
		}
	}

	public void SwitchToggle(bool toggle)
	{
		for(int i = 0; i < Contents.Length; ++i)
		{
			// Switches hidden toggles too.
			Contents[i].SetToggleOn(toggle);
		}
	}

	private void OnToggleSelcetedCallback(BaseEvent _event)
	{
		DispatcherObject toggleBtn = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
		if(toggleBtn == null)
		{
			return;
		}

		DispatchEvent(new BaseEvent(_event.GetEventType(), toggleBtn.gameObject));
	}
}

/// <summary>
/// Theme id paired with whether its toggle is on.
/// </summary>
public class ToggleRecipeThemeData
{
	public uint Id { get; set; }
	public bool Toggle { get; set; }
}
