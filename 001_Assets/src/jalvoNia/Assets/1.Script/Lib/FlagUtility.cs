//==============================================
// comment : 비트 플래그 (필터 토글: 비트 번호 = 토글 번호)
//==============================================
public static class FlagUtility
{
	/// <summary>_bit 번째 비트를 켠다</summary>
	public static void Add(ref int _flag, int _bit)
	{
		_flag |= (1 << _bit);
	}

	/// <summary>_bit 번째 비트를 끈다</summary>
	public static void Remove(ref int _flag, int _bit)
	{
		_flag &= ~(1 << _bit);
	}

	/// <summary>_mask 의 비트가 모두 켜져 있는지</summary>
	public static bool Has(ref int _flag, int _mask)
	{
		return (_flag & _mask) == _mask;
	}

	/// <summary>_start 번째부터 _count 개의 비트</summary>
	public static int Get(int _start, int _count)
	{
		int mask = 0;
		for (int i = 0; i < _count; i++)
		{
			mask |= (1 << (_start + i));
		}
		return mask;
	}

	/// <summary>0 번째부터 _count 개의 비트</summary>
	public static int GetAll(int _count)
	{
		return Get(0, _count);
	}
}
