using UnityEngine;

//==============================================
// comment : 레스토랑 카메라 (줌 비율, 화면 크기, 해상도 보정)
//           InputManager 의 "change zoom scale" 을 받아 카메라 크기를 맞추고 "change" 를 보낸다
//==============================================
public class CameraManager : CKSingleton<CameraManager>
{
	private const float RESOLUTION_WIDTH = 1280f;
	private const float RESOLUTION_HEIGHT = 720f;
	private const float MIN_ZOOM_SCALE = 0.6f;
	private const int BASE_GRID_SIZE = 10;	// 이 크기(가로+세로)까지는 기본 줌

	private float m_zoomRatio = 1.0f;

	public override void OnInitialize()
	{
		if (Single.Input != null)
		{
			Single.Input.AddEventListener("change zoom scale", onChangeZoomScale);
			if (0.0f < Single.Input.GetZoomScale())
			{
				m_zoomRatio = Single.Input.GetZoomScale();
			}
		}
		applyCamera();
	}

	public override void OnFinalize()
	{
		if (CKSingleton<InputManager>.IsExists)
		{
			Single.Input.RemoveEventListener("change zoom scale", onChangeZoomScale);
		}
	}

	private void onChangeZoomScale(BaseEvent _event)
	{
		float scale = Single.Input.GetZoomScale();
		if (scale <= 0.0f || m_zoomRatio.Equals(scale))
			return;

		m_zoomRatio = scale;
		applyCamera();
		DispatchEvent(new BaseEvent("change", gameObject));
	}

	private void applyCamera()
	{
		if (Camera.main != null)
		{
			Camera.main.orthographicSize = RESOLUTION_HEIGHT * 0.5f * m_zoomRatio;
		}
	}

	/// <summary>화면 한 점이 레이어에서 몇 배인지 (1 보다 크면 축소)</summary>
	public float GetZoomRatio()
	{
		return m_zoomRatio;
	}

	/// <summary>화면 픽셀 -> UI 기준 해상도(높이 720)</summary>
	public float GetInvertResolutionRatio()
	{
		return (0 < Screen.height) ? RESOLUTION_HEIGHT / Screen.height : 1.0f;
	}

	/// <summary>
	/// 가게 크기가 바뀌면 줌 범위를 다시 정한다: 넓은 가게일수록 더 멀리 볼 수 있다.
	/// </summary>
	public void UpdateZoomValueByGridSize()
	{
		Cook2.Grid size = Single.User.MapGridSize;
		float maxScale = Mathf.Max(1.0f, (size.X + size.Y) / (float)BASE_GRID_SIZE);
		float baseScale = Mathf.Clamp(m_zoomRatio, MIN_ZOOM_SCALE, maxScale);

		Single.Input.SetValuesForZoom(MIN_ZOOM_SCALE, maxScale, baseScale);

		if (!m_zoomRatio.Equals(baseScale))
		{
			m_zoomRatio = baseScale;
			applyCamera();
			DispatchEvent(new BaseEvent("change", gameObject));
		}
	}

	/// <summary>UI 기준 해상도</summary>
	public Vector2 GetReferenceScreenSize()
	{
		return new Vector2(RESOLUTION_WIDTH, RESOLUTION_HEIGHT);
	}

	public Vector2 GetScreenSize()
	{
		return new Vector2(Screen.width, Screen.height);
	}
}
