/*
 * Shows a list of ChefInfo in a fixed set of ProfilePanelChefButton slots and passes their clicks
 * on. Start subscribes each slot's selected, longpress and update events to OnSelectedButtons, and
 * OnDestroy removes those subscriptions. OnSelectedButtons records the slot's index in SelectIndex
 * and raises the same event type from this object, so a listener can then read ContentData.
 */
using UnityEngine;
using System.Collections.Generic;

using Cook2;
using Cook2Network;



public class ChefCardContent : BaseUIObject
{
	

    public List<ChefInfo> ChefInfoDataList = new List<ChefInfo>();

    public ProfilePanelChefButton[] Contents;


	public RectTransform m_RectTransform;
	/// <summary>
	/// Looks up the RectTransform on first use and caches it.
	/// </summary>
	public RectTransform RectTransform
	{
		get
		{
			if (null == m_RectTransform)
			{
				m_RectTransform = gameObject.GetComponent<RectTransform>();
			}
			return m_RectTransform;
		}
	}

   
    public int SelectIndex
    {
        get;
        set;
    }

    /// <summary>
    /// Reads the chef of the slot at SelectIndex, so it needs a prior selection; SelectIndex is -1
    /// after Awake.
    /// </summary>
    public ChefInfo ContentData
    {
        get
        {
            return Contents[SelectIndex].m_ChefInfo;
        }
    }
    public Vector3 Position
    {
        get
        {
            return this.RectTransform.localPosition;
        }
        set
        {
            this.RectTransform.localPosition = value;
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

		SelectIndex = -1;
	}

	public override void Start()
	{
		base.Start();

		for (int i = 0; i < Contents.Length; i++)
		{
			 
			Contents[i].AddEventListener("selected", OnSelectedButtons);
			Contents[i].AddEventListener("longpress", OnSelectedButtons);
			Contents[i].AddEventListener("update", OnSelectedButtons);
		}
	}

	public override void OnDestroy()
	{
		for (int i = 0; i < Contents.Length; i++)
		{
			Contents[i].RemoveEventListener("selected", OnSelectedButtons);
			Contents[i].RemoveEventListener("longpress", OnSelectedButtons);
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

    /// <summary>
    /// Slot i shows item i; slots past the end of the list are hidden and items beyond the slot
    /// count are not shown. The list is kept by reference and must not be null.
    /// </summary>
    public void SetContents(List<ChefInfo> list)
    {
        ChefInfoDataList = list;

        for (int i = 0; i < Contents.Length; i++)
        {

           

            bool isVisible = false;


            if (ChefInfoDataList.Count > i)
            {
                isVisible = true;
                Contents[i].SetContent(ChefInfoDataList[i]);
            }

            Contents[i].SetVisible(isVisible);
        }
    }

    
    private void OnSelectedButtons( BaseEvent _event)
    {
        // A click from an object that is not one of the slots leaves SelectIndex at -1 and raises
        // nothing.
        DispatcherObject _button = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

        if (_button != null)
        {

           
            
            SelectIndex = -1;
            for (int i = 0; i < Contents.Length; i++)
            {
                if (_button == Contents[i])
                {
                    SelectIndex = i;
                    break;
                }
            }
            

            if (0 <= SelectIndex && SelectIndex < Contents.Length)
            {
                DispatchEvent(new BaseEvent(_event.GetEventType(), gameObject));
            }




        }

        
    }
    

    /// <summary>
    /// Asks every slot to redraw from the data it already holds.
    /// </summary>
    public void RefreshUI()
    {
        for(int i =0; i< Contents.Length; i++)
        {
            Contents[i].RefreshUI();
        }
     

    }
}
