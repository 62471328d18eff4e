using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
	//==============================================
	// comment : 씬 단계 (타운의 각 구역, 튜토리얼 챕터) : TownStepManager/TutorialManager 가 GoTo 로 바꿈
	//           Initialize : 처음 한 번 OnInitialize
	//           Open : 보이고 OnEnter,  Close : OnExit 후 숨김
	//           m_pCamera : 이 단계를 비추는 카메라 (단계 안 오브젝트의 터치, 화면 위치)
	//==============================================
	public abstract class ISceneStep : IView
	{
		public Camera m_pCamera;

		public void Open()
		{
			Initialize();
			SetVisible( true );
			OnEnter();
		}

		public void Close()
		{
			OnExit();
			SetVisible( false );
		}

		public virtual void update( float deltaTime )
		{
		}

		protected virtual void OnEnter() {}
		protected virtual void OnExit() {}
	}
}
