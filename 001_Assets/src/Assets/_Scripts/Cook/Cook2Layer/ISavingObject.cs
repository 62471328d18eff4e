/// <summary>
/// 저금 오브젝트: 갈퀴로 찾아 선택한 상태(LayerManager.m_selectedSave)를 풀 수 있다.
/// </summary>
public interface ISavingObject
{
	void StopRake();
}
