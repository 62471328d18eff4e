//==============================================
// comment : 계산 도우미
//==============================================
public static class CKMath
{
    /// <summary>0 으로 나누면 0</summary>
    public static float Divide(float fValue, float fDivisor)
    {
        if (0.0f == fDivisor)
            return 0.0f;

        return fValue / fDivisor;
    }
}
