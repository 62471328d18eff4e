namespace Cook2.Define
{
	/// <summary>
	/// 현재 장면의 진행 상태 (Single.System.CurrentSceneState)
	/// </summary>
	public enum SceneState
	{
		Running,
	}
}
