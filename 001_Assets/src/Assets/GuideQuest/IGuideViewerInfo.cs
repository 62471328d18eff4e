// 가이드 퀘스트 한 단계에서 보여 줄 것 (버튼 화살표, 연출, 페코리 말풍선)
public interface IGuideViewerInfo
{
}
