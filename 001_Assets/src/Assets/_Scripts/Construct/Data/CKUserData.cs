/*
 * Builds the lists the layout screens show for selling, buying and browsing by theme, taking
 * object IDs from the user's inventory (m_dicObjectInfo), the objects placed on the current floor
 * (m_dicDisposeInfo), the objects placed on the other floor (m_dicOtherDisposeInfo) and the store
 * table, and filtering them through the object table by price, theme, possession limit and floor.
 * Placed-object queries read the visited friend's placements instead of the user's own when
 * IsVisitFriend() is true. The current placements are diffed against the cached snapshot in
 * m_dicCacheDisposeInfo to produce change records, and distribution objects holding food are kept
 * only if a path search reaches the origin grid. The rest of the file holds fever state and its
 * chef-menu updates, and keyed stores for food boxes, storing-food IDs and friends.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Cook2;
using Cook2Network;

public partial class CKUserData : CKBaseData
{
	/// <summary>
	/// Collects sellable objects from the inventory first and then from placed objects; an object
	/// is dropped if its return price is zero or negative or its possession limit is exactly 1, and
	/// every entry gets store key 0 with the fixed Cooking_All category and Floor1 location.
	/// </summary>
	public List<LayoutItemInfo> GetLayoutItemInfoListToSell()
	{
		// Keyed by object ID so that several unique instances of one object collapse to one entry,
		// e.g. inventory uids 100 and 101 that are both object 5 yield a single entry for object
		// 5.
		Dictionary< uint, LayoutItemInfo >	dicLayoutItemInfo = new Dictionary< uint, LayoutItemInfo >();

		foreach( KeyValuePair< ulong, UserObjectInvenInfo > kCurObjectInfo in m_dicObjectInfo )
		{
			if( dicLayoutItemInfo.ContainsKey( kCurObjectInfo.Value.ObjectID ) )
				continue;

			ObjectInfo	objInfo = Single.Table.GetObjectInfo( kCurObjectInfo.Value.ObjectID );
			if( 0 >= objInfo.ReturnPrice )
				continue;

			if( objInfo.PossessionLimit == 1 )
				continue;

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID, new LayoutItemInfo(kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}

		foreach (KeyValuePair<ulong, UserObjectDisposeInfo> kickCurObjectInfo in m_dicDisposeInfo)
		{
			if (dicLayoutItemInfo.ContainsKey(kickCurObjectInfo.Value.ObjectID))
				continue;

			// Placed objects whose ID is missing from the object table are skipped before the
			// table row is read.
			if (!Single.Table.IsContainObjectInfo(kickCurObjectInfo.Value.ObjectID))
				continue;

			ObjectInfo objInfo = Single.Table.GetObjectInfo(kickCurObjectInfo.Value.ObjectID);
			if (0 >= objInfo.ReturnPrice)
				continue;

			if (objInfo.PossessionLimit == 1)
				continue;

			dicLayoutItemInfo.Add(kickCurObjectInfo.Value.ObjectID, new LayoutItemInfo(kickCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}
		
		// The list follows the dictionary's enumeration order, so callers should not rely on any
		// sorting.
		return new List< LayoutItemInfo >( dicLayoutItemInfo.Values );
	}

	/// <summary>
	/// Same sell filter as above but across three sources, adding a category check, an exact theme
	/// match and the current floor's placement flag; every source, placed objects included, also
	/// needs a positive inventory count.
	/// </summary>
	public List< LayoutItemInfo > GetLayoutItemInfoListToSellByCategory( Cook2.LayoutCategory eCategory, int iTheme )
	{
		Dictionary< uint, LayoutItemInfo >	dicLayoutItemInfo = new Dictionary< uint, LayoutItemInfo >();

		foreach( KeyValuePair< ulong, UserObjectInvenInfo > kCurObjectInfo in m_dicObjectInfo )
		{
			if( dicLayoutItemInfo.ContainsKey( kCurObjectInfo.Value.ObjectID ) )
				continue;

			UserObjectInvenInfo	userObject = kCurObjectInfo.Value;
			if( CKHard.IsVaildObjectIDByLayoutCategory( userObject.ObjectID, eCategory ) == false )
				continue;

			// The count comes from GetObjectInventoryCount, so an object only present as a
			// placement still needs owned stock to be listed.
			if( 0 >= GetObjectInventoryCount( kCurObjectInfo.Value.ObjectID ) )
				continue;

			ObjectInfo	objInfo = Single.Table.GetObjectInfo( kCurObjectInfo.Value.ObjectID );
			if( 0 >= objInfo.ReturnPrice )
				continue;

			if( iTheme != objInfo.Theme )
				continue;

			if( objInfo.PossessionLimit == 1 )
				continue;

			// The basement floor accepts only objects whose PlaceB1 is exactly 1; any other floor
			// value falls back to the PlaceF1 flag.
			if( m_eCurFloor == Cook2Network.CobjectLocation.BFloor1 )
			{
				if( objInfo.PlaceB1 != 1)
					continue;
			}
			else
			{
				if( objInfo.PlaceF1 != 1)
					continue;
			}

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID, new LayoutItemInfo(kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}

		foreach( KeyValuePair< ulong, UserObjectDisposeInfo > kCurObjectInfo in m_dicDisposeInfo )
		{			
			if( dicLayoutItemInfo.ContainsKey( kCurObjectInfo.Value.ObjectID ) )
				continue;

			UserObjectDisposeInfo userObject = kCurObjectInfo.Value;
			if( CKHard.IsVaildObjectIDByLayoutCategory( userObject.ObjectID, eCategory ) == false )
				continue;

			if( 0 >= GetObjectInventoryCount( kCurObjectInfo.Value.ObjectID ) )
				continue;

			ObjectInfo	objInfo = Single.Table.GetObjectInfo( kCurObjectInfo.Value.ObjectID );
			if( 0 >= objInfo.ReturnPrice )
				continue;

			if( iTheme != objInfo.Theme )
				continue;

			if( objInfo.PossessionLimit == 1 )
				continue;

			if( m_eCurFloor == Cook2Network.CobjectLocation.BFloor1 )
			{
				if( objInfo.PlaceB1 != 1)
					continue;
			}
			else
			{
				if( objInfo.PlaceF1 != 1)
					continue;
			}

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID, new LayoutItemInfo(kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}

		// Objects placed on the other floor, filled through AddOtherFloorDisposeObjectInfo, are
		// also offered for sale when they pass the same filters.
		foreach (KeyValuePair<ulong, UserObjectDisposeInfo> kCurObjectInfo in m_dicOtherDisposeInfo)
		{
			if (dicLayoutItemInfo.ContainsKey(kCurObjectInfo.Value.ObjectID))
				continue;

			UserObjectDisposeInfo userObject = kCurObjectInfo.Value;
			if (CKHard.IsVaildObjectIDByLayoutCategory(userObject.ObjectID, eCategory) == false)
				continue;

			if (0 >= GetObjectInventoryCount(kCurObjectInfo.Value.ObjectID))
				continue;

			ObjectInfo	objInfo = Single.Table.GetObjectInfo(kCurObjectInfo.Value.ObjectID);
			if (0 >= objInfo.ReturnPrice)
				continue;

			if (iTheme != objInfo.Theme)
				continue;

			if (objInfo.PossessionLimit == 1)
				continue;

			if (objInfo.ReturnPrice == 0)
				continue;

			if (m_eCurFloor == Cook2Network.CobjectLocation.BFloor1)
			{
				if (objInfo.PlaceB1 != 1)
					continue;
			}
			else
			{
				if (objInfo.PlaceF1 != 1)
					continue;
			}

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID, new LayoutItemInfo(kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}



		return new List< LayoutItemInfo >( dicLayoutItemInfo.Values );
	}

	/// <summary>
	/// Lists every store entry whose object exists and may be placed on the current floor; entries
	/// are not merged by object ID, so two store rows for one object give two items, each carrying
	/// its store key.
	/// </summary>
	public List< LayoutItemInfo > GetLayoutItemInfoListToBuy()
	{
		List< LayoutItemInfo >	lstLayoutItemInfo = new List< LayoutItemInfo >();
		Dictionary< uint, LayoutStoreInfo >	dicLayoutStoreInfo = Single.Table.GetLayoutStoreInfos();
		foreach( KeyValuePair< uint, LayoutStoreInfo > kCurLayoutStoreInfo in dicLayoutStoreInfo )
		{
			ObjectInfo	objInfo = Single.Table.GetObjectInfo( kCurLayoutStoreInfo.Value.ObjectID );

			// A null row or a row with ID 0 is treated as a missing object.
			if(objInfo == null || objInfo.ID == 0)
					continue;
			
			// The floor is read from Single.User rather than from this instance's field.
			if( Single.User.m_eCurFloor == Cook2Network.CobjectLocation.BFloor1 )
			{
				if( objInfo.PlaceB1 != 1)
					continue;
			}
			else
			{
				if( objInfo.PlaceF1 != 1)
					continue;
			}

			lstLayoutItemInfo.Add(new LayoutItemInfo(kCurLayoutStoreInfo.Value.ObjectID , kCurLayoutStoreInfo.Key, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1));
		}

		return lstLayoutItemInfo;
	}
	
	/// <summary>
	/// Store items for one category and theme, one per object ID, each carrying its store key, the
	/// requested category and the store row's Type as an int.
	/// </summary>
	public List< LayoutItemInfo > GetLayoutItemInfoListToBuyByCategory( LayoutCategory category, int theme ) 
	{
		Dictionary< uint, LayoutItemInfo >	dicLayoutItemInfo = new Dictionary< uint, LayoutItemInfo >();
		Dictionary< uint, LayoutStoreInfo >	dicLayoutStoreInfo = Single.Table.GetLayoutStoreInfos();
		foreach( KeyValuePair< uint, LayoutStoreInfo > kCurLayoutStoreInfo in dicLayoutStoreInfo )
		{
			// When several store rows share an object ID, the first one met in enumeration order
			// wins.
			if( dicLayoutItemInfo.ContainsKey( kCurLayoutStoreInfo.Value.ObjectID ) )
				continue;

			if( CKHard.IsVaildObjectIDByLayoutCategory( kCurLayoutStoreInfo.Value.ObjectID, category ) == false )
				continue;

			ObjectInfo	objInfo = Single.Table.GetObjectInfo( kCurLayoutStoreInfo.Value.ObjectID );
			if( theme != objInfo.Theme )
				continue;

			if( m_eCurFloor == Cook2Network.CobjectLocation.BFloor1 )
			{
				if( objInfo.PlaceB1 != 1 )
					continue;
			}
			else
			{
				if( objInfo.PlaceF1 != 1 )
					continue;
			}

			dicLayoutItemInfo.Add(kCurLayoutStoreInfo.Value.ObjectID , new LayoutItemInfo( kCurLayoutStoreInfo.Value.ObjectID, kCurLayoutStoreInfo.Key, category, (int)kCurLayoutStoreInfo.Value.Type, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1 ));
		}

		return new List<LayoutItemInfo>(dicLayoutItemInfo.Values);
	}

	/// <summary>
	/// Merges the store, the inventory and placed objects into one list per object ID for a theme;
	/// because the store is read first, an object sold in the store keeps its store key, e.g.
	/// object 7 at store key 3 and also in inventory yields one entry with key 3, while owned-only
	/// objects get key 0.
	/// </summary>
	public List< LayoutItemInfo > GetLayoutItemInfoListByThemeId(int _themeid)
	{
		Dictionary< uint, LayoutItemInfo >	dicLayoutItemInfo = new Dictionary< uint, LayoutItemInfo >();
		Dictionary< uint, LayoutStoreInfo >	dicLayoutStoreInfo = Single.Table.GetLayoutStoreInfos();

		foreach( KeyValuePair< uint, LayoutStoreInfo > kCurLayoutStoreInfo in dicLayoutStoreInfo )
		{
			if( dicLayoutItemInfo.ContainsKey( kCurLayoutStoreInfo.Value.ObjectID ) )
				continue;

			if( Single.Table.IsContainObjectInfo( kCurLayoutStoreInfo.Value.ObjectID ) == false )
				continue;

			if( Single.Table.IsVaildObjectIDByThemeID( kCurLayoutStoreInfo.Value.ObjectID, _themeid) == false)
				continue;

			dicLayoutItemInfo.Add(kCurLayoutStoreInfo.Value.ObjectID , new LayoutItemInfo( kCurLayoutStoreInfo.Value.ObjectID, kCurLayoutStoreInfo.Key, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1 ));
		}

		foreach( KeyValuePair< ulong, UserObjectInvenInfo > kCurObjectInfo in m_dicObjectInfo )
		{
			if( dicLayoutItemInfo.ContainsKey( kCurObjectInfo.Value.ObjectID ) )
				continue;

			if( Single.Table.IsContainObjectInfo( kCurObjectInfo.Value.ObjectID ) == false )
				continue;

			if( Single.Table.IsVaildObjectIDByThemeID( kCurObjectInfo.Value.ObjectID, _themeid) == false)
				continue;

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID , new LayoutItemInfo( kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1 ));
		}

		foreach( KeyValuePair< ulong, UserObjectDisposeInfo> kCurObjectInfo in m_dicDisposeInfo )
		{
			if( dicLayoutItemInfo.ContainsKey( kCurObjectInfo.Value.ObjectID ) )
				continue;

			if( Single.Table.IsContainObjectInfo( kCurObjectInfo.Value.ObjectID ) == false )
				continue;

			if( Single.Table.IsVaildObjectIDByThemeID( kCurObjectInfo.Value.ObjectID, _themeid) == false)
				continue;

			dicLayoutItemInfo.Add(kCurObjectInfo.Value.ObjectID , new LayoutItemInfo( kCurObjectInfo.Value.ObjectID, 0, Cook2.LayoutCategory.Cooking_All, 0, true, Cook2.ExpandType.None, Cook2Network.CobjectLocation.Floor1 ));
		}
		return new List< LayoutItemInfo>( dicLayoutItemInfo.Values );
	}



//User Dispose Object Info!
	public List< UserObjectDisposeInfo > GetDisposeObjectByGrid( Grid _grid )
	{
		// More than one object can share a grid, so every match is returned.
		List< UserObjectDisposeInfo > disposeObjectList = new List< UserObjectDisposeInfo >();
		// While visiting a friend the friend's placements are matched with whole-grid Equals; the
		// user's own placements are matched by comparing X and Y separately.
		if( IsVisitFriend() )
		{
			foreach( KeyValuePair< ulong, UserObjectDisposeInfo  > kObjectInfo in m_pFriendVisitInfo.ObjectDisposeInfoList )
			{
				UserObjectDisposeInfo	userObject = kObjectInfo.Value;
				if( userObject.DispositionGrid.Equals( _grid ) )
					disposeObjectList.Add( kObjectInfo.Value );
			}
		}
		else
		{
			foreach( KeyValuePair< ulong, UserObjectDisposeInfo > kObjectInfo in m_dicDisposeInfo )
			{
				UserObjectDisposeInfo userObject = kObjectInfo.Value;
				if( userObject.DispositionGrid.X.Equals( _grid.X ) )
				{
					userObject = kObjectInfo.Value;
					if( userObject.DispositionGrid.Y.Equals( _grid.Y ) )
						disposeObjectList.Add( kObjectInfo.Value );
				}
			}
		}
		return disposeObjectList;
	}

	/// <summary>
	/// Returns the unique ID of the first own placement with this object ID on this grid, or 0 when
	/// none matches; friend placements are not searched.
	/// </summary>
	public ulong GetUniqueIDByObjectIDAndGridAtDisposeObject( uint _objectID, Grid _grid )
	{
		foreach( KeyValuePair< ulong, UserObjectDisposeInfo > kObjectInfo in m_dicDisposeInfo )
		{
			if( _objectID != kObjectInfo.Value.ObjectID )
				continue;

			UserObjectDisposeInfo	userObject = kObjectInfo.Value;
			if( false == userObject.DispositionGrid.Equals( _grid ) )
				continue;

			return kObjectInfo.Key;
		}

		return 0;
	}

	public ulong GetSelectedObjectUniqueID( BaseObject _obj )
	{
		// Looks the object up at its current grid first, and if that finds nothing, at the grid
		// LayerManager records as the selection's previous grid, so the lookup works whether or
		// not the stored placement has been updated to the move yet.
		ulong uObjectUniqueId = GetUniqueIDByObjectIDAndGridAtDisposeObject( _obj.GetID(), _obj.GetCurrentGrid() );

		//순서가 애매하므로
		if(uObjectUniqueId == 0)
		{
			return GetUniqueIDByObjectIDAndGridAtDisposeObject( _obj.GetID(), LayerManager.Instance.GetSelectedObjectPreviousGrid() ); ;
		}

		return uObjectUniqueId;
	}

	/// <summary>
	/// Returns the stored placement for the unique ID from the friend's or the user's own data.
	/// </summary>
	public UserObjectDisposeInfo GetDisposeObjectByUniqueID( ulong _uid )
	{
		if( IsVisitFriend() )
		{
			if( m_pFriendVisitInfo.HasUserObjectDisposeInfoByUniqueID( _uid ) )
				return m_pFriendVisitInfo.ObjectDisposeInfoList[ _uid ];
		}
		else
		{
			if( HasDisposeObjectByUniqueID( _uid ) )
				return m_dicDisposeInfo[ _uid ];
		}
		// When the ID is unknown, a new placeholder built from zeros, ObjectDirection.Empty and
		// Grid.Zero() is returned and nothing is stored.
		UserObjectDisposeInfo	info = new UserObjectDisposeInfo( 0, 0, ObjectDirection.Empty, Grid.Zero() );
		return info;
	}

	public List< UserObjectDisposeInfo > GetDisposeObjectListByObjectCategory( ObjectCategory _category )
	{	
		List< UserObjectDisposeInfo > disposeObjectList = new List< UserObjectDisposeInfo > ();
		// The friend branch runs only when the friend's placement list exists and is non-empty.
		if( IsVisitFriend() && m_pFriendVisitInfo.ObjectDisposeInfoList != null && m_pFriendVisitInfo.ObjectDisposeInfoList.Count > 0 )
		{
			foreach( KeyValuePair < ulong, UserObjectDisposeInfo > kObjectInfo in m_pFriendVisitInfo.ObjectDisposeInfoList )
			{
				ObjectInfo	objInfo = Single.Table.GetObjectInfo( kObjectInfo.Value.ObjectID );
				
				UserObjectDisposeInfo	userObject = kObjectInfo.Value;
				// Placements whose object-table row carries a different ID are skipped.
				if( userObject.ObjectID != objInfo.ID )
					continue;

				if( _category != objInfo.Category )
					continue;

				disposeObjectList.Add( kObjectInfo.Value );
			}
		}
		else if( HasDisposeObjectByObjectCategory( _category ) )
		{
			foreach (KeyValuePair<ulong, UserObjectDisposeInfo> kObjectInfo in m_dicDisposeInfo)
			{
				ObjectInfo objInfo = Single.Table.GetObjectInfo(kObjectInfo.Value.ObjectID);

				if (_category != objInfo.Category)
					continue;

				disposeObjectList.Add( kObjectInfo.Value );
			}
		}

		return disposeObjectList;
	}

	/// <summary>
	/// Builds the change list by comparing cached placements with current ones, e.g. cache {uid 1
	/// at (2,3), uid 3} and current {uid 1 at (4,3), uid 2}: uid 1 is reported at its new grid, uid
	/// 2 is reported as new, and uid 3 is reported as removed if it is back in the inventory.
	/// </summary>
	public List< ChangeLayoutObjectInfo > ComparingDisposeObjectInfoList()
	{
		List< ChangeLayoutObjectInfo >	lstChangeLayoutObjectInfo = new List< ChangeLayoutObjectInfo >();

		foreach( KeyValuePair< ulong, UserObjectDisposeInfo > kCurChacheDisposeInfo in m_dicCacheDisposeInfo )
		{
			// 캐쉬와 현재가 모두 설치된 경우 현재 상황을 저장,
			if( m_dicDisposeInfo.ContainsKey( kCurChacheDisposeInfo.Key ) )
			{
				UserObjectDisposeInfo	userDisposeInfo = m_dicDisposeInfo[ kCurChacheDisposeInfo.Key ];
				UserObjectDisposeInfo	userDisposeCache = kCurChacheDisposeInfo.Value;
				// Unchanged placements produce no record; the comparison uses
				// UserObjectDisposeInfo.Equals.
				if( false == userDisposeCache.Equals( userDisposeInfo ) )
				{
					lstChangeLayoutObjectInfo.Add( new ChangeLayoutObjectInfo( userDisposeInfo.ObjectUniqueID, userDisposeInfo.DispositionGrid, userDisposeInfo.Direction, false) );
				}
			}
			// 캐쉬에만 설치되어 있으면 배치 변경으로 보고 제거한 것으로 생각하여 정보를 패킷으로 보냄.
			else if( m_dicObjectInfo.ContainsKey( kCurChacheDisposeInfo.Key ) )
			{
				// A removal is sent with Grid.Zero(), Front_Left and the final flag true; a cached
				// uid that is neither placed nor in the inventory produces no record.
				lstChangeLayoutObjectInfo.Add( new ChangeLayoutObjectInfo( kCurChacheDisposeInfo.Value.ObjectUniqueID, Grid.Zero(), ObjectDirection.Front_Left, true ) );
			}
		}

		// 변경된 정보
		foreach( KeyValuePair< ulong, UserObjectDisposeInfo > kCurDisposeInfo in m_dicDisposeInfo )
		{
			// Only placements absent from the cache are new here; those in both were handled in
			// the first loop.
			if( m_dicCacheDisposeInfo.ContainsKey( kCurDisposeInfo.Key ) )
				continue;

			lstChangeLayoutObjectInfo.Add( new ChangeLayoutObjectInfo( kCurDisposeInfo.Key, kCurDisposeInfo.Value.DispositionGrid, kCurDisposeInfo.Value.Direction, false ) );
		}

		return lstChangeLayoutObjectInfo;
	}

	/// <summary>
	/// Returns unique IDs of distribution objects that hold food and whose grid has a path to
	/// Grid.Zero() on the interior layer map; a new Dijkstra finder is built for each object over
	/// the same map.
	/// </summary>
	public List< ulong > GetValidDistributionObjectUniqueIDListOnFood()
	{
		List< ulong > lstValidFoodUniqueID = new List< ulong >();

		Dictionary< Grid, bool > dicLayerPath = LayerManager.Instance.GetInteriorLayerDisposeInfoForPathFind(); 
		List< UserObjectDisposeInfo > disposeObjectList = GetDisposeObjectListByObjectCategory( ObjectCategory.Distribution );
		for(int i = 0; i < disposeObjectList.Count; i++)
		{
			CUserFoodInfo	userFood = FoodStateManager.Instance.GetUserFoodInfoByObjectUniqueID( disposeObjectList[i].ObjectUniqueID );

			// 음식이 탑재되어 있지 않음.
			if( userFood.FoodUniqueID <= 0 )
				continue;

			// The origin cell is set to true for the search and set back to false afterward, so
			// the shared map is reset before the next object.
			if( dicLayerPath.ContainsKey( Grid.Zero() ) )
			{
				if( false == dicLayerPath[ Grid.Zero() ] )
				{
					dicLayerPath[ Grid.Zero() ] = true;
				}
			}

			IPathFinder	pathFinder = new DijkstraPathFinder( dicLayerPath );
			pathFinder.ComputingPath( disposeObjectList[i].DispositionGrid, Grid.Zero() );
			List< Grid > lstFindPath = pathFinder.GetFindOutPathList();
			pathFinder = null;

			if( dicLayerPath.ContainsKey( Grid.Zero() ) )
			{
				if( dicLayerPath[ Grid.Zero() ] )
				{
					dicLayerPath[ Grid.Zero() ] = false;
				}
			}

			if( lstFindPath == null )
				continue;

			if( 0 >= lstFindPath.Count )
				continue;

			// A path whose last grid is not the origin means the object cannot reach it, so it is
			// left out.
			if( false == lstFindPath[ lstFindPath.Count - 1 ].IsZero() )
				continue;

			lstValidFoodUniqueID.Add( disposeObjectList[i].ObjectUniqueID );
		}
		

		return lstValidFoodUniqueID;
	}

	/// <summary>
	/// Both other-floor stores are cleared together so the placement dictionary and the per-object
	/// count stay in step.
	/// </summary>
	public void ClearOtherFloorDisposeObjectList()
	{
		m_dicOtherDisposeInfo.Clear();
		m_OtherDisposeInfoForCount.Clear();
	}

	public bool AddOtherFloorDisposeObjectInfo( UserObjectDisposeInfo pDisposeInfo )
	{
		// Dictionary.Add throws ArgumentException on a duplicate unique ID, so the other floor
		// should be cleared before it is refilled; the method returns true whenever it returns.
		m_dicOtherDisposeInfo.Add( pDisposeInfo.ObjectUniqueID, pDisposeInfo );
		AddOtherDisposeObjectInfoForCount(pDisposeInfo.ObjectID, pDisposeInfo.ObjectUniqueID);
		return true;
	}

	public Dictionary< ulong, UserObjectDisposeInfo > GetDisposeInfoList()
	{
		// Returns the live dictionary, so changes made by the caller alter this user's placements
		// directly.
		return m_dicDisposeInfo;
	}

	public void SetFeverMode( bool _mode )
	{
		m_bIsFeverMode = _mode;
	}

	public bool GetFeverMode()
	{
		return m_bIsFeverMode;
	}
	
	/// <summary>
	/// Stores the new fever point and, in the restaurant scene, refreshes the chef menu; nothing
	/// happens while fever mode is on, and a negative point leaves the stored value unchanged while
	/// the UI is still refreshed.
	/// </summary>
	public void SetFeverPoint( int _feverpoint, bool _shefmode = false, eSceneType eScene = eSceneType.Restaurant)
	{
		//순간적으로 피버가 끝난 상황에 패킷이 오는 경우가 있으므로 피버 모드시에는 계산하지 않게 해야 함
		if(GetFeverMode() == true)
			return;

		//Due to Upate of FeverOver, Feverpoint may be zero.
		if(0 <= _feverpoint)
			Single.User.Feverpoint = _feverpoint;

		// Only the Restaurant scene has handling, and there the chef-mode argument is replaced by
		// the UI's current state.
		switch(eScene)
		{
		case eSceneType.Restaurant:
			_shefmode = Single.UIRestaurant.IsChefMode();

			Single.UIRestaurant.Menu_Chef.SetSlider();

			// Once the slider, refreshed by SetSlider just before, reaches 0.9 outside fever mode,
			// the almost-fever effect plays; a visitor's chef button is disabled.
			if( Single.UIRestaurant.Menu_Chef.Slider_Fever.value >= 0.9f )
			{
				if(Single.User.GetFeverMode() == false)
				{
					LayerManager.Instance.EraseChefEffectHere( true );
					if(Single.User.IsVisitFriend())
					{
						Single.UIRestaurant.Menu_Chef.ChefButtonEnable( false );
					}
					else
					{
						if(_shefmode == true)//Chef모드 켜지고
						{
							Single.UIRestaurant.Menu_Chef.ChefButtonEnable( true );
						}
						else
						{
							Single.UIRestaurant.Menu_Chef.UpdateFromGonro();
						}				
					}
					CharacterManager.Instance.SetEffectChef( ChefEffect.ALMOST_FEVER , Cook2.AnimationType.FL_Idle );
				}
			}

			// A full slider (1.0) in chef mode switches the menu to its max-button state.
			if( _shefmode && Single.UIRestaurant.Menu_Chef.Slider_Fever.value >= 1.0f )
			{
				Single.UIRestaurant.Menu_Chef.MaxButtonSet();
			}
			break;
		}		
	}

	public bool FeverRemainTimeCheck(long _remained)
	{
		// The argument is read as DateTime ticks; the result is true only when that moment is
		// strictly after ServerTime.Now, e.g. equal times give diff 0 and return false.
		DateTime dt = new DateTime(_remained);
		TimeSpan ts = dt - ServerTime.Now;
		float diff  =  (float)ts.TotalSeconds;

		if( 0 < diff )
			return true;
		
		return false;
	}

	//컨텐츠 개방 정보!!
	public LimitContentReturn IsPossibleContent( Cook2Network.LimitType contentType )
	{
		return m_pUserBasicInfo.IsPossibleContent( contentType );
	}

	// food box
	public bool AddFoodBoxInfo( UserFoodBoxInfo pInfo )
	{
		// Duplicates are rejected with false instead of letting Dictionary.Add throw.
		if( true == HasFoodBoxInfoByUniqueID( pInfo.UniqueID ) )
			return false;

		m_dicFoodBoxInfo.Add( pInfo.UniqueID, pInfo );
		return true;
	}

	public bool RemoveFoodBoxInfoByUniqueID( ulong _uniqueID )
	{
		if( false == HasFoodBoxInfoByUniqueID( _uniqueID ) )
			return false;

		return m_dicFoodBoxInfo.Remove( _uniqueID );
	}

	public bool RemoveAllFoodBoxInfo()
	{
		m_dicFoodBoxInfo.Clear();
		return true;
	}

	public bool HasFoodBoxInfoByUniqueID( ulong ulUID )
	{
		return m_dicFoodBoxInfo.ContainsKey( ulUID );
	}

	public List< ulong > GetFoodBoxUniqueIDList()
	{
		// The values are copied into a new list before sorting with
		// SortUserFoodBoxInfoByRemainTimeDESC, and the unique IDs come back in that sorted order.
		List< UserFoodBoxInfo > lstFoodBoxInfo = new List< UserFoodBoxInfo > ( m_dicFoodBoxInfo.Values );
		lstFoodBoxInfo.Sort( new Sorter.SortUserFoodBoxInfoByRemainTimeDESC() );

		List< ulong > lstFoodBoxUID = new List<ulong>();
		for (int i = 0 ; i < lstFoodBoxInfo.Count ; i++)
		{
			lstFoodBoxUID.Add( lstFoodBoxInfo[i].UniqueID );
		}

		return lstFoodBoxUID;
	}

	public UserFoodBoxInfo GetFoodBoxInfoByUniqueID( ulong _uniqueID )
	{
		if( false == HasFoodBoxInfoByUniqueID(_uniqueID) )
			return new UserFoodBoxInfo(0,0,0,0,CFoodState.Empty,0);

		return m_dicFoodBoxInfo[_uniqueID];
	}

	public void UpdateFoodBoxInfoRemainTimeByUniqueID( ulong ulUID, int iRemainTimePerSec )
	{
		if( false == HasFoodBoxInfoByUniqueID( ulUID ) )
			return;

		UserFoodBoxInfo	foodBoxInfo = m_dicFoodBoxInfo[ ulUID ];

		// Equal times return early and leave the dictionary untouched.
		if( true == foodBoxInfo.RemainTimePerSec.Equals( iRemainTimePerSec ) )
			return;

		// The record is removed, its remaining time set, and added back under the same unique ID;
		// the re-add cannot fail because the key was just removed.
		this.RemoveFoodBoxInfoByUniqueID( ulUID );

		foodBoxInfo.RemainTimePerSec = iRemainTimePerSec;
		this.AddFoodBoxInfo( foodBoxInfo );
	}
	// food box

	// store unique id list
	public bool AddStoringFoodUniqueID( ulong _foodUniqueID )
	{
		// The list keeps insertion order and rejects repeats through this check, returning false.
		if( true == HasStoringFoodUniqueID( _foodUniqueID ) )
			return false;

		m_pStoringFood.Add( _foodUniqueID );
		return true;
	}

	public bool RemoveStoringFoodUniqueID( ulong _foodUniqueID )
	{
		bool bResult = false;

		if( true == HasStoringFoodUniqueID(_foodUniqueID) )
			bResult = m_pStoringFood.Remove(_foodUniqueID);

		return bResult;
	}

	public void ClearStoringFoodUniqueIDList()
	{
		m_pStoringFood.Clear();
	}

	public bool HasStoringFoodUniqueID( ulong _foodUniqueID )
	{
		return m_pStoringFood.Contains( _foodUniqueID );
	}

	public List< ulong > GetStoringFoodUniqueIDList()
	{
		// Returns the live list rather than a copy.
		return m_pStoringFood;
	}
	// store unique id list

	// friend
	public bool AddFriendInfo( CUserFriendInfo _info )
	{
		if( true == HasFriendInfoByUID( _info.FriendUID ) )
			return false;

		m_dicFriendInfo.Add( _info.FriendUID, _info );
		return true;
	}

	/// <summary>
	/// Returns false only for an unknown friend; a Proposing entry becomes Accepted by removing and
	/// re-adding it, and any other state is left as is while still returning true.
	/// </summary>
	public bool AcceptFriendProposeByFriendUID( ulong _friendUID )
	{
		if( false == HasFriendInfoByUID( _friendUID ) )
			return false;

		CUserFriendInfo	info = m_dicFriendInfo[ _friendUID ];
		if( CFriendAcceptState.Proposing == info.AcceptType )
		{
			this.RemoveFriendInfoByUID( _friendUID );

			info.AcceptType = CFriendAcceptState.Accepted;
			this.AddFriendInfo( info );
		}

		return true;
	}

	public bool RemoveFriendInfoByUID( ulong _friendUID )
	{
		if( false == HasFriendInfoByUID( _friendUID ) )
			return false;

		return m_dicFriendInfo.Remove( _friendUID );
	}

	/// <summary>
	/// Matching friends are gathered first and removed afterward, because removing from a
	/// dictionary during its foreach throws InvalidOperationException; CFriendType.None removes
	/// nothing.
	/// </summary>
	public void RemoveAllFriendInfoByType( CFriendType _type )
	{
		if( CFriendType.None == _type )
			return;

		List< CUserFriendInfo >	lstInfo = new List< CUserFriendInfo >();
		foreach( KeyValuePair< ulong, CUserFriendInfo > kValue in m_dicFriendInfo )
		{
			if( _type != kValue.Value.Type )
				continue;

			lstInfo.Add( kValue.Value );
		}

		for( int i = 0; i < lstInfo.Count; ++i )
		{
			m_dicFriendInfo.Remove( lstInfo[i].FriendUID );
		}
	}

	public void ClearFriendInfo()
	{
		m_dicFriendInfo.Clear();
	}
	// friend

}
