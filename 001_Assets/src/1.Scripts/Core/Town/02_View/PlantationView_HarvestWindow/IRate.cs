//==============================================
// comment : RateCalculator 가 고르는 항목 (Rate : 뽑힐 비율, 전체 합에 대한 몫)
//==============================================
public interface IRate
{
    int Rate { get; }
}
