/*
 * Keeps the player's game options as app-wide static flags and moves them to and from the server
 * as one int bitmask. SaveOptionInfo packs the flags and sends them. LoadOptionInfo unpacks a
 * server value, reapplies audio volume and then calls CheckLocalPush to drop pending notifications
 * for categories now turned off. CheckOptionToggleByType lists which option types
 * Single.User.IsFriendOptionExist confirms, and DeleteAllLocalPush clears notifications regardless
 * of the flags. The bit positions in the save and load methods must match one another.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Cook2Network;

public class OptionManager
{
    /// <summary>
    /// Every flag starts true and is shared app-wide; LoadOptionInfo overwrites all of them except
    /// m_CompleteChallenge, which neither the save nor the load method touches.
    /// </summary>
    public static bool m_EnableBGM = true;
    public static bool m_EnableFX = true;
    public static bool m_CompleteCook = true;
    public static bool m_RequestHelp = true;
    public static bool m_Recovery = true;
	public static bool m_RecoveryCookpoint = true;

    public static bool m_CompleteChallenge = true;
    public static bool m_HarvestTown = true;
    public static bool m_NotifyEvent = true;
    public static bool m_DeleteMail = true;
    public static bool m_RankingGurmeHunter = true;
    public static bool m_RankingDeliveryEvent = true;
    public static bool m_RankingSalesEvent = true;
    public static bool m_RankingCollectEvent_Quantity = true;
    public static bool m_RankingCollectEvent_MaxSize = true;
    public static bool m_RankingCollectEvent_TotalSize = true;
    public static bool m_FriendCode = true;
    public static bool m_RegisterBookmark = true;
    public static bool m_MyRoom = true;

    // Option 정보 서버에 저장
	public static void SaveOptionInfo()
	{
        // The bit layout is 0 BGM, 1 FX, 2 CompleteCook, 3 RequestHelp, 4 Recovery, 5 NotifyEvent,
        // 6 HarvestTown, 7 GurmeHunter, 8 Delivery, 9 Sales, 10 MaxSize, 11 TotalSize, 12
        // Quantity, 13 FriendCode, 14 Bookmark, 15 MyRoom, 16 DeleteMail and 18 RecoveryCookpoint;
        // bit 17 is never set here.
        int LocalGameOption = 0;

		if (m_EnableBGM == true)
		{
			// Each enabled flag ORs in its own bit; with only BGM and FX on the result is 1 | 2 =
			// 3, and with every flag on it is 131071 + 262144 = 393215.
			LocalGameOption = LocalGameOption | (0x0001 << 0);
		}

		if (m_EnableFX == true)
		{
			LocalGameOption = LocalGameOption | (0x0001 << 1);
		}

        if (m_CompleteCook == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 2);
        }

        if (m_RequestHelp == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 3);
        }

        if (m_Recovery == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 4);
        }

        // Harvest uses bit 6 and the event notice uses bit 5, so these blocks do not follow bit
        // order; only the bit values matter, since OR ignores order.
        if (m_HarvestTown == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 6);
        }

        if (m_NotifyEvent == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 5);
        }

        if (m_DeleteMail == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 16);
        }

        if (m_RankingGurmeHunter == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 7);
        }

        if (m_RankingDeliveryEvent == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 8);
        }

        if (m_RankingSalesEvent == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 9);
        }

        if (m_RankingCollectEvent_Quantity == true)
        {
            // Collection quantity sits above max size and total size (bits 12, 10 and 11); moving
            // any position here needs the same change in LoadOptionInfo, or the option will read
            // back as a different one.
            LocalGameOption = LocalGameOption | (0x0001 << 12);
        }

        if (m_RankingCollectEvent_MaxSize == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 10);
        }

        if (m_RankingCollectEvent_TotalSize == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 11);
        }

        if (m_FriendCode == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 13);
        }

        if (m_RegisterBookmark == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 14);
        }

        if (m_MyRoom == true)
        {
            LocalGameOption = LocalGameOption | (0x0001 << 15);
        }

		// Bit 18 skips bit 17, which neither this method nor LoadOptionInfo uses.
		if(m_RecoveryCookpoint == true)
			LocalGameOption = LocalGameOption | (0x0001 << 18);


		// The packed int is the only thing sent, and nothing is stored locally by this method.
		Single.Web.RequestUpdateOption(LocalGameOption);
	}

    // 서버에서 받은 Option 정보 세팅
    public static void LoadOptionInfo(int gameOption)
	{
		// Each flag becomes true only if its bit is set, so a gameOption of 0 turns every option
		// off and 393215 turns every one on.
		int BitMask = (gameOption & (0x0001 << 0));
		m_EnableBGM = ((BitMask == 0) ? false : true);
		// The local BGM key is written inverted relative to the flag: 0 when BGM is on and 1 when
		// it is off.
		PlayerPrefs.SetInt("EnableBGM", m_EnableBGM ? 0 : 1);

		BitMask = (gameOption & (0x0001 << 1));
		m_EnableFX = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 2));
		m_CompleteCook = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 3));
		m_RequestHelp = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 4));
		m_Recovery = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 6));
		m_HarvestTown = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 5));
		m_NotifyEvent = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 16));
		m_DeleteMail = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 7));
		m_RankingGurmeHunter = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 8));
		m_RankingDeliveryEvent = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 9));
		m_RankingSalesEvent = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 12));
		m_RankingCollectEvent_Quantity = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 10));
		m_RankingCollectEvent_MaxSize = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 11));
		m_RankingCollectEvent_TotalSize = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 13));
		m_FriendCode = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 14));
		m_RegisterBookmark = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 15));
		m_MyRoom = ((BitMask == 0) ? false : true);

		BitMask = (gameOption & (0x0001 << 18));
		m_RecoveryCookpoint = ((BitMask == 0) ? false : true);

		// These are called after every flag has been assigned, so anything they read from
		// m_EnableBGM or m_EnableFX already sees the loaded values.
		Single.Audio.SetBGMVolume();
		Single.Audio.SetFXVolume();

		// Runs last so that local notifications are pruned against the freshly loaded flags.
		CheckLocalPush();
	}

    /// <summary>
    /// 친구 코드 입력시 전달 받는 비밀 정보를 체크하여 보여줌
    /// </summary>
    public static List<GameOptionType> CheckOptionToggleByType()
	{
		// Checks a fixed sequence of option types and adds each one that
		// Single.User.IsFriendOptionExist confirms, so the list keeps that order and is empty when
		// none match; log lines appear only with m_ShowLog.
		List<GameOptionType> optionlist = new List<GameOptionType>();

		// BGM
		if (Single.User.IsFriendOptionExist(GameOptionType.BGM))
		{
			optionlist.Add(GameOptionType.BGM);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("BGM secret");
		}

		// EventAlarm
		if (Single.User.IsFriendOptionExist(GameOptionType.EventAlarm))
		{
			optionlist.Add(GameOptionType.EventAlarm);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("EventAlarm secret");
		}

		// ExpirationMailAlarm
		if (Single.User.IsFriendOptionExist(GameOptionType.ExpirationMailAlarm))
		{
			optionlist.Add(GameOptionType.ExpirationMailAlarm);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("ExpirationMailAlarm secret");
		}

		// CompleteCooking
		if (Single.User.IsFriendOptionExist(GameOptionType.CompleteCooking))
		{
			optionlist.Add(GameOptionType.CompleteCooking);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("CompleteCooking secret");
		}

		// HarvestTown
		if (Single.User.IsFriendOptionExist(GameOptionType.HarvestTown))
		{
			optionlist.Add(GameOptionType.HarvestTown);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("HarvestTown secret");
		}

		// HelpFriendChallenge
		if (Single.User.IsFriendOptionExist(GameOptionType.HelpFriendChallenge))
		{
			optionlist.Add(GameOptionType.HelpFriendChallenge);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("HelpFriendChallenge secret");
		}

		// ImpossibleBookmark
		if (Single.User.IsFriendOptionExist(GameOptionType.ImpossibleBookmark))
		{
			optionlist.Add(GameOptionType.ImpossibleBookmark);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("ImpossibleBookmark secret");
		}

		// MaxVital
		if (Single.User.IsFriendOptionExist(GameOptionType.MaxVital))
		{
			optionlist.Add(GameOptionType.MaxVital);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("MaxVital secret");
		}

		// PublicMyRoom
		if (Single.User.IsFriendOptionExist(GameOptionType.PublicMyRoom))
		{
			optionlist.Add(GameOptionType.PublicMyRoom);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("PublicMyRoom secret");
		}

		// RankingCollectionQuantity
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingCollectionQuantity))
		{
			optionlist.Add(GameOptionType.RankingCollectionQuantity);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingCollectionQuantity secret");
		}

		// RankingCollectionMaxSize
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingCollectionMaxSize))
		{
			optionlist.Add(GameOptionType.RankingCollectionMaxSize);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingCollectionMaxSize secret");
		}

		// RankingCollectionTotalSize
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingCollectionTotalSize))
		{
			optionlist.Add(GameOptionType.RankingCollectionTotalSize);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingCollectionTotalSize secret");
		}

		// RankingDelivery
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingDelivery))
		{
			optionlist.Add(GameOptionType.RankingDelivery);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingDelivery secret");
		}

		// RankingEventChallenge
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingEventChallenge))
		{
			optionlist.Add(GameOptionType.RankingEventChallenge);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingEventChallenge secret");
		}

		// RankingSales
		if (Single.User.IsFriendOptionExist(GameOptionType.RankingSales))
		{
			optionlist.Add(GameOptionType.RankingSales);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("RankingSales secret");
		}

		// SE
		if (Single.User.IsFriendOptionExist(GameOptionType.SE))
		{
			optionlist.Add(GameOptionType.SE);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("SE secret");
		}

		// SecurityCode
		if (Single.User.IsFriendOptionExist(GameOptionType.SecurityCode))
		{
			optionlist.Add(GameOptionType.SecurityCode);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("SecurityCode secret");
		}
		
		// MaxCookPoint
		if (Single.User.IsFriendOptionExist(GameOptionType.MaxCookPoint))
		{
			optionlist.Add(GameOptionType.MaxCookPoint);
			if(SelectServerSetting.m_ShowLog)
				Debug.Log("MaxCookPoint secret");
		}

		return optionlist;
	}

	/// <summary>
	/// Only deletes and never schedules: for each notification flag that is false it removes the
	/// matching pending pushes, while flags that are true leave existing pushes alone; RequestHelp
	/// and the ranking, friend code, bookmark and room flags have no push handling here.
	/// </summary>
	public static void CheckLocalPush()
	{
		// Nothing happens without a SelleDorManager instance, so flags loaded before that instance
		// exists prune nothing.
		if(SelleDorManager.Instance != null)
		{
			if(m_CompleteCook == false)
			{
				// Cooking pushes are removed by type and by the two cook-specific calls rather
				// than by ID.
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.COMPLETE_COOKING);
				SelleDorManager.Instance.DeleteLocalPushCook();
				PushListManager.DeletePushCook();
			}

			if(m_Recovery == false)
			{
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.VITAL_MAX);
				SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.VITAL_MAX);
			}

			if(m_DeleteMail == false)
			{
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.DELETE_MAIL);
				SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.DELETE_MAIL);
			}

			if(m_HarvestTown == false)
			{
				// Farm pushes are removed by type plus the harvest push list, with no by-ID call.
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.COMPLETE_FARM);
				PushListManager.DeletePushHarvest();
			}

			if(m_NotifyEvent == false)
			{
				// Turning off event notices drops both the start and the end event pushes.
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.START_EVENT);
				SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.START_EVENT);
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.END_EVENT);
				SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.END_EVENT);
			}

			if (m_RecoveryCookpoint == false)
			{
				SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.COOKPOINT_MAX);
				SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.COOKPOINT_MAX);
			}

		}
	}

	/// <summary>
	/// Ignores the option flags and removes the cooking and farm pushes by type and the rest by ID;
	/// unlike CheckLocalPush it does not test SelleDorManager.Instance, so it needs that instance
	/// to exist.
	/// </summary>
	public static void DeleteAllLocalPush()
	{
		SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.COMPLETE_COOKING);

		SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.VITAL_MAX);
		SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.DELETE_MAIL);

		SelleDorManager.Instance.DeleteLocalPushByType(LOCAL_PUSH_TYPE.COMPLETE_FARM);
		SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.START_EVENT);
		SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.END_EVENT);
		SelleDorManager.Instance.DeleteLocalPushByID((int)LOCAL_PUSH_TYPE.COOKPOINT_MAX);
	}
}
