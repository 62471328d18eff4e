/*
 * Pans a content RectTransform inside this fixed-size viewport and zooms the referenced
 * orthographic UI camera. Drag callbacks move the content at once through Scroll and add each
 * delta to a shared velocity. LateUpdate then uses that velocity for inertia, replaces it with a
 * push back whenever released content leaves the viewport, and clamps the result to an overscroll
 * margin. Mouse-wheel input feeds a separate zoom velocity, and the resulting camera size also
 * shrinks that margin. The content's local position is treated as its top-left corner, so content
 * in range has x at most 0 and y at least 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(RectTransform))]
public class ScrollView : BaseUIObject, IDragHandler, IInitializePotentialDragHandler, IEndDragHandler, IBeginDragHandler	
{
	public Camera 		uiCamera; 					// 상위에 있는 UI Camera

	public float 		zoomSpeed 			= 5.0f;
	public float 		zoomMinRate 		= 0.7f;		// 확대 비율 1.0f 기준
	public float 		zoomMaxRate 		= 1.2f;		// 축소 비율 1.0f 기준

	public float 		scrollSensitivity 	= 1.0f; 	// 스크롤 동기화 속도

	public float 		inertiaSpeed 		= 5.0f; 	// 관성 시간
	public float 		deceleration 		= 3.0f; 	// 감속비	
	public float 		constrainedXDist 	= 50.0f; 	// x 구속
	public float 		constrainedYDist 	= 50.0f; 	// y 구속

	public RectTransform content;

	RectTransform 		rectTransform;
	RectTransform 		m_rectTransform 
	{
		get
		{
			if( null == rectTransform ) rectTransform = GetComponent<RectTransform>();
			return rectTransform;
		}
	}

	/// <summary>
	/// Captured in Awake; the zoom limits are this size times zoomMinRate and zoomMaxRate.
	/// </summary>
	float 				m_originCameraSize 			= 0 ; // 기본 카메라 사이즈 값
	float 				m_zoomVelocity 				= 0 ; // 줌 속도
	/// <summary>
	/// Inspector margins saved in Awake, because constrainedXDist and constrainedYDist are
	/// overwritten as the zoom changes.
	/// </summary>
	float 				m_originConstrainedXDist 	= 0 ;
	float 				m_originConstrainedYDist 	= 0 ;

	Vector3 			m_mousePrevPos;
	Vector2 			m_velocity 					= Vector2.zero; // 관성 속도
	bool 				m_isDragging 				= false; 		// 드래그 체크

	public override void Awake()			
	{
		base.Awake();

		// uiCamera has to be assigned before Awake runs, since its size is read here.
		m_originCameraSize 			= uiCamera.orthographicSize;
		m_originConstrainedXDist 	= constrainedXDist ;
		m_originConstrainedYDist 	= constrainedYDist ;

		if( null != content )
		{
			content.anchorMin = new Vector2( 0.0f, 1.0f );
			content.anchorMax = new Vector2( 0.0f, 1.0f );	
			// Grows the content to at least the viewport size on each axis, so the edge checks in
			// LateUpdate never see content smaller than the viewport.
			content.sizeDelta = new Vector2( Mathf.Max( m_rectTransform.sizeDelta.x, content.sizeDelta.x ) , Mathf.Max( m_rectTransform.sizeDelta.y , content.sizeDelta.y ) );
		}
		else if( SelectServerSetting.m_ShowLog ) Debug.LogError( string.Format("[{0}] ScrollView는 content가 참조되어야만 합니다!", name ) );
	}

	void LateUpdate()
	{
		Vector2 contentTopLeft 		= ContentTopLeft();
		Vector2 contentBottomRight 	= ContentBottomRight();

		// 마우스 체크 판단
		if( m_isDragging )
		{
			// While the button is held with the pointer still, the velocity is cleared, so
			// releasing after a pause does not fling the content.
			if( Input.GetMouseButton(0) )
			{
				if( Vector3.SqrMagnitude( Input.mousePosition - m_mousePrevPos ) > float.Epsilon )
				{
					m_mousePrevPos = Input.mousePosition;
				}
				else
				{
					m_velocity = Vector3.zero;
				}
			}
		}

		// 스크롤 벗어나기 체크
		if( !m_isDragging )
		{
			// Each edge that is out of range adds its overshoot as a push back; e.g. with a
			// 200-high viewport, 600-high content and the top at y 450, the bottom sits at -150,
			// so a downward push of 50 is added.
			Vector2 deltaPos = Vector2.zero;

			if( contentTopLeft.x > 0 )
				deltaPos += Vector2.left * Mathf.Abs( contentTopLeft.x );

			if( contentTopLeft.y < 0 )
				deltaPos += Vector2.up * Mathf.Abs( contentTopLeft.y );

			if( contentBottomRight.x < m_rectTransform.sizeDelta.x )
				deltaPos += Vector2.right * Mathf.Abs( m_rectTransform.sizeDelta.x - contentBottomRight.x );

			if( Mathf.Abs( contentBottomRight.y ) < m_rectTransform.sizeDelta.y )
				deltaPos += Vector2.down * ( m_rectTransform.sizeDelta.y - Mathf.Abs( contentBottomRight.y ) );

			if( Vector2.SqrMagnitude( deltaPos ) > float.Epsilon )
			{
				m_velocity = deltaPos;
			}
		}
		
		// Inertia ends once the squared speed is 10 or less.
		if( Vector2.SqrMagnitude( m_velocity ) > 10.0f )
		{
			Vector2 pos = Vector2.Lerp( contentTopLeft, contentTopLeft + m_velocity, inertiaSpeed * Time.deltaTime );
			// Overscroll is limited to the margin on each side; e.g. a 200-wide viewport, 400-wide
			// content and a margin of 50 give x in [-250, 50].
			pos.x = Mathf.Clamp( pos.x , m_rectTransform.sizeDelta.x - content.sizeDelta.x - constrainedXDist  , constrainedXDist );
			pos.y = Mathf.Clamp( pos.y , -constrainedYDist , content.sizeDelta.y - m_rectTransform.sizeDelta.y +  constrainedYDist );

			content.localPosition = pos;
			// With deceleration 3 at 60 fps the velocity keeps about 95% of its value each frame.
			m_velocity *= 1f - deceleration * Time.deltaTime;
		}
		else // 속도에 관한 초기화
		{
			m_velocity = Vector3.zero;
			// Writes back the rounded corner, which snaps the content to whole units and sets its
			// local z to 0.
			content.localPosition = contentTopLeft;
		}

		// 카메라 줌
		if( Vector3.SqrMagnitude( Input.mouseScrollDelta ) > float.Epsilon )
		{
			// Wheel up (positive y) lowers the orthographic size, which zooms in.
			m_zoomVelocity += -Input.mouseScrollDelta.y * 10f;
		}

		if( Mathf.Abs( m_zoomVelocity ) > 0.1f )
		{
			uiCamera.orthographicSize = Mathf.Lerp( uiCamera.orthographicSize , uiCamera.orthographicSize + m_zoomVelocity , zoomSpeed * Time.deltaTime );
			uiCamera.orthographicSize = Mathf.Clamp( uiCamera.orthographicSize , m_originCameraSize * zoomMinRate , m_originCameraSize * zoomMaxRate );

			// The damping is per frame, so the zoom glide lasts a number of frames rather than a
			// fixed time.
			m_zoomVelocity *= 0.9f;

			// 구속에 대한 비율 계산
			float rate 					= Mathf.InverseLerp( m_originCameraSize * zoomMinRate , m_originCameraSize * zoomMaxRate , uiCamera.orthographicSize );
			// Margins fall linearly to 0 at the largest size; e.g. base size 5 gives limits 3.5
			// and 6, so size 4.75 gives rate 0.5 and halves a margin of 50 to 25.
			constrainedXDist 			= Mathf.Lerp( m_originConstrainedXDist , 0 , rate );
			constrainedYDist 			= Mathf.Lerp( m_originConstrainedYDist , 0 , rate );
		}
		else
		{
			m_zoomVelocity = 0;
		}
	}

	// method
	public Vector2 ScrollViewWidthVector()
	{
		return new Vector2( m_rectTransform.sizeDelta.x , 0 );
	}

	public Vector2 ScrollViewHeightVector()
	{
		return new Vector2( 0 , m_rectTransform.sizeDelta.y );
	}

	public Vector2 ContentWidthVector()
	{
		return new Vector2( content.sizeDelta.x , 0f );
	}

	public Vector2 ContentHeightVector()
	{
		return new Vector2( 0 , content.sizeDelta.y );
	}

	public Vector2 ContentTopLeft()
	{
		var localPos = content.localPosition;
		// Both axes are rounded to whole units before the bounds checks use them.
		return new Vector2( Mathf.RoundToInt( localPos.x ) , Mathf.RoundToInt( content.localPosition.y ) );
	}

	public Vector2 ContentBottomRight()
	{
		return ContentTopLeft() + ContentWidthVector() - ContentHeightVector();
	}

	public void OnInitializePotentialDrag( PointerEventData _data )
	{
		// A pointer press stops any running inertia.
		m_velocity = Vector2.zero;
		m_mousePrevPos = _data.position;
	}

	public virtual void OnDrag( PointerEventData _data )
	{
		Scroll( _data.delta );
	}

	public virtual void OnBeginDrag( PointerEventData _data )
	{
		m_isDragging = true;
		Scroll( _data.delta );
	}
	
	public virtual void OnEndDrag( PointerEventData _data )
	{
		m_isDragging = false;
	}

	void Scroll( Vector2 _delta )
	{
		if( Vector2.SqrMagnitude( _delta ) > float.Epsilon )
		{
			content.localPosition += (Vector3) _delta * scrollSensitivity;
			m_velocity += _delta;
		}
		else
		{
			m_velocity = Vector2.zero;
		}
	}
}
