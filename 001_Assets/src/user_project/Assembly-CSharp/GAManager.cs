/*
 * Wraps a GoogleAnalyticsV3 component in a singleton that persists across scenes and reports
 * sessions, screens, events and menu clicks. InitInfo fills in the product name, bundle fields and
 * tracking codes, so it should run before StartSession. LogMenu reports only after the tutorial is
 * complete. It also logs a one-time first click after the tutorial and remembers the last menu,
 * which is logged on quit just before the session stops. Every call does nothing while
 * m_GoogleAnalytics is unassigned.
 */
using UnityEngine;

public class GAManager : MonoBehaviour
{
    public static string m_AOSVersion = "3.7.0";
    public static string m_IOSVersion = "3.7.0";

    private static GAManager m_Instance;
    public static GAManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Reuses a GAManager already in the scene; the prefab from Resources is only
                // instantiated when none exists, and the result stays null if that load or
                // component lookup fails.
                m_Instance = FindObjectOfType(typeof(GAManager)) as GAManager;
                if (m_Instance == null)
                {
                    GameObject obj = Instantiate(Resources.Load("Etc/GAManager")) as GameObject;
                    if (obj != null)
                    {
                        m_Instance = obj.GetComponent<GAManager>();
                    }
                }
            }
            return m_Instance;
        }
    }

    public GoogleAnalyticsV3 m_GoogleAnalytics;

    /// <summary>
    /// One-shot flag: once set to true elsewhere, the next LogMenu call reports that screen and
    /// clears it.
    /// </summary>
    public bool m_ClickFirstAfterTutorial = false;
    public string m_ClickLastMenu = string.Empty;
    

    void Awake()
    {
        // Keeps the cached m_Instance valid across scene loads.
        DontDestroyOnLoad(this);
    }

    public void InitInfo()
    {
        if(m_GoogleAnalytics != null)
        {
            string bundleID = Application.bundleIdentifier;
            string productName = Application.productName;

            m_GoogleAnalytics.productName = productName;
            m_GoogleAnalytics.bundleIdentifier = bundleID;
            // The bundle version is taken from m_AOSVersion for both platforms.
            m_GoogleAnalytics.bundleVersion = m_AOSVersion;

            // The bundle identifier is checked first, so it wins even if the product name also
            // contains "JP"; anything matching neither falls to the last branch.
            if (bundleID.Equals("com.valrevo.cook2")) // 한글
            {
                m_GoogleAnalytics.androidTrackingCode = "YOUR_KR_TRACKING_ID";
                m_GoogleAnalytics.IOSTrackingCode = "YOUR_KR_TRACKING_ID";
            }
            else if (productName.Contains("JP")) // 일본
            {
                m_GoogleAnalytics.androidTrackingCode = "YOUR_JP_TRACKING_ID";
                m_GoogleAnalytics.IOSTrackingCode = "YOUR_JP_TRACKING_ID";
            }
            else  // 영문
            {
                m_GoogleAnalytics.androidTrackingCode = "YOUR_EN_TRACKING_ID";
                m_GoogleAnalytics.IOSTrackingCode = "YOUR_EN_TRACKING_ID";
            }
        }
    }        

    public void StartSession()
    {
        if (m_GoogleAnalytics != null)
        {
            Debug.Log("GoogleAnalytics : Start Session");
            m_GoogleAnalytics.StartSession();
        }
    }

    public void LogScreen(string screenValue)
    {
        if (m_GoogleAnalytics != null)
        {
            Debug.Log("GoogleAnalytics : Log Screen - " + screenValue);
            m_GoogleAnalytics.LogScreen(screenValue);
        }        
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        if (m_GoogleAnalytics != null)
        {
            EventHitBuilder builder = new EventHitBuilder();
            builder.SetEventCategory(eventCategory);
            builder.SetEventAction(eventAction);
            builder.SetEventLabel(eventLabel);
            builder.SetEventValue(value);

            m_GoogleAnalytics.LogEvent(builder);
        }
    }

    public void LogScreenClickFirstAfterTutorial(string screenValue)
    {
        if (m_GoogleAnalytics != null)
        {
            if (m_ClickFirstAfterTutorial)
            {
                // Cleared before logging, so only the first LogMenu after the flag is set produces
                // this screen hit.
                m_ClickFirstAfterTutorial = false;

                LogScreen("Click First After Tutorial : " + screenValue);
            }
        }
    }

    public void LogMenu(string screenValue)
    {
        // Before the tutorial is complete, nothing is logged and m_ClickLastMenu is left
        // unchanged.
        if (m_GoogleAnalytics != null && Single.User.m_eCurrentTutorialChapter == Cook2Network.TutorialChapter.Complete)
        {
            LogScreen(screenValue);
            LogScreenClickFirstAfterTutorial(screenValue);
            m_ClickLastMenu = screenValue;
        }
    }

    public void SetLastClickMenu(string screenValue)
    {
        m_ClickLastMenu = screenValue;
    }

    private void OnApplicationQuit()
    {
        if (m_GoogleAnalytics != null)
        {
            // Logged before StopSession so the hit still belongs to the open session.
            LogScreen("Click Last Menu : " + m_ClickLastMenu);
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("GoogleAnalytics : Stop Session");
            }

            m_GoogleAnalytics.StopSession();
        }
    }
}
