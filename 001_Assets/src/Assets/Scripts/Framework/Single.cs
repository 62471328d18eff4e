using Cook2;
using Cook2.Tutorial;

//==============================================
// comment : 게임 매니저 접근 (Single.User, Single.Table, Single.Web ...)
//           씬 UI 매니저(UILogin, UIRestaurant, UITown, UITutorial)는 그 씬에 있을 때만 (없으면 null)
//           나머지는 처음 접근할 때 생성한다. (UILoading 도 : 튜토리얼 끝의 재로그인이 Loading 씬 전에 게이지를 부른다)
//==============================================
public abstract class Single
{
    #region Data
    public static CKDataManager Data                    { get { return CKSingleton<CKDataManager>.Instance; } }
    public static CKUserData User                       { get { return Data.User; } }
    public static CKTableData Table                     { get { return Data.TableData; } }
    #endregion

    #region System
    public static CKSceneManager Scene                  { get { return CKSingleton<CKSceneManager>.Instance; } }
    public static CKResourceManager Resource            { get { return CKSingleton<CKResourceManager>.Instance; } }
    public static CKCoroutineManager Coroutine          { get { return CKSingleton<CKCoroutineManager>.Instance; } }
    public static AudioManager Audio                  { get { return CKSingleton<AudioManager>.Instance; } }
    public static CKGameInfo GameInfo                   { get { return CKSingleton<CKGameInfo>.Instance; } }
    public static CKEventManager Event                  { get { return s_pEvent; } }
    public static CKPatchSceneManager PatchScene        { get { return CKSingleton<CKPatchSceneManager>.Instance; } }
    public static CKAssetBundleManager AssetBundle      { get { return CKSingleton<CKAssetBundleManager>.Instance; } }
    public static WebManager Web                        { get { return CKSingleton<WebManager>.Instance; } }
    public static CKNetworkError NetworkError           { get { return CKSingleton<CKNetworkError>.Instance; } }
    public static InputManager Input                    { get { return CKSingleton<InputManager>.Instance; } }
    public static CKSystemManager System                { get { return CKSingleton<CKSystemManager>.Instance; } }
    #endregion

    #region UI
    public static UIPanelManager UIPanel                { get { return CKSingleton<UIPanelManager>.Instance; } }
    public static CKGlobalUIManager UIGlobal            { get { return CKSingleton<CKGlobalUIManager>.Instance; } }
    public static CKLoginSceneUIManager UILogin         { get { return GetIfExists<CKLoginSceneUIManager>(); } }
    public static CKLoadingSceneUIManager UILoading     { get { return CKSingleton<CKLoadingSceneUIManager>.Instance; } }
    public static UIManager UIRestaurant                { get { return GetIfExists<UIManager>(); } }
    public static TownUIManager UITown                  { get { return GetIfExists<TownUIManager>(); } }
    public static TutorialUIManager UITutorial          { get { return GetIfExists<TutorialUIManager>(); } }
    #endregion

    #region Contents
    public static GameSceneManager GameScene            { get { return CKSingleton<GameSceneManager>.Instance; } }
    public static TownStepManager TownStep              { get { return CKSingleton<TownStepManager>.Instance; } }
    public static TownSoundManager TownSound            { get { return CKSingleton<TownSoundManager>.Instance; } }
    public static TownEffectManager TownEffect          { get { return CKSingleton<TownEffectManager>.Instance; } }
    public static TutorialLayerManager TutorialLayer    { get { return CKSingleton<TutorialLayerManager>.Instance; } }
    public static TutorialManager Tutorial              { get { return CKSingleton<TutorialManager>.Instance; } }
    public static SinglePlayService SinglePlay          { get { return CKSingleton<SinglePlayService>.Instance; } }
    public static OrcaManager Orca                      { get { return CKSingleton<OrcaManager>.Instance; } }
    public static SendNoticePacketManager NoticeTimer   { get { return CKSingleton<SendNoticePacketManager>.Instance; } }
    public static Profile_TimeCheck Profile             { get { return CKSingleton<Profile_TimeCheck>.Instance; } }
    public static FishingToolTimer FishingToolTimer     { get { return CKSingleton<FishingToolTimer>.Instance; } }
    public static EventPlantationTimer EventPlantationTimer { get { return CKSingleton<EventPlantationTimer>.Instance; } }
    public static MoreGame MoreGame                     { get { return CKSingleton<MoreGame>.Instance; } }
    public static GuestBookService GuestBook            { get { return CKSingleton<GuestBookService>.Instance; } }
    #endregion

    private static CKEventManager s_pEvent = new CKEventManager();

    private static T GetIfExists<T>() where T : CKSingleton<T>
    {
        // 씬에 놓였지만 아직 Awake 전이면 찾아서 등록
        return CKSingleton<T>.IsExists || null != UnityEngine.Object.FindObjectOfType<T>() ? CKSingleton<T>.Instance : null;
    }
}
