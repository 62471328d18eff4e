using System;
using System.Collections;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 기념 촬영(PleasureCapturePanel)으로 찍은 화면을 보여주고 올리는 창
//           닫히면 "close" (EVENT_TYPE.Close) 를 알린다. 올리기 : 트위터 로그인(요청 토큰을 서버로) -> 사진과 글 투고 -> 투고 횟수 퀘스트
//==============================================
public class TwitterPostPanel : BasePanel
{
	// 어느 화면에서 찍었는가
	public enum PLEASURE_SCREEN_TYPE
	{
		Empty = 0,
		Login,
		Login_Event,
		Mailbox,
		Challenge,
		Gacha,
		Chef,
		Waiter,
		LevelUp_Chef,
		LevelUp_Waiter,
		LevelUp_Restaurant,
		Academy,
		Academy_Event,
		Academy_Mixer_Great,
		Event,
		Event_Size,
		Town_Farm,
		Town_Ranch,
		Town_Mine,
		Town_Forest,
		Town_Fishing,
	}

	public static class EVENT_TYPE
	{
		public const string Close = BaseEvent.CLOSE;
		public const string Post = "post";
	}

	public Image Image_Capture;

	public InputField Input_Text;

	public BaseUIButton Button_Post;

	private PLEASURE_SCREEN_TYPE m_type = PLEASURE_SCREEN_TYPE.Empty;

	private string m_strRequestToken = string.Empty;

	public PLEASURE_SCREEN_TYPE PleasureType
	{
		get { return m_type; }
	}

	public void SetPleasureType(PLEASURE_SCREEN_TYPE _type)
	{
		m_type = _type;
	}

	public override void BringIn(Action onClose = null)
	{
		if (Image_Capture != null)
		{
			Texture2D texture = ScreenCaptureTool.Instance.CapturedTexture2D;
			Image_Capture.sprite = (null != texture) ? Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f)) : null;
		}

		if (Button_Post != null)
		{
			Button_Post.AddEventListener("selected", onSelectedPost);
		}

		base.BringIn(onClose);
	}

	public override void Dismiss()
	{
		if (Button_Post != null)
		{
			Button_Post.RemoveEventListener("selected", onSelectedPost);
		}

		base.Dismiss();
	}

	private void onSelectedPost(BaseEvent _event)
	{
		Button_Post.RemoveEventListener("selected", onSelectedPost);
		DispatchEvent(new BaseEvent(EVENT_TYPE.Post, gameObject));
		StartCoroutine(processPost());
	}

	// 트위터 로그인 : 받은 요청 토큰을 서버에 넘긴다 (Communication_TwitterOAuthStart)
	private IEnumerator processPost()
	{
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		m_strRequestToken = TwitterAPI.GetRequestToken();
		Single.Web.AddEventListener("common web complete", onCompleteGetTwitterInfo);
		Single.Web.RequestGetTwitterInfo(m_strRequestToken);
	}

	private void onCompleteGetTwitterInfo(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteGetTwitterInfo);

		Res_GetTwitterInfo pResponse = GameReceivePacket.ResponsePacketData<Res_GetTwitterInfo>(Single.Web.GetStringResultData(PROTODEF.GetTwitterInfo));
		if (null == pResponse || 0 != pResponse.Result)
		{
			closePost();
			return;
		}

		TwitterAPI.PostPicture(m_strRequestToken, pResponse.OauthVerifier, ScreenCaptureTool.Instance.CapturedTexture2D, (null != Input_Text) ? Input_Text.text : string.Empty);

		// 투고 횟수 퀘스트
		Single.Web.AddEventListener("common web complete", onCompleteSNSQuest);
		Single.Web.RequestSNSQuest(QuestType.SNSTwitterWriteCount);
	}

	private void onCompleteSNSQuest(BaseEvent _event)
	{
		Single.Web.RemoveEventListener("common web complete", onCompleteSNSQuest);
		closePost();
	}

	private void closePost()
	{
		ScreenCaptureTool.Instance.CapturedTexture2D = null;
		Dismiss();
	}
}
