using System.Collections.Generic;
using UnityEngine;

//==============================================
// comment : ID(밭 ID, 요리사 고유 ID …)별 타이머 보관함. 매 프레임 모든 타이머를 Update (씬이 바뀌어도 남음)
//           GetTimer : 그 ID 의 타이머 (없으면 만들어 둠)
//==============================================
public class TimerManager : CKSingleton<TimerManager>
{
	private Dictionary<int, Timer> m_dicTimer = new Dictionary<int, Timer>();
	private List<Timer> m_listUpdate = new List<Timer>();

	public static Timer GetTimer(int id)
	{
		return Instance.Get(id);
	}

	public override void OnInitialize()
	{
		SetDontDestroy();
	}

	public override void OnFinalize()
	{
		m_dicTimer.Clear();
	}

	private Timer Get(int id)
	{
		Timer timer;
		if (!m_dicTimer.TryGetValue(id, out timer))
		{
			timer = new Timer();
			m_dicTimer.Add(id, timer);
		}
		return timer;
	}

	private void Update()
	{
		m_listUpdate.Clear();
		m_listUpdate.AddRange(m_dicTimer.Values);
		for (int i = 0; i < m_listUpdate.Count; ++i)
		{
			m_listUpdate[i].Update(Time.deltaTime);
		}
	}
}
