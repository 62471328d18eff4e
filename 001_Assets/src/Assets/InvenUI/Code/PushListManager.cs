/*
 * Keeps two static lists of pending cook and harvest entries, each an id with an end time, and
 * mirrors them to PlayerPrefs. Add changes only memory. SavePush*ToLocal writes one index key
 * ("CookPush" or "HarvestPush") listing the ids, plus one key per id holding its end time, and
 * InitPushInfo* rebuilds a list from those keys. RefreshPush*List drops entries whose end time the
 * server clock has passed, passes each dropped id to SelleDorManager.Instance.DeleteLocalPushByID
 * when that instance exists, and saves again. The harvest methods repeat the cook methods step for
 * step on their own list and index key.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PushListManager
{

    public PushListManager() { }

    /// <summary>
    /// Static, so every caller shares one list; the order here is the order ids are written into
    /// the "CookPush" index.
    /// </summary>
    public static List<PushData> m_ListPushCook = new List<PushData>();
    public static List<PushData> m_ListPushHarvest = new List<PushData>();

    /// <summary>
    /// Nothing is written to PlayerPrefs until SavePushCookToLocal runs, and duplicate ids are not
    /// checked, so adding id 5 twice keeps two entries.
    /// </summary>
    public static void AddPushCook(int id, long endTime)
    {
        PushData data = new PushData();
        data.m_ID = id;
        data.m_EndTime = endTime;
        m_ListPushCook.Add(data);
    }

    /// <summary>
    /// Matches are gathered first and removed in a second loop so the index walk over
    /// m_ListPushCook is not disturbed. Every entry with the id goes and its per-id key is deleted,
    /// but the "CookPush" index keeps the id until the next save.
    /// </summary>
    public static void RemovePushCook(int id)
    {
        List<PushData> list = new List<PushData>();
        for (int i = 0; i < m_ListPushCook.Count; i++)
        {
            if (m_ListPushCook[i].m_ID == id)
            {
                list.Add(m_ListPushCook[i]);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            PlayerPrefs.DeleteKey(list[i].m_ID.ToString());
            m_ListPushCook.Remove(list[i]);
        }
    }

    /// <summary>
    /// Deletes each per-id key and then the index key, so a later InitPushInfoCook finds nothing to
    /// load.
    /// </summary>
    public static void ClearPushCook()
    {
        for(int i=0; i<m_ListPushCook.Count;i++)
        {
            PlayerPrefs.DeleteKey(m_ListPushCook[i].m_ID.ToString());
        }
        m_ListPushCook.Clear();
        PlayerPrefs.DeleteKey("CookPush");
    }

    /// <summary>
    /// "CookPush" holds ids joined by '|', and each id is itself a key whose value is the end time
    /// as text; a missing or empty index leaves the list empty.
    /// </summary>
    public static void InitPushInfoCook()
    {
        m_ListPushCook.Clear();
        string strPrefsValue = PlayerPrefs.GetString("CookPush");
        if (!string.IsNullOrEmpty(strPrefsValue))
        {

            string[] tempStr = strPrefsValue.Split('|');
            if (tempStr.Length > 0)
            {
                for (int i = 0; i < tempStr.Length; i++)
                {
                    // A part that is not a number makes Convert.ToInt32 throw, ending the load
                    // partway with the earlier entries already added.
                    int nID = Convert.ToInt32(tempStr[i]);
                    // If the per-id key is gone, the default "0" gives end time 0, which the next
                    // refresh treats as already passed.
                    long endTime = Convert.ToInt64(PlayerPrefs.GetString(tempStr[i], "0"));

                    PushData pushdata = new PushData();
                    pushdata.m_ID = nID;
                    pushdata.m_EndTime = endTime;
                    m_ListPushCook.Add(pushdata);
                }
            }
        }
    }


    /// <summary>
    /// m_EndTime is compared with ServerTime.Now.Ticks, so it is held in the same tick units; an
    /// entry goes only once server time is strictly past it.
    /// </summary>
    public static void RefreshPushCookList()
    {
        List<PushData> list = new List<PushData>();

        for (int i = 0; i < m_ListPushCook.Count; i++)
        {
            if (ServerTime.Now.Ticks > m_ListPushCook[i].m_EndTime)
            {
                list.Add(m_ListPushCook[i]);
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            if (SelleDorManager.Instance != null)
            {
                SelleDorManager.Instance.DeleteLocalPushByID(list[i].m_ID);
            }
            PlayerPrefs.DeleteKey(list[i].m_ID.ToString());
            m_ListPushCook.Remove(list[i]);
        }
        // Rewrites the index so the stored ids match the pruned list, or deletes it when nothing
        // is left.
        SavePushCookToLocal();

    }

    public bool IsExistPushCook(int id)
    {
        return false;
    }

    /// <summary>
    /// Example: entries (3, 100) and (7, 200) give "CookPush" = "3|7", key "3" = "100" and key "7"
    /// = "200". With a duplicate id the index lists it twice and its key ends up holding the later
    /// entry's end time.
    /// </summary>
    public static void SavePushCookToLocal()
    {
        if (m_ListPushCook.Count > 0)
        {
            string keyString = string.Empty;
            for (int i = 0; i < m_ListPushCook.Count; i++)
            {
                if (i == 0)
                {
                    keyString = m_ListPushCook[i].m_ID.ToString();
                    PlayerPrefs.SetString(keyString, m_ListPushCook[i].m_EndTime.ToString());
                    continue;
                }

                keyString += "|" + m_ListPushCook[i].m_ID.ToString();
                PlayerPrefs.SetString(m_ListPushCook[i].m_ID.ToString(), m_ListPushCook[i].m_EndTime.ToString());
            }
            PlayerPrefs.SetString("CookPush", keyString);
        }
        else
        {
            PlayerPrefs.DeleteKey("CookPush");
        }
    }


    public static void CheckFoodExist(List<int> lst)
    {
    }

    /// <summary>
    /// Same unsaved, unchecked add as AddPushCook, for the harvest list.
    /// </summary>
    public static void AddPushHarvest(int id, long endTime)
    {
        PushData data = new PushData();
        data.m_ID = id;
        data.m_EndTime = endTime;
        m_ListPushHarvest.Add(data);
    }

    /// <summary>
    /// Same two-pass removal as RemovePushCook; "HarvestPush" keeps the id until
    /// SavePushHarvestToLocal runs.
    /// </summary>
    public static void RemovePushHarvest(int id)
    {
        List<PushData> list = new List<PushData>();
        for (int i = 0; i < m_ListPushHarvest.Count; i++)
        {
            if (m_ListPushHarvest[i].m_ID == id)
            {
                list.Add(m_ListPushHarvest[i]);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            PlayerPrefs.DeleteKey(list[i].m_ID.ToString());
            m_ListPushHarvest.Remove(list[i]);
        }
    }

    public static void ClearPushHarvest()
    {
        for (int i = 0; i < m_ListPushHarvest.Count; i++)
        {
            PlayerPrefs.DeleteKey(m_ListPushHarvest[i].m_ID.ToString());
        }
        m_ListPushHarvest.Clear();
        PlayerPrefs.DeleteKey("HarvestPush");
    }

    /// <summary>
    /// Reads the same '|'-joined format as InitPushInfoCook from "HarvestPush", with the same throw
    /// on a non-numeric part and the same end time 0 for a missing per-id key.
    /// </summary>
    public static void InitPushInfoHarvest()
    {
        m_ListPushHarvest.Clear();

        string strPrefsValue = PlayerPrefs.GetString("HarvestPush");
        if (!string.IsNullOrEmpty(strPrefsValue))
        {
            string[] tempStr = strPrefsValue.Split('|');
            if (tempStr.Length > 0)
            {
                for (int i = 0; i < tempStr.Length; i++)
                {
                    int nID = Convert.ToInt32(tempStr[i]);
                    long endTime = Convert.ToInt64(PlayerPrefs.GetString(tempStr[i], "0"));

                    PushData pushdata = new PushData();
                    pushdata.m_ID = nID;
                    pushdata.m_EndTime = endTime;
                    m_ListPushHarvest.Add(pushdata);
                }
            }
        }
    }

    public bool IsExistPushHarvest(int id)
    {
        return false;
    }

    public static void SavePushHarvestToLocal()
    {
        if (m_ListPushHarvest.Count > 0)
        {
            string keyString = string.Empty;
            for (int i = 0; i < m_ListPushHarvest.Count; i++)
            {
                if (i == 0)
                {
                    keyString = m_ListPushHarvest[i].m_ID.ToString();
                    PlayerPrefs.SetString(keyString, m_ListPushHarvest[i].m_EndTime.ToString());
                    continue;
                }

                keyString += "|" + m_ListPushHarvest[i].m_ID.ToString();
                PlayerPrefs.SetString(m_ListPushHarvest[i].m_ID.ToString(), m_ListPushHarvest[i].m_EndTime.ToString());
            }
            PlayerPrefs.SetString("HarvestPush", keyString);
        }
        else
        {
            PlayerPrefs.DeleteKey("HarvestPush");
        }

    }

    /// <summary>
    /// Same expiry rule as RefreshPushCookList: entries go once ServerTime.Now.Ticks is strictly
    /// past m_EndTime, and the index is rewritten at the end.
    /// </summary>
    public static void RefreshPushHarvestList()
    {
        List<PushData> list = new List<PushData>();

        for (int i = 0; i < m_ListPushHarvest.Count; i++)
        {
            if (ServerTime.Now.Ticks > m_ListPushHarvest[i].m_EndTime)
            {
                list.Add(m_ListPushHarvest[i]);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (SelleDorManager.Instance != null)
            {
                SelleDorManager.Instance.DeleteLocalPushByID(list[i].m_ID);
            }
            PlayerPrefs.DeleteKey(list[i].m_ID.ToString());
            m_ListPushHarvest.Remove(list[i]);
        }
        SavePushHarvestToLocal();

    }

    /// <summary>
    /// Per-id keys are deleted only inside the SelleDorManager.Instance check, but the list is
    /// cleared either way; the save that follows then deletes "CookPush" because the list is empty.
    /// </summary>
    public static void DeletePushCook()
    {
        for (int i = 0; i < m_ListPushCook.Count; i++)
        {
            if (SelleDorManager.Instance != null)
            {
                int id = Convert.ToInt32(m_ListPushCook[i].m_ID);
                SelleDorManager.Instance.DeleteLocalPushByID(id);
                PlayerPrefs.DeleteKey(id.ToString());
            }
        }
        m_ListPushCook.Clear();
        SavePushCookToLocal();
    }

    /// <summary>
    /// Harvest counterpart of DeletePushCook, ending with "HarvestPush" removed.
    /// </summary>
    public static void DeletePushHarvest()
    {
        for (int i = 0; i < m_ListPushHarvest.Count; i++)
        {
            if (SelleDorManager.Instance != null)
            {
                int id = Convert.ToInt32(m_ListPushHarvest[i].m_ID);
                SelleDorManager.Instance.DeleteLocalPushByID(id);
                PlayerPrefs.DeleteKey(id.ToString());
            }
        }
        m_ListPushHarvest.Clear();
        SavePushHarvestToLocal();
    }


}
