using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 친구 가게에서 일하는 내 웨이터를 누르면 그 머리 위에 뜨는 이름표 말풍선. 캐릭터를 따라 움직인다.
/// </summary>
public class FriendWaiterTagIndicator : BaseUIObject
{
	public Text m_TextContents;
	public Vector3 m_Offset = new Vector3(0f, 150f, 0f);

	private CharacterObject m_Character = null;
	private bool m_IsOpen = false;

	public bool IsOpen
	{
		get { return m_IsOpen; }
	}

	public void Open(string _tag, CharacterObject _obj)
	{
		m_Character = _obj;
		m_IsOpen = true;

		if (m_TextContents != null)
			m_TextContents.text = _tag;

		gameObject.SetActive(true);
		updatePosition();
	}

	public void Close()
	{
		m_IsOpen = false;
		m_Character = null;
		gameObject.SetActive(false);
	}

	private void LateUpdate()
	{
		if (m_IsOpen)
			updatePosition();
	}

	private void updatePosition()
	{
		if (m_Character == null || LayerManager.Instance == null)
			return;

		Vector3 pos = (Vector3)LayerManager.Instance.revisionPositionByZoom(m_Character.GetLocalPos());
		transform.localPosition = pos + m_Offset;
	}
}
