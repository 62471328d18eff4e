using UnityEngine;

//==============================================
// comment : 경로 (서버 주소)
//           서버 주소는 Resources/ServerURL.txt (한 줄) 에서 읽는다. 코드에 주소를 두지 않는다.
//==============================================
public static class CKPath
{
    public const string SERVER_URL_FILE = "ServerURL";

    private static string s_strServerURL = null;

    /// <summary>게임 서버 주소 (끝의 '/' 없음)</summary>
    public static string GetURLToServer()
    {
        if (string.IsNullOrEmpty(s_strServerURL))
        {
            TextAsset pText = Resources.Load<TextAsset>(SERVER_URL_FILE);
            if (null == pText || string.IsNullOrEmpty(pText.text))
            {
                Debug.LogError("Server URL setting not found : Resources/" + SERVER_URL_FILE + ".txt");
                return string.Empty;
            }

            s_strServerURL = pText.text.Trim().TrimEnd('/');
        }

        return s_strServerURL;
    }

    /// <summary>서버 주소 바꾸기 (실행하는 쪽이 서버 위치를 알려줄 때), null 이면 설정 파일을 다시 읽는다</summary>
    public static void SetURLToServer(string strURL)
    {
        s_strServerURL = (null == strURL) ? null : strURL.Trim().TrimEnd('/');
    }
}
