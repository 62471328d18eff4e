using UnityEngine;

public partial class ChallengePanel
{
	/// <summary>
	/// 버튼/이미지 오브젝트 켜고 끄기 (없으면 무시, 같은 상태면 그대로)
	/// </summary>
	private static void SetActiveGameObject(GameObject _object, bool _active)
	{
		if (null == _object)
		{
			return;
		}

		if (_object.activeSelf != _active)
		{
			_object.SetActive(_active);
		}
	}
}
