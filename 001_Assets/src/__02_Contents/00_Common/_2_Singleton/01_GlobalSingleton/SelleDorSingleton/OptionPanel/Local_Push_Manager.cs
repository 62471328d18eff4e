/*
 * Plain data holders: RetryPurchaseInfo carries the fields of a purchase to retry, and
 * LocalPushInfo describes one local notification, whose delay until firing is derived from its
 * stored tick time against server time.
 */
using UnityEngine;

public class RetryPurchaseInfo
{
	public uint shopid = 0;
	public long response_code = 0;
	public string product_id;
	public bool is_already_purchased = false;
	public long purchased_time = 0;
	public string developer_payload;
	public string pay_id;
	public string purchase_token;
	public string transaction_id;
	public string store_product_type;
}

public class LocalPushInfo
{
	public int alarmId;
	public string title = string.Empty;
	public string message = string.Empty;
    public long intervalTime;
	public ulong game_data;				// 패킷 보낼때 이것만 넣어서 보냄. 이것으로 각 타입 및 현재 데이터와 비교. (폭죽으로 인해 크기제한...)

    public long popup_date_time;
    public bool is_set_local_push;
    public bool is_delete;
    public LOCAL_PUSH_TYPE m_PushType;

    /// <summary>
    /// Resets the entry to its empty state; m_PushType is left as it was.
    /// </summary>
    public void Clear()
    {
        alarmId = 0;
        intervalTime = 0;
        title = string.Empty;
        message = string.Empty;
        game_data = 0;
        popup_date_time = 0;

        is_set_local_push = false;
        is_delete = false;
    }

    public long GetIntervalTime()
    {
        // popup_date_time holds ticks, so the difference to server now is cut to whole seconds and
        // floored at zero for past times, then returned as milliseconds; for example, 90.7 seconds
        // ahead gives 90 and then 90000.
        long result = (popup_date_time - ServerTime.Now.Ticks) / System.TimeSpan.TicksPerSecond;

        if (result < 0)
            result = 0;

        return result * 1000L;
    }

    public string toString()
    {
        LOCAL_PUSH_TYPE type = (LOCAL_PUSH_TYPE)alarmId;

        string result = "alarmId : " + type.ToString() + "( " + alarmId + " )\n";
        result += "intervalTime = " + intervalTime + "\n";
        result += "title = " + title + "\n";
        result += "message = " + message + "\n";
        result += "game_data = " + game_data + "\n";
        result += "popup_date_time = " + popup_date_time + "\n";
        result += "is_set_local_push = " + is_set_local_push.ToString() + "\n";
        result += "GetIntervalTime() -> " + GetIntervalTime();

        return result;
    }
}
