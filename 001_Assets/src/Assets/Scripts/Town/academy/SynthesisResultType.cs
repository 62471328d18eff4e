namespace Cook2
{
	/// <summary>
	/// 합성 결과: 서버 SynthesisResult 값
	/// </summary>
	public enum SynthesisResultType
	{
		Fail = 0,
		Success = 1,
		HugeSuccess = 2,
		EventSuccess = 3,
	}
}
