using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2.Town;
using Cook2Network;
using GameProtocol;
using JsonFx.Json;

public partial class LayerManager : DispatcherObject {

    private const   int     FIX_PECORI_POS                  = 6;
    private const   uint    STRING_ID_FRIEND_WAITER_TAG     = 4090060;
    public const int   SPAWN_GRID_COUNT_BY_ONE             = 12;
    public const float REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS = -150.0f;

    // Singleton
    private static LayerManager m_instance;

    private uint STRING_NOT_AQUIRE_GACHA_POINT = 1010120;

    public static Cook2.Grid SPAWN_POS = new Cook2.Grid( -20, 0 );
    public static Cook2.Grid TO_EXIT = new Cook2.Grid( 0, -2 );

    public BaseObject TempFriendObject
    {
        get
        {
            return m_TempFriendObject;
        }
        set
        {
            m_TempFriendObject = value;
        }
    }

    private List<BaseObject> m_FriendFoodToEatList      = new List<BaseObject>();

    public GridGuider Guider;
    private BaseObject              m_selectedSave             = null; // 갈퀴 써어치용 selected
    private BaseObject              m_selectedDistribution     = null; // 갈퀴 써어치용 selected
    private CharacterObject         m_selectedChef             = null; // 갈퀴 써어치용 selected
    public Layer[] LayerList;
    public SetRecipeInfo m_RecipeInfoSetting;

    public SpineObject m_TileGrid = null;

    public SpineObject m_TileSelectGrid = null;

    public SpineObject m_TileSelectGrid2 = null;

    public SpineObject m_SelectedTileGrid = null;

    private int testint;
    private bool m_wasFromLayoutPanel                      = false;
    private bool m_moveLayerWorkByObjectSelect             = false;
    private int m_initializedLayerCount                    = 0;

    private uint m_prevObjectID                            = 0;

    private bool m_ValidGrid																= true;
    
    private bool m_CloseCookMenu = true;             // 조리중일때 조리 메뉴를 닫느냐
    
    public bool CloseCookMenu
    {
        get { return m_CloseCookMenu; }
        set
        {
            m_CloseCookMenu = value;
        } 
    }

    private Cook2.Grid m_gridSize                          = new Cook2.Grid( 5, 5 );
    public  Cook2.Grid GridSize 
    {
        get { return m_gridSize; } 
        set { m_gridSize = value; }
    }

    private Cook2.Grid m_prevGridOfSelectedObj             = new Cook2.Grid(-1, -1);
    private Cook2.Grid m_prevGridOfSelectedObj2            = new Cook2.Grid(-1, -1);

    private UnityEngine.Vector2 m_velocity                 = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector2 m_touchDownLayerPos        = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector2 m_revertVector             = new UnityEngine.Vector2(0f, 0f);

    private UnityEngine.Vector2 m_layerAutoWorkBeginPos    = new UnityEngine.Vector2(0f, 0f);
    private UnityEngine.Vector2 m_layerAutoWorkPos         = new UnityEngine.Vector2(0f, 0f);

    private UnityEngine.Vector2 m_prevInputPosByChefMode   = new UnityEngine.Vector2(0f, 0f);

    private UnityEngine.Transform      m_transform              = null;
    private BaseObject              m_selectedObject           = null;
    private Cook2.ObjectDirection   m_prevDirectionOfSelectedObject    = Cook2.ObjectDirection.None;
    private Cook2.ObjectDirection   m_prevDirectionOfSelectedObject2   = Cook2.ObjectDirection.None;

    private Cook2.LayerModeType     m_touchMode                = Cook2.LayerModeType.LayerWork;
    private Cook2.Grid[]            m_quatroDirection;

    public float m_fLayerTopBound = -100;

    private LayoutTabCategory       m_LayoutTabCategory;

    private BaseObject              m_SelectedSoundObject = null;
    private BaseObject              m_SelectedTrophyObject = null;
    public ulong                    TempFriendFoodUid;
    private BaseObject              m_TempFriendObject;
    private uint                    m_BGMID = 0;
    private bool                    m_WarpClicked;

    public Cook2Network.CobjectLocation m_Location = CobjectLocation.Floor1;        // 게임옵젝 위치
    public Cook2Network.CobjectLocation m_LocationToExpand = CobjectLocation.Floor1;
    private float m_MaxTime = 300;

