using System.Collections.Generic;
using Cook2;
using Cook2Network;
using GameProtocol;

public partial class LayerManager
{
	private CobjectLocation m_eRequestFloor = CobjectLocation.Floor1;

	/// <summary>
	/// 내 가게의 다른 층(1층/지하 마이룸)으로 이동 : 그 층의 배치 목록을 받아 레이어를 다시 깐다.
	/// </summary>
	public void RequestMoveFloor(CobjectLocation _floor)
	{
		m_eRequestFloor = _floor;
		Single.UIGlobal.OpenLoadingPanel();
		Single.Web.AddEventListener("common web complete", onCompleteMoveFloor);
		Single.Web.RequestChangeFloor(_floor);
	}

	/// <summary>
	/// 방문 중인 친구 가게의 다른 층으로 이동.
	/// </summary>
	public void RequestFriendMoveFloor(int _socialid, CobjectLocation _floor)
	{
		m_eRequestFloor = _floor;
		Single.UIGlobal.OpenLoadingPanel();
		Single.Web.AddEventListener("common web complete", onCompleteFriendMoveFloor);
		Single.Web.RequestFriendChangeFloor(_socialid, _floor);
	}

	private void onCompleteMoveFloor(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteMoveFloor);

		string json = Single.Web.GetStringResultData(PROTODEF.GetDisposeList);
		RES_GETDISPOSELIST data = GameReceivePacket.ResponsePacketData<RES_GETDISPOSELIST>(json);
		if (string.IsNullOrEmpty(json) || data == null || data.Result != 0)
		{
			Single.UIGlobal.CloseLoadingPanel();
			SetWarpClicked(false);
			return;
		}

		Single.User.m_eCurFloor = m_eRequestFloor;
		Single.User.ClearDisposeObjectList();
		if (data.CobjectList != null)
		{
			for (int i = 0; i < data.CobjectList.Count; i++)
			{
				NCOBJECT obj = data.CobjectList[i];
				Single.User.AddDisposeObjectInfo(obj.CobjectUniqueId, obj.CobjectId, (ObjectDirection)obj.CobjectDirection, new Grid(obj.PosX, obj.PosY));
			}
		}

		reloadFloor();
	}

	private void onCompleteFriendMoveFloor(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteFriendMoveFloor);

		string json = Single.Web.GetStringResultData(PROTODEF.GetSocialUserDisposeList);
		Res_GetSocialUserDisposeList data = GameReceivePacket.ResponsePacketData<Res_GetSocialUserDisposeList>(json);
		if (string.IsNullOrEmpty(json) || data == null || data.Result != 0)
		{
			Single.UIGlobal.CloseLoadingPanel();
			SetWarpClicked(false);
			return;
		}

		Single.User.m_eCurFriendFloor = m_eRequestFloor;
		Dictionary<ulong, UserObjectDisposeInfo> friendDispose = Single.User.GetVisitedFriendDisposeObjectInfo();
		if (friendDispose != null)
		{
			friendDispose.Clear();
			if (data.CobjectList != null)
			{
				for (int i = 0; i < data.CobjectList.Count; i++)
				{
					NCOBJECT obj = data.CobjectList[i];
					friendDispose[obj.CobjectUniqueId] = new UserObjectDisposeInfo(obj.CobjectUniqueId, obj.CobjectId, (ObjectDirection)obj.CobjectDirection, new Grid(obj.PosX, obj.PosY));
				}
			}
		}

		reloadFloor();
	}

	// 막을 내리고 레이어를 비운 뒤 바뀐 층의 배치로 다시 초기화, 끝나면 막을 올린다.
	private void reloadFloor()
	{
		Single.UIGlobal.CloseLoadingPanel();
		Single.UIGlobal.DownCurtainUI(delegate
		{
			if (CharacterManager.Instance != null)
				CharacterManager.Instance.Restore();
			if (FoodStateManager.Instance != null)
				FoodStateManager.Instance.ClearFoodInfoList();

			AddEventListener("complete", onCompleteClearLayersForFloor);
			ClearAllLayer();
		});
	}

	private void onCompleteClearLayersForFloor(BaseEvent _event)
	{
		RemoveEventListener("complete", onCompleteClearLayersForFloor);
		AddEventListener("initialize", onInitializeForFloor);
		Initialize();
	}

	private void onInitializeForFloor(BaseEvent _event)
	{
		RemoveEventListener("initialize", onInitializeForFloor);
		if (CharacterManager.Instance != null)
			CharacterManager.Instance.Reset();
		if (MovingObjectManager.Instance != null)
			MovingObjectManager.Instance.Reset();

		SetWarpClicked(false);
		Single.UIGlobal.UpCurtainUI(null);
	}
}
