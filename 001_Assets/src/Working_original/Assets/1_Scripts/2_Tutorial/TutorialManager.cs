using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Cook2.Tutorial {
	public class TutorialManager : CKSingleton<TutorialManager>
	{
		public BaseChapter CurrentChapter { get; set; }

		private Dictionary<Cook2Network.TutorialChapter, BaseChapter> ChapterContainer = new Dictionary<Cook2Network.TutorialChapter, BaseChapter>();
		public List<Cook2Network.TutorialChapter> History = new List<Cook2Network.TutorialChapter>();

	    public List<UserCharRetentionInfo> ChefList = new List<UserCharRetentionInfo>();
		public List<UserCharRetentionInfo> WaiterList = new List<UserCharRetentionInfo>();

		public ScreenMaskPanel ScreenMaskPanel { get; set; }
		public DialoguePanel DialoguePanel { get; set; }

		public override void OnInitialize()
		{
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
			
			foreach(BaseChapter chapter in ChapterContainer.Values)
			{
				Destroy(chapter.gameObject);
			}
			ChapterContainer.Clear();

			Destroy(ScreenMaskPanel.gameObject);
			Destroy(DialoguePanel.gameObject);
		}

		public void OnCompleteChapter(Cook2Network.TutorialChapter key)
		{
		}

		public void CreateScreenMaskPanel(Transform parent, Canvas canvas)
		{
			GameObject go = Single.Resource.GetGameObject("Panel_ScreenMask");
			go.transform.parent = parent;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;

			ScreenMaskPanel = go.GetComponent<ScreenMaskPanel>();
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
			while(Single.Web.GetServerSendCount() > 0)
			{
				yield return null;
			}
			
			// 각 단계별로 완료 Request 처리
			if(Single.Web.GetServerSendCount() == 0)
			{
				Single.Web.AddEventListener("common web complete", OnCompleteTutorialSave);
				Single.Web.RequestTutorialSaveChapter(Single.Web.GetProtocolSeq(), (int)Cook2Network.TutorialStep.COMPLETE);
			}
		}
		
		private void OnCompleteTutorialSave(BaseEvent _event)
		{
			// 데이터 유효성 검직
			string resultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SaveTutorial);
			
			GameProtocol.Res_SaveTutorial res = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SaveTutorial>(resultData);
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
