/*
 * Holds one challenge board entry as read from the server's NChallengeData packet. Clone gives an
 * independent snapshot, used to compare state across a refresh. Copy converts the entry into a
 * Cook2.CUserChallengeInfo, filling level limits from the challenge table and a sort rank. Reward
 * group ids of 0 are dropped on every path.
 */
using Cook2.MVC;
using Cook2Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChallengeNoteModel : IModel
{
	public ChallengeNoteModel()
	{

	}

	/// <summary>
	/// Copies packet fields one to one; IsJoin is not part of the packet and stays false.
	/// </summary>
	public ChallengeNoteModel(GameProtocol.NChallengeData packet)
	{
		ChallengeUniqueId = packet.ChallengeUniqueId;
		UserId = packet.userId;
		UserName = packet.userName;
		ChallengeEndTimeTicks = packet.ChallengeEndTimeTicks;
		ChallengeSettingUniqueId = packet.ChallengeSettingUniqueId;
		// Numeric packet fields are cast straight to the enums with no range check.
		ChallengeState = (ChallengeState)packet.ChallengeState;
		ChallengeBoardState = (ChallengeBoardState)packet.BoardState;
		ChallengeType = (ChallengeType)packet.ChallengeType;
		CompleteDateTicks = packet.CompleteDateTicks;
		Day = packet.Day;
		GoodsType = (Cook2.CGoodsType)packet.GoodsType;
		HunterId = packet.HunterId;
		HunterLevel = packet.HunterLevel;
		HunterTitleId = packet.HunterTitleId;
		IsClearCountReward = packet.IsClearCountReward;
		IsReward = packet.IsReward;
		LevelUpGroup = packet.LevelUpGroup;
		Price = packet.Price;
		StartScript = packet.StartScript;
		EndScript = packet.EndScript;
		OpenType = (ChallengeOpenType)packet.OpenType;

		// The ids are uint, so "<= 0" only drops zeros: a packet list [3, 0, 7] becomes [3, 7].
		RewardGroupIdList.Clear();
		for (int i = 0; i < packet.RewardGroupIdList.Count; i++)
		{
			if (packet.RewardGroupIdList[i] <= 0)
			{
				continue;
			}

			RewardGroupIdList.Add(packet.RewardGroupIdList[i]);
		}
	}

	#region 프로퍼티
	public ulong ChallengeUniqueId { get; set; }
	public int UserId { get; set; }
	public string UserName { get; set; }
	public long ChallengeEndTimeTicks { get; set; }
	public ulong ChallengeSettingUniqueId { get; set; }
	public ChallengeState ChallengeState { get; set; }
	public ChallengeBoardState ChallengeBoardState { get; set; }
	public ChallengeType ChallengeType { get; set; }
	public long CompleteDateTicks { get; set; }
	public int Day { get; set; }
	public uint EndScript { get; set; }
	public Cook2.CGoodsType GoodsType { get; set; }
	public uint HunterId { get; set; }
	public int HunterLevel { get; set; }
	public uint HunterTitleId { get; set; }
	public bool IsClearCountReward { get; set; }
	public bool IsReward { get; set; }
	public int LevelUpGroup { get; set; }
	public double Price { get; set; }
	public uint StartScript { get; set; }
	public ChallengeOpenType OpenType { get; set; }
	public bool IsJoin { get; set; }
	#endregion

	public List<uint> RewardGroupIdList = new List<uint>();

	/// <summary>
	/// A new list is built, so editing the clone's RewardGroupIdList leaves the source untouched.
	/// </summary>
	public ChallengeNoteModel Clone()
	{
		var model = new ChallengeNoteModel();
		model.ChallengeUniqueId = ChallengeUniqueId;
		model.UserId = UserId;
		model.UserName = UserName;
		model.ChallengeEndTimeTicks = ChallengeEndTimeTicks;
		model.ChallengeSettingUniqueId = ChallengeSettingUniqueId;
		model.ChallengeState = ChallengeState;
		model.ChallengeBoardState = ChallengeBoardState;
		model.ChallengeType = ChallengeType;
		model.CompleteDateTicks = CompleteDateTicks;
		model.Day = Day;
		model.GoodsType = GoodsType;
		model.HunterId = HunterId;
		model.HunterLevel = HunterLevel;
		model.HunterTitleId = HunterTitleId;
		model.IsClearCountReward = IsClearCountReward;
		model.IsReward = IsReward;
		model.LevelUpGroup = LevelUpGroup;
		model.Price = Price;
		model.StartScript = StartScript;
		model.EndScript = EndScript;
		model.OpenType = OpenType;

		model.RewardGroupIdList = new List<uint>();
		for (int i = 0; i < RewardGroupIdList.Count; i++)
		{
			if (RewardGroupIdList[i] <= 0)
			{
				continue;
			}

			model.RewardGroupIdList.Add(RewardGroupIdList[i]);
		}

		return model;
	}

	public Cook2.CUserChallengeInfo Copy()
	{
		Cook2.CUserChallengeInfo info = new Cook2.CUserChallengeInfo();
		info.ChallengeUniqueID = ChallengeUniqueId;
		info.ChallengeSettingUniqueID = ChallengeSettingUniqueId;
		info.HunterID = HunterId;
		info.HunterLevel = HunterLevel;
		info.MoneyType = GoodsType;
		// Casting the double truncates toward zero, so 12.9 becomes 12.
		info.Price = (int)Price;
		// Remaining seconds from server now to the challenge end, negative once the end has
		// passed; an end 3,000,000,000 ticks ahead gives 300.
		var remainTime = TimeSpan.FromTicks(ChallengeEndTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
		info.RemainTimePerSec = remainTime.TotalSeconds;
		info.EndTimeSec = ChallengeEndTimeTicks;
		info.State = ChallengeState;
		info.Type = ChallengeType;
		info.UserId = UserId;
		info.StartDescription = StartScript;
		info.EndDescription = EndScript;
		info.bClearCountShow = IsClearCountReward;
		info.UserName = UserName;
		info.HunterTitle = HunterTitleId;
		info.bRewarded = IsReward;
		info.OpenType = OpenType;

		BasicChallengeInfo basicInfo = Single.Table.GetBasicChallengeInfo((uint)info.ChallengeSettingUniqueID);
		// Level limits are copied only when the table row's ID matches the requested setting id;
		// otherwise they keep CUserChallengeInfo's own values. HungryPoint is copied either way.
		if (basicInfo.ID == info.ChallengeSettingUniqueID)
		{
			info.EnableStartLevel = basicInfo.StartLevel;
			info.EnableEndLevel = basicInfo.EndLevel;
		}
		info.HungryPoint = basicInfo.HungryPoint; // 배고픔 포인트 위해서 추가

		if (info.State == ChallengeState.Complete)
		{
			info.CompleteDateTime = CompleteDateTicks;
		}

		info.RewardGroupList = new List<uint>();
		for (int i = 0; i < RewardGroupIdList.Count; i++)
		{
			if (RewardGroupIdList[i] <= 0)
			{
				continue;
			}

			info.RewardGroupList.Add(RewardGroupIdList[i]);
		}

		// Running entries get the even ranks 0, 2, 4 and 6 in the order Week, StartCooking,
		// LevelUp, Basic; other states get the next odd number. Types not listed keep whatever
		// SortRanking the new info holds.
		switch (info.Type)
		{
			case ChallengeType.Week:
				if (info.State == ChallengeState.Running)
					info.SortRanking = 0;
				else
					info.SortRanking = 1;
				break;
			case ChallengeType.StartCooking:
				if (info.State == ChallengeState.Running)
					info.SortRanking = 2;
				else
					info.SortRanking = 3;
				break;
			case ChallengeType.LevelUp:
				if (info.State == ChallengeState.Running)
					info.SortRanking = 4;
				else
					info.SortRanking = 5;
				break;
			case ChallengeType.Basic:
				if (info.State == ChallengeState.Running)
					info.SortRanking = 6;
				else
				{
					// The range is inclusive: user level 10 with limits 5 to 15 gives 7, and level
					// 16 gives 8.
					int userLevel = Single.User.Level;
					int minLevel = info.EnableStartLevel;
					int maxLevel = info.EnableEndLevel;

					if (userLevel >= minLevel && userLevel <= maxLevel)
						info.SortRanking = 7;
					else
						info.SortRanking = 8;
				}
				break;
		}

		return info;
	}
}
