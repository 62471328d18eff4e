// Stands in for the namespace AppsFlyerSDK, which two files import while calling the global AppsFlyer: a namespace
// needs one type to be imported.
namespace AppsFlyerSDK
{
	public interface IAppsFlyerConversionData
	{
	}
}
