/// <summary>
/// Keeps one lazily created shared instance holding a countdown: setting RemainTime records the
/// seconds and the real time they were set, and reading it subtracts the elapsed real time, floored
/// at zero.
/// </summary>
public class ChatData
{

    static ChatData m_instance;

    int remainTime;

    float recodeTime;

    public ChatData() {}

    public static ChatData Instance
    {
        get
        {
            if (m_instance != null)
            {
                return m_instance;
            }
            m_instance = new ChatData();
             
            return m_instance;
        }
    }

    public int RemainTime
    {
        get {
            // For example, setting 10 at time 100.0 and reading at 103.5 gives 6.5, which
            // truncates to 6.
            float remainTime = this.remainTime - (UnityEngine.Time.realtimeSinceStartup - recodeTime);
            if (remainTime < 0)
            {
                return 0;
            }
            return (int)remainTime;
        }
        set {
            remainTime = value;
            recodeTime = UnityEngine.Time.realtimeSinceStartup;
        }
    }
}
