using UnityEngine;
using System.Collections.Generic;
using Cook2;

public partial class LayerManager
{
	private const string BGM_FLOOR_NAME = "bgm_floor_";

	// 친구 배식대에서 고른 음식 오브젝트 (대접 중)
	private BaseObject m_TempFriendFoodObject = null;

	public BaseObject TempFriendFoodObject
	{
		get { return m_TempFriendFoodObject; }
		set { m_TempFriendFoodObject = value; }
	}

	/// <summary>
	/// 친구 가게에서 음식으로 시작한 대접을 끝낸다: 대접 상태를 풀고 고른 배식대/음식을 잊는다.
	/// </summary>
	public void SetCookStatus_Friend()
	{
		Single.UIRestaurant.IsFriendServeStartByFood = false;
		TempFriendFoodUid = 0ul;
		m_TempFriendFoodObject = null;
	}

	/// <summary>
	/// 손님이 입구로 오가는 중이면 문을 열고, 아니면 닫는다.
	/// </summary>
	public void CheckOpenDoor(string _reason)
	{
		if (getInteriorLayer() == null)
			return;

		bool isOpen = false;
		if (CharacterManager.Instance != null)
		{
			foreach (List<Grid> pathList in CharacterManager.Instance.m_characterMoveInfo.Values)
			{
				if (pathList != null && 0 < pathList.Count)
				{
					isOpen = true;
					break;
				}
			}
		}

		if (isOpen)
		{
			if (IsOpenedDoor() == false) OpenDoor();
		}
		else if (IsOpenedDoor())
		{
			CloseDoor();
		}

		if (SelectServerSetting.m_ShowLog) Debug.Log(_reason + " : door " + (isOpen ? "open" : "close"));
	}

	/// <summary>
	/// 섬 오브젝트의 배경음(ObjectInfo.Sound 번호: bgm_floor_NN)을 튼다.
	/// </summary>
	public void PlayBGM(uint _islandID)
	{
		int soundNo = 1;
		ObjectInfo objectInfo = Single.Table.GetObjectInfo(_islandID);
		if (objectInfo != null && objectInfo.ID.Equals(_islandID) && 0 < objectInfo.Sound)
		{
			soundNo = objectInfo.Sound;
		}

		Single.Audio.PlayBGM(BGM_FLOOR_NAME + soundNo.ToString("00"), true);
	}

	/// <summary>
	/// 움직이는 오브젝트가 한 칸 이동을 마치면 MovingObjectManager 가 다음을 정한다.
	/// </summary>
	private void onEventMovingObject(BaseEvent _event)
	{
		GameObject target = _event.GetTarget() as GameObject;
		if (target != null)
		{
			BaseObject baseObject = target.GetComponent<BaseObject>();
			if (baseObject != null)
			{
				baseObject.RemoveEventListener("object move grid complete", onEventMovingObject);
			}
		}

		MovingObjectManager.Instance.onEventObject(_event);
	}
}
