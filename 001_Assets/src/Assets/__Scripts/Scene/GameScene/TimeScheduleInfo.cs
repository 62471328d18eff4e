using Cook2;

/// <summary>
/// TimeScheduler 에 등록된 일정 하나: Interval 초마다 Type 이름의 이벤트, RemainTime 초가 지나면 끝.
/// </summary>
public class TimeScheduleInfo
{
	public TimeScheduleType Type;
	public int Interval;			// 이벤트 간격 (초)
	public int LeftTime;			// 다음 이벤트까지 남은 시간 (초)
	public int RemainTime;			// 끝날 때까지 남은 시간 (초)
	public long EndTimeTicks;
	public bool Is_Not_Delete;		// true 이면 RemainTime 이 지나도 지우지 않고 반복

	public override string ToString()
	{
		return string.Format("{0} interval:{1} left:{2} remain:{3} end:{4} notDelete:{5}", Type, Interval, LeftTime, RemainTime, EndTimeTicks, Is_Not_Delete);
	}
}
