/// <summary>
/// 배식대 오브젝트: 갈퀴로 찾아 선택한 상태(LayerManager.m_selectedDistribution)를 풀 수 있다.
/// </summary>
public interface IDistributionObject
{
	void StopRake();
}