    public override void Awake() {
        base.Awake();

        m_instance                 = this;
        m_wasFromLayoutPanel       = false;
        m_moveLayerWorkByObjectSelect = false;
        m_initializedLayerCount    = 0;
        m_gridSize                 = new Cook2.Grid(5, 5);
        m_prevGridOfSelectedObj    = new Cook2.Grid( -1, -1);
        m_prevGridOfSelectedObj2   = new Cook2.Grid( -1, -1);
        m_touchDownLayerPos        = new UnityEngine.Vector2(0f, 0f);
        m_revertVector             = new UnityEngine.Vector2(0f, 0f);
        m_transform                = gameObject.GetComponent<UnityEngine.Transform>();
        m_selectedObject           = null;
        m_touchMode                = Cook2.LayerModeType.LayerWork;

        if (m_TileGrid != null) {
            m_TileGrid.m_skeletonAnimation.Initialize(true);
            m_TileGrid.gameObject.SetActive(false);
        }

        if (m_TileSelectGrid != null) {
            m_TileSelectGrid.m_skeletonAnimation.Initialize(true);
            m_TileSelectGrid.gameObject.SetActive(false);
        }

        if( m_TileSelectGrid2 != null )
        {
            m_TileSelectGrid2.m_skeletonAnimation.Initialize( true );
            m_TileSelectGrid2.gameObject.SetActive( false );
        }
        
        m_SelectedTileGrid = m_TileSelectGrid;
    }

    IEnumerator HideSelectGridEffect() {
        yield return new WaitForSeconds( 3 );
        if (m_TileSelectGrid != null) {
            m_TileSelectGrid.gameObject.SetActive( false );
        }

        if (m_TileSelectGrid2 != null) {
            m_TileSelectGrid2.gameObject.SetActive( false );
        }
    }

    public void SetFromLayoutPanel(bool _enable) {
        m_wasFromLayoutPanel = _enable;
        return;
    }

    public override void Start() {
        base.Start();
        if ( Guider != null ) Guider.gameObject.SetActive(false);
    }

    public void Initialize() {
        m_initializedLayerCount     = 0;
        m_gridSize                  = Single.User.MapGridSize;
        m_quatroDirection           = new Cook2.Grid[ 4 ]{ new Cook2.Grid( 1, 0 ), new Cook2.Grid( 0, 1 ), new Cook2.Grid( -1, 0 ), new Cook2.Grid( 0, -1 ) };

        if( MovingObjectManager.Instance != null )
        {
            MovingObjectManager.Instance.Restore();
        }

        processInitialize();

        Single.User.m_pPlantationInven.onCompletePlantation.AddListener( OnCompletePlantation );
        Single.User.m_pPlantationInven.CheckCompletePlantation();

        StartCoroutine( updateStoveState() );
    }

    public override void OnDestroy() 
    {
        Single.User.m_pPlantationInven.onCompletePlantation.RemoveListener( OnCompletePlantation );
        base.OnDestroy();
        m_instance = null;
    }


    private void OnCompletePlantation( int tag, bool isComplete )
    {
        DecoLayer decoLayer = getLayerByCategory( Cook2.LayerCategory.Deco ) as DecoLayer;
        if( decoLayer == null )
        {
            return;
        }

        if( Single.UIRestaurant.Indicator_MainUI == null )
        {
            return;
        }

        Single.User.IsCompletePlantation = isComplete;

        //복층 또는 초대받음
        if( Single.User.m_eCurFloor == CobjectLocation.BFloor1 || Single.User.IsVisitFriend() )
        {
            decoLayer.SignIconObject.SetActive( false );
        }
        else
        {
            decoLayer.SignIconObject.SetActive( isComplete );
        }

        if( isComplete )
        {
            Single.UIRestaurant.Indicator_MainUI.Menu_Main.PlayAnimation();
        }
        else
        {
            Single.UIRestaurant.Indicator_MainUI.Menu_Main.StopAnimation();
        }

    }


    public BaseObject GetSelectedObject()
    {
        return m_selectedObject;
    }

    public void SetSelectedObject(BaseObject obj)
    {
        if (obj == null)
        {
            return;
        }
        m_selectedObject = obj;
    }

