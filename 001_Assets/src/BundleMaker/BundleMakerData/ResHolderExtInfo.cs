/// <summary>
/// 번들 안에 든 리소스 홀더 정보 (BundleMakerData.ResourceHoldersInBundle 의 항목)
/// </summary>
public class ResHolderExtInfo
{
}
