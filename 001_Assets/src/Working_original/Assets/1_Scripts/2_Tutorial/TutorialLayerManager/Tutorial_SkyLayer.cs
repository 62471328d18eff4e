using UnityEngine;

namespace Cook2.Tutorial {
	public class Tutorial_SkyLayer : BaseLayer
	{
		public BaseObject SkyObject;
		public GameObject m_SkyUnder;		// 스카이 지하용, 스카이 오브젝트와 잠시 치환된다.
		
		public override void Awake()
		{
			base.Awake();

			m_layerType = LayerType.Image;

			m_SkyUnder.SetActive( false );
		}
		
		public override void Clear ()
		{
			base.Clear();
			
			SetSkyID(0);
		}
		
		// 스카이 설정이 바뀌었을 경우, 지하층에 대한 플래그 처리
		public void SetSkyID(uint _id, bool showUnder = false)
		{
			// When the ID is unchanged, this returns before showUnder is applied, so the under-sky
			// swap needs an ID change to take effect.
			if(GetSkyID().Equals(_id)) return;
			SetSkyUnderVisible (showUnder);
			SkyObject.SetID(_id);
		}
		
		public uint GetSkyID()
		{
			return SkyObject.GetID();
		}

		// 지하층일 때 메인 치환되도록
		public void SetSkyUnderVisible( bool visible )
		{
			// The main sky and the under-sky are never shown together.
			SkyObject.SetActive( ! visible );
			m_SkyUnder.SetActive( visible );
		}
	}
}
