using Cook2.Define;

//==============================================
// comment : 게임 진행 상태 (Single.System) : 지금 장면이 어떤 상태에서 돌고 있는가
//==============================================
public class CKSystemManager : CKSingleton<CKSystemManager>
{
	public SceneState CurrentSceneState { get; set; }

	public override void OnInitialize()
	{
		SetDontDestroy();
		CurrentSceneState = SceneState.Running;
	}

	public override void OnFinalize()
	{
	}
}
