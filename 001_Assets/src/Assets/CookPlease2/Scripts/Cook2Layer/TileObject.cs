using UnityEngine;
using Cook2;

/// <summary>
/// 바닥 타일 한 칸. 바닥 그림은 2x2 로 이어지는 무늬라서 격자 위치에 따라 네 조각(0~3) 중 하나를 보여준다.
/// </summary>
public class TileObject : ImageObject
{
	protected short m_index = 0;

	public override void SetID(uint _id, bool defaultID = false)
	{
		base.SetID(_id, defaultID);
		updateIndexImage();
	}

	public void SetIndex(short _index)
	{
		if (m_index == _index)
			return;

		m_index = _index;
		updateIndexImage();
	}

	public short GetIndex()
	{
		return m_index;
	}

	// 리소스 이름: <오브젝트 리소스>_<조각 번호>
	protected void updateIndexImage()
	{
		if (m_id == 0)
			return;

		ObjectInfo objectInfo = Single.Table.GetObjectInfo(m_id);
		if (objectInfo == null || objectInfo.ID.Equals(m_id) == false || string.IsNullOrEmpty(objectInfo.ResourcePathByObject))
			return;

		Sprite sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByObject + "_" + m_index);
		if (sprite != null)
		{
			m_spriteRenderer.sprite = sprite;
		}
	}
}
