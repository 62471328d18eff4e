using UnityEngine;
using System.Collections.Generic;
using Cook2;

//==================================================================================================
// comment	: 시간 일정 (체력/조리력 충전, 충전 시간 요청, 제공 요청): 초마다 세고, 간격마다 종류 이름의 이벤트
//==================================================================================================
public class TimeScheduler : CKSingleton<TimeScheduler>
{
	private List<TimeScheduleInfo> m_listInfo = new List<TimeScheduleInfo>();
	private float m_fElapsed = 0.0f;
	private int m_iNextCookPointLeftTime = 0;
	private int m_iNextVitalPointLeftTime = 0;

	public override void OnInitialize()
	{
		SetDontDestroy();
	}

	public override void OnFinalize()
	{
		m_listInfo.Clear();
	}

	public void AddTimeScheduleInfo(TimeScheduleType _type, int _interval, int _remainTime, long _endTimeTicks)
	{
		RemoveTimeScheduleInfoByType(_type);

		TimeScheduleInfo info = new TimeScheduleInfo();
		info.Type = _type;
		info.Interval = (_interval > 0) ? _interval : 1;
		info.LeftTime = info.Interval;
		info.RemainTime = _remainTime;
		info.EndTimeTicks = _endTimeTicks;
		m_listInfo.Add(info);

		UpdateNextLeftTime(info);
	}

	public void RemoveTimeScheduleInfoByType(TimeScheduleType _type)
	{
		m_listInfo.RemoveAll(info => info.Type == _type);
	}

	public bool HasTimeScheduleInfoByType(TimeScheduleType _type)
	{
		return GetTimeScheduleInfoByType(_type) != null;
	}

	public TimeScheduleInfo GetTimeScheduleInfoByType(TimeScheduleType _type)
	{
		return m_listInfo.Find(info => info.Type == _type);
	}

	public int GetNextCookPointLeftTime()
	{
		return m_iNextCookPointLeftTime;
	}

	public void SetNextCookPointLeftTime(int _sec)
	{
		m_iNextCookPointLeftTime = _sec;
	}

	public void ClearNextCookPointLeftTime()
	{
		m_iNextCookPointLeftTime = 0;
	}

	public int GetNextVitalPointLeftTime()
	{
		return m_iNextVitalPointLeftTime;
	}

	public void ClearNextVitalPointLeftTime()
	{
		m_iNextVitalPointLeftTime = 0;
	}

	private void UpdateNextLeftTime(TimeScheduleInfo _info)
	{
		if (_info.Type == TimeScheduleType.Charge_CookPoint)
			m_iNextCookPointLeftTime = _info.LeftTime;
		else if (_info.Type == TimeScheduleType.Charge_Vital)
			m_iNextVitalPointLeftTime = _info.LeftTime;
	}

	void Update()
	{
		m_fElapsed += Time.deltaTime;
		while (m_fElapsed >= 1.0f)
		{
			m_fElapsed -= 1.0f;
			OnSecond();
		}
	}

	// 1초마다: 남은 시간을 줄이고, 간격이 차면 이벤트 (받는 쪽이 일정을 지우거나 다시 등록할 수 있으므로 목록을 복사해 돈다)
	private void OnSecond()
	{
		List<TimeScheduleInfo> list = new List<TimeScheduleInfo>(m_listInfo);
		for (int i = 0; i < list.Count; i++)
		{
			TimeScheduleInfo info = list[i];
			info.LeftTime--;
			info.RemainTime--;
			if (info.LeftTime <= 0)
			{
				info.LeftTime = info.Interval;
				bool bEnd = (info.RemainTime <= 0 && !info.Is_Not_Delete);
				if (bEnd)
					m_listInfo.Remove(info);

				DispatchEvent(new BaseEvent(info.Type.ToString(), gameObject));
			}

			if (m_listInfo.Contains(info))
				UpdateNextLeftTime(info);
			else if (info.Type == TimeScheduleType.Charge_CookPoint && !HasTimeScheduleInfoByType(info.Type))
				ClearNextCookPointLeftTime();
			else if (info.Type == TimeScheduleType.Charge_Vital && !HasTimeScheduleInfoByType(info.Type))
				ClearNextVitalPointLeftTime();
		}
	}
}
