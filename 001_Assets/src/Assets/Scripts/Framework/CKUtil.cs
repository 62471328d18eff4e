using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

//==============================================
// comment : 공용 도우미
//==============================================
public static class CKUtil
{
    /// <summary>null 이 아니면 호출</summary>
    public static void SafeActionCall(Action pAction)
    {
        if (null != pAction)
            pAction();
    }

    /// <summary>게임 종료</summary>
    public static void GameQuit()
    {
        Application.Quit();
    }

    /// <summary>WWW 에러 문장 -> 네트워크 에러 코드</summary>
    public static int GetWWWErrorCode(string strError)
    {
        if (false == string.IsNullOrEmpty(strError) && 0 <= strError.IndexOf("timed out", StringComparison.OrdinalIgnoreCase))
            return (int)NETWORK_ERROR.W_TIMEOUT;

        return (int)NETWORK_ERROR.W_HTTP;
    }

    /// <summary>문자열 -> 날짜 (형식이 맞지 않으면 DateTime.MinValue)</summary>
    public static DateTime GetDateTimeToString(string strDate, string strFormat)
    {
        DateTime pDate;
        if (DateTime.TryParseExact(strDate, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out pDate))
            return pDate;

        return DateTime.MinValue;
    }

    /// <summary>날짜 -> 문자열</summary>
    public static string GetStringToDateTime(DateTime pDate, string strFormat)
    {
        return pDate.ToString(strFormat, CultureInfo.InvariantCulture);
    }

    /// <summary>초 -> "분:초" (1시간 이상이면 "시:분:초")</summary>
    public static string SetTime(int iSec)
    {
        TimeSpan pTime = TimeSpan.FromSeconds(Math.Max(0, iSec));
        if (1 <= pTime.TotalHours)
            return string.Format("{0}:{1:D2}:{2:D2}", (int)pTime.TotalHours, pTime.Minutes, pTime.Seconds);

        return string.Format("{0:D2}:{1:D2}", pTime.Minutes, pTime.Seconds);
    }

    /// <summary>초 -> 분 (올림)</summary>
    public static string ShowTimeByMinute(int iSec)
    {
        return ((Math.Max(0, iSec) + 59) / 60).ToString();
    }

    /// <summary>글자 수가 iMaxLength 를 넘으면 왼쪽 정렬, 아니면 가운데</summary>
    public static void TextPosAdjust(Text pText, int iMaxLength)
    {
        if (null == pText || null == pText.text)
            return;

        pText.alignment = (pText.text.Length > iMaxLength) ? TextAnchor.MiddleLeft : TextAnchor.MiddleCenter;
    }

    /// <summary>스파인 UI 의 위치를 fDelay 초 뒤 (x, y) 로 맞춘다 (애니메이션 시작 후, 없으면 가운데 0, 0)</summary>
    public static IEnumerator AdjustPosAnimation(SkeletonGraphic pGraphic, float fDelay, float x = 0f, float y = 0f)
    {
        yield return new WaitForSeconds(fDelay);

        if (null == pGraphic)
            yield break;

        Vector3 vPos = pGraphic.transform.localPosition;
        pGraphic.transform.localPosition = new Vector3(x, y, vPos.z);
    }

    /// <summary>배경 이미지를 알파 0 에서 fAlpha 까지 (fSpeed : 초당 0~255 단위)</summary>
    public static IEnumerator AlphaBGShaded(Image pImage, float fAlpha, float fSpeed)
    {
        if (null == pImage)
            yield break;

        Color cColor = pImage.color;
        cColor.a = 0.0f;
        pImage.color = cColor;

        while (cColor.a < fAlpha)
        {
            yield return null;

            cColor.a = Mathf.Min(fAlpha, cColor.a + fSpeed / 255.0f * Time.deltaTime);
            pImage.color = cColor;
        }
    }

    /// <summary>배경 이미지 알파 : 0 에서 fAlpha 까지 (bReverse 면 fAlpha 에서 0 까지), 끝나면 pComplete</summary>
    public static IEnumerator AlphaBGShaded(Image pImage, float fAlpha, float fSpeed, System.Action pComplete, bool bReverse = false)
    {
        if (null != pImage)
        {
            Color cColor = pImage.color;
            cColor.a = bReverse ? fAlpha : 0.0f;
            pImage.color = cColor;

            while (bReverse ? cColor.a > 0.0f : cColor.a < fAlpha)
            {
                yield return null;

                float fStep = fSpeed / 255.0f * Time.deltaTime;
                cColor.a = bReverse ? Mathf.Max(0.0f, cColor.a - fStep) : Mathf.Min(fAlpha, cColor.a + fStep);
                pImage.color = cColor;
            }
        }

        if (null != pComplete)
            pComplete();
    }

    /// <summary>패널이 닫히는 동안 클릭 막기</summary>
    public static IEnumerator PreventClickWhenClose()
    {
        BasePanel.bPreventClickWhenClose = true;
        yield return new WaitForSeconds(0.3f);
        BasePanel.bPreventClickWhenClose = false;
    }

    /// <summary>타운 셰프 작업 소리</summary>
    public static void TownSoundShefWorking(bool bWorking)
    {
        if (bWorking)
            Single.Audio.PlayFX(Cook2.Constants.SOUND_TOWN_FARMING_SHEF, true);
        else
            Single.Audio.StopFX(Cook2.Constants.SOUND_TOWN_FARMING_SHEF);
    }
}
