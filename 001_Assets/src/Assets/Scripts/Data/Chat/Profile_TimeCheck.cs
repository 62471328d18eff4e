/*
 * Logs the wall-clock time between successive GetTime calls on a singleton, and keeps every
 * message in Log_Message so SaveLog can print them all at once.
 */
using UnityEngine;
using System;

public class Profile_TimeCheck : CKSingleton<Profile_TimeCheck>
{
    /// <summary>
    /// Ticks of the last GetTime call; 0 means none yet, so the first call prints no delta.
    /// </summary>
    public long m_CurrentTime = 0;
    public string Log_Message = string.Empty;

    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
    }


    public long GetTime(string message = "")
    {
        System.DateTime time = DateTime.Now;
        long millisecCounter = (long)(time.Ticks);
        string strMesasge = string.Empty;
        if (message.Length > 0) strMesasge += message + "\r\n";
        strMesasge += "Now -> " + time.ToString("yyyy-MM-dd [ HH:mm:ss ]");
        if (m_CurrentTime > 0)
        {
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds and then by 1000 whole
            // seconds: 25,000,000 ticks become 2500 ms and 2 seconds.
            long delta = (millisecCounter - m_CurrentTime) / 10000;
            strMesasge += "\r\n Delta -> " + delta / 1000 + " second ( " + delta + " Milliseconds )";
        }

        if (SelectServerSetting.m_ShowLog)
            Debug.Log(strMesasge);

            
        m_CurrentTime = millisecCounter;
        Log_Message += strMesasge + "\r\n\r\n";


        return m_CurrentTime;
    }

    public void SaveLog()
    {
        if (SelectServerSetting.m_ShowLog) Debug.Log(Log_Message);
    }

}