    public void InitSelectedObject()
    {
        m_selectedObject = null;
    }

    public void UnselectedObject()
    {
        if (m_selectedObject != null)
        {
            if ( m_prevGridOfSelectedObj.Equals( m_selectedObject.GetCurrentGrid() ) )
            {
                UnityEngine.Vector3 objectPos   = getGridLayerByCategory(Cook2.LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                m_selectedObject.SetDirection( m_prevDirectionOfSelectedObject );
                m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                m_selectedObject.SetLocalPos(objectPos);
            }

            Single.UIRestaurant.AddEventListener( "close", onCloseObjectMenuPanel );
            Single.UIRestaurant.CloseObjectMenu();
        }
    }

    public Cook2.Grid GetSelectedObjectPreviousGrid() {
        return m_prevGridOfSelectedObj;
    }

    public Cook2.LayerModeType GetLayerMode() {
        return m_touchMode;
    }

    public void SetLayerMode(Cook2.LayerModeType _mode) {
        Single.UIRestaurant.RemoveEventListener("restore",      onRestoreObject);
        Single.UIRestaurant.RemoveEventListener("restore all",  onRestoreObject);

        switch(_mode)
        {
            case Cook2.LayerModeType.LayerWork:
            {
                if (Guider != null && Guider.gameObject.activeInHierarchy) Guider.gameObject.SetActive(false);

                if ( m_touchMode.Equals(Cook2.LayerModeType.DisposeObject) || m_touchMode.Equals( Cook2.LayerModeType.NoneByDispose ) )
                {
                    if ( m_selectedObject != null ) RollbackSelectedObject();
                }
                else if (m_selectedObject != null)
                {
                    ObjectInfo objectInfo = Single.Table.GetObjectInfo( m_selectedObject.GetID() );
                    if (objectInfo != null)
                    {
                        switch (objectInfo.Category)
                        {
                            case Cook2.ObjectCategory.Matt:
                            case Cook2.ObjectCategory.Interior:
                            case Cook2.ObjectCategory.Table:
                            case Cook2.ObjectCategory.Chair:
                            case Cook2.ObjectCategory.Stove:
                            case Cook2.ObjectCategory.Distribution:
                            case Cook2.ObjectCategory.Saving:
                            case Cook2.ObjectCategory.Signboard:
                            case Cook2.ObjectCategory.Partition:
                            case Cook2.ObjectCategory.Trophy:
                            {
                                if ( m_wasFromLayoutPanel )
                                {
                                    getInteriorLayer().RollbackDisposeObject(m_selectedObject);
                                }
                                else if ( m_touchMode.Equals(Cook2.LayerModeType.ObjectMove) )
                                {
                                    UnityEngine.Vector3 objectPos = getGridLayerByCategory(Cook2.LayerCategory.Floor).GetObjLocalPosByGrid(m_prevGridOfSelectedObj);
                                    m_selectedObject.SetDirection( m_prevDirectionOfSelectedObject );
                                    m_selectedObject.SetCurrentGrid(m_prevGridOfSelectedObj);
                                    m_selectedObject.SetLocalPos(objectPos);
                                }

                                Single.UIRestaurant.CloseObjectMenu();
                                Guider.gameObject.SetActive(false);
                                break;
                            }
                            case Cook2.ObjectCategory.Door:
                            {
                                getInteriorLayer().GetDisposeObjectByGrid(Cook2.Grid.Zero()).SetID(m_prevObjectID, false);
                                break;
                            }
                            case Cook2.ObjectCategory.Wall:
                            {
                                (getLayerByCategory(Cook2.LayerCategory.Wall) as WallLayer).SetWallID(m_prevObjectID);
                                break;
                            }
                        }
                    }

                    m_selectedObject.EnableSelectedMode( false );

                    if ( Single.UIRestaurant.IsOpenedCookMenu() && CloseCookMenu && Single.UIRestaurant.Menu_CookDispose.bEventServe ) {
                        Single.UIRestaurant.CloseCookMenu();
                    }
                    if ( Single.UIRestaurant.IsOpenedDistributionMenu() )
                    {
                        Single.UIRestaurant.RemoveEventListener("food throw", onEventDistributionMenu);
                        Single.UIRestaurant.RemoveEventListener("food eat", onEventDistributionMenu);
                        Single.UIRestaurant.CloseDistributionMenu();
                    }
                }
                
                m_selectedObject = null;

                if( m_TempFriendObject != null )
                {
                    m_TempFriendObject.EnableSelectedMode( false );
                    m_TempFriendObject.SetState( ObjectState.Stop, false );
                    m_TempFriendObject = null;
                    TempFriendFoodObject = null;

                    if(Single.UIRestaurant.IsFriendServeStartByFood)
                    {
                        SetCookStatus_Friend();
                    }

                    Single.UIRestaurant.HideServe();
                    Single.UIRestaurant.AddEventListener("opened", onEventCommonButtons);
                    Single.UIRestaurant.OpenCommonButtons();

#if COOK2_OTHER_VERSION // ChefObject/InteractionManager belong to another version of this file; the current one has no chef indicator icons
                    foreach( ChefObject obj in LayerList[ ( int ) LayerCategory.Interior ].m_liChefObject )
                    {
                        if( obj == null )
                        {
                            break;
                        }

                        if( obj.m_TempIndicator != null )
                        {
                            Cook2Contents.Immortal.InteractionManager.Instance.HideIcon( obj.m_TempIndicator );
                            obj.m_TempIndicator = null;
                        }
                    }
#endif

                }

                if (m_selectedSave != null) {
                    ISavingObject _saving = m_selectedSave as ISavingObject;
                    if (_saving != null) _saving.StopRake();
                }

                if (m_selectedDistribution != null) {
                    IDistributionObject _dist = m_selectedDistribution as IDistributionObject;
                    if (_dist != null) _dist.StopRake();
                }

                if (m_selectedChef != null) {
                    m_selectedChef.StopRake();
                }

                m_selectedSave = null;
                m_selectedDistribution = null;
                m_selectedChef = null;

                CheckOpenDoor("CHECK_DOOR");
#if COOK2_OTHER_VERSION // Single.Quest/QuestClear are another version's quests; the current one checks quests through GuideQuestManager.ProcessGuideQuest below
                if (Single.Quest.GetCurrentQuest() != null && Single.Quest.GetCurrentQuest().State != QuestState.Clear) {
                    if (Single.Quest.GetCurrentQuest().ClearCondition.ClearCondition == QuestClear.Locate) {
                        List<BaseObject> dests = getInteriorLayer().GetDisposeObjectList();
                        for (int i = 0; i < dests.Count; i++) {
                            if (Single.Quest.GetCurrentQuest().ClearCondition.ClearObjectID == dests[i].GetID()) {
                                Single.Quest.CompleteQuest(Single.Quest.GetCurrentQuest());
                            }
                        }
                    }
                }
#endif

                if (!m_touchMode.Equals(LayerModeType.LayerWork)) GuideQuestManager.Instance.ProcessGuideQuest();
                break;
            }
            case Cook2.LayerModeType.ObjectSelect:
            case Cook2.LayerModeType.ObjectMove:
            case Cook2.LayerModeType.DisposeObject:
            {
                CloseDoor();

                if (m_touchMode.Equals(Cook2.LayerModeType.ObjectSelect) || m_touchMode.Equals(Cook2.LayerModeType.ObjectMove) ) {
                    m_wasFromLayoutPanel = true;
                }
                else
                if (m_touchMode.Equals(Cook2.LayerModeType.DisposeObject) )
                {
                    m_wasFromLayoutPanel = true;
                }
                else
                if ( m_touchMode.Equals( Cook2.LayerModeType.SelectRecipe ) )
                {
                    m_selectedObject = null;

                    if( Single.UIRestaurant.IsOpenedCookMenu() )
                    {
                        Single.UIRestaurant.CloseCookMenu();
                    }

                    if (Single.UIRestaurant.IsOpenedDistributionMenu()) {
                        Single.UIRestaurant.RemoveEventListener("food throw", onEventDistributionMenu);
                        Single.UIRestaurant.RemoveEventListener("food eat", onEventDistributionMenu);
                        Single.UIRestaurant.CloseDistributionMenu();
                    }
                }

#if COOK2_OTHER_VERSION // Problem/DistributionFoodTutorial are another version's
                Problem.Hide();
                DistributionFoodTutorial.Hide();
#endif

                Single.UIRestaurant.AddEventListener("restore",     onRestoreObject);
                Single.UIRestaurant.AddEventListener("restore all", onRestoreObject);

                if (_mode == Cook2.LayerModeType.ObjectSelect) {
                    Single.Orca.ShowFloatIcon(_mode.ToString());
                }

                if (m_touchMode.Equals(Cook2.LayerModeType.LayerWork)) {
                    DispatchEvent(new BaseEvent("cancel", this));
                }

                if (m_TempFriendObject != null) {
                    m_TempFriendObject.SetState( ObjectState.Stop, false );
                    m_TempFriendObject = null;
                    TempFriendFoodObject = null;

                    if ( Single.UIRestaurant.IsFriendServeStartByFood )
                    {
                        SetCookStatus_Friend();
                    }

                    Single.UIRestaurant.HideServe();
                    Single.UIRestaurant.AddEventListener( "opened", onEventCommonButtons );
                    Single.UIRestaurant.OpenCommonButtons();
                    
#if COOK2_OTHER_VERSION // as above: chef indicator icons and the serve balloon are another version's
                    foreach ( ChefObject obj in LayerList[ ( int )LayerCategory.Interior ].m_liChefObject )
                    {
                        if ( obj == null )
                        {
                            break;
                        }

                        if ( obj.m_TempIndicator != null )
                        {
                            Cook2Contents.Immortal.InteractionManager.Instance.HideIcon( obj.m_TempIndicator );
                            obj.m_TempIndicator = null;
                        }
                    }

                    GuideQuestManager.Instance.HideServeBalloon();
#endif
                }

                if ( m_selectedSave != null ) {
                    ISavingObject _saving = m_selectedSave as ISavingObject;
                    if ( _saving != null ) _saving.StopRake();
                }

                if ( m_selectedDistribution != null ) {
                    IDistributionObject _dist = m_selectedDistribution as IDistributionObject;
                    if ( _dist != null ) _dist.StopRake();
                }

                m_selectedSave = null;
                m_selectedDistribution = null;
                m_selectedChef = null;

                if (_mode == LayerModeType.ObjectSelect || _mode == LayerModeType.ObjectMove) GuideQuestManager.Instance.ProcessGuideQuest();
                break;
            }
            default:
            {
                break;
            }
        }

        m_touchMode = _mode;
        if ((int)m_touchMode == 0 && SelectServerSetting.m_ShowLog) Debug.Log("m_touchMode = none");

        if ( CloseCookMenu == false )
        {
            CloseCookMenu = true;
        }

        Single.UIRestaurant.UpdateLayoutUIButtons();
    }

    public void ClearAllLayer() {
        StartCoroutine( processClearLayers() );
    }
    public void ClearAllLayer2() {
        if (this.LayerList == null) return;
        for (int i = this.LayerList.Length; 0 < i; --i) {
            this.LayerList[i - 1].LayerObject.Clear();
        }
    }

    IEnumerator processClearLayers() {
        if (this.LayerList == null) yield break;

        int layerCount = this.LayerList.Length;
        while (0 < layerCount) {
            this.LayerList[layerCount - 1].LayerObject.Clear();
            --layerCount;
            yield return true;
        }
        DispatchEvent(new BaseEvent("complete", this));
        yield return null;
    }

    public void DisposeObjectByID(uint _id, bool _isPurchase, bool showMessage = true) {
        if ( m_touchMode.Equals( Cook2.LayerModeType.DisposeObject ) || m_touchMode.Equals( Cook2.LayerModeType.NoneByDispose ) ) return;

        if (m_selectedObject != null) m_selectedObject = null;

        ObjectInfo objInfo = Single.Table.GetObjectInfo(_id);
        bool hasinven = false;
        if (objInfo != null && objInfo.ID.Equals(_id)) {
            switch (objInfo.Category) {
                case Cook2.ObjectCategory.Sky:
                case Cook2.ObjectCategory.Island:
                case Cook2.ObjectCategory.Floor: {
                    List<UserObjectDisposeInfo> disposedList = Single.User.GetDisposeObjectListByObjectCategory(objInfo.Category);
                    int d_listCount = disposedList.Count;
                    if (d_listCount.Equals(1) || Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1) {
                        ulong temp_UserObjID = 0;
                        int objCount = disposedList.Count;
                        if (objCount.Equals(1)) {
                            UserObjectDisposeInfo userObjectInfo = disposedList[0];
                            temp_UserObjID = userObjectInfo.ObjectUniqueID;
                            Single.User.RestoringObjectInvenByUnieuqID(temp_UserObjID);
                        }

                        Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(_id, Cook2.Grid.Zero(), Cook2.ObjectDirection.Front_Left );

                        switch (objInfo.Category) {
                            case Cook2.ObjectCategory.Sky: {
                                (getLayerByCategory(Cook2.LayerCategory.Sky) as SkyLayer).SetSkyID(_id);
                                (getLayerByCategory(Cook2.LayerCategory.Environment) as EnvironmentLayer).SetEnvironmentID(_id);
                                (getLayerByCategory(Cook2.LayerCategory.Island) as IslandLayer).SetIslandGridSize(m_gridSize.X);
                                (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetDecoGridSize(m_gridSize.X);

                                break;
                            }
                            case Cook2.ObjectCategory.Island: {
                                (getLayerByCategory(Cook2.LayerCategory.Island) as IslandLayer).SetIslandID(_id);

                                (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).ClearExceptMailAndSign();
                                (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetHasigoID(_id);
                                (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetDecoID(_id);

                                (getLayerByCategory(Cook2.LayerCategory.Island) as IslandLayer).SetIslandGridSize(m_gridSize.X);
                                (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetDecoGridSize(m_gridSize.X);

                                PlayBGM(_id);
                                m_BGMID = _id;

                                break;
                            }
                            case Cook2.ObjectCategory.Floor: {
                                (getLayerByCategory(Cook2.LayerCategory.Floor) as FloorLayer).SetFloorID(_id);
                                break;
                            }
                        }
                    }
                    else {
                        Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(_id, Cook2.Grid.Zero(), Cook2.ObjectDirection.Front_Left );
                        switch (objInfo.Category) {
                            case Cook2.ObjectCategory.Floor: {
                                (getLayerByCategory(Cook2.LayerCategory.Floor) as FloorLayer).SetFloorID(_id);
                                break;
                            }
                        }
                    }
                    break;
                }
                case Cook2.ObjectCategory.Door:
                case Cook2.ObjectCategory.Saving: {
                    hasinven = true;
                    break;
                }
                case Cook2.ObjectCategory.Matt:
                case Cook2.ObjectCategory.Interior:
                case Cook2.ObjectCategory.Table:
                case Cook2.ObjectCategory.Chair:
                case Cook2.ObjectCategory.Stove:
                case Cook2.ObjectCategory.Distribution:
                case Cook2.ObjectCategory.Signboard:
                case Cook2.ObjectCategory.Partition:
                case Cook2.ObjectCategory.Trophy: {
                    hasinven = getObjectLayerByObjectCategory(objInfo.Category).HasValidDispostionByObjectID(_id);
                    break;
                }
                case Cook2.ObjectCategory.Mail:
                case Cook2.ObjectCategory.Sign:
                case Cook2.ObjectCategory.Wall: {
                    List<UserObjectDisposeInfo> disposedList = Single.User.GetDisposeObjectListByObjectCategory(objInfo.Category);
                    int listCount = disposedList.Count;
                    if (listCount.Equals(1)) {
                        UserObjectDisposeInfo userObjectInfo = disposedList[0];
                        ulong temp_UserObjID = userObjectInfo.ObjectUniqueID;
                        Single.User.RestoringObjectInvenByUnieuqID(temp_UserObjID);
                    }
                    Single.User.DisposeObjectByObjectIDAndGridAtUserObjectInvenInfoFirstIndex(_id, Cook2.Grid.Zero(), Cook2.ObjectDirection.Front_Left );

                    if (objInfo.Category == Cook2.ObjectCategory.Wall ) {
                        (getLayerByCategory(Cook2.LayerCategory.Wall) as WallLayer).SetWallID(_id);
                    } else if(objInfo.Category == Cook2.ObjectCategory.Mail ) {
                        (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetMailBoxID(_id, false);
                    } else {
                        (getLayerByCategory(Cook2.LayerCategory.Deco) as DecoLayer).SetSignID(_id, false);
                    }
                    break;
                }
            }
        }

        if (hasinven) {
            SetLayerMode(Cook2.LayerModeType.NoneByDispose);
            switch (objInfo.Category) {
                case Cook2.ObjectCategory.Door:
                case Cook2.ObjectCategory.Saving: {
                    BaseObject destObj = null;
                    if (objInfo.Category.Equals(Cook2.ObjectCategory.Door)) {
                        destObj = getObjectLayerByObjectCategory(Cook2.ObjectCategory.Door).GetDisposeObjectByGrid(Cook2.Grid.Zero());
                    }
                    else if (objInfo.Category.Equals(Cook2.ObjectCategory.Saving)) {
                        List<UserObjectDisposeInfo> disposedListInInvenPanel = Single.User.GetDisposeObjectListByObjectCategory(Cook2.ObjectCategory.Saving);
                        if (disposedListInInvenPanel.Count.Equals(1)) {
                            if (0ul < disposedListInInvenPanel[0].ObjectUniqueID) {
                                destObj = getObjectLayerByObjectCategory(Cook2.ObjectCategory.Saving).GetDisposeObjectByGrid(disposedListInInvenPanel[0].DispositionGrid);
                            }
                        }
                        disposedListInInvenPanel = null;
                    }

                    if (destObj != null) {
                        if (!destObj.GetID().Equals(_id)) {
                            m_selectedObject = destObj;
                            if (objInfo.Category.Equals(Cook2.ObjectCategory.Saving)) {
                                m_prevGridOfSelectedObj = m_selectedObject.GetCurrentGrid();
                                m_prevGridOfSelectedObj2 = m_prevGridOfSelectedObj;
                            }
                            else {
                                m_prevGridOfSelectedObj = new Cook2.Grid(0, 0);
                                m_prevGridOfSelectedObj2 = new Cook2.Grid(0, 0);
                            }
                            m_prevObjectID = m_selectedObject.GetID();
                            m_prevDirectionOfSelectedObject = m_selectedObject.GetDirection();
                            m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();

                            UnityEngine.Vector3 focusingPosOfThisLayer = revisionLayerLocalPosByBound(m_selectedObject.GetLocalPos());

                            RevertVector(revisionLayerRevertPosByBound( focusingPosOfThisLayer ));

                            focusingPosOfThisLayer.x *= -1;
                            focusingPosOfThisLayer.y *= -1;

                            if (m_selectedObject != null) m_selectedObject.SetID(_id, false);

                            if (focusingPosOfThisLayer.Equals(m_transform.localPosition) && m_selectedObject != null) {
                                UnityEngine.Vector2 touchPosByUI = m_selectedObject.GetLocalPos();
                                touchPosByUI.x += m_transform.localPosition.x;
                                touchPosByUI.y += m_transform.localPosition.y;

                                if (Single.UIRestaurant.HasEventListener("opened", onOpenObjectMenuPanel) != true) {
                                    Single.UIRestaurant.AddEventListener("opened", onOpenObjectMenuPanel);
                                }
                                Single.UIRestaurant.OpenObjectMenu(touchPosByUI, _isPurchase);
                            }
                            else {
                                UnityEngine.Vector2 layerMovePos = new UnityEngine.Vector2();
                                layerMovePos.x = focusingPosOfThisLayer.x - m_transform.localPosition.x;
                                layerMovePos.y = focusingPosOfThisLayer.y - m_transform.localPosition.y;

                                processingAutoWorkLayer(layerMovePos, 1.5f, (prog) => { onUpdateFocusing(prog); }, () => { onCompleteFoucingBySingleDisposeObject(); });
                            }
                        }
                    }

                    Single.UIRestaurant.UpdateLayoutUIButtons();
                    break;
                }
                case Cook2.ObjectCategory.Matt:
                case Cook2.ObjectCategory.Interior:
                case Cook2.ObjectCategory.Table:
                case Cook2.ObjectCategory.Chair:
                case Cook2.ObjectCategory.Stove:
                case Cook2.ObjectCategory.Distribution:
                case Cook2.ObjectCategory.Signboard:
                case Cook2.ObjectCategory.Partition:
                case Cook2.ObjectCategory.Trophy:
				{
					if( objInfo != null ) 
					StartCoroutine( processCheckDisposable( objInfo, _isPurchase, showMessage ) );
					break;
				}
			}
        }
        else {
			if( objInfo != null && IsValidCategory( objInfo.Category ) )
			{
				if (m_selectedObject != null ) {
					RollbackSelectedObject();
				}
				else {
					SetLayerMode(Cook2.LayerModeType.ObjectSelect);
				}

				if( showMessage )
				{
					Single.UIRestaurant.OpenMessageBox( 6010003, MESSAGE_BOX_TYPE.OK, null );
				}
			}
		
			DispatchEvent(new BaseEvent("complete", this.gameObject));
        }
    }

    IEnumerator processCheckDisposable( ObjectInfo _info, bool _isPurchase, bool showMessage = true )
	{
		bool isValidGrid	= true;
        Cook2.Grid floorGridByMovePos = new Cook2.Grid(0, 0);

		if ( _info.Category.Equals(Cook2.ObjectCategory.Matt) )
		{
			isValidGrid	= DisposeMattObject( _info, ref floorGridByMovePos, ref m_prevDirectionOfSelectedObject );
		}
		else
		{
			isValidGrid	= DisposeInteriorObject(_info, ref floorGridByMovePos, ref m_prevDirectionOfSelectedObject );
		}
		
		Single.UIPanel.CloseLoadingPanel();
		yield return null;
		
		if (isValidGrid ) {
			m_selectedObject = getObjectLayerByObjectCategory(_info.Category).DisposeObject(_info.ID);

			if (m_selectedObject != null) {
				m_selectedObject.SetDirection( m_prevDirectionOfSelectedObject );
				m_prevDirectionOfSelectedObject2 = m_prevDirectionOfSelectedObject;

				m_selectedObject.EnableSelectedMode( true );

				UnityEngine.Vector3 objectMovePos		    = new UnityEngine.Vector3(0f, 0f, -10f);
				UnityEngine.Vector3 touchMovePosByGrid		= getGridLayerByCategory(Cook2.LayerCategory.Interior).convertGridPosToLocalPos(floorGridByMovePos);
				objectMovePos.x			                    = touchMovePosByGrid.x;
				objectMovePos.y			                    = touchMovePosByGrid.y;

				UnityEngine.Vector3 localPos			    = m_transform.localPosition;
				localPos.x				                    = touchMovePosByGrid.x * -1;
				localPos.y				                    = touchMovePosByGrid.y * -1;

				localPos								    = revisionLayerLocalPosByBound(localPos);

				RevertVector( revisionLayerRevertPosByBound( localPos ) );

				UnityEngine.Vector3 skyLocalPos			= getLayerByCategory(Cook2.LayerCategory.Sky).transform.localPosition;
				skyLocalPos.x							= localPos.x * -0.275f;
				skyLocalPos.y							= localPos.y * -0.2f;
				getLayerByCategory(Cook2.LayerCategory.Sky).transform.localPosition = skyLocalPos;
				SetLayerPosition(localPos);

				m_selectedObject.SetCurrentGrid(floorGridByMovePos);
				m_selectedObject.SetLocalPos(objectMovePos);
                
				m_prevGridOfSelectedObj     = floorGridByMovePos;
				m_prevGridOfSelectedObj2    = floorGridByMovePos;

				m_prevDirectionOfSelectedObject2 = m_selectedObject.GetDirection();
                
				if (Single.UIRestaurant.HasEventListener("opened", onOpenObjectMenuPanel) != true) {
					Single.UIRestaurant.AddEventListener("opened", onOpenObjectMenuPanel);
				}
				
				UnityEngine.Vector3 objPosByCanvas		    = (UnityEngine.Vector2)revisionPositionByZoom(m_selectedObject.GetLocalPos());
				Single.UIRestaurant.OpenObjectMenu(objPosByCanvas, _isPurchase);
			}
		}
		else {
			if( showMessage )
			{
				Single.UIRestaurant.OpenMessageBox( 6010003, MESSAGE_BOX_TYPE.OK, null );
			}

			SetLayerMode(Cook2.LayerModeType.ObjectSelect);
		}

		Single.UIRestaurant.UpdateLayoutUIButtons();
	}
}
