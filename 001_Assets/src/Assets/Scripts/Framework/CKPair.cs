//==============================================
// comment : 값 두 개 묶음
//==============================================
public class CKPair<T1, T2>
{
    public T1 Value1;
    public T2 Value2;

    public CKPair()
    {
    }

    public CKPair(T1 value1, T2 value2)
    {
        Value1 = value1;
        Value2 = value2;
    }
}
