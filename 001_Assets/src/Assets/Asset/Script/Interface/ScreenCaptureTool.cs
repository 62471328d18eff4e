using System.Collections;
using UnityEngine;

//==============================================
// comment : 화면 찍기 : 프레임이 그려진 뒤 화면을 텍스처로 읽고 "complete" 를 알린다
//           IsSuccess : 찍기 성공 여부, CapturedTexture2D : 찍은 화면
//==============================================
public class ScreenCaptureTool : CKSingleton<ScreenCaptureTool>
{
	public Texture2D CapturedTexture2D { get; set; }

	public bool IsSuccess { get; private set; }

	private bool m_bCapturing = false;

	public override void OnInitialize()
	{
		SetDontDestroy();
	}

	public override void OnFinalize()
	{
		CapturedTexture2D = null;
	}

	public void ScreenCapture(Camera _camera)
	{
		if (m_bCapturing)
			return;

		m_bCapturing = true;
		IsSuccess = false;
		StartCoroutine(CaptureCo(_camera));
	}

	private IEnumerator CaptureCo(Camera _camera)
	{
		yield return new WaitForEndOfFrame();

		Rect rect = (null != _camera) ? _camera.pixelRect : new Rect(0, 0, Screen.width, Screen.height);
		int width = (int)rect.width;
		int height = (int)rect.height;

		if (width > 0 && height > 0)
		{
			Texture2D texture = new Texture2D(width, height, TextureFormat.RGB24, false);
			texture.ReadPixels(rect, 0, 0);
			texture.Apply();
			CapturedTexture2D = texture;
			IsSuccess = true;
		}

		m_bCapturing = false;
		DispatchEvent(new BaseEvent("complete", gameObject));
	}
}
