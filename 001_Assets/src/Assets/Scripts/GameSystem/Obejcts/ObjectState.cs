/// <summary>
/// 오브젝트 애니메이션 상태 (BaseObject.SetState)
/// </summary>
public enum ObjectState
{
	Stop = 0,	// 멈춤
	Play,		// 재생 중 (선택된 배식대 등)
}
