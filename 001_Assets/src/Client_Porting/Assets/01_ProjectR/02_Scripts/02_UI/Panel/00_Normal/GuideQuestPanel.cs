/*
 * Runs a guide sequence by walking a list of guide entries one at a time, with
 * m_currentViewerIndex as the shared cursor. A ButtonGuideInfo entry attaches a looping Spine
 * arrow to a HUD button, a restaurant object or a town world-map icon, then waits for a "continue"
 * event from GuideQuestManager and re-dispatches it as "complete" or "cancel" without advancing. A
 * CommonGuideInfo entry borrows a pooled effect, places it from normalized coordinates and
 * advances when the effect's callback runs. A PecoriGuideInfo entry opens the Scripter and
 * advances when the block button is selected. When the cursor passes the end of the list the panel
 * dispatches "complete". SetGuideViewerInfoList has to run before BringIn for any step to start,
 * and Dismiss returns borrowed effects to the pool and pulls the arrows back under the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine;
using Cook2;
using Cook2.Town;

/**
 * @file
 * @brief 가이드 퀘스트 패널.
 */
public class GuideQuestPanel
	: BasePanel
{
	#region Constants

	/** PECORI 텍스트를 여는 시간 */
	private const float TIME_FOR_PRCORI_TEXT = 2f;

	/** 방향. 우하->좌상 */
	private const string DIRECTION_FL = "fl_loop";

	/** 방향. 우상->좌하 */
	private const string DIRECTION_FR = "fr_loop";

	/** 방향. 좌상->우하 */
	private const string DIRECTION_RR = "rr_loop";

	/** 방향. 좌하->우상 */
	private const string DIRECTION_RL = "rl_loop";

	/** 방향. 우하->좌상. 제목 */
	private const string DIRECTION_FL_SHORT = "fl";

	/** 방향. 우상->좌하. 제목 */
	private const string DIRECTION_FR_SHORT = "fr";

	/** 방향. 좌상->우하. 제목 */
	private const string DIRECTION_RR_SHORT = "rr";

	/** 방향. 좌하->우상. 제목 */
	private const string DIRECTION_RL_SHORT = "rl";

	#endregion // Constants

	#region Fields

	/** 스파인 미니언 */
	public SpineUI					Spine_ArrowForUI				= null;

	/** 스파인 미니언 */
	public SkeletonAnimation		Spine_ArrowForRestaurantObj		= null;

	/** 스파인 미니언 */
	public SkeletonAnimation		Spine_ArrowForTownObj			= null;

	/** 이펙트 배경 컨테이너 */
	public GameObject				Container_Effects				= null;

	/** 가이드 퀘스트 스크립터 */
	public GuideQuestPecoriScripter	Scripter						= null;

	/** 블록 버튼 */
	public BaseUIButton				Button_Block					= null;

	/** 현재 가이드 뷰어 인덱스 */
	private	int						m_currentViewerIndex			= 0;

	/** 가이드 뷰어 정보 리스트 */
	private	List<IGuideViewerInfo>	m_guideViewerInfoList			= null;

	/** 이펙트를 쓸 수 있는 유니크한 인스턴스들 */
	private	List<SpineUI>			m_spineEffectList				= new List<SpineUI>();

	/** UI 재생용 이펙트 리스트 */
	private	List<SpineUI>			m_usingEffectList				= new List<SpineUI>();

	#endregion // Fields

	#region Methods

	/// <summary>
	/// Builds the effect pool from the SpineUI components under Container_Effects and hides each
	/// one. It closes the Scripter and loads one shared point skeleton into all three arrows.
	/// Scripter and the three arrows are dereferenced without null checks here, so they must be
	/// assigned before the panel initializes.
	/// </summary>
	protected override void Initialize()
	{
		// 내용 구현 //
		base.Initialize();

		// The cursor starts at the first guide entry. BringIn resets it again on every open.
		m_currentViewerIndex = 0;

		// 이펙트 정보 저장 //
		if (Container_Effects != null)
		{
			// Without the includeInactive argument Unity only returns components on active
			// objects. The loop below deactivates them, so a repeated Initialize would not find
			// them again.
			SpineUI[] spineEffects = Container_Effects.GetComponentsInChildren<SpineUI>();

			if (spineEffects != null)
			{
				for (int i = 0; i < spineEffects.Length; ++i)
				{
					SpineUI spineEffect = spineEffects[i];
					// Every collected effect goes into the free pool. processGuideViewer takes
					// effects from index 0 and Dismiss puts them back at the end.
					m_spineEffectList.Add(spineEffect);
					// Pooled effects stay hidden until a CommonGuideInfo step takes one.
					spineEffect.gameObject.SetActive(false);
				}
			}
		}		

		// 스크립터 끄기 //
		Scripter.Dismiss();

		// 모든 이펙트를 초기화 및 데이터 넣기 //
		SkeletonDataAsset skeletonDataAsset = Single.Resource.GetSkeleton( "Effect/UI/Ef_point" );
		// The same asset is shared by the restaurant, town and UI arrows. It is assigned before
		// the Initialize calls below so that they build from it.
		Spine_ArrowForRestaurantObj.skeletonDataAsset						= skeletonDataAsset;
		Spine_ArrowForTownObj.skeletonDataAsset								= skeletonDataAsset;
		Spine_ArrowForUI.GetSkeletonGraphic().skeletonDataAsset				= skeletonDataAsset;
		
		// Passing true makes spine-unity rebuild the skeleton from the asset just assigned, even
		// if this component was already initialized.
		Spine_ArrowForRestaurantObj.Initialize( true );
		Spine_ArrowForTownObj.Initialize( true );
		Spine_ArrowForUI.GetSkeletonGraphic().Initialize( true );
	}

	/// <summary>
	/// Opens the panel and starts the sequence from entry 0. The block button and all three arrows
	/// are hidden first, so nothing from a previous run is left visible.
	/// </summary>
	public override void BringIn(System.Action onClose = null)
	{
		// Stored for BasePanel to use on close. A later BringIn replaces it.
		OnClose							= onClose;

		// 버튼 블록은 무조건 끄기 //
		if (Button_Block != null)
			Button_Block.gameObject.SetActive(false);

		// 하이라이트 끄기 //
		if (Spine_ArrowForUI != null)
			Spine_ArrowForUI.gameObject.SetActive(false);

		// The world-space arrows are hidden here too, even though Dismiss only hides an arrow it
		// has to reparent.
		if (Spine_ArrowForRestaurantObj != null)
			Spine_ArrowForRestaurantObj.gameObject.SetActive(false);

		if (Spine_ArrowForTownObj != null)
			Spine_ArrowForTownObj.gameObject.SetActive(false);

		//열기 //
		ForcedOpen();

		// 처리 들어가기 //
		m_currentViewerIndex = 0;
		// With a null or empty list no step runs and no "complete" is dispatched. The panel simply
		// stays open.
		if (m_guideViewerInfoList != null && 0 < m_guideViewerInfoList.Count)
			processGuideViewer();
	}

	/// <summary>
	/// Returns every effect still in use to the free pool, moves any arrow that is attached
	/// elsewhere back under this panel, then force-closes the panel.
	/// </summary>
	public override void Dismiss()
	{
        // Effects enter m_usingEffectList only through the completion delegate of a
        // CommonGuideInfo step.
        if (m_usingEffectList != null)
        {
            // Each pass removes the first element, so the loop ends when the list is empty. A null
            // entry is dropped rather than pooled.
            while (0 < m_usingEffectList.Count)
            {
                // Example: if the list holds [A, B], A is moved to the pool first, then B, which
                // leaves the list empty.
                SpineUI spineEffect = m_usingEffectList[0];
                m_usingEffectList.Remove(spineEffect);
                
                if (spineEffect != null)
                {
                    // The position is cleared so the next CommonGuideInfo step can set its own.
                    // The effect is hidden to match the state Initialize leaves pooled effects in.
                    spineEffect.transform.localPosition = Vector3.zero;
                    spineEffect.gameObject.SetActive(false);

                    // Recreates the pool if it was ever set to null, so returned effects are not
                    // lost.
                    if (m_spineEffectList == null)
                        m_spineEffectList = new List<SpineUI>();

                    m_spineEffectList.Add(spineEffect);
                }
            }
        }

        // 부모를 돌려놔 주기 //
        if (Spine_ArrowForUI != null && Spine_ArrowForUI.transform.parent.Equals(transform) == false)
        {
            // SetParent keeps the world position by default, so the local position is zeroed right
            // after.
            Spine_ArrowForUI.transform.SetParent(transform);
            Spine_ArrowForUI.transform.localPosition = Vector3.zero;
            Spine_ArrowForUI.gameObject.SetActive(false);
        }

        if (Spine_ArrowForRestaurantObj != null && Spine_ArrowForRestaurantObj.transform.parent.Equals(transform) == false)
        {
            // Assigning parent also keeps the world position, which is why localPosition is reset
            // on the next line.
            Spine_ArrowForRestaurantObj.transform.parent = transform;
            Spine_ArrowForRestaurantObj.transform.localPosition = Vector3.zero;
            Spine_ArrowForRestaurantObj.gameObject.SetActive(false);
        }

        if (Spine_ArrowForTownObj != null && Spine_ArrowForTownObj.transform.parent.Equals(transform) == false)
        {
            // The town arrow may be parked on a world-map icon, so it gets the same return as the
            // restaurant arrow.
            Spine_ArrowForTownObj.transform.parent = transform;
            Spine_ArrowForTownObj.transform.localPosition = Vector3.zero;
            Spine_ArrowForTownObj.gameObject.SetActive(false);
        }

        DorsarioDebugger.Log("Close GuideQuestPanel");

        // Runs only after all effects and arrows have been returned.
        ForcedClose(true);
	}

	/// <summary>
	/// Stores the caller's list reference without copying it. Later changes to that list are seen
	/// by processGuideViewer, and BringIn only starts if the list has entries.
	/// </summary>
	public void SetGuideViewerInfoList(List<IGuideViewerInfo> _infoList)
	{
		m_guideViewerInfoList = _infoList;
	}

	/// <summary>
	/// Runs the entry at m_currentViewerIndex, or dispatches "complete" once the index is past the
	/// end. CommonGuideInfo and PecoriGuideInfo advance later through callbacks that increment the
	/// index and call back here. ButtonGuideInfo never advances and ends in "complete" or "cancel"
	/// through onContinueGuideQuest. An entry of any other type does nothing and leaves the index
	/// unchanged.
	/// </summary>
	private void processGuideViewer()
	{
		// Example: with 3 entries, index 3 fails the last test and falls through to "complete".
		if (m_guideViewerInfoList != null && 0 < m_guideViewerInfoList.Count && m_currentViewerIndex < m_guideViewerInfoList.Count)
		{
			// The entry type picks one of the three branches below.
			IGuideViewerInfo viewerInfo = m_guideViewerInfoList[m_currentViewerIndex];

			// 버튼 가이드 정보 //
			if (viewerInfo is ButtonGuideInfo)
			{
				// 버튼을 누를 수 있도록 만든다.
				if (Button_Block.gameObject.activeInHierarchy == true)
					Button_Block.gameObject.SetActive(false);

				// 이 시점에서 계속 가능하도록 하기.
				GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);

				// By this point the block button is off and onContinueGuideQuest is registered,
				// even if no arrow ends up shown below.
				ButtonGuideInfo buttonGuideInfo = viewerInfo as ButtonGuideInfo;

				// Stays empty when Direction is not one of the four handled values, and then the
				// whole button switch is skipped.
				string direction = string.Empty;

				// 방향 처리 //
				switch (buttonGuideInfo.Direction)
				{
				// Each ObjectDirection maps to one of the looping clip names in the constants.
				case ObjectDirection.Front_Left:
					direction = DIRECTION_FL;
					break;

				case ObjectDirection.Front_Right:
					direction = DIRECTION_FR;
					break;

				case ObjectDirection.Rear_Right:
					direction = DIRECTION_RR;
					break;

				case ObjectDirection.Rear_Left:
					direction = DIRECTION_RL;
					break;
				}

				// The switch below runs only when a clip name was found.
				if (string.IsNullOrEmpty(direction) == false)
				{
					// Each case acts only in the scene it names. In any other scene it does
					// nothing, apart from the Town-scene shortcut of Obj_TownSign.
					switch (buttonGuideInfo.ButtonType)
					{
					// 프로필 //
					case eButtonType.HUD_Profile:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The second delegate resets the UI skeleton to its setup pose. It is
							// passed here the same way in every UI arrow case.
							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							// With worldPositionStays left at its default, reparenting keeps the
							// world transform and changes the local position and scale to match.
							// That is why both are reset after every reparent in the UI cases.
							Spine_ArrowForUI.transform.SetParent(Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_UserInfoView.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						} 						
						// Outside the Restaurant scene no arrow is shown, but the "continue"
						// listener added above stays registered.
						break;

					// 열기 버튼 //
					case eButtonType.LQuickmenu:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// 패널이 열려있으면 그냥 넘어감.
							if (Single.UIPanel.IsOpenedPanel())
							{
								// Another panel is already open, so the step is reported as
								// "cancel" instead of pointing at the quick-menu button.
								DispatchEvent(new BaseEvent("cancel", this));
							}
							// 이미 열려있으면 바로 넘어가도록 함.
							else if (Single.UIRestaurant.IsOpenedLeftQuickMenu())
							{
								// The quick menu is already open, so the step counts as done at
								// once and no arrow is shown.
								DispatchEvent(new BaseEvent("complete", this));
							}
							else
							{
								// This case starts the animation before reparenting, while most
								// other UI cases reparent first and start the animation last.
								Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

								Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_Open.transform);
								Spine_ArrowForUI.transform.localPosition = Vector3.zero;

								// 스케일 바로잡기 //
								if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

								Spine_ArrowForUI.gameObject.SetActive(true);

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}							
						}
						break;

					// 메인 메뉴 버튼 //
					case eButtonType.RMainmenu:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// 이미 열려있다면 그냥 넘어가기.
							if (Single.UIRestaurant.IsOpenedMainMenu())
							{
								// The main menu is already open, so "complete" is dispatched
								// straight away with no arrow.
								DispatchEvent(new BaseEvent("complete", this));		
							}
							else
							{
								// The arrow is centred on the main menu button itself, not on an
								// entry inside the menu.
								Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Button_Main.transform);
								Spine_ArrowForUI.transform.localPosition = Vector3.zero;

								// 스케일 바로잡기 //
								if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

								Spine_ArrowForUI.gameObject.SetActive(true);

								Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}							
						}
						break;

					// 아카데미 버튼 //
					case eButtonType.LQuick_AcademyButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The LQuick_* cases attach the arrow to buttons under
							// MenuLeftBottom_Main. They do not check whether the quick menu is
							// open.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_Composition.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 챌린지 버튼 //
					case eButtonType.LQuick_ChallengeButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Same pattern as the academy case, but targeting Button_Challenge.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_Challenge.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 퀘스트 //
					case eButtonType.LQuick_QuestButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Quest. The arrow is shown before its loop starts, as
							// in the cases after it.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_Quest.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 가챠 //
					case eButtonType.LQuick_GachaButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Gacha under the left-bottom menu.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_Gacha.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;
							
							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForUI.gameObject.SetActive(true);
							
							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );
							
							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 이벤트 //
					case eButtonType.LQuick_EventButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The LQuick_EventButton type points at Button_EventHunter.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.Button_EventHunter.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 배치 버튼 //
					case eButtonType.RMain_LayoutButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_* cases attach the arrow to buttons under Menu_Main.
							// Unlike RMainmenu, they do not check whether that menu is open.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Layout.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 레시피 창고 버튼 //
					case eButtonType.RMain_RecipeStorageButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_RecipeStorage under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_RecipeStorage.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 도감 버튼 //
					case eButtonType.RMain_CollectionButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Collection under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Collection.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 상점 버튼 //
					case eButtonType.RMain_ShopButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Shop under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Shop.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 마이룸 버튼 //
					case eButtonType.RMain_MyroomButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Myroom under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Myroom.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 마을 버튼 //
					case eButtonType.RMain_TownButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_TownButton type points at Button_Village.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Village.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 헤드 헌팅 버튼 //
					case eButtonType.RMain_HeadHuntingServiceButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_HeadHuntingServiceButton type points at
							// Button_HeadHunting.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_HeadHunting.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 친구 버튼 //
					case eButtonType.RMain_FriendButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Friend under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Friend.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 메일박스 버튼 //
					case eButtonType.RMain_MailBoxButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_MailBoxButton type points at Button_Post.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Post.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 채팅 버튼 //
					case eButtonType.RMain_ChatButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Targets Button_Chat under Menu_Main.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Chat.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 공지사항 버튼 //
					case eButtonType.RMain_NoticeButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_NoticeButton type points at Button_Notification.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_Notification.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 옵션 버튼 //
					case eButtonType.RMain_OptionButton:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The RMain_OptionButton type points at Button_ETC.
							Spine_ArrowForUI.transform.SetParent(Single.UIRestaurant.Indicator_MainUI.Menu_Main.Button_ETC.transform);
							Spine_ArrowForUI.transform.localPosition = Vector3.zero;

							// 스케일 바로잡기 //
							if (Spine_ArrowForUI.transform.localScale.Equals(new Vector3(1f, 1f, 1f)) == false) Spine_ArrowForUI.transform.localScale = new Vector3(1f, 1f, 1f);

							Spine_ArrowForUI.gameObject.SetActive(true);

							Spine_ArrowForUI.PlayAnimationLoop( direction, delegate { Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, null );

							if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
								GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
						}
						break;

					// 화로 //
					case eButtonType.Obj_Stove:
						{
							// 레스토랑에서만 동작하도록 하기.
							if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && LayerManager.Instance != null)
							{
								// Only the first empty stove in the interior layer is marked. The
								// check above requires LayerManager.Instance to be non-null before
								// this call.
								List<BaseObject> emptyStoveList = LayerManager.Instance.getInteriorLayer().GetEmptyStoveList();

								// With no empty stove no arrow appears, but the "continue"
								// listener from the top of the branch is still registered.
								if (0 < emptyStoveList.Count)
								{
									// The Start handler is added before SetAnimation so that it
									// fires for this clip. It unsubscribes itself on the first
									// start, so each case adds one single-use reset.
									Spine_ArrowForRestaurantObj.state.Start		+= onStartSpineAnimationForRestaurant;
									Spine_ArrowForRestaurantObj.state.SetAnimation(0, direction, true);

									// Assigning parent keeps the world position, so the local
									// position is set explicitly on the next lines.
									Spine_ArrowForRestaurantObj.transform.parent = emptyStoveList[0].transform;

									Vector3 tempPosition			= Vector3.zero;
									// The arrow sits at the target's origin, offset by -50 on
									// local z.
									tempPosition.z					= -50f;
									Spine_ArrowForRestaurantObj.transform.localPosition	= tempPosition;

									Spine_ArrowForRestaurantObj.gameObject.SetActive(true);

                                    // The restaurant-object arrow is kept at local scale (100,
                                    // 100, 1), while the UI arrows are reset to 1.
                                    if(Spine_ArrowForRestaurantObj.transform.localScale.Equals(new Vector3(100f, 100f, 1f))==false)
                                        Spine_ArrowForRestaurantObj.transform.localScale		= new Vector3(100f, 100f, 1f);

									if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
										GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
								}
							}
						}
						break;

					// 셰프 //
					case eButtonType.Obj_Chef:
						{
							// 레스토랑에서만 동작하도록 하기.
							if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant) && CharacterManager.Instance.GetCharacterByType(CharacterType.Chef) != null)
							{
								Spine_ArrowForRestaurantObj.state.Start		+= onStartSpineAnimationForRestaurant;
								Spine_ArrowForRestaurantObj.state.SetAnimation(0, direction, true);

								// The arrow becomes a child of the chef, so it follows the chef's
								// transform from then on.
								Spine_ArrowForRestaurantObj.transform.parent = CharacterManager.Instance.GetCharacterByType(CharacterType.Chef).transform;

								Vector3 tempPosition			= Vector3.zero;
								tempPosition.z					= -50f;
								Spine_ArrowForRestaurantObj.transform.localPosition	= tempPosition;

								Spine_ArrowForRestaurantObj.gameObject.SetActive(true);

                                if (Spine_ArrowForRestaurantObj.transform.localScale.Equals(new Vector3(100f, 100f, 1f)) == false)
                                    Spine_ArrowForRestaurantObj.transform.localScale		= new Vector3(100f, 100f, 1f);

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}
						}
						break;

					// 마을 간판 //
					case eButtonType.Obj_TownSign:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// The Deco layer is cast with as. The variable name is reused, but
							// here it holds the layer's SignObject.
							BaseObject emptyStove			= (LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer).SignObject;
						
							// Without a sign object no arrow is shown, and the step still waits on
							// "continue".
							if (emptyStove != null)
							{
								Spine_ArrowForRestaurantObj.state.Start		+= onStartSpineAnimationForRestaurant;
								Spine_ArrowForRestaurantObj.state.SetAnimation(0, direction, true);

								Spine_ArrowForRestaurantObj.transform.parent = emptyStove.transform;

								Vector3 tempPosition			= Vector3.zero;
								tempPosition.z					= -50f;
								Spine_ArrowForRestaurantObj.transform.localPosition	= tempPosition;

									Spine_ArrowForRestaurantObj.gameObject.SetActive(true);

                                    if (Spine_ArrowForRestaurantObj.transform.localScale.Equals(new Vector3(100f, 100f, 1f)) == false)
                                        Spine_ArrowForRestaurantObj.transform.localScale		= new Vector3(100f, 100f, 1f);

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}
						}
						else if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							DispatchEvent(new BaseEvent("complete", this));
						}
						break;

					// 우편함 버튼 //
					case eButtonType.Obj_MailBox:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Same flow as the sign case, but targeting the Deco layer's
							// MailBoxObject.
							BaseObject emptyStove			= (LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer).MailBoxObject;;

							if (emptyStove != null)
							{
								Spine_ArrowForRestaurantObj.state.Start		+= onStartSpineAnimationForRestaurant;
								Spine_ArrowForRestaurantObj.state.SetAnimation(0, direction, true);

								Spine_ArrowForRestaurantObj.transform.parent = emptyStove.transform;
								
								Vector3 tempPosition			= Vector3.zero;
								tempPosition.z					= -50f;
								Spine_ArrowForRestaurantObj.transform.localPosition	= tempPosition;
								
								Spine_ArrowForRestaurantObj.gameObject.SetActive(true);
								
                                if (Spine_ArrowForRestaurantObj.transform.localScale.Equals(new Vector3(100f, 100f, 1f)) == false)
                                    Spine_ArrowForRestaurantObj.transform.localScale		= new Vector3(100f, 100f, 1f);

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}
						}
						break;
						
					// 마이룸 이동 //
					case eButtonType.Obj_Myroom:
						// 레스토랑에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Restaurant))
						{
							// Same flow, targeting the Deco layer's WarpObject.
							BaseObject emptyStove			= (LayerManager.Instance.getLayerByCategory(LayerCategory.Deco) as DecoLayer).WarpObject;;
						
							if (emptyStove != null)
							{
								Spine_ArrowForRestaurantObj.state.Start		+= onStartSpineAnimationForRestaurant;
								Spine_ArrowForRestaurantObj.state.SetAnimation(0, direction, true);

								Spine_ArrowForRestaurantObj.transform.parent = emptyStove.transform;

								Vector3 tempPosition			= Vector3.zero;
								tempPosition.z					= -50f;
								Spine_ArrowForRestaurantObj.transform.localPosition	= tempPosition;

								Spine_ArrowForRestaurantObj.gameObject.SetActive(true);

								if(Spine_ArrowForRestaurantObj.transform.localScale.Equals(new Vector3(100f, 100f, 1f))==false)
									Spine_ArrowForRestaurantObj.transform.localScale		= new Vector3(100f, 100f, 1f);

								if (GuideQuestManager.Instance.HasEventListener("continue", onContinueGuideQuest) == false)
									GuideQuestManager.Instance.AddEventListener("continue", onContinueGuideQuest);
							}
						}
						break;

					// 마을 - 농장 //
					case eButtonType.Town_Farm:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							// The town cases use the town arrow with the same single-use Start
							// reset. They do not add the "continue" listener again beyond the one
							// registered at the top of the branch.
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);

							// The world-map step is fetched and cast with as. The arrow is
							// parented to its farmIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).farmIcon;

							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;;

							// The town arrow's local scale is reset on every use, without the
							// equality check used in the UI cases.
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);

							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 목장 //
					case eButtonType.Town_Ranch:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// Same flow as the farm case, on ranchIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).ranchIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);;
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 숲 //
					case eButtonType.Town_Forest:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// Same flow, on forestIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).forestIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);;
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 낚시장 //
					case eButtonType.Town_Fishing:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// Same flow, on fishingIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).fishingIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 광산 //
					case eButtonType.Town_Mine:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// Same flow, on mineIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).mineIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 피요피 상점 //
					case eButtonType.Town_PiyopiShop:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// The Town_PiyopiShop type attaches to shopIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).shopIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 드림 아카데미 //
					case eButtonType.Town_Academy:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// Same flow, on academyIcon.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).academyIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;

					// 마을 - 마을 창고 //
					case eButtonType.Town_TownStorage:
						// 마을에서만 동작하도록 하기.
						if (Single.Scene.GetCurrentScene().Equals(eSceneType.Town))
						{
							Spine_ArrowForTownObj.state.Start		+= onStartSpineAnimationForTown;
							Spine_ArrowForTownObj.state.SetAnimation(0, direction, true);
							
							// The Town_TownStorage type attaches to storageIcon. This is the last
							// town case.
							Spine_ArrowForTownObj.transform.parent = (Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap).storageIcon;
							
							Spine_ArrowForTownObj.transform.localPosition	= Vector3.zero;
							
							Spine_ArrowForTownObj.transform.localScale		= new Vector3(1f, 1f, 1f);
							
							Spine_ArrowForTownObj.gameObject.SetActive(true);
						}
						break;
					}
				}
			}
			// 커먼 가이드 정보 //
			else if (viewerInfo is CommonGuideInfo)
			{
				// 일단 버튼을 활성화 해주기.
				bool isActive = Button_Block.gameObject.activeInHierarchy;
				// CommonGuideInfo and PecoriGuideInfo steps switch the block button on, while
				// button steps switch it off.
				if (isActive.Equals(false))
					Button_Block.gameObject.SetActive(true);

				CommonGuideInfo commonGuideInfo = viewerInfo as CommonGuideInfo;

				Vector3 position						= Vector3.zero;
				// Maps normalized coordinates onto a 1280x720 space centred on the origin, with Y
				// flipped so that 0 is the top. Example: PositionX 0.25 and PositionY 0.25 give x
				// = 1280*0.25-640 = -320 and y = 720*0.75-360 = 180.
				position.x								= 1280f * commonGuideInfo.PositionX - 640f;
				position.y								= 720f * (1f - commonGuideInfo.PositionY) - 360f;
				
				// If the asset is missing or the pool is empty, nothing plays and the index is not
				// advanced.
				SkeletonDataAsset skeletonDataAsset		= Single.Resource.GetResources<SkeletonDataAsset>(commonGuideInfo.ResourceName);
				if (skeletonDataAsset != null && 0 < m_spineEffectList.Count)
				{
					// 이펙트를 넣어 놓기. //
					SpineUI spineEffect					= m_spineEffectList[0];
					// The effect leaves the free pool now. It is tracked in m_usingEffectList only
					// once the last delegate runs.
					m_spineEffectList.Remove(spineEffect);

					// The graphic is re-initialized before SetSpineObject because a pooled
					// instance may still hold an earlier step's skeleton.
					spineEffect.GetSkeletonGraphic().Initialize( true );
					spineEffect.SetSpineObject(skeletonDataAsset, 0.01f);
					// The position computed above is applied after SetSpineObject.
					spineEffect.transform.localPosition	= position;

					// 애니매이션 재생 후 같은 애니매이션이 발생되었을 때 처리 되지 않는 경우가 있다.
					spineEffect.PlayAnimationLoop(commonGuideInfo.ClipName, delegate { spineEffect.GetSkeletonGraphic().Skeleton.SetToSetupPose(); }, delegate { m_usingEffectList.Add(spineEffect); m_currentViewerIndex++; processGuideViewer();});
				}
			}

			// 페코리 가이드 정보 //
			else if (viewerInfo is PecoriGuideInfo)
			{
				// 일단 버튼을 활성화 해주기.
				bool isActive = Button_Block.gameObject.activeInHierarchy;
				if (isActive.Equals(false))
					Button_Block.gameObject.SetActive(true);

				PecoriGuideInfo pecoriGuideInfo = viewerInfo as PecoriGuideInfo;
				// Front_Left is the fallback when Position matches none of the four short codes.
				ObjectDirection pecoriDirection = ObjectDirection.Front_Left;

				switch (pecoriGuideInfo.Position)
				{
				case DIRECTION_FL_SHORT:
					pecoriDirection = ObjectDirection.Front_Left;
					break;

				case DIRECTION_FR_SHORT:
					pecoriDirection = ObjectDirection.Front_Right;
					break;

				case DIRECTION_RR_SHORT:
					pecoriDirection = ObjectDirection.Rear_Right;
					break;

				case DIRECTION_RL_SHORT:
					pecoriDirection = ObjectDirection.Rear_Left;
					break;
				}

				// The text is looked up by StringID. The block button is handed to the Scripter
				// together with the resource and direction.
				Scripter.SetScriptrtInfo(pecoriGuideInfo.ResourceName, pecoriDirection, Single.Table.GetString(pecoriGuideInfo.StringID), Button_Block);
				// The listener is registered before BringIn, so an "opened" event raised during
				// BringIn is still caught.
				Scripter.AddEventListener("opened", onOpenedScripter);

				// The step advances only after "opened" and then a block button selection, through
				// the two handlers below.
				Scripter.BringIn(null);
			}
		}
		else
		{
			DispatchEvent(new BaseEvent("complete", this));
		}
	}

	/// <summary>
	/// A single-use handler. It detaches itself, then wires the block button only now, so
	/// selections made before the script finished opening do not advance the sequence.
	/// </summary>
	private void onOpenedScripter(BaseEvent _event)
	{
		// 이벤트 처리 해주기 //
		Scripter.RemoveEventListener("opened", onOpenedScripter);

		// 이벤트 걸기 //
		if (Button_Block.HasEventListener("selected", onSelectedBlockButton) == false)
			Button_Block.AddEventListener("selected", onSelectedBlockButton);
	}

	/// <summary>
	/// A single-use handler. It removes its own listener, closes the Scripter and moves on to the
	/// next entry. When the last entry is passed, processGuideViewer dispatches "complete".
	/// </summary>
	private void onSelectedBlockButton(BaseEvent _event)
	{
		// 이벤트 제거해주기 //
		Button_Block.RemoveEventListener("selected", onSelectedBlockButton);

		// 스크립트 닫기 //
		Scripter.Dismiss();

		// 처리 해주기 //
		m_currentViewerIndex++;
		// The next entry may re-arm this listener through another PecoriGuideInfo step.
		processGuideViewer();
	}

	/// <summary>
	/// Finds the dispatcher from the event target, either directly or through a DispatcherObject on
	/// a target GameObject. It then unsubscribes from that event type and advances. If no
	/// dispatcher is found, nothing happens and the index stays put.
	/// </summary>
	private void onCompleteCurrentStep(BaseEvent _event)
	{
		IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;

		// A GameObject target is not an IEventDispatcher itself, so its DispatcherObject component
		// is used instead.
		if (eventDispatcher == null && _event.GetTarget() is GameObject)
			eventDispatcher = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		if (eventDispatcher != null)
		{
			eventDispatcher.RemoveEventListener(_event.GetEventType(), onCompleteCurrentStep);
			m_currentViewerIndex++;
			processGuideViewer();
		}
	}

	/// <summary>
	/// Unsubscribes from whichever dispatcher sent "continue", so one listener registration yields
	/// one dispatch. It reports "complete" while GuideQuestManager.IsValid is true and "cancel"
	/// otherwise, and it does not advance the index.
	/// </summary>
	private void onContinueGuideQuest(BaseEvent _event)
	{
		IEventDispatcher eventDispatcher = _event.GetTarget() as IEventDispatcher;

		if (eventDispatcher != null)
		{
			// If the target is not an IEventDispatcher, the listener stays and nothing is
			// dispatched.
			eventDispatcher.RemoveEventListener(_event.GetEventType(), onContinueGuideQuest);
			// 가이드 퀘스트가 유효하면 complete, 아니면 cancel 이벤트를 날리도록 한다.
			string eventType = "complete";

			if (GuideQuestManager.Instance.IsValid == false)
				eventType = "cancel";

			DorsarioDebugger.Log("onContinueGuideQuest : " + eventType);

			DispatchEvent(new BaseEvent(eventType, this));
		}
	}

	/// <summary>
	/// A single-use Start handler. It removes itself first, then snaps the restaurant arrow's
	/// skeleton to its setup pose as the new looping clip begins.
	/// </summary>
	private void onStartSpineAnimationForRestaurant(Spine.AnimationState _state, int _trackIndex)
	{
		_state.Start				-= onStartSpineAnimationForRestaurant;

		Spine_ArrowForRestaurantObj.Skeleton.SetToSetupPose();
	}

	/// <summary>
	/// The UI-arrow counterpart. It resets the SkeletonGraphic skeleton after unsubscribing.
	/// </summary>
	private void onStartSpineAnimationForUI(Spine.AnimationState _state, int _trackIndex)
	{
		_state.Start				-= onStartSpineAnimationForUI;;

		Spine_ArrowForUI.GetSkeletonGraphic().Skeleton.SetToSetupPose();
	}

	/// <summary>
	/// The town-arrow counterpart, subscribed by every Town_* case before SetAnimation.
	/// </summary>
	private void onStartSpineAnimationForTown(Spine.AnimationState _state, int _trackIndex)
	{
		_state.Start				-= onStartSpineAnimationForTown;;
		
		Spine_ArrowForTownObj.Skeleton.SetToSetupPose();
	}
	#endregion // Methods
}
