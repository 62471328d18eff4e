using UnityEngine;

//==============================================
// comment : 로컬 저장 (PlayerPrefs) 도우미 : 값을 쓰면 바로 저장한다
//==============================================
public static class CKPlayerPrefs
{
    public static bool HasKey(string strKey)
    {
        return PlayerPrefs.HasKey(strKey);
    }

    public static int GetInt(string strKey, int iDefault = 0)
    {
        return PlayerPrefs.GetInt(strKey, iDefault);
    }

    public static void SetInt(string strKey, int iValue)
    {
        PlayerPrefs.SetInt(strKey, iValue);
        PlayerPrefs.Save();
    }

    public static void DeleteKey(string strKey)
    {
        PlayerPrefs.DeleteKey(strKey);
        PlayerPrefs.Save();
    }
}
