using UnityEngine;
using Cook2;

public partial class LayerManager
{
	/// <summary>
	/// 선택된 객체를 지금 그리드에 놓는다: 그리드가 유효하면 유저 배치 정보에 반영하고, 아니면 원래 자리로 되돌린다.
	/// _bConfirm : 오브젝트 메뉴의 확인 버튼으로 놓은 경우 (메뉴는 이미 놓을 자리를 검사했음)
	/// </summary>
	public void processDisposeObject(bool _bConfirm)
	{
		if (m_selectedObject == null)
			return;

		if (!_bConfirm && !m_ValidGrid)
		{
			RollbackSelectedObject();
			return;
		}

		ObjectLayer objectLayer = getObjectLayerByObject(m_selectedObject);
		if (objectLayer == null)
		{
			RollbackSelectedObject();
			return;
		}

		uint objID = m_selectedObject.GetID();
		Grid gridPos = m_selectedObject.GetCurrentGrid();
		ObjectDirection direction = m_selectedObject.GetDirection();

		Vector3 layerPos = getGridLayerByCategory(LayerCategory.Floor).GetObjLocalPosByGrid(gridPos);
		Vector3 pos = m_selectedObject.GetLocalPos();
		pos.x = layerPos.x;
		pos.y = layerPos.y;
		m_selectedObject.SetLocalPos(pos);
		m_selectedObject.EnableSelectedMode(false);
		m_selectedObject.SetDisposed(true);

		if (m_touchMode.Equals(LayerModeType.DisposeObject))
		{
			// 인벤토리에서 꺼낸 객체 : 새로 배치
			if (Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(objID, gridPos, direction))
				m_selectedObject.SetUniqueID(Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(objID, gridPos));
		}
		else
		{
			// 이미 배치된 객체 : 자리/방향 이동
			ulong uid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(objID, m_prevGridOfSelectedObj);
			Single.User.UpdateDisposedObjectByUniqueID(uid, m_prevGridOfSelectedObj, gridPos, direction);
			m_selectedObject.SetUniqueID(uid);
		}

		m_prevDirectionOfSelectedObject = direction;
		m_prevDirectionOfSelectedObject2 = direction;
		m_prevGridOfSelectedObj = gridPos;
		m_prevGridOfSelectedObj2 = gridPos;

		if (Guider != null)
			Guider.gameObject.SetActive(false);

		m_selectedObject = null;

		DispatchEvent(new BaseEvent("change", gameObject));
		DispatchEvent(new BaseEvent("complete", gameObject));

		Single.UIRestaurant.CloseObjectMenu();

		if (!m_touchMode.Equals(LayerModeType.ObjectSelect))
			SetLayerMode(LayerModeType.ObjectSelect);

		getInteriorLayer().SortingObjectsDepth();
	}
}
