/*
 * Sizes and switches the tutorial island and its underside spine object. Awake loads a common
 * floor skeleton into the underside. SetIslandGridSize searches down from the requested size to 5
 * for a size found in the user's world-size list, plays the matching World_Size animation on both
 * objects, then scales them to cover any gap. m_baseGridSize keeps the last matched size across
 * calls and is reset to 5 in Awake and Clear.
 */
using UnityEngine;

namespace Cook2.Tutorial {
	public class Tutorial_IslandLayer : BaseLayer
	{
		public BaseObject IslandObject;
		public BaseObject UnderObject;

		private int m_baseGridSize;

		public override void Awake()
		{
			base.Awake();

			m_layerType = LayerType.Image;

			m_baseGridSize = 5;

			(UnderObject as SpineObject).m_skeletonAnimation.skeletonDataAsset = Single.Resource.GetSkeleton("World/Island/Cob_common_floor");
			(UnderObject as SpineObject).m_skeletonAnimation.Initialize(true);
		}

		public override void Clear ()
		{
			base.Clear();

			m_baseGridSize = 5;

			SetIslandID(0);
		}

		public void SetIslandGridSize(int _size)
		{
			int grid = _size;
			do
			{
				// Example: if 6 is not in the list but 5 is, grid 6 misses, grid 5 matches and
				// base becomes 5; list positions above 3 keep World_Size_1.
				int index = Single.User.GetIndexByWorldSizeUnitList(grid);

				if(!index.Equals(-1))
				{
					int baseGrid = Single.User.GetWorldSizeUnitList()[index];

					m_baseGridSize = baseGrid;

					AnimationType aniType = AnimationType.World_Size_1;

					switch(index)
					{
					case 0: aniType = AnimationType.World_Size_1; break;
					case 1: aniType = AnimationType.World_Size_2; break;
					case 2: aniType = AnimationType.World_Size_3; break;
					case 3: aniType = AnimationType.World_Size_4; break;
					}

					(IslandObject as SpineObject).SetAnimation(aniType);
					(UnderObject as SpineObject).SetAnimation(aniType);

				    break;
				}

				--grid;
			} while(grid >= 5);
			
			// 만일 해당 그리드에 맞는 섬이 없을 경우, scale을 변경해준다.
			syncScaleByCurrentGridSize(_size);
		}

		public void SetIslandID(uint _id)
		{
			// Setting the current ID again is skipped.
			if(GetIslandID().Equals(_id)) return;

			IslandObject.SetID(_id);
		}

		public uint GetIslandID()
		{
			return IslandObject.GetID();
		}

		private void syncScaleByCurrentGridSize(int _currentGridSize)
		{
			Vector3 localScale = new Vector3(1, 1, 1);

			if(m_baseGridSize != _currentGridSize)
			{
				// Example: base 5 and current 6 give 1/5 × 1, so both objects scale to 1.2 in X
				// and Y.
				float offSet = (1f / m_baseGridSize);
				int normalSize = (_currentGridSize - m_baseGridSize);
				localScale.x = 1 + (offSet * normalSize);
				localScale.y = 1 + (offSet * normalSize);
			}
			IslandObject.transform.localScale = localScale;
			UnderObject.transform.localScale = localScale;
		}

		// 지하층일 때 하얀색 베이스 켜고 끄기
		public void SetUnderVisible( bool visible )
		{
			UnderObject.gameObject.SetActive( visible );
			if (visible)
			{
				(UnderObject as SpineObject).SetID( 1 );
				(UnderObject as SpineObject).SetExtensionType(ObjectExtensionType.Environment);	

				// 뒤쪽도 그려지도록
				(UnderObject as SpineObject).initializeSkeletonDataUnder();
			}
		}

		public void SetUnderAnimation( AnimationType aniType )
		{
			(UnderObject as SpineObject).SetAnimation(aniType);
		}
	}
}
