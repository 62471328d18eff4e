/// <summary>
/// 친구 패널의 상세 설명 팝업 (프리팹 "FriendPanel_detail"), 열고 닫기는 BasePanel 의 것
/// </summary>
public class FriendDetailPanel : BasePanel
{
}
