//==================================================================================================
// comment	: 보내는 중인 요청이 있으면 THROTTUTLE_DELAY 만큼씩 기다렸다가 보낸다 (04.WebManager 의 상수)
//==================================================================================================
public partial class WebManager : CKSingleton<WebManager>
{
	private const string LABEL_THROTTUTLE = BaseEvent.COMMON_WEB_SEND;	// 응답 이벤트 ("common web send")
	private const float THROTTUTLE_DELAY = 0.05f;						// 기다리는 간격 (초)
}
