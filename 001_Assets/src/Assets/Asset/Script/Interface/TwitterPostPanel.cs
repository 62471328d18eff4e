using System;
using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : 기념 촬영(PleasureCapturePanel)으로 찍은 화면을 보여주고 올리는 창
//           닫히면 "close" (EVENT_TYPE.Close) 를 알린다. 올리기는 기기의 공유 기능 (여기서는 하지 않음)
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

	public BaseUIButton Button_Post;

	private PLEASURE_SCREEN_TYPE m_type = PLEASURE_SCREEN_TYPE.Empty;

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
		DispatchEvent(new BaseEvent(EVENT_TYPE.Post, gameObject));
		ScreenCaptureTool.Instance.CapturedTexture2D = null;
		Dismiss();
	}
}
