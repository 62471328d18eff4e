using UnityEngine;

//==============================================
// comment : 수학 유틸 (각도 변환, 거리)
//==============================================
public static class MathUtility
{
    public static float Deg2Rad(float fDegree)
    {
        return fDegree * Mathf.Deg2Rad;
    }

    public static float Distance(Vector2 vFrom, Vector2 vTo)
    {
        return Vector2.Distance(vFrom, vTo);
    }
}
