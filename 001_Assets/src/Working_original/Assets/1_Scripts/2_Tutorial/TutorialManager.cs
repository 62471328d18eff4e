/*
 * Drives the tutorial's chapter sequence. Start resumes the user's saved chapter, or Welcome_8
 * when it is None or lower, skips stages with no chapter prefab, builds that scene through the
 * layer manager and opens it with GoTo. GoTo closes the open chapter and records the new one in
 * History and on the user. It then opens the step, created from a prefab on first use and cached,
 * or moves on to the next stage. At Complete or later it waits for pending server sends, saves
 * completion and, on success, returns to Login.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Tutorial {
	public class TutorialManager : CKSingleton<TutorialManager>
	{
		public Cook2.Town.ISceneStep CurrentChapter { get; set; }

		/// <summary>
		/// Steps created by GetChapter, keyed by chapter; failed lookups are not cached and are
		/// retried each time.
		/// </summary>
		private Dictionary<Cook2Network.TutorialChapter, Cook2.Town.ISceneStep> ChapterContainer = new Dictionary<Cook2Network.TutorialChapter, Cook2.Town.ISceneStep>();
		/// <summary>
		/// Every stage passed to GoTo is appended, including ones skipped for lacking a step; it is
		/// cleared only in OnInitialize.
		/// </summary>
		public List<Cook2Network.TutorialChapter> History = new List<Cook2Network.TutorialChapter>();

	    public List<UserCharRetentionInfo> ChefList = new List<UserCharRetentionInfo>();
		public List<UserCharRetentionInfo> WaiterList = new List<UserCharRetentionInfo>();

		public ScreenMaskPanel ScreenMaskPanel { get; set; }
		public DialoguePanel DialoguePanel { get; set; }

		// 튜토리얼에 나오는 캐릭터/레시피 ID (Registry 의 튜토리얼 값)
		public readonly uint PECORI_ID = Constants.PECORI;
		public readonly uint GUEST_ID = (uint)Registry.TUTORIAL_GUEST_INDEX;
		public readonly uint WAITER_ID = (uint)Registry.TUTORIAL_WAITER_INDEX;
		public readonly uint POWDER_RECIPE_ID = (uint)Registry.TUTORIAL_POWDER_INDEX;
		public readonly uint NOODLE_RECIPE_ID = (uint)Registry.TUTORIAL_EXTRA_RECIPE_INDEX;

		public override void OnInitialize()
		{
			// Turns background music off and reapplies the volume, then creates the mask and
			// dialogue panels on the global canvas.
			OptionManager.m_EnableBGM = false;
			Single.Audio.SetBGMVolume();

			SetDontDestroy();

			CurrentChapter = null;
			History.Clear();
			ChapterContainer.Clear();
			
			CreateScreenMaskPanel(Single.UIGlobal.m_pGlobalCanvas.transform, Single.UIGlobal.m_pGlobalCanvas.GetComponent<Canvas>());
			CreateDialoguePanel(Single.UIGlobal.m_pGlobalCanvas.transform);
		}
		
		public override void OnFinalize()
		{
			RemoveAllEventListener();

			CurrentChapter = null;
			
			foreach(Cook2.Town.ISceneStep chapter in ChapterContainer.Values)
			{
				// Destroys every cached chapter step before the two panels.
				Destroy(chapter.gameObject);
			}
			ChapterContainer.Clear();

			Destroy(ScreenMaskPanel.gameObject);
			Destroy(DialoguePanel.gameObject);
		}

		public void OnCompleteChapter(Cook2Network.TutorialChapter key)
		{
			// 튜토리얼 끝 : 로그인부터 다시 (서버에 완료 저장된 상태)
			if(key == Cook2Network.TutorialChapter.Complete)
			{
				Single.Scene.GoTo(eSceneType.Login);
			}
		}

		// 튜토리얼 씬 시작 : 유저가 멈춘 챕터의 화면을 깔고 그 챕터부터
		public override void Start()
		{
			base.Start();

			Cook2Network.TutorialChapter chapter = Single.User.m_eCurrentTutorialChapter;
			// Any stored value at or below None falls back to Welcome_8.
			if(chapter <= Cook2Network.TutorialChapter.None)
			{
				chapter = Cook2Network.TutorialChapter.Welcome_8;
			}

			// 챕터가 없는 단계(Welcome_8 등)는 건너뛰고 첫 챕터의 화면부터
			while(chapter < Cook2Network.TutorialChapter.Complete && string.IsNullOrEmpty(GetChapterPrefabName(chapter)))
			{
				// Stops at Complete at the latest, so a user past the last chapter gets
				// Load(Complete), which builds no layout.
				chapter++;
			}

			Single.TutorialLayer.Load(chapter);
			GoTo(chapter);
		}

		// 챕터 바꾸기 : 지금 챕터를 닫고 다음 챕터를 연다 (챕터가 없는 단계는 다음 단계로)
		public void GoTo(Cook2Network.TutorialChapter chapter)
		{
			if(CurrentChapter != null)
			{
				CurrentChapter.Close();
				CurrentChapter = null;
			}

			History.Add(chapter);
			Single.User.m_eCurrentTutorialChapter = chapter;

			// The chapter is saved on the user before this check, so reaching Complete stores it
			// before the save request runs.
			if(chapter >= Cook2Network.TutorialChapter.Complete)
			{
				StartCoroutine(CheckTutorialSave());
				return;
			}

			Cook2.Town.ISceneStep step = GetChapter(chapter);
			if(step == null)
			{
				if(SelectServerSetting.m_ShowLog)
				{
					Debug.LogWarningFormat("[TutorialManager] GoTo({0}) : no chapter, next", chapter);
				}
				// Recursing with chapter + 1 also covers a prefab name that loads no step; the
				// recursion ends once Complete is reached.
				GoTo(chapter + 1);
				return;
			}

			CurrentChapter = step;
			step.Open();
		}

		public Cook2.Town.ISceneStep GetChapter(Cook2Network.TutorialChapter chapter)
		{
			if(ChapterContainer.ContainsKey(chapter) == false)
			{
				string prefabName = GetChapterPrefabName(chapter);
				if(string.IsNullOrEmpty(prefabName))
				{
					return null;
				}

				Cook2.Town.ISceneStep step = Single.Resource.GetObjectComponent<Cook2.Town.ISceneStep>(prefabName);
				if(step == null)
				{
					return null;
				}

				// New steps are parented under the manager and hidden until GoTo opens them.
				step.transform.SetParent(transform);
				step.SetVisible(false);
				ChapterContainer.Add(chapter, step);
			}

			return ChapterContainer[chapter];
		}

		private string GetChapterPrefabName(Cook2Network.TutorialChapter chapter)
		{
			switch(chapter)
			{
			case Cook2Network.TutorialChapter.Input_Name:					return "InputNameChapter";
			case Cook2Network.TutorialChapter.Gacha:						return "GachaChapter";
			case Cook2Network.TutorialChapter.Learn_Cook:					return "LearnCookChapter";
			case Cook2Network.TutorialChapter.ImmediatelyCompleteCooking:	return "ImmediatelyCookingChapter";
			case Cook2Network.TutorialChapter.Distribute_Food:				return "DistributeFoodChapter";
			case Cook2Network.TutorialChapter.Extension_Restaurant:			return "ExtensionRestaurantChapter";
			case Cook2Network.TutorialChapter.Layout_Dispose:				return "LayoutDisposeChapter";
			case Cook2Network.TutorialChapter.Challenge_1:					return "Challenge1Chapter";
			case Cook2Network.TutorialChapter.Challenge_2:					return "Challenge2Chapter";
			case Cook2Network.TutorialChapter.Synthesis_1:					return "RestaurantSynthesisChapter";
			case Cook2Network.TutorialChapter.Challenge_3:					return "Challenge3Chapter";
			case Cook2Network.TutorialChapter.Entry_Town:					return "EntryTownChapter";
			case Cook2Network.TutorialChapter.GoFarm:						return "GoFarmChapter";
			case Cook2Network.TutorialChapter.Harvest_Farm:					return "HarvestChapter";
			case Cook2Network.TutorialChapter.GoAcademy:					return "GoAcademyChapter";
			case Cook2Network.TutorialChapter.TownSynthesis:				return "TownSynthesisChapter";
			case Cook2Network.TutorialChapter.Quest1:						return "Quest1Chapter";
			case Cook2Network.TutorialChapter.Quest2:						return "Quest2Chapter";
			case Cook2Network.TutorialChapter.Quest3:						return "Quest3Chapter";
			case Cook2Network.TutorialChapter.ExpandMyRoom:					return "ExpandMyRoomChapter";
			case Cook2Network.TutorialChapter.EntryMyRoom:					return "EntryMyRoomChapter";
			case Cook2Network.TutorialChapter.DisposeTrophy:				return "DisposeTrophyChapter";
			case Cook2Network.TutorialChapter.BackRestaurant:				return "BackRestaurantChapter";
			// Stages with no name here, including Welcome_8 and Complete, count as having no
			// chapter.
			default:														return string.Empty;
			}
		}

		public void CreateScreenMaskPanel(Transform parent, Canvas canvas)
		{
			GameObject go = Single.Resource.GetGameObject("Panel_ScreenMask");
			go.transform.parent = parent;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;

			ScreenMaskPanel = go.GetComponent<ScreenMaskPanel>();
			// Made the last sibling so it draws above the canvas's other children; the cursor is
			// given the canvas size.
			ScreenMaskPanel.transform.SetAsLastSibling();
			ScreenMaskPanel.gameObject.SetActive(true);
			ScreenMaskPanel.Cursor.CanvasSize = canvas.GetComponent<RectTransform>().sizeDelta;
			DontDestroyOnLoad(ScreenMaskPanel);
		}
		
		public void CreateDialoguePanel(Transform parent)
		{
			GameObject go = Single.Resource.GetGameObject("Panel_TutorialDialogue");
			go.transform.parent = parent;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;

			DialoguePanel = go.GetComponent<DialoguePanel>();
			DialoguePanel.transform.SetAsLastSibling();
			DialoguePanel.gameObject.SetActive(true);
			DontDestroyOnLoad(DialoguePanel);
		}

		// 이전까지의 완료 Request를 전송함
		private IEnumerator CheckTutorialSave()
		{
			// Waits frame by frame until no server request is pending before sending the
			// completion save.
			while(Single.Web.GetServerSendCount() > 0)
			{
				yield return null;
			}
			
			// 각 단계별로 완료 Request 처리
			if(Single.Web.GetServerSendCount() == 0)
			{
				// The listener is added just before the request so the reply is caught; both
				// result paths remove it.
				Single.Web.AddEventListener("common web complete", OnCompleteTutorialSave);
				Single.Web.RequestTutorialSaveChapter(Single.Web.GetProtocolSeq(), (int)Cook2Network.TutorialStep.COMPLETE);
			}
		}
		
		private void OnCompleteTutorialSave(BaseEvent _event)
		{
			// 데이터 유효성 검직
			string resultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SaveTutorial);
			
			GameProtocol.Res_SaveTutorial res = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SaveTutorial>(resultData);
			// A null response, a non-success result or empty data counts as failure: the listener
			// is removed and nothing else is done, so the user stays in the tutorial scene.
			if(res == null || res.Result != (int)Cook2Network.Result.SUCCESS || string.IsNullOrEmpty(resultData))
			{
				// 실패
				Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
				return;
			}
			
			Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
			OnCompleteChapter(Cook2Network.TutorialChapter.Complete);
		}
	}
}
