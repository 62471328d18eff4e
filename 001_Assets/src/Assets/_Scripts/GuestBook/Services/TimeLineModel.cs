/*
 * Read-only record of one timeline entry, built either from separate values or from the network
 * NTimeLineInfo; every property has a private setter, so an instance does not change after
 * construction.
 */
using Cook2;
using Cook2Network;
using UnityEngine;


public class TimeLineModel : Cook2.MVC.IModel
{
	public TimeLineModel(TimeLineType timeLineType, SocialType socialType, int userId, string userName, uint characterId, int restaurantLevel, long ticks)
	{
		this.TimeLineType = timeLineType;
		this.SocialType = socialType;
		this.UserId = userId;
		this.UserName = userName;
		this.CharacterId = characterId;
		this.RestaurantLevel = restaurantLevel;
		this.Ticks = ticks;
	}

	public TimeLineModel(GameProtocol.NTimeLineInfo result)
	{
		// Plain casts to the enums accept any number, so an id without a matching member still
		// comes through as an unnamed enum value.
		this.TimeLineType = (TimeLineType)result.TimeLineTypeId;
		this.SocialType = (SocialType)result.SocialType;
		this.UserId = result.UserId;
		this.UserName = result.UserName;
		this.CharacterId = result.CharacterId;
		this.RestaurantLevel = result.Level;
		this.Ticks = result.ActionDateTicks;
	}

	public TimeLineType TimeLineType { get; private set; }

	public SocialType SocialType { get; private set; }

	public int UserId { get; private set; }

	public string UserName { get; private set; }

	public uint CharacterId { get; private set; }

	public int RestaurantLevel { get; private set; }

	public long Ticks { get; private set; }
}
