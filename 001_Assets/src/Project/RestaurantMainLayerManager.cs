/*
 * Sets up the restaurant scene once it is loaded. It initializes each entry of LayerList one at a
 * time through an "initialize" event loop: processInitialize starts a layer, onInitializeLayer
 * counts it, reports progress and calls processInitialize again. When every layer is ready, it
 * places the saved sky, island, deco, floor, grid objects, walls and food onto their layers. It
 * then subscribes to food, touch and camera events and chains two path calculations before
 * DispatchInitialize. It also re-clamps the layer on camera changes, focuses the camera and menus
 * on the chef, keeps the Obbemex visit deadline in PlayerPrefs and holds a warp-click flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Cook2;
using Cook2Network;
using CharacterType = Cook2.CharacterType;

public partial class LayerManager : DispatcherObject 
{
	#region To initialize the all layer in the restaurant
	/// <summary>
	/// Processes the initialize all layer one by one
	/// </summary>
	private void processInitialize() 
	{
		// Input stays locked and multi-touch stays off while layers build; SetInputLock is the
		// counterpart that releases both after a two-second wait.
		CKSingleton<InputManager>.Instance.m_Locked = true;
		Input.multiTouchEnabled = false;
		
		// m_initializedLayerCount is the index of the next layer to start, so layers initialize
		// strictly in LayerList order, one at a time, and the else branch runs once the count
		// reaches the array length.
		if (m_initializedLayerCount < LayerList.Length)
		{
			// The listener is attached before Initialize is called, so a layer that dispatches
			// "initialize" during its own Initialize call is still caught.
			LayerList[m_initializedLayerCount].LayerObject.AddEventListener("initialize", onInitializeLayer);
			LayerList[m_initializedLayerCount].LayerObject.Initialize();
		} 
		else 
		{
			// User data is applied only here, after every layer has finished initializing, because
			// it looks up and drives each layer by category.
			appliedUserBaseData();
			
			// Zoom in zoomout setting
			CKSingleton<CameraManager>.Instance.UpdateZoomValueByGridSize();
			
			// center keeps the current z but zeroes x and y; the layer is moved only when it is
			// off that origin.
			Vector3 center = m_transform.localPosition;
			center.x = 0f;
			center.y = 0f;
			if (!m_transform.localPosition.Equals(center))
			{
				Vector3 skypos = getLayerByCategory(LayerCategory.Sky).transform.localPosition;
				// The sky follows the layer with parallax factors of -0.275 horizontally and -0.2
				// vertically; with center at x = 0 and y = 0, both products are 0, so the sky is
				// also re-centred.
				skypos.x = center.x *  -0.275f;
				skypos.y = center.y * -0.2f;
				
				getLayerByCategory(LayerCategory.Sky).transform.localPosition = skypos;
				
				SetLayerPosition(center);
			}
			
			// Cooked and dumped food events share one handler, which tells them apart by event
			// type.
			FoodStateManager.Instance.AddEventListener("food cooked", onEventFoodStateManager);
			FoodStateManager.Instance.AddEventListener("food dump", onEventFoodStateManager);
			
			Single.Input.AddEventListener("touch down", onTouchEvent);
			CameraManager.Instance.AddEventListener("change", onChangeCamera);
			
			// The callbacks are nested so the distribution path calculation starts only after the
			// chair path list is done, and DispatchInitialize fires only after both complete.
			CharacterManager.Instance.CalcPathListByPairedChair(delegate() {
				FoodStateManager.Instance.CalcVaildPathByDistribution(delegate() {
					DispatchInitialize();
				});
			});
		}
	}
	#endregion
	
	/// <summary>
	/// Applieds the user base data.
	/// </summary>
	private void appliedUserBaseData() {
		// Character eating and creation flags and the eat timer are reset before any objects are
		// placed.
		CharacterManager.Instance.SetContinueToEat(false);
		CharacterManager.Instance.SetContinueToCreate(false);
		CharacterManager.Instance.InitPecoriEatTimer();

		// Collecting garbage before UnloadUnusedAssets lets assets that were referenced only by
		// freed objects be released.
		GC.Collect();
		Resources.UnloadUnusedAssets();
		
		#region dispose all layer by saved user date
		// Analytics screen logging happens only for the user's own space, and only when GA is
		// enabled and its instance exists; a friend visit logs nothing here.
		if (!Single.User.IsVisitFriend () && Single.User.m_eCurFloor == CobjectLocation.BFloor1) 
		{
			if ( true == SelectServerSetting.m_ApplyGA && GAManager.Instance != null ) 
			{
				GAManager.Instance.LogScreen("Restaurant : Visit Myroom");
			}
		} 
		else if ( !Single.User.IsVisitFriend() && Single.User.m_eCurFloor != CobjectLocation.BFloor1)
		{
			if ( true == SelectServerSetting.m_ApplyGA && GAManager.Instance != null ) 
			{
				GAManager.Instance.LogScreen("Myroom : Visit Restaurant");
			}
		}
		// The banner is closed and its show flag cleared on every pass, whether or not a
		// NoahManager instance exists.
		if (NoahManager.Instance != null) NoahManager.Instance.CloseBanner();
		NoahManager.bShow = false;

		// Three scene setups: the user's own BFloor1 room, a friend's BFloor1 room, or any other
		// floor. The two room cases clear the environment, island and deco layers and show the
		// warp.
		if (!Single.User.IsVisitFriend () && Single.User.m_eCurFloor == CobjectLocation.BFloor1) 
		{
			// The empty list is replaced at once by the lookup result.
			List<UserObjectDisposeInfo> skydisposeobject = new List<UserObjectDisposeInfo>();
			skydisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Sky);
			(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyUnderVisible(true);
			
			(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).Clear();
			(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).SetVisible(false);
			(getLayerByCategory(LayerCategory.Island) as IslandLayer).Clear();
			(getLayerByCategory(LayerCategory.Island) as IslandLayer).SetUnderVisible(true);
			
			(getLayerByCategory(LayerCategory.Deco) as DecoLayer).Clear();
			(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
			
			// Only the first sky entry is used. With no entry, the sky-under view set just above
			// stays visible.
			if (skydisposeobject.Count > 0)
			{
				UserObjectDisposeInfo skydispose = skydisposeobject[0];
				uint skyid = skydispose.ObjectID;			
				(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyUnderVisible(false);
				(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyID(skyid);
			}
			Single.Audio.PlayBGM("bgm_myroom_01", true);
		}
		else if (Single.User.IsVisitFriend() && Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1) 
		{
			// Quest icons are hidden only in the friend-room case.
			QuestIconListHide();
			
			(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyUnderVisible(true);
			
			(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).Clear();
			(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).SetVisible(false);
			(getLayerByCategory(LayerCategory.Island) as IslandLayer).Clear();
			(getLayerByCategory(LayerCategory.Island) as IslandLayer).SetUnderVisible(true);
			
			(getLayerByCategory(LayerCategory.Deco) as DecoLayer).Clear();
			(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
			
			// The friend "up" button is shown in a friend's room and hidden again in the
			// other-floor branch below.
			Single.UIRestaurant.Indicator_FriendMainUI.Button_Up.SetVisible(true);
			
			List<UserObjectDisposeInfo> skydisposeobject = new List<UserObjectDisposeInfo>();
			skydisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Sky);
			
			if (skydisposeobject.Count > 0)
			{
				UserObjectDisposeInfo skydispose = skydisposeobject[0];
				uint skyid = skydispose.ObjectID;
					
				(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyUnderVisible(false);
				(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyID(skyid);
			}
			Single.Audio.PlayBGM("bgm_myroom_01", true);
		}
		else
		{
			(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyUnderVisible(false);
			(getLayerByCategory(LayerCategory.Island) as IslandLayer).SetUnderVisible(false);
			(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).SetVisible(true);
			
			// The warp is shown only when the relevant map list has more than one entry, for
			// example two maps gives a visible warp and one map hides it.
			if (!Single.User.IsVisitFriend ()) 
			{
				if(Single.User.MapInfo.Count >1)
				{
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
				}
				else
				{
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(false);
				}
			}
			else
			{
				if(Single.User.GetFriendMapInfo().Count >1)
				{
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(true);
				}
				else
				{
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetWarpVisible(false);
				}
				
				Single.UIRestaurant.Indicator_FriendMainUI.Button_Up.SetVisible(false);
			}
			
			// The environment ID comes from the Sky category list, and the same ID is given to
			// both the sky and environment layers, but only when exactly one entry exists; zero or
			// several entries leave both layers unchanged.
			List<UserObjectDisposeInfo> enviromentdisposeobject = new List<UserObjectDisposeInfo>();
			
			if (Single.User.IsVisitFriend())
			{
				enviromentdisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Sky);
			}
			else
			{
				enviromentdisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Sky);
			}
			int skycount = enviromentdisposeobject.Count;
			if (skycount.Equals(1))
			{
				UserObjectDisposeInfo envirmentdispose = enviromentdisposeobject[0];
				uint envirmentid = envirmentdispose.ObjectID;
				(getLayerByCategory(LayerCategory.Sky) as SkyLayer).SetSkyID(envirmentid);
				
				(getLayerByCategory(LayerCategory.Environment) as EnvironmentLayer).SetEnvironmentID(envirmentid);
			}
			
			// islandid stays 0 unless exactly one island entry exists, and that value is what the
			// mailbox and sign fallbacks below receive.
			uint islandid = 0;
			List<UserObjectDisposeInfo> islanddisposeobject = new List<UserObjectDisposeInfo>();
			if (Single.User.IsVisitFriend())
			{
				islanddisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Island);
			}
			else
			{
				islanddisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Island);
			}
			int islandcount = islanddisposeobject.Count;
			// One island ID drives the island, the SetHasigoID and deco IDs, and the background
			// music.
			if (islandcount.Equals(1))
			{
				UserObjectDisposeInfo islanddispose = islanddisposeobject[0];
				islandid = islanddispose.ObjectID;
				(getLayerByCategory(LayerCategory.Island) as IslandLayer).SetIslandID(islandid);
				(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetHasigoID(islandid);
				(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetDecoID(islandid);
				
				PlayBGM(islandid);
				
				// m_BGMID is recorded only for the user's own restaurant; on a friend visit the
				// BGM speed is reset to 1.0 instead.
				if (!Single.User.IsVisitFriend())
				{
					m_BGMID = islandid;
				}
				else
				{
					CKSingleton<AudioManager>.Instance.ModifyBGMSpeed(1.0f);
				}
			}
			
			// With a mailbox entry, a single stored ID is applied with the flag false. If the
			// category is absent, the island ID is passed with the flag true. With several
			// entries, nothing is set.
			if (Single.User.HasDisposeObjectByObjectCategory(ObjectCategory.Mail))
			{
				List<UserObjectDisposeInfo> maildisposeobject = new List<UserObjectDisposeInfo>();
				if (Single.User.IsVisitFriend())
				{
					maildisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Mail);
				}
				else
				{
					maildisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Mail);
				}
				int mailcount = maildisposeobject.Count;
				if (mailcount.Equals(1))
				{
					UserObjectDisposeInfo maildispose = maildisposeobject[0];
					uint mailid = maildispose.ObjectID;
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetMailBoxID(mailid, false);
				}
			}
			else
			{
				(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetMailBoxID(islandid, true);
			}
			
			// Sign placement follows the same rule as the mailbox: one entry gives its ID with
			// false, no category gives the island ID with true.
			if (Single.User.HasDisposeObjectByObjectCategory(ObjectCategory.Sign))
			{
				List<UserObjectDisposeInfo> signdisposeobject = new List<UserObjectDisposeInfo>();
				if (Single.User.IsVisitFriend())
				{
					signdisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Sign);
				}
				else
				{
					signdisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Sign);
				}
				int signcount = signdisposeobject.Count;
				if (signcount.Equals(1))
				{
					UserObjectDisposeInfo signdispose = signdisposeobject[0];
					uint signid = signdispose.ObjectID;
					(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetSignID(signid, false);
				}
			}
			else
			{
				(getLayerByCategory(LayerCategory.Deco) as DecoLayer).SetSignID(islandid, true);
			}
		}
		
		// If several floor entries exist, the last one in the list wins. The hard-coded default
		// floor applies only to the user's own space when no floor is stored.
		if (Single.User.HasDisposeObjectByObjectCategory(ObjectCategory.Floor))
		{
			List<UserObjectDisposeInfo> flooudisposeobject = new List<UserObjectDisposeInfo>();
			if (Single.User.IsVisitFriend())
			{
				flooudisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Floor);
			}
			else
			{
				flooudisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Floor);
			}
			if (flooudisposeobject.Count > 0)
			{
				(getLayerByCategory(LayerCategory.Floor) as FloorLayer).SetFloorID(flooudisposeobject[flooudisposeobject.Count - 1].ObjectID);
			}
		}
		else if(!Single.User.IsVisitFriend())
		{
			(getLayerByCategory(LayerCategory.Floor) as FloorLayer).SetFloorID(39000030); //Set Default Floor
		}
		
		// Every grid cell is scanned. Each object on a cell is routed by its table category: Matt
		// goes to the Matt layer, the listed furniture categories go to the Interior layer, and
		// any other category stays Empty and is skipped.
		for (int x = 0; x < m_gridSize.X; x++) 
		{
			for (int y = 0; y < m_gridSize.Y; y++) 
			{
				Grid getgrid = new Grid(x, y);
				
				List<UserObjectDisposeInfo> disposeobjectgrid = new List<UserObjectDisposeInfo>();
				if (Single.User.IsVisitFriend())
				{
					disposeobjectgrid = Single.User.GetVisitedFriendDisposeObjectByGrid(getgrid);
				}
				else
				{
					disposeobjectgrid = Single.User.GetDisposeObjectByGrid(getgrid);
				}
				
				for (int i = 0; i < disposeobjectgrid.Count; i++)
				{
					UserObjectDisposeInfo gridObjectInfo = disposeobjectgrid[i];
					ObjectInfo objectInfo = Single.Table.GetObjectInfo(gridObjectInfo.ObjectID);
					LayerCategory layercategory = LayerCategory.Empty;
					
					switch (objectInfo.Category)
					{
					case ObjectCategory.Matt:
						layercategory = LayerCategory.Matt;
						break;
					case ObjectCategory.Interior:
					case ObjectCategory.Door:
					case ObjectCategory.Table:
					case ObjectCategory.Chair:
					case ObjectCategory.Stove:
					case ObjectCategory.Distribution:
					case ObjectCategory.Saving:
					case ObjectCategory.Signboard:
					case ObjectCategory.Partition:
					case ObjectCategory.Trophy:
						layercategory = LayerCategory.Interior;
						break;
					}
					// Objects are also skipped when no grid layer exists for their category.
					if (!layercategory.Equals(LayerCategory.Empty) && getGridLayerByCategory(layercategory) != null)
					{
						getGridLayerByCategory(layercategory).SetObjectIDByGrid(gridObjectInfo.ObjectID, gridObjectInfo.DispositionGrid, gridObjectInfo.Direction, gridObjectInfo.ObjectUniqueID);
						
						// A door moves the tile grid to the door's local position while keeping
						// the tile grid's own z depth.
						if (objectInfo.Category.Equals(ObjectCategory.Door))
						{
							if (m_TileGrid != null)
							{
								Vector3 doorpos = getGridLayerByCategory(layercategory).convertGridPosToLocalPos(gridObjectInfo.DispositionGrid);
								Vector3 tilepos = m_TileGrid.GetLocalPos();
								doorpos.z = tilepos.z;
								m_TileGrid.SetLocalPos(doorpos);
							}
						}
					}
				}
			}
		}
		
		// Sort ObjectList
		getInteriorLayer().SortingObjectsDepth();
		
		// Walls are set only on BFloor1 (the user's own floor or the friend's floor). Exactly one
		// stored wall uses its ID; zero or several falls back to a fixed default wall ID.
		if (!Single.User.IsVisitFriend())
		{
			List<UserObjectDisposeInfo> walldisposeobject = new List<UserObjectDisposeInfo>();
			
			walldisposeobject = Single.User.GetDisposeObjectListByObjectCategory(ObjectCategory.Wall);
			
			if (walldisposeobject.Count == 1)
			{
				
				if(Single.User.m_eCurFloor == CobjectLocation.BFloor1)
				{
				(getLayerByCategory(LayerCategory.Wall) as WallLayer).SetWallID(walldisposeobject[0].ObjectID);
				}
			}
			else
			{
				
				if(Single.User.m_eCurFloor == CobjectLocation.BFloor1)
				{
					(getLayerByCategory(LayerCategory.Wall) as WallLayer).SetWallID(169002340);
				}
			}
		}
		else if(Single.User.IsVisitFriend())
		{
			List<UserObjectDisposeInfo> walldisposeobject = new List<UserObjectDisposeInfo>();
			
			walldisposeobject = Single.User.GetVisitedFriendDisposeObjectListByCategory(ObjectCategory.Wall);
			
			if (walldisposeobject.Count == 1)
			{
				
				if(Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1)
				{
				(getLayerByCategory(LayerCategory.Wall) as WallLayer).SetWallID(walldisposeobject[0].ObjectID);
				}
			}
			else
			{
				if(Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1)
				{
					(getLayerByCategory(LayerCategory.Wall) as WallLayer).SetWallID(169002340);
				}
			}
		}
		
		// Food visuals are restored only away from BFloor1, since food lives in the restaurant's
		// interior objects.
		if ((!Single.User.IsVisitFriend() && Single.User.m_eCurFloor != CobjectLocation.BFloor1)
		    || (Single.User.IsVisitFriend() && Single.User.m_eCurFriendFloor != CobjectLocation.BFloor1))
		{
			// Cooking food shows only its recipe's utensil on the object with the given unique ID;
			// the final argument is 0.
			List<CUserFoodInfo> waitingfoodlist = FoodStateManager.Instance.GetUserFoodInfoListByState(CFoodState.Cooking);
			for (int i = 0; i < waitingfoodlist.Count; i++) 
			{
				CUserFoodInfo foodinfo = waitingfoodlist[i];
				RecipeData recipedata = Single.Table.GetRecipeData((int) foodinfo.RecipeID);
				
				getInteriorLayer().SetUtensilByObjecyUniqueID(foodinfo.ObjectUniqueID, recipedata.utensilType, 0);
			}
			
			// The list is fetched by the Fresh state, and fresh food is placed with both flags
			// false.
			waitingfoodlist = FoodStateManager.Instance.GetUserFoodInfoListByState(CFoodState.Fresh);
			for (int i = 0; i < waitingfoodlist.Count; i++) 
			{
				CUserFoodInfo foodinfo = waitingfoodlist[i];
				
				if (foodinfo.State == CFoodState.Fresh)
				{
					getInteriorLayer().SetFoodByObjectUniqueID(foodinfo.ObjectUniqueID, foodinfo.RecipeID, false, false);
				}
				else
				{
					getInteriorLayer().SetFoodByObjectUniqueID(foodinfo.ObjectUniqueID, foodinfo.RecipeID, false, true);
				}
			}
			
			// Dumped food is placed with both flags true.
			waitingfoodlist = FoodStateManager.Instance.GetUserFoodInfoListByState(CFoodState.Dump);
			for (int i = 0; i < waitingfoodlist.Count; i++) 
			{
				CUserFoodInfo foodinfo = waitingfoodlist[i];
				
				getInteriorLayer().SetFoodByObjectUniqueID(foodinfo.ObjectUniqueID, foodinfo.RecipeID, true, true);
			}
		}
		
		(getLayerByCategory (LayerCategory.Island) as IslandLayer).SetIslandGridSize (m_gridSize.X);
		(getLayerByCategory (LayerCategory.Deco) as DecoLayer).SetDecoGridSize (m_gridSize.X);
		
		//mamager initialize function
		OpenDoor ();
		// These manager steps run after all objects are placed. Path-find data is built last so it
		// sees every disposed object.
		ProcessCalculateFoodOnSleepMode (false);
		InitObbemexInfo ();
		PushListManager.RefreshPushCookList ();
		PushListManager.RefreshPushHarvestList ();
		ProcessRestaurantLevelup();
		
		SetObjectDisposedInfoListForPathFind();
		#endregion
	}
	
	/// <summary>
	/// Silently does nothing when the interior layer is missing.
	/// </summary>
	public void SetObjectDisposedInfoListForPathFind()
	{
		if (getInteriorLayer() != null)
		{
			getInteriorLayer().SetObjectDisposedInfoListForPathFind();
		}
	}
	
	/// <summary>
	/// The visit time is in seconds. When it is 0, it is loaded from the table; if the table has no
	/// entry, it stays 0 and nothing is written to PlayerPrefs.
	/// </summary>
	public void InitObbemexInfo()
	{
		if (Single.User.m_ObbemexVisitTime == 0) 													//when obbemex time is 0
		{		
			CVisitTermSecData visitSecTime = Single.Table.GetVisitTermSecInfo ();
			
			if (visitSecTime != null) 																//insert time from DB
			{		
				Single.User.m_ObbemexVisitTime = Convert.ToInt64 (visitSecTime.m_VisitTermSec);
			} else if (SelectServerSetting.m_ShowLog) 	//there is no time info
			{		
				Debug.LogWarning ("Obbemex info is null");
			}
		}
		
		// "Obbemex" stores the deadline as ticks of server now plus the visit seconds, and
		// "ObbemexVisitTime" stores the seconds used. For example, with 3600 seconds the deadline
		// is one hour ahead, and later calls with 3600 again keep it.
		if(!PlayerPrefs.HasKey("Obbemex") && Single.User.m_ObbemexVisitTime != 0)
		{
			DateTime tmpDateTime = ServerTime.Now;
			DateTime newTime = tmpDateTime.AddSeconds(Single.User.m_ObbemexVisitTime);
			PlayerPrefs.SetString("Obbemex", newTime.Ticks.ToString());
			PlayerPrefs.SetString("ObbemexVisitTime", Single.User.m_ObbemexVisitTime.ToString());
		}
		else if (Single.User.m_ObbemexVisitTime != 0)
		{
			// The deadline is rewritten only when the stored seconds differ from the current value
			// or were never stored, so an unchanged setting never pushes an existing deadline
			// forward.
			if(PlayerPrefs.HasKey("ObbemexVisitTime"))
			{
				long getTimeTicks = Convert.ToInt64(PlayerPrefs.GetString("ObbemexVisitTime"));
				if(getTimeTicks != Single.User.m_ObbemexVisitTime)
				{
					PlayerPrefs.SetString("Obbemex", ServerTime.Now.AddSeconds(Single.User.m_ObbemexVisitTime).Ticks.ToString());
					PlayerPrefs.SetString("ObbemexVisitTime", Single.User.m_ObbemexVisitTime.ToString());
				}
			}
			else
			{
				PlayerPrefs.SetString("Obbemex", ServerTime.Now.AddSeconds(Single.User.m_ObbemexVisitTime).Ticks.ToString());
				PlayerPrefs.SetString("ObbemexVisitTime", Single.User.m_ObbemexVisitTime.ToString());
			}
		}
		
		// The per-session Obbemex state is reset on every call, whatever happened with
		// PlayerPrefs.
		Single.User.m_CurrentObbemexTime = 0;
		Single.User.m_TouchedObbemex = false;
		Single.User.m_SpawnedObbemex = false;
	}

	/// <summary>
	/// Waits two seconds before unlocking input. Multi-touch is restored only when the my-room
	/// button has not been clicked.
	/// </summary>
	private IEnumerator SetInputLock()
	{
		yield return new WaitForSeconds(2.0f);
		
		CKSingleton<InputManager>.Instance.m_Locked = false;
		
		if (Single.User.bClickMyRoomBtn == false)
			Input.multiTouchEnabled = true;
	}
	
	#region layer eventlistener and input eventlistener
	/// <summary>
	/// The listener is removed before the count is incremented, so it comes off the layer that just
	/// finished. For example, with eight layers, finishing the third dispatches progress 3 of 8 and
	/// then starts layer four.
	/// </summary>
	private void onInitializeLayer(BaseEvent _event) 
	{
		LayerList[m_initializedLayerCount].LayerObject.RemoveEventListener("initialize", onInitializeLayer);
		// Grid layers receive m_gridSize once they are initialized, before the next layer starts.
		if (LayerList[m_initializedLayerCount].LayerObject.GetLayerType().Equals(LayerType.Grid)) 
		{
			(LayerList[m_initializedLayerCount].LayerObject as GridLayer).SetGridSize(m_gridSize);
		}
		m_initializedLayerCount++;
		DispatchEvent(new ProgressEvent(ProgressEvent.PROGRESS, this, m_initializedLayerCount, LayerList.Length));
		
		processInitialize();
	}
	
	/// <summary>
	/// processInitialize subscribes this handler to "touch down"; the other cases cover the
	/// remaining touch phases when they are delivered here.
	/// </summary>
	private void onTouchEvent(BaseEvent _event)
	{
		switch (_event.GetEventType()) 
		{
		case "touch down":
			applyTouchBeginEvent();
			processTouchDown();
			break;
		case "touch stationary":
			processTouchStationary();
			break;
		case "touch move":
			processTouchMove();
			break;
		case "touch up":
			applyTouchEndedEvent();
			processTouchUp();
			break;
		}
	}
	
	private void onChangeCamera(BaseEvent _event)
	{
		// A non-zero m_revertVector marks a running revert, which is stopped before a new one is
		// computed.
		if (!m_revertVector.Equals(Vector2.zero))
		{
			m_revertVector = Vector2.zero;
			base.StopCoroutine("processRevertLayerPos");
		}
		
		// The current position is clamped to the layer bounds for the new zoom, applied, and then
		// a revert target is derived from that clamped position.
		Vector3 revisionLocalPos = revisionLayerLocalPosByBound(m_transform.localPosition);
		
		SetLayerPosition(revisionLocalPos);
		RevertVector(revisionLayerRevertPosByBound(revisionLocalPos));
		
		Vector3 skypos = getLayerByCategory(LayerCategory.Sky).transform.localPosition;
		// The sky uses the same parallax factors as initialization; for example, a layer x of 100
		// puts the sky at -27.5.
		skypos.x = revisionLocalPos.x * -0.275f;
		skypos.y = revisionLocalPos.y * -0.2f;
		getLayerByCategory(LayerCategory.Sky).transform.localPosition = skypos;
		
		base.StartCoroutine("processRevertLayerPos");
		
		// A selected object's menu and grid guide are moved to its zoom-adjusted position so they
		// stay aligned after the camera change.
		if (m_selectedObject != null)
		{
			Vector3 revisionFoucingLocalPos = revisionPositionByZoom(m_selectedObject.GetLocalPos());
			Single.UIRestaurant.UpdateObjectMenuPos(revisionFoucingLocalPos);
			updateGridGuider(m_selectedObject.GetCurrentGrid());
		}
	}
	#endregion
	
	#region chef mode
	public void CheckChefFeverBalloon()
	{
		// The chef at index 0 is taken as the selected chef.
		m_selectedChef = CharacterManager.Instance.GetCharacterObjectInfoByType(0, CharacterType.Chef);

		// Returns without focusing when there is no chef, or when the fever slider is below 0.9
		// and fever mode is off.
		if (m_selectedChef == null || (Single.UIRestaurant.Menu_Chef.Slider_Fever.value < 0.9f && !Single.User.GetFeverMode()))
		{
			if (SelectServerSetting.m_ShowLog == true)
				Debug.Log("SelectedChef is null");

			return;
		}

		Single.UIRestaurant.Menu_Chef.SelectedCharacter = m_selectedChef;

		Vector3 revisionLocalPos = revisionLayerLocalPosByBound(m_selectedChef.GetLocalPos());
		RevertVector(revisionLayerRevertPosByBound(revisionLocalPos));
		
		Vector3 revisionFoucingLocalPos = revisionPositionByZoom(m_selectedChef.GetLocalPos());
		Single.UIRestaurant.OpenChefMenu(revisionFoucingLocalPos, m_selectedChef.GetID(), true);
	}

	/// <summary>
	/// A chef tap acts only when the character is the index-0 chef and the chef button is inactive.
	/// A null character during a friend visit toggles the friend comment UI instead.
	/// </summary>
	public void CheckChefMode(CharacterObject _char)
	{
		if (_char != null)
		{
				m_selectedChef = CharacterManager.Instance.GetCharacterObjectInfoByType(0, CharacterType.Chef);

			if (m_selectedChef == _char && Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.activeSelf == false) 
			{
				if( SelectServerSetting.m_ApplyGA && GAManager.Instance != null )
				{
					GAManager.Instance.LogMenu( "Restaurant : Chef Character" );
				}

				Single.UIRestaurant.Menu_Chef.IsClickChef = true;
		
				if (Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.activeSelf)
				{
					Single.UIRestaurant.Menu_Chef.SelectedCharacter = m_selectedChef;

					Single.UIRestaurant.Menu_Chef.ChefModeOn(m_selectedChef.GetIndex());

					Single.UIRestaurant.Button_SkipScript.gameObject.SetActive(true);
				}
				
				else
				{
					// The clamped chef position is negated on both axes before the revert target
					// is computed, so the layer moves opposite to the chef and brings it toward
					// the centre.
					Vector3 revisionLocalPos = revisionLayerLocalPosByBound(m_selectedChef.GetLocalPos());
					revisionLocalPos.x = revisionLocalPos.x * -1.0f;
					revisionLocalPos.y = revisionLocalPos.y * -1.0f;
					RevertVector(revisionLayerRevertPosByBound(revisionLocalPos));

					Vector3 revisionFoucingLocalPos = revisionPositionByZoom(m_selectedChef.GetLocalPos());
					Single.UIRestaurant.OpenChefMenu(revisionFoucingLocalPos, m_selectedChef.GetID(), true);

					Single.UIRestaurant.Menu_Chef.SelectedCharacter = _char;

					// During a friend visit, opening the chef menu hides the friend comment menu.
					if (Single.User.IsVisitFriend())
					{
						Single.UIRestaurant.HideFriendUserCommentMenu();
						Single.UIRestaurant.SetCountFriendUserComment(true);
					}
				}
			}
		}
		else if (Single.User.IsVisitFriend())
		{
			// Both branches reset the chef-here button timer; an inactive button also shows the
			// friend comment menu and then minimizes it.
			if (Single.UIRestaurant.Menu_Chef.Button_Chef.gameObject.activeSelf)
			{
				Single.UIRestaurant.SetShowFriendUserCommentByClick(true);
				Single.UIRestaurant.Menu_Chef.SetChefHereButtonTimeToMaxTime();
			}
			else
			{
				Single.UIRestaurant.SetShowFriendUserCommentByClick(false);
				Single.UIRestaurant.Menu_Chef.SetChefHereButtonTimeToMaxTime();
				
				Single.UIRestaurant.SetCountFriendUserComment(false);
				Single.UIRestaurant.ShowFriendUserCommentMenu();
				Single.UIRestaurant.MinimizeFriendUserComment();
			}
		}
	}

	/// <summary>
	/// The sound and trophy menus are closed even when _obj is null; only the zoom and focusing
	/// steps are skipped.
	/// </summary>
	public void ChefModeOn(CharacterObject _obj)
	{
		Single.UIRestaurant.CloseObjectSoundMenu();
		Single.UIRestaurant.CloseTrophyInfoMenu();
		
		if (_obj == null)
		{
			return;
		}

		Single.Input.SetZoomForChefMode();

		Vector3 revisionLocalPos = _obj.GetLocalPos();
		Vector3 revisionFoucingLocalPos = revisionLocalPos;
		// The chef position is negated to give the layer position that centres the chef.
		revisionFoucingLocalPos.x = revisionFoucingLocalPos.x * -1.0f;
		revisionFoucingLocalPos.y = revisionFoucingLocalPos.y * -1.0f;

		Single.UIRestaurant.Menu_Chef.SelectedCharacter = _obj;
		m_selectedChef = _obj;
		
		SetAutoWorkForChefMode(revisionFoucingLocalPos, _obj);
	}
	
	/// <summary>
	/// Holds the character idle and closes the cook and distribution menus before the layer starts
	/// moving.
	/// </summary>
	private void SetAutoWorkForChefMode(Vector3 revisionFoucingLocalPos, CharacterObject _obj)
	{
		{
			if (_obj != null)
			{
				_obj.HoldCharacter(AnimationType.FL_Idle);
			}
			Single.UIRestaurant.CloseCookMenu();
			Single.UIRestaurant.CloseDistributionMenu();

			Vector2 foucingPos = default(Vector2);
			// The offset is the target position minus the current layer position, plus a y
			// correction scaled by zoom. For example, with the target at (-40, 20), the layer at
			// (10, 5) and a zoom ratio of 1, the offset is (-50, 15 +
			// REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS).
			foucingPos.x = revisionFoucingLocalPos.x - m_transform.localPosition.x;
			foucingPos.y = revisionFoucingLocalPos.y - m_transform.localPosition.y +  (LayerManager.REVISION_POS_Y_BY_STOVE_AND_DISTRIBUTION_FOCUS * CKSingleton<CameraManager>.Instance.GetZoomRatio());

			processingAutoWorkLayer(foucingPos, 1.5f, onUpdateFocusing, onCompleteFocusingChef);
		}
	}
	#endregion

	#region Warp

	/// <summary>
	/// Stores the warp-click flag read by GetWarClicked.
	/// </summary>
	public void SetWarpClicked(bool clicked)
	{
		m_WarpClicked = clicked;
	}

	public bool GetWarClicked()
	{
		return m_WarpClicked;
	}

	#endregion 
}
