// 출석(로그인 보너스) 하루치 보상
public class AttendanceUnit
{
	public int   Type;
	public ulong Id;
	public uint  Count;
}
