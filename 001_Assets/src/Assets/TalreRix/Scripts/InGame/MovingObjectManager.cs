using System.Collections.Generic;
using UnityEngine;
using Cook2;

/// <summary>
/// 레스토랑 안에서 스스로 움직이는 오브젝트(인테리어 레이어의 SpineObject)를 관리한다.
/// LayerManager.MoveObjectByObjectIndex 로 한 칸씩 옮기고, 도착하면 "object move grid complete" 가 onEventObject 로 온다.
/// 배치 모드(Restore)에서는 원래 자리로 되돌리고, 셰프 모드에서는 숨긴다.
/// </summary>
public class MovingObjectManager : CKSingleton<MovingObjectManager>
{
	private class MovingInfo
	{
		public uint Index;
		public Grid OriginGrid;
		public Grid CurrentGrid;
		public bool IsMoving;
	}

	// 오브젝트 인덱스 -> 이동 정보
	private Dictionary<uint, MovingInfo> m_movingObjectList = new Dictionary<uint, MovingInfo>();
	private bool m_isProcessing = false;
	private bool m_isHideOnChefMode = false;

	public bool IsProcessing { get { return m_isProcessing; } }

	public override void OnInitialize()
	{
		m_movingObjectList.Clear();
	}

	public override void OnFinalize()
	{
		m_movingObjectList.Clear();
	}

	public void AddMovingObject(uint _index, Grid _originGrid)
	{
		MovingInfo info = new MovingInfo();
		info.Index = _index;
		info.OriginGrid = _originGrid;
		info.CurrentGrid = _originGrid;
		info.IsMoving = false;
		m_movingObjectList[_index] = info;
	}

	public bool IsMovingObject(uint _index)
	{
		MovingInfo info;
		return m_movingObjectList.TryGetValue(_index, out info) && info.IsMoving;
	}

	/// <summary>
	/// 씬이 새로 만들어졌을 때: 지난 이동 정보를 버리고 다시 움직일 수 있게 한다.
	/// </summary>
	public void Reset()
	{
		m_movingObjectList.Clear();
		m_isHideOnChefMode = false;
		m_isProcessing = true;
	}

	/// <summary>
	/// 배치 모드로 들어갈 때: 움직이던 오브젝트를 원래 자리로 돌려놓고 이동을 멈춘다.
	/// </summary>
	public void Restore()
	{
		m_isProcessing = false;

		if (LayerManager.Instance != null)
		{
			foreach (MovingInfo info in m_movingObjectList.Values)
			{
				if (info.CurrentGrid.Equals(info.OriginGrid) == false)
				{
					BaseObject obj = LayerManager.Instance.getInteriorLayer().GetObjectByGrid(info.CurrentGrid);
					if (obj != null)
					{
						obj.SetCurrentGrid(info.OriginGrid);
						obj.SetLocalPos(LayerManager.Instance.getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(info.OriginGrid));
					}
				}
				info.CurrentGrid = info.OriginGrid;
				info.IsMoving = false;
			}
		}
	}

	/// <summary>
	/// 셰프 모드에서는 움직이는 오브젝트를 숨긴다(_show == false).
	/// </summary>
	public void SetHideOrShowObjectOnShefMode(bool _show)
	{
		m_isHideOnChefMode = !_show;

		if (LayerManager.Instance == null)
			return;

		foreach (MovingInfo info in m_movingObjectList.Values)
		{
			BaseObject obj = LayerManager.Instance.getInteriorLayer().GetObjectByGrid(info.CurrentGrid);
			if (obj != null)
			{
				obj.gameObject.SetActive(_show);
			}
		}
	}

	public bool IsHideOnChefMode()
	{
		return m_isHideOnChefMode;
	}

	/// <summary>
	/// 오브젝트가 한 칸 이동을 마쳤을 때 (LayerManager.onEventMovingObject)
	/// </summary>
	public void onEventObject(BaseEvent _event)
	{
		CharacterEvent characterEvent = _event as CharacterEvent;
		if (characterEvent == null)
			return;

		MovingInfo info;
		if (m_movingObjectList.TryGetValue(characterEvent.GetCharacterIndex(), out info) == false)
			return;

		GameObject target = characterEvent.GetTarget() as GameObject;
		BaseObject obj = (target != null) ? target.GetComponent<BaseObject>() : null;
		if (obj != null)
		{
			info.CurrentGrid = obj.GetCurrentGrid();
		}
		info.IsMoving = false;

		if (m_isProcessing && LayerManager.Instance != null)
		{
			LayerManager.Instance.LookedMovingObjectByIndex(info.Index, info.CurrentGrid);
		}
	}
}
