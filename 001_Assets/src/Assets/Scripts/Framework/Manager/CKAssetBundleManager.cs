using UnityEngine;

//==============================================
// comment : 에셋 번들 (Single.AssetBundle)
//           코브젝 리소스는 모두 Resources 에 있으므로 받을 번들이 없다.
//==============================================
public class CKAssetBundleManager : CKSingleton<CKAssetBundleManager>
{
    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    public override void OnFinalize()
    {
    }

    /// <summary>배치/보유 코브젝의 번들 로딩 : 받을 번들이 없으므로 할 일이 없다</summary>
    public void LoadCobject()
    {
    }
}
