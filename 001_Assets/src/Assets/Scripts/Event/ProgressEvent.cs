/// <summary>
/// Carries a current count and a total count with the event and derives a percentage from them.
/// </summary>
public class ProgressEvent : BaseEvent
{
    public static string PROGRESS = "progress";
    private int m_currentProgress;
    private int m_totalProgress;

    public ProgressEvent(string _type, object _target, int _currProgress, int _totalProgress)
        : base(_type, _target)
    {
        m_currentProgress = _currProgress;
        m_totalProgress = _totalProgress;
    }

    public int GetCurrentProgressCount()
    {
        return m_currentProgress;
    }

    public int GetTotalProgressCount()
    {
        return m_totalProgress;
    }

    public float GetProgressPercent()
    {
        float progressPercent = 0;
        // Uses float division, so 3 of 4 gives 75. A total of zero gives infinity, or NaN when
        // current is also zero, rather than an exception.
        progressPercent = (((float)m_currentProgress) / ((float)m_totalProgress)) * 100;
        return progressPercent;
    }
}
