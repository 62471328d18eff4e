/*
 * Sets the island background and the image under it to a size-step animation and scales both to
 * the island's current grid size. SetIslandGridSize steps down from the requested size to the
 * nearest size found in the user's world size unit list. It stores that size as the base size and
 * scales both objects relative to it. Clear puts the base back to 5 and the island ID back to 0.
 */
using UnityEngine;
using Cook2;

public class IslandLayer : BaseLayer
{
	public BaseObject	IslandObject;
	public BaseObject	UnderObject;
	int m_baseGridSize;

	public override void Awake()
	{
		base.Awake();

		m_layerType = LayerType.Image;
		m_baseGridSize = 5;
	}

	public override void Clear()
	{
		base.Clear();
		m_baseGridSize = 5;
		SetIslandID(0);
	}

	/// <summary>
	/// Counts size down from _size until the user's world size unit list has a match, stopping
	/// below 5. The match's index picks the animation: 1, 2 and 3 give World_Size_2, _3 and _4, and
	/// any other index gives World_Size_1. If nothing matches down to 5, the base size and
	/// animations stay as they were. Scaling still runs against the old base.
	/// </summary>
	public void SetIslandGridSize(int _size)
	{
		int size = _size;

		do
		{
			int check = Single.User.GetIndexByWorldSizeUnitList(size);
			if (check.Equals(-1))
			{
				size--;
			}
			else
			{
				int baseSize = Single.User.GetWorldSizeUnitList()[check];
				m_baseGridSize = baseSize;

				// 섬 배경 애니메이션 Index적용
				AnimationType aniType = AnimationType.World_Size_1;
				switch (check)
				{
				case 1:
					aniType = AnimationType.World_Size_2;
					break;
				case 2:
					aniType = AnimationType.World_Size_3;
					break;
				case 3:
					aniType = AnimationType.World_Size_4;
					break;
				default:
					aniType = AnimationType.World_Size_1;
					break;
				}
				(IslandObject as SpineObject).SetAnimation(aniType);
				(UnderObject as SpineObject).SetAnimation(aniType);
				// Leaves the loop at the first match, so the largest listed size not above _size
				// wins.
				break;
			}
		}
		while (5 <= size);

		// 확장시 시트 위치 처리
		syncScaleByCurrentGridSize(_size);
	}

	public void SetIslandID(uint _id)
	{
		// Skips SetID when the ID is already set, so the island object is not reloaded needlessly.
		if (GetIslandID().Equals(_id))
		{
			return;
		}

		IslandObject.SetID(_id, false);
	}

	public uint GetIslandID()
	{
		return IslandObject.GetID();
	}

	/// <summary>
	/// Grows the scale on x and y by 1/base for each cell beyond the base size; z stays 1. Example:
	/// base 5 and current 7 give 1 + 0.2 × 2 = 1.4. Equal sizes give exactly 1, and a smaller
	/// current size gives less than 1.
	/// </summary>
	private void syncScaleByCurrentGridSize(int _currentGridSize)
	{
		Vector3 baseScale = new Vector3(1.0f, 1.0f, 1.0f);
		if (m_baseGridSize != _currentGridSize)
		{
			float scalePerUnit = 1.0f / ((float)m_baseGridSize);
			int diffCount = _currentGridSize - m_baseGridSize;
			baseScale.x = 1.0f + (scalePerUnit * ((float)diffCount));
			baseScale.y = 1.0f + (scalePerUnit * ((float)diffCount));
		}

		IslandObject.transform.localScale = baseScale;
		UnderObject.transform.localScale = baseScale;
	}

	public void SetUnderVisible(bool visible)
	{
		UnderObject.gameObject.SetActive(visible);
		// When shown, the under object is set to ID 1 with the Environment extension before its
		// skeleton is initialized for the under view.
		if (visible == true)
		{
			(UnderObject as SpineObject).SetID(1, false);
			(UnderObject as SpineObject).SetExtensionType(ObjectExtensionType.Environment);
			(UnderObject as SpineObject).initializeSkeletonDataUnder();
		}
	}

	public void SetUnderAnimation(AnimationType aniType)
	{
		(UnderObject as SpineObject).SetAnimation(aniType);
	}
}
