using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 친구 가게 방문 중, 가게 오브젝트 위에 뜨는 친구의 한마디 말풍선 (CKUserData.GetFriendUserComment).
/// 열림/숨김은 따로 관리 : 셰프 메뉴가 뜨는 동안 숨겼다가(Hide) 다시 보인다(Show). 크게(Maximize)/작게(Minimize) 두 모양.
/// </summary>
public class FriendUserComment : BaseUIObject
{
	public GameObject m_objMaximize;
	public GameObject m_objMinimize;
	public Text m_TextComment;
	public Text m_TextCommentMinimize;

	private BaseObject m_BaseObject = null;
	private Vector3 m_ObjectPos = Vector3.zero;
	private bool m_isOpened = false;
	private bool m_isHidden = false;

	public void SetObjectPos(Vector3 _objpos)
	{
		m_ObjectPos = _objpos;
		transform.localPosition = _objpos;
	}

	public void Open(BaseObject _baseObject)
	{
		m_BaseObject = _baseObject;
		m_isOpened = true;
		m_isHidden = false;

		string comment = Single.User.GetFriendUserComment();
		if (m_TextComment != null) m_TextComment.text = comment;
		if (m_TextCommentMinimize != null) m_TextCommentMinimize.text = comment;

		gameObject.SetActive(true);
		MaximizeUserComment();
	}

	public bool IsOpened()
	{
		return m_isOpened;
	}

	public bool IsHidden()
	{
		return m_isHidden;
	}

	public void Show()
	{
		if (!m_isOpened)
			return;

		m_isHidden = false;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		if (!m_isOpened)
			return;

		m_isHidden = true;
		gameObject.SetActive(false);
	}

	public void Close()
	{
		m_isOpened = false;
		m_isHidden = false;
		m_BaseObject = null;
		gameObject.SetActive(false);
	}

	public void MaximizeUserComment()
	{
		if (m_objMaximize != null) m_objMaximize.SetActive(true);
		if (m_objMinimize != null) m_objMinimize.SetActive(false);
	}

	public void MinimizeUserComment()
	{
		if (m_objMaximize != null) m_objMaximize.SetActive(false);
		if (m_objMinimize != null) m_objMinimize.SetActive(true);
	}
}
