// XMLAssetBundleInfoDB 한 줄 : 리소스가 들어 있는 에셋번들
public class AssetBundleInfo
{
	public string	ResourceName	= string.Empty;
	public string	BundleName		= string.Empty;
	public int		Version;
}
