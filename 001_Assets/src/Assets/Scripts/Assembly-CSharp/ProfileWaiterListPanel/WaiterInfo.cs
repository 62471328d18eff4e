/*
 * Holds one waiter's data, copied either from a network NWaiterInfo or from another WaiterInfo. It
 * also keeps skill levels sorted from highest to lowest so that SortWaiterLevel can order waiters
 * by level, then by skills, then by CharacterId.
 */
using System;
using System.Collections.Generic;
using GameProtocol;

[Serializable]
public class WaiterInfo
{
	private const int WAITER_SKILL_COUNT = 3;
	public int UserId;
	public uint CharacterId;
	public UInt64 CharacterUniqueId;
	public string Name;
	public int Level;
	public bool IsEatFood;
	public bool IsDispose;
	public bool IsFriend;
	public int BuySlotCoast;
	public bool Is_Find_Friend_Button = false;

	/// <summary>
	/// 웨이터 스킬 정보 목록
	/// </summary>
	public List<NWaiterSkillInfo> SkillList = new List<NWaiterSkillInfo>();

	/// <summary>
	/// List_Index starts at -1 and is not assigned by either SetData overload.
	/// </summary>
	public int List_Index = ( -1 );
	public List<int> SkillLevel = new List<int> ();

	#region method

	public void SetSkillList(List<NWaiterSkillInfo> skill_list)
	{
		SkillList.Clear();
		SkillLevel.Clear ();
		for ( int i = 0 ; i < skill_list.Count ; i++ )
		{
			SkillList.Add(skill_list[i]);
			SkillLevel.Add (skill_list[i].Level);
		}
		// The comparison is negated, so SkillLevel runs in descending order, for example skill
		// levels 2, 5, 3 become 5, 3, 2.
		SkillLevel.Sort ( (a, b) => a.CompareTo(b)*-1 );
	}

	public void SetData(NWaiterInfo info)
	{
		UserId = info.UserId;
		CharacterId = info.CharacterId;
		CharacterUniqueId = info.CharacterUniqueId;
		Name = info.Name;
		Level = info.Level;
		IsEatFood = info.IsEatFood;
		// IsDispose is true only for Location 1, 2 or 3; for example, 0 or 4 gives false.
		IsDispose = !(info.Location < 1 || 3 < info.Location);
		// Both SetData overloads reset BuySlotCoast to 0 rather than copying it.
		SetSkillList(info.SkillList);
		IsFriend = info.IsFriend;
		BuySlotCoast = 0;
	}

	public void SetData (WaiterInfo info)
	{
		UserId = info.UserId;
		CharacterId = info.CharacterId;
		CharacterUniqueId = info.CharacterUniqueId;
		Name = info.Name;
		Level = info.Level;
		IsEatFood = info.IsEatFood;
		IsDispose = info.IsDispose;
		SetSkillList(info.SkillList);
		IsFriend = info.IsFriend;
		BuySlotCoast = 0;
	}
	#endregion
}

public class SortWaiterLevel : IComparer<WaiterInfo>
{
	private const int EXECUTE_SWAP = 1;			// a와 b를 바꿔라
	private const int DO_NOT_SWAP = -1;			// a와 b를 바꾸지 마라
	private const int SAME_VALUE = 0;			// a와 b의 값은 같다

	#region method

	/// <summary>
	/// Returning 1 places a after b, so higher Level comes first. Ties are broken by SkillLevel[0],
	/// [1] and [2] in descending order, then by CharacterId ascending.
	/// </summary>
	public int Compare(WaiterInfo a, WaiterInfo b)
	{
		if ( a.Level < b.Level)
			return EXECUTE_SWAP;
		else if (a.Level > b.Level)
			return DO_NOT_SWAP;

		// Skill levels are compared only when both lists hold exactly three entries; otherwise a
		// Level tie goes straight to CharacterId.
		if (a.SkillLevel != null && a.SkillLevel.Count == 3 && b.SkillLevel != null && b.SkillLevel.Count == 3)
		{
			if (a.SkillLevel[0] < b.SkillLevel[0])
				return EXECUTE_SWAP;
			else if (a.SkillLevel[0] > b.SkillLevel[0])
				return DO_NOT_SWAP;

			if (a.SkillLevel[1] < b.SkillLevel[1])
				return EXECUTE_SWAP;
			else if (a.SkillLevel[1] > b.SkillLevel[1])
				return DO_NOT_SWAP;

			if (a.SkillLevel[2] < b.SkillLevel[2])
				return EXECUTE_SWAP;
			else if (a.SkillLevel[2] > b.SkillLevel[2])
				return DO_NOT_SWAP;

			if (a.CharacterId > b.CharacterId)
				return EXECUTE_SWAP;
			else if (a.CharacterId < b.CharacterId)
				return DO_NOT_SWAP;
		}
		else
		{
			if (a.CharacterId > b.CharacterId)
				return EXECUTE_SWAP;
			else if (a.CharacterId < b.CharacterId)
				return DO_NOT_SWAP;
		}

		return SAME_VALUE;
	}
	#endregion
}
