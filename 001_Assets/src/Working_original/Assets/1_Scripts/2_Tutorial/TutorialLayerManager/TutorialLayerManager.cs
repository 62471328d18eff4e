/*
 * Builds the tutorial restaurant scene from fixed object, character and recipe IDs, and offers
 * grid-based placement calls over its layer components. Load empties and re-initializes the
 * island, floor, deco, interior and wall layers and sizes the camera from the screen aspect. It
 * then sets a grid size for each chapter and stacks shared layouts: basic, extra, food, utensil,
 * Pecori or my-room. The Dispose and Release methods look up table categories and forward to the
 * matching layer by grid cell. The stored chef is hidden while the layout ground effect plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Tutorial {
	public class TutorialLayerManager : CKSingleton<TutorialLayerManager>
	{
		public const int SPAWN_GRID_COUNT_BY_ONE = 12;
		public Tutorial_SkyLayer SkyLayer;
		public Tutorial_IslandLayer IslandLayer;
		public Tutorial_DecoLayer DecoLayer;
		public Tutorial_FloorLayer FloorLayer;
		public Tutorial_InteriorLayer InteriorLayer;
		public Tutorial_EnvironmentLayer EnvironmentLayer;
		public Tutorial_WallLayer WallLayer;
		public SpineObject GridGuider;
		/// <summary>
		/// Current tutorial grid size; every restaurant branch in Load overwrites it before calling
		/// InitializeGridSize.
		/// </summary>
		public Grid GridSize;

		// 튜토리얼 마지막 레이아웃 타일 그리드에 애니메이션추가를 위해추가
		public SpineObject TileGrid;
		/// <summary>
		/// Handle of the running start-to-loop coroutine, kept so ShowLayoutGroundEffect(false) can
		/// stop it.
		/// </summary>
		private IEnumerator m_groundAnimationLoop;
		/// <summary>
		/// Screen height divided by width, stored by Load and multiplied into both orthographic
		/// camera sizes it sets.
		/// </summary>
		private float Ratio;
		
		public override void OnInitialize()
		{
		}

		public override void OnFinalize()
		{
		}

		/// <summary>
		/// Set by DisposeBasicLayer to whatever DisposeCharacter returned, which can be null, in
		/// which case ShowChef does nothing.
		/// </summary>
		private CharacterObject Chef;
		public void ShowChef(bool show)
		{
			if (Chef == null)
				return;
			Chef.SetActive(show);
		}

		/// <summary>
		/// Resets and rebuilds the scene for one chapter; a chapter with no case here, such as
		/// Complete, gets only the clearing, re-initializing, camera and warp-reset steps.
		/// </summary>
		public void Load(Cook2Network.TutorialChapter chapter)
		{
			// Hides the grid guide; the cell passed is ignored when visibility is false.
			DisposeGridGuide(new Grid(0, 0), false);

			IslandLayer.Clear();
			FloorLayer.Clear();
			DecoLayer.Clear();
			InteriorLayer.Clear();
			InteriorLayer.ClearCharacterAll();
			WallLayer.Clear();

			// Layers are initialized only after all of them are cleared; sky and environment are
			// neither cleared nor initialized here, and the layout helpers overwrite their IDs
			// instead.
			IslandLayer.Initialize();
			DecoLayer.Initialize();
			FloorLayer.Initialize();
			InteriorLayer.Initialize();
			WallLayer.Initialize();

			// Example: a 1080x1920 portrait screen gives Ratio 1920/1080 ≈ 1.778 and an
			// orthographic size of about 1280.
			Ratio = (float)Screen.height/(float)Screen.width;
			Camera.main.orthographicSize = 720f * Ratio;
			// Resets the user's current floor to Floor1 and hides the warp before any chapter may
			// show it again.
			DisposeWarpLayer(false, Cook2Network.CobjectLocation.Floor1);

			switch(chapter)
			{
			case Cook2Network.TutorialChapter.Input_Name:
			case Cook2Network.TutorialChapter.Gacha:
			case Cook2Network.TutorialChapter.Learn_Cook:
				this.gameObject.SetActive(true);

				// Each restaurant branch sets GridSize and the layers' grids first, then places
				// objects by cell.
				GridSize = new Grid(5, 5);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();

				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
			case Cook2Network.TutorialChapter.ImmediatelyCompleteCooking:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(5, 5);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				// Only this chapter places the utensil of the fruit jelly recipe, on cell (3,0).
				DisposeUtencilLayer();

				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
			case Cook2Network.TutorialChapter.Distribute_Food:
			case Cook2Network.TutorialChapter.Extension_Restaurant:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(5, 5);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				// The food layer puts the fruit jelly recipe on cell (0,2).
				DisposeFoodLayer();	
				
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
			case Cook2Network.TutorialChapter.Layout_Dispose:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
			    // The mailbox position is changed only in this chapter, after the basic layout has
			    // run.
			    DecoLayer.ChangeMailBoxPosition(new Vector3(-546, -126, 0));
				DisposeFoodLayer();
				
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;

			case Cook2Network.TutorialChapter.Challenge_1:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				DisposeExtraLayer();
				DisposeFoodLayer();
				
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;

			case Cook2Network.TutorialChapter.Challenge_2:
			case Cook2Network.TutorialChapter.Synthesis_1:
			case Cook2Network.TutorialChapter.Challenge_3:
			case Cook2Network.TutorialChapter.Entry_Town:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				DisposeExtraLayer();
				DisposeFoodLayer();	
				DisposePecoriLayer();
				
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;

			case Cook2Network.TutorialChapter.GoFarm:
			case Cook2Network.TutorialChapter.Harvest_Farm:
			case Cook2Network.TutorialChapter.GoAcademy:
			case Cook2Network.TutorialChapter.TownSynthesis:
				// Town chapters use a far smaller camera size, 5 times Ratio instead of 720 times,
				// disable this whole layer object, hide the restaurant menus and build no layout.
				Camera.main.orthographicSize = 5f * Ratio;
				this.gameObject.SetActive(false);
				Single.UITutorial.SetVisibleLayoutIndicator(false);
				Single.UITutorial.SetVisibleMainMenu(false);
				Single.UITutorial.SetVisibleQuickMenu(false);
				Single.UITutorial.SetVisibleObjectDisposeMenu(false, Vector2.zero);
				Single.UITutorial.HUD.m_State = HUDView.State.Town;
				break;
			case Cook2Network.TutorialChapter.Quest1:
			case Cook2Network.TutorialChapter.Quest2:
			case Cook2Network.TutorialChapter.Quest3:
				this.gameObject.SetActive(true);	
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				DisposeExtraLayer();
				DisposeFoodLayer();	
				DisposePecoriLayer();	
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
	
			case Cook2Network.TutorialChapter.EntryMyRoom:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				// Shows the warp on Floor1 before the basic layout; other chapters keep it hidden
				// from the reset above.
				DisposeWarpLayer(true, Cook2Network.CobjectLocation.Floor1);
				DisposeBasicLayer();
				DisposeExtraLayer();
				DisposeFoodLayer();	

				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;

			case Cook2Network.TutorialChapter.ExpandMyRoom:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				DisposeBasicLayer();
				DisposeExtraLayer();
				DisposeFoodLayer();
				DisposePecoriLayer();
				
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
				
			case Cook2Network.TutorialChapter.DisposeTrophy:
			case Cook2Network.TutorialChapter.BackRestaurant:
				this.gameObject.SetActive(true);
				
				GridSize = new Grid(6, 6);
				InitializeGridSize(GridSize);
				// These two chapters build only the my-room layout, not the restaurant layouts,
				// and show the my-room menu in place of the main and quick menus.
				DisposeMyRoomLayer();
				
				Single.UITutorial.SetVisibleMainMenu(false);
				Single.UITutorial.SetVisibleQuickMenu(false);
				Single.UITutorial.SetVisibleMyRoomMenu(true);
						
				Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;
				break;
			}
		}

		#region TutorialSpawnMethod
		
		/// <summary>
		/// Applies an environment ID to the layers its table category selects; categories not
		/// listed here are ignored.
		/// </summary>
		public void DisposeEnvironment(uint id)
		{
			ObjectInfo info = GetObjectInfo(id);
			switch(info.Category)
			{
			case ObjectCategory.Sky:
				SkyLayer.SetSkyID(id);
				EnvironmentLayer.SetEnvironmentID(id); // 땅도 바꿔줌
				break;
			case ObjectCategory.Island:
				IslandLayer.SetIslandID(id);
				IslandLayer.UnderObject.SetActive(false); // 섬 치환중
				// The same island ID is also given to the deco layer's hasigo and deco objects.
				DecoLayer.SetHasigoID(id);
				DecoLayer.SetDecoID(id);
				break;
			case ObjectCategory.Floor:
				FloorLayer.SetFloorID(id);
				break;
			case ObjectCategory.Mail:
				DecoLayer.SetMailBoxID(id);
				break;
			case ObjectCategory.Sign:
				DecoLayer.SetSignID(id);
				break;
			}
		}

		//Target
		public void DisposeObject(uint id, Grid grid, ObjectDirection direction)
		{
			// Table, chair, stove, distribution, saving and trophy objects go to the interior
			// layer at the given cell and direction; a door also opens; other categories are
			// ignored.
			ObjectInfo info = GetObjectInfo(id);
			switch(info.Category)
			{
			case ObjectCategory.Table:
			case ObjectCategory.Chair:
			case ObjectCategory.Stove:
			case ObjectCategory.Distribution:
			case ObjectCategory.Saving:
			case ObjectCategory.Trophy:
				InteriorLayer.SetObjectIDByGrid(id, grid, direction, 0);
				break;
			case ObjectCategory.Door:
				InteriorLayer.SetObjectIDByGrid(id, grid, direction, 0);
				InteriorLayer.OpenDoor();
				break;
			}
		}

		// Target
		public CharacterObject DisposeCharacter(uint index, uint characterId, Grid grid, AnimationType animationType)
		{
			// Returns null, and skips positioning, when the interior layer spawns nothing for this
			// index.
			CharacterObject spawned = InteriorLayer.DisposeCharacter(index, characterId, 0); 
			
			if(spawned != null)
			{
				Vector3 localPos = FloorLayer.GetObjLocalPosByGrid(grid);
				// 해당 캐릭터 오브젝트 소팅값이 완료되어 순차적 배치 이후 실행이 필요함
				localPos.z += -0.0005f;
				spawned.SetCurrentGrid(grid);
				spawned.SetLocalPos(localPos);
				// The animation starts on the next frame through the coroutine helper, after grid
				// and position are set in this frame.
				Single.Coroutine.NextFrame(()=> spawned.SetAnimation(animationType));
			}

			return spawned;
		}

		public void ReleaseCharacter(uint index)
		{
			InteriorLayer.RestoreCharacterByIndex(index);
		}

		public void DisposeUtencil(Grid grid, int utencilType)
		{
			InteriorLayer.SetUtencilObject(grid, utencilType);
		}

		public void ReleaseUtencil(Grid grid)
		{
			InteriorLayer.ReleaseUtencilObject(grid);
		}

		public void ReleaseRecipe(Grid grid)
		{
			InteriorLayer.ReleaseRecipeObject(grid);
		}

		public void DisposeRecipe(Grid grid, uint recipeId)
		{
			InteriorLayer.SetRecipeObject(grid, recipeId);
		}

		public void AttachRecipe(uint characterIndex, uint recipeId)
		{
			// The exception is thrown only when SelectServerSetting.m_Exception is set; otherwise
			// the character, even if null, is passed on to the interior layer.
			CharacterObject character = InteriorLayer.GetCharacterObjectByIndex(characterIndex);
			if(character == null && SelectServerSetting.m_Exception)
			{
				throw new System.Exception("[TutorialLayerMnager - AttachRecipe] CharacterObject Is NULL");
			}
			InteriorLayer.AttachRecipe(character, recipeId);
		}

		public void DetachRecipe(uint characterIndex)
		{
			CharacterObject character = InteriorLayer.GetCharacterObjectByIndex(characterIndex);
			if(character == null && SelectServerSetting.m_Exception)
			{
				throw new System.Exception("[TutorialLayerMnager - DetachRecipe] CharacterObject Is NULL");
			}
			InteriorLayer.DetachRecipe(character);
		}
		
		/// <summary>
		/// Shows or hides the grid guider; when shown it moves to the interior layer's position for
		/// the cell, at z -39.
		/// </summary>
		public void DisposeGridGuide(Grid grid, bool visivle)
		{
			Single.TutorialLayer.GridGuider.gameObject.SetActive(visivle);

			if(!visivle) return;

			Vector2 pos = InteriorLayer.GetObjLocalPosByGrid(grid);
			Single.TutorialLayer.GridGuider.SetLocalPosition(new Vector3(pos.x, pos.y, -39f));
		}

		/// <summary>
		/// A missing table entry throws only when SelectServerSetting.m_Exception is set, and
		/// otherwise null is returned.
		/// </summary>
		private ObjectInfo GetObjectInfo(uint id)
		{
			ObjectInfo info = Single.Table.GetObjectInfo(id);
			if(info == null && SelectServerSetting.m_Exception)
			{
				throw new System.Exception("[TutorialLayerManager - GetObjectInfo] Not Found ObjectInfo ID = " + id);
			}

			return info;
		}

		// 레이어들의 Basic Grid 설정
		private void InitializeGridSize(Grid gridSize)
		{
			// Interior, floor and wall layers take the full grid; island and deco take only the X
			// count.
			InteriorLayer.SetGridSize(gridSize);
			FloorLayer.SetGridSize(gridSize);
			IslandLayer.SetIslandGridSize(gridSize.X);
			DecoLayer.SetDecoGridSize(gridSize.X);
			WallLayer.SetGridSize(GridSize);
		}
		#endregion

		// 나만의 식당 레이아웃 화면 세팅 6x6
		private void DisposeBasicLayer()
		{
			// Fixed IDs for the shared restaurant layout; a repeated ID such as 79000780 at (4,2)
			// and (4,3) makes separate copies.
			DisposeEnvironment(19000010); // grass
			DisposeEnvironment(29024000); // sky_night
			DisposeEnvironment(39000030);
			DisposeEnvironment(149002240); // 무인 계산대 10010121
			DisposeEnvironment(159002250); // 딸기 피규어 10010131

			DisposeObject(69000040, new Grid(0, 0), 			ObjectDirection.Empty);
			DisposeObject(79000780, new Grid(4, 2), 			ObjectDirection.Front_Left);
			DisposeObject(79000780, new Grid(4, 3), 			ObjectDirection.Front_Left);
			DisposeObject(89001060, new Grid(3, 2), 			ObjectDirection.Front_Left);
			DisposeObject(89001060, new Grid(3, 3), 			ObjectDirection.Front_Left);
			DisposeObject(99000070, new Grid(3, 0), 			ObjectDirection.Front_Right);
			DisposeObject(99000070, new Grid(4, 0), 			ObjectDirection.Front_Right);
			DisposeObject(109000080, new Grid(0, 2), 			ObjectDirection.Front_Left);
			DisposeObject(109000080, new Grid(0, 3), 			ObjectDirection.Front_Left);
			DisposeObject(119000090, new Grid(0, 4), 			ObjectDirection.Front_Left);

			// Character slot 1 is kept as Chef so ShowChef can toggle it during the ground effect.
			Chef = DisposeCharacter(1, 20010, new Grid(1, 0), AnimationType.FR_Idle);
		}
		
		// 나만의 식당 레이아웃 화면 세팅 6x6 테이블,난로 점원 오른쪽 아래방향 추가
		private void DisposeExtraLayer()
		{
			// Extends the basic layout's two object rows by one cell each: 79000780 to (4,4) and
			// 89001060 to (3,4).
			DisposeObject(79000780, new Grid(4, 4), 			ObjectDirection.Front_Left);
			DisposeObject(89001060, new Grid(3, 4), 			ObjectDirection.Front_Left);
		}

		// 마이룸
		private void DisposeMyRoomLayer()
		{
			// SetSkyID returns early when the sky ID is already 0, and in that case the
			// underground sky is not switched on.
			SkyLayer.SetSkyID(0, true);
			EnvironmentLayer.SetEnvironmentID(0);
			DisposeEnvironment(39000030); // 뒤쪽 풀
			DisposeEnvironment(19002460);  // 기존에 있던거에서 nine모양 바뀐 스노우
			WallLayer.SetWallID(169002340); // 기존의 벽지기구나

			// Marks the user as on floor BFloor1 and shows the warp.
			DisposeWarpLayer(true, Cook2Network.CobjectLocation.BFloor1); //지하층
			// Turned on last, because an island-category ID given to DisposeEnvironment switches
			// the under object off.
			IslandLayer.UnderObject.gameObject.SetActive(true);
		}
		
		private void DisposeUtencilLayer()
		{
			// The null check throws only when SelectServerSetting.m_Exception is set.
			RecipeData recipeData = CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData;
			if(recipeData == null && SelectServerSetting.m_Exception)
			{
				throw new System.Exception("[TutorialLayerManager - DisposeUtencilLayer] RecipeData Is Null!!");
			}

			// Utensil type is cast to int for the interior layer and placed on cell (3,0).
			DisposeUtencil(new Grid(3, 0), (int)recipeData.utensilType);
		}

		private void DisposeFoodLayer()
		{
			DisposeRecipe(new Grid(0, 2), ((uint)CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.id));
		}
		
		private void DisposePecoriLayer()
		{
			// Pecori takes character slot 4 at cell (0,0), facing front-left.
			DisposeCharacter(4, Single.Tutorial.PECORI_ID, new Grid(0, 0), AnimationType.FL_Idle);
		}

		// 마이룸 지하가 있을경우 내려가겠구나...
		public void DisposeWarpLayer(bool visible, Cook2Network.CobjectLocation location)
		{
			// The user's floor is written even when DecoLayer is null; only the warp visibility
			// depends on it.
			Single.User.m_eCurFloor = location;
			if(DecoLayer != null)
			{
				DecoLayer.SetWarpVisible(visible);
			}
		}

		public void MoveCharacter(uint index, Grid target, System.Action complete)
		{
			// Converts the target cell to a floor-layer local position, then hands it, the cell
			// and the callback to the character's tutorial move.
			CharacterObject character = InteriorLayer.GetCharacterObjectByIndex(index);

			if(character == null && SelectServerSetting.m_Exception)
			{
				throw new System.Exception("[TutorialLayerMnager - MoveCharacter] CharacterObject Is NULL");
			}

			Vector3 temp = FloorLayer.GetObjLocalPosByGrid(target);

			character.TutorialMovePosition(temp, target, complete);
		}

		// 줌이 바뀔 때 카메라 기준으로 해서 좌표 바꿔주기
		public Vector2 RevisionPositionByZoom(Vector2 originPos)
		{
			Vector2 vector = new Vector2(0, 0);
			// Example: orthographic size 720 gives a factor of 2, so point (100, 50) with the
			// layer at the origin becomes (50, 25); the layer's local position is added before
			// dividing.
			float cameraY = Camera.main.orthographicSize / 360.0f;

			Vector2 parentPos = Single.TutorialLayer.transform.localPosition;
			vector.x = (originPos.x + parentPos.x) / cameraY;
			vector.y = (originPos.y + parentPos.y) / cameraY;

			return vector;
		}

		/// <summary>
		/// x and y pick the animation names: 6 and 6 play 6x6_start once, then 6x6_loop two seconds
		/// later. The whole call does nothing when TileGrid is null.
		/// </summary>
		public void ShowLayoutGroundEffect(bool showEffect, int x = 0, int y = 0)
		{
			// 액션이펙트 켜고 끄는기능 추가
			if (TileGrid != null)
			{
				if (showEffect)
				{
					TileGrid.gameObject.SetActive(showEffect);
					// The skeleton is initialized again before the start animation is set on track
					// 0.
					TileGrid.m_skeletonAnimation.Initialize(true);
					TileGrid.m_skeletonAnimation.state.SetAnimation(0, string.Format("{0}x{1}_start", x, y), false);
					m_groundAnimationLoop = SetLayoutGroundAnimationLoop(x, y);
					StartCoroutine(m_groundAnimationLoop);
					// The chef is hidden while the effect shows and shown again when it is turned
					// off.
					ShowChef(false);
				}
				else
				{
					if (m_groundAnimationLoop != null)
					{
						// Stopping the stored coroutine keeps the loop animation from being set
						// after the tracks are cleared.
						StopCoroutine(m_groundAnimationLoop);
						m_groundAnimationLoop = null;
					}

					TileGrid.m_skeletonAnimation.state.ClearTracks();
					TileGrid.gameObject.SetActive(showEffect);
					ShowChef(true);
				}
			}
		}

		// 시작을 보여주고, loop애니메이션을 보여주는 함수
		IEnumerator SetLayoutGroundAnimationLoop(int x, int y)
		{
			// Waits two seconds of scaled time, then checks TileGrid and its skeleton state again,
			// since they may have changed in the meantime, before looping track 0.
			yield return new WaitForSeconds(2.0f);
			if (TileGrid != null && TileGrid.m_skeletonAnimation != null && TileGrid.m_skeletonAnimation.state != null)
			{
				TileGrid.m_skeletonAnimation.state.SetAnimation(0, string.Format("{0}x{1}_loop", x, y), true);
			}
		}
	}
}
