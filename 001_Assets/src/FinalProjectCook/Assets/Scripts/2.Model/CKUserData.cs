/*
 * Checks whether the user holds enough recipes and stored materials for a synthesis, and keeps the
 * waiter dictionary keyed by character unique id that the add, get, clear and favourite methods
 * share. The midnight refresh runs as a chain. CheckUpdateWaiterList passes only when every gate
 * holds and the stored midnight tick has passed. It then moves that tick to the next midnight and
 * starts CheckGetWaiterList, which waits for pending web sends and requests the waiter list.
 * onCompleteRequestWaiterList handles the reply, and on success onCloseLoadingPanel refreshes the
 * profile waiter list after the loading panel closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cook2;
using Cook2Network;
using GameProtocol;
using Cook2.Town;
using UnityEngine.Events;
using UnityEngine;

public partial class CKUserData : CKBaseData
{
    // DataChangeEvent : ___Scripts/EvviLin/DataCenter/CKUserData.cs (CKEvent)

	//---------------------------INGREDIENT--------------------------
	public bool HasMaterialsForSynthesis( SynthesisModel synthesis)
	{
		// Recipe quantities are summed per recipe id first, so several entries for one recipe are
		// checked against their total: ids 5, 5, 7 with quantities 1, 2, 1 give {5: 3, 7: 1}.
		Dictionary<uint, int> synthesisMaterialList = new Dictionary<uint, int>();

		List<CUserRecipeInfo> synthesisMaterialS = synthesis.MaterialModel.m_recipes;

        // Distinct keeps each id once, so the Add below never meets a duplicate key.
        List<uint> recipeIds = synthesisMaterialS.Select(v => v.GetRecipeID()).Distinct().ToList();
        for(int i = 0; i < recipeIds.Count; ++i)
        {
            var synthesisRecipeList = synthesis.MaterialModel.m_recipes.Where(v => v.GetRecipeID() == recipeIds[i]).ToList();

            int totalQuantity = synthesisRecipeList.Sum(v => v.m_synthesisQuantity);
            synthesisMaterialList.Add(recipeIds[i], totalQuantity);
        }

        foreach(uint key in synthesisMaterialList.Keys)
        {
            // On a uint this only skips id 0, which is never checked against held recipes.
            if(key <= 0)
            {
                continue;
            }

            if(HasRecipeInfoByRecipeId(key, synthesisMaterialList[key]) == false)
            {
                return false;
            }
        }

		// Each material entry is checked on its own against storage with its own quantity; the
		// first shortfall returns false.
		for( int count = 0; count < synthesis.MaterialModel.m_materials.Count; count++ )
		{
			if( false == Single.User.m_pStorage.HasMaterial( synthesis.MaterialModel.m_materials[ count ].GetID(), synthesis.MaterialModel.m_materials[ count ].GetQuantity() ) )
			{
				return false;
			}
		}

        return true;
	}

    public void SetCurrentTutorialChapter( int chapter )
    {
    }

    public void SetWaiterInfoList(Dictionary<ulong, NWaiterInfo> _info)
    {
        m_dicWaiterInfo = _info;
    }
    /// <summary>
    /// Inserts or overwrites, so calling it again for the same unique id replaces the stored info.
    /// </summary>
    public void AddWaiterInfo(NWaiterInfo _info)
    {
        if (false == m_dicWaiterInfo.ContainsKey(_info.CharacterUniqueId))
        {
            m_dicWaiterInfo.Add(_info.CharacterUniqueId, _info);
        }
        else
        {
            m_dicWaiterInfo[_info.CharacterUniqueId] = _info;
        }
    }

    /// <summary>
    /// Builds a fresh entry from the character table at level 1 with the given skills copied in;
    /// nothing is added when the table returns character id 0. Dictionary.Add throws if waiter_uid
    /// is already present, unlike the overload above.
    /// </summary>
    public void AddWaiterInfo(ulong waiter_uid, uint character_id, List<NWaiterSkillInfo> waiter_skill_list)
    {
        CCharacterInfo _info = Single.Table.GetCharacterInfo(character_id);
        if (_info.CharacterID > 0)
        {
            NWaiterInfo addinfo = new NWaiterInfo();
            addinfo.CharacterId = _info.CharacterID;
            addinfo.UserId = ID;
            addinfo.CharacterUniqueId = waiter_uid;
            addinfo.Name = Single.Table.GetString(_info.NameIndex);
            addinfo.Level = 1;
            addinfo.IsEatFood = false;
            addinfo.Location = 0;
            if (null != waiter_skill_list)
            {
                addinfo.SkillList.Clear();
                for (int count = 0; count < waiter_skill_list.Count; count++)
                {
                    addinfo.SkillList.Add(waiter_skill_list[count]);
                }
            }

            m_dicWaiterInfo.Add(waiter_uid, addinfo);
        }
    }
    public void ClearWaiterInfo()
    {
        m_dicWaiterInfo.Clear();
    }
    /// <summary>
    /// A missing id yields a new empty NWaiterInfo rather than null, and it is not stored in the
    /// dictionary.
    /// </summary>
    public NWaiterInfo GetWaiterInfoByUniqueID(ulong _uniqueID)
    {
        if (false == m_dicWaiterInfo.ContainsKey(_uniqueID))
            return new NWaiterInfo();

        return m_dicWaiterInfo[_uniqueID];
    }
    public Dictionary<ulong, NWaiterInfo> GetWaiterDic()
    {
        return m_dicWaiterInfo;
    }
    public List<NWaiterSkillInfo> GetWaiterSkillListbyUniqueID(ulong _uniqueID)
    {
        if (false == m_dicWaiterInfo.ContainsKey(_uniqueID))
            return new List<NWaiterSkillInfo>();

        return m_dicWaiterInfo[_uniqueID].SkillList;
    }
    /// <summary>
    /// Linear search of that waiter's skill list; an unknown waiter or skill id both yield an empty
    /// NWaiterSkillInfo.
    /// </summary>
    public NWaiterSkillInfo GetWaiterSkillInfo(ulong _uniqueID, uint _id)
    {
        if (false == m_dicWaiterInfo.ContainsKey(_uniqueID))
            return new NWaiterSkillInfo();

        for (int i = 0; i < m_dicWaiterInfo[_uniqueID].SkillList.Count; ++i)
        {
            if (_id == m_dicWaiterInfo[_uniqueID].SkillList[i].Id)
            {
                return m_dicWaiterInfo[_uniqueID].SkillList[i];
            }
        }
        return new NWaiterSkillInfo();
    }
    /// <summary>
    /// Only waiters whose UserId equals this user's ID are ranked. The first one after sorting with
    /// SortWaiterLevel becomes the favourite, and with none the previous favourite is left as it
    /// was.
    /// </summary>
    public void FindFavoriteWaiter()
    {
        List<WaiterInfo> lLevelWaiters = new List<WaiterInfo>();
        if (null != m_dicWaiterInfo
            && 0 < m_dicWaiterInfo.Count)
        {
            foreach (NWaiterInfo info in m_dicWaiterInfo.Values)
            {
                if (info.UserId != ID)
                {
                    continue;
                }
                WaiterInfo targetInfo = new WaiterInfo();
                targetInfo.SetData(info);
                lLevelWaiters.Add(targetInfo);
            }
            if (0 >= lLevelWaiters.Count)
            {
                return;
            }
            lLevelWaiters.Sort(new SortWaiterLevel());

            m_ulFavoriteWaiterUID = lLevelWaiters[0].CharacterUniqueId;
        }
    }

    private void CheckUpdateWaiterList()
    {
        if (Single.Scene.GetCurrentScene() != eSceneType.Restaurant)
            return;

        if (CKSingleton<UIManager>.IsExists == false)
            return;

        // A value of zero or less means no midnight has been set yet, so no refresh is attempted
        // until SetNextMidnightTime runs.
        if (m_iNextMidnightDateTimeTicks <= 0)
            return;

        if (ServerTime.Now.Ticks <= m_iNextMidnightDateTimeTicks)
            return;

        if (Single.UIGlobal.IsOpenedLoadingPanel())
            return;

        // Waits for an idle network so the request does not overlap one that is still in flight.
        if (0 != Single.Web.GetServerSendCount())
            return;

        // The next midnight is stored before the coroutine starts, so later calls stop at the tick
        // check until that midnight passes.
        SetNextMidnightTime();
        Single.Web.StartCoroutine(CheckGetWaiterList());
    }

    IEnumerator CheckGetWaiterList()
    {
        while (Single.Web.GetServerSendCount() > 0) yield return null;

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestWaiterList);
            Single.Web.RequestWaiterList(Single.Web.GetProtocolSeq());
        }
    }

    public void SetNextMidnightTime()
    {
        // Today plus one day is the coming local midnight; wrapping it in a TimeSpan keeps the
        // same tick count.
        long addTicks = DateTime.Today.AddDays(1).Ticks;
        TimeSpan ts = new TimeSpan(addTicks);
        m_iNextMidnightDateTimeTicks = ts.Ticks;
    }


    /// <summary>
    /// Finishes only once the loading panel is closed and no web sends remain pending.
    /// </summary>
    IEnumerator CheckRequestUpdateWaiterList()
    {
        while (Single.UIGlobal.IsOpenedLoadingPanel()) yield return null;
        while (Single.Web.GetServerSendCount() > 0) yield return null;
    }


    void onCompleteRequestWaiterList(BaseEvent _event)
    {
        //Req Waiter List
        string qstr_data = Single.Web.GetStringResultData(PROTODEF.WaiterList);
        Res_WaiterList strWater = GameReceivePacket.ResponsePacketData<Res_WaiterList>(qstr_data);
        // An empty string, a null parse or a nonzero Result all count as failure: the panel is
        // closed and the listener dropped without a refresh.
        if(null == strWater || 0 != strWater.Result || string.IsNullOrEmpty(qstr_data))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);
            return;
        }

        // The listener is removed first so this handler runs once per request. The close listener
        // is registered before closing the panel so the refresh follows the close.
        Single.Web.RemoveEventListener("common web complete", onCompleteRequestWaiterList);
        Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
        Single.UIGlobal.CloseLoadingPanel();
    }


    void onCloseLoadingPanel(BaseEvent _event)
    {
        // Unregisters itself so the scroll list refreshes once per completed request.
        Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);
        ProfileWaiterListPanel.RefreshScrollList(true);

        if (SelectServerSetting.m_ShowLog)
            Debug.Log("Update Midnight Waiter List!!");
    }
}
