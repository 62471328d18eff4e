using UnityEngine;
using System.Collections.Generic;

public class InputManager: CKSingleton<InputManager>
{
	#region Constant & Property
	private const int TOUCH_FIRST_INDEX = 0;
	private const int TOUCH_SECOND_INDEX = 1;

	/// <summary>
	/// A gesture may go this far past the limits before easing back. Min 1 allows 0.7 and max 5
	/// allows 5 + 0.75 = 5.75.
	/// </summary>
	private const float SCALE_IN_EXTRA_VALUE = 0.3f;

	private const float SCALE_OUT_EXTRA_VALUE = 0.15f;
	#endregion

	#region Variable
	private Dictionary<int, InputInfo> m_inputInfoList = new Dictionary<int, InputInfo>();
	private bool m_isTouchDown;

	// 터치하고 조금 움직인 경우..
	private bool m_isMoved;

	// 줌인되었는지
	private bool m_hasZoom;

	// 확대/축소 배율
	private float m_scale;

	private float m_touchDownScale;
	private float m_restoreScale;
	private float m_minimumScale;
	private float m_maximumScale;
	private float m_prevScale;
	private float m_distanceByTwoTouch;

	private Vector2 m_touchDownPos;
	private Vector2 m_touchMovePos;
	private Vector2 m_prevMovePos;

	private bool bZoomAuto = false;
	
	#endregion

	#region Public Method

	/// <summary>
	/// 입력값 개수 읽기
	/// </summary>
	/// <returns></returns>
	public int touchCount
	{
		// Number of tracked touches, never more than 2 on device.
		get
		{
			int count = 0;

			if (m_inputInfoList != null)
			{
				count = m_inputInfoList.Count;
			}

			return count;
		}
		private set { }
	}

	/// <summary>
	/// 입력값 정보리스트 읽기
	/// </summary>
	public List<InputInfo> touches
	{
		get
		{
			// A new list each call, so callers may remove entries while looping over it.
			List<InputInfo> touchList = new List<InputInfo>();

			foreach (var inputInfoValuePair in m_inputInfoList)
			{
				touchList.Add(inputInfoValuePair.Value);
			}

			return touchList;
		}
		private set { }
	}

	/// <summary>
	/// 초기화
	/// </summary>
	public override void OnInitialize()
	{
		m_isTouchDown = false;
		m_isMoved = false;
		m_hasZoom = false;

		m_scale = 1;

		m_touchDownScale = 0;
		m_restoreScale = 0;
		m_minimumScale = 1;
		m_maximumScale = 5;
		// Starts at the maximum, so ReSetZoomForChefMode called first restores the maximum.
		m_prevScale = m_maximumScale;
		m_distanceByTwoTouch = 0;
	}

	/// <summary>
	/// 종료시
	/// 현재는 쓰이지 않지만 만약 뭔가 필요하게 된다면 이 곳에..
	/// </summary>
	public override void OnFinalize()
	{
		
	}
	
	/// <summary>
	/// 입력값 리스트 초기화
	/// </summary>
	public void clearInput()
	{
		if (m_inputInfoList == null)
		{
			m_inputInfoList = new Dictionary<int, InputInfo>();
		}

		m_inputInfoList.Clear();
	}

	public void SetValuesForZoom(float _minScale ,float _maxScale, float _baseScale)
	{
		if(false == m_minimumScale.Equals(_minScale))
			m_minimumScale = _minScale;
		if(false == m_maximumScale.Equals(_maxScale))
		{
			m_maximumScale = _maxScale;
			// A new maximum also becomes the scale ReSetZoomForChefMode returns to.
			m_prevScale = m_maximumScale;
		}

		if(false == m_scale.Equals(_baseScale))
			m_scale = _baseScale;
	}
	public float GetZoomScale() { return m_scale; }

	public Vector2 GetTouchPosByEventType(string _eventType)
	{
		// (-1, -1) is returned for an unknown event type.
		Vector2 eventPos = new Vector2(-1, -1);

		switch (_eventType)
		{
		case "touch down":
			eventPos = this.m_touchDownPos;
			break;
		case "touch stationary":
			eventPos = this.m_prevMovePos;
			break;
		case "touch move":
		case "touch up": 
			eventPos = this.m_touchMovePos;
			break;
		default:
			if (SelectServerSetting.m_ShowLog)
				Debug.LogWarning("Should used be <TouchEvent> eventType.");
			break;
		}

		return eventPos;
	}

	public void SetZoomForChefMode()
	{
		m_prevScale = m_scale;
		// Deliberately below the 0.7x gesture floor. E.g. min 1 gives 0.55.
		m_scale = m_minimumScale * 0.55f;
		DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
	}
	public void ReSetZoomForChefMode()
	{
		m_scale = m_prevScale;
		DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
	}
	public void SetZoomForPecoriMode()
	{
		m_scale = m_minimumScale;
		DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
	}
	#endregion

	#region Private Method
	private void LateUpdate()
	{
		processInteractionByLateUpdate();
		CheckMultiTouchEnable();
	}

	/// <summary>
	/// 식당에서 열린 창이 있으면 멀티터치를 막음 (가이드 퀘스트 안내 중인 경우 제외)
	/// </summary>
	private void CheckMultiTouchEnable()
	{
		// Only acts in the restaurant; elsewhere the last setting stays. Input handling returns
		// early while multi-touch is disabled, so an open panel blocks single touches there too,
		// from the next frame on.
		if (Single.Scene != null && Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIPanel != null)
		{
			if (Single.UIPanel.HasOpenedPanel() || Single.UIPanel.HasOpenedPopup())
			{
				var guideQuestPanel = Single.UIPanel.Get<GuideQuestPanel>();

				if (guideQuestPanel != null)
				{
					if (guideQuestPanel.IsOpened() || guideQuestPanel.Spine_ArrowForRestaurantObj.gameObject.activeSelf)
					{
						Input.multiTouchEnabled = true;
						return;
					}
				}

				Input.multiTouchEnabled = false;
			}
			else
			{
				Input.multiTouchEnabled = true;
			}
		}
	}

	/// <summary>
	/// 마우스 & 터치 입력 관련 처리 로직
	/// </summary>
	private void processInteractionByLateUpdate()
	{
		// 현재 사용중인지 여부
		bool isValidUseInput = false;

		/// <!-- [ESC] 키 입력
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (SelectServerSetting.m_ShowLog)
				Debug.Log("Quit");

			DispatchEvent(new BaseEvent("quit", this.gameObject));

			if (Single.Scene.GetCurrentScene() != eSceneType.Town) 
			{
				var webViewPanel = Single.UIPanel.Get<WebViewPanel>();
				// WebViewPanel 인 경우 UIGlobal 창 띄우지 않고 닫기만 하도록..
				if (webViewPanel != null && webViewPanel.window.IsOpened())
				{
					webViewPanel.Dismiss();
				}
				else if (Single.UIGlobal != null)
				{
					Single.UIGlobal.OpenExitPanel();
				}
			} else if (Single.Scene.GetCurrentScene() == eSceneType.Town) {
				// 가이드 촛불 땜시.
			} else {
				Application.Quit();
			}
		}
		/// -->

		#region 현재 입력값이 무시해야될 여부 체크 부분..
		//씬변경 중인 경우에 리턴..
		if (m_Locked)
			return;

		// 멀티터치 불가능일 시.
		if (!Input.multiTouchEnabled)
			return;

		if (Single.UIGlobal.IsDownCurtain())
			return;

		if (Single.UIGlobal.IsNetworkWarning())
			return;

		// 식당인 경우 추가적으로 체크..
		if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
		{
			// 친구경고창이 열린 경우
			var friendPanel = Single.UIPanel.Get<FriendPanel>();

			if (friendPanel != null)
				if (friendPanel.Panel_Warning != null)
					if (friendPanel.Panel_Warning.IsOpened())
						return;

			// 친구프로필 창이 열린 경우
			var friendProfilePanel = Single.UIPanel.Get<FriendProfilePanel>();

			if (friendProfilePanel != null)
				if (friendProfilePanel.IsOpened())
					return;

			// UI 체크..
			if (Single.UIRestaurant != null && Single.UIRestaurant.Indicator_MainUI != null && Single.UIRestaurant.Indicator_MainUI.CheckUIHit())
				return;
		}

		// 씬 게임 데이타가 없는 경우 예외 처리.
		if (!CKSingleton<CKGameInfo>.IsExists)
			return;
		#endregion

		// 에디터 모드라면 - Input.Touch 를 사용하지 못함. - 원래 Input.Mouse 의 wrapping class 임.
		if (Single.GameInfo.IsEditorMode())
		{
			// 마우스 다운한 경우
            if (m_isTouchDown == false)
			{
				// 서버의 옵션에 의해 식당 영역에 대한 이동이 불가능한 경우
				if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE == true)
					return;

				if (Input.GetMouseButtonDown((int)eInputButtonType.LeftClick))
				{
					m_isMoved = false;
					// 마우스 다운 방식 처리..
					processTouchDown(Input.mousePosition);
				}
				else // 마우스 다운한 경우가 아닌 경우. (마우스 무브 or 마우스 버튼 업 or 스크롤)
				{
					// 오픈되어있는 팝업이 있다면 팝업 우선..
					
					if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
					{
						if (Single.UIRestaurant != null)
						{
							//쿡 선택뷰가 활성화되어 있는 상태에선 기존의 카메라 이동은 불필요
							if (Single.UIRestaurant.Menu_CookDispose != null && Single.UIRestaurant.Menu_CookDispose.IsOpened() ||
								Single.UIRestaurant.Menu_Distribution != null && Single.UIRestaurant.Menu_Distribution.IsOpened())
								return;
						}
						
						if (Single.UIPanel != null && Single.UIPanel.IsOpenedPanel())
						{
							if (!Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant) || !LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture))
								return;
						}
					}

					// 마우스 스크롤하여 확대/축소한 경우
					float deltaValue = Input.GetAxis("Mouse ScrollWheel");

					if (deltaValue != 0)
					{
						// 확대/축소 배율 증감
						m_scale -= deltaValue;

						// 확대시 실시간 변경된 배율값이 타당성 체크
						if (m_scale < m_minimumScale - (m_minimumScale * SCALE_IN_EXTRA_VALUE))
						{
							m_scale = m_minimumScale - (m_minimumScale * SCALE_IN_EXTRA_VALUE);
						}
						// 축소시 실시간 변경된 배율값이 타당성 체크
						else if (m_maximumScale + (m_maximumScale * SCALE_OUT_EXTRA_VALUE) < m_scale)
						{
							m_scale = m_maximumScale + (m_maximumScale * SCALE_OUT_EXTRA_VALUE);
						}

						if (Single.GameInfo.HideChef == false)
						{
							if (float.IsNaN(m_scale) == false)
							{
								isValidUseInput = true;

								// 변경된 스케일값을 이벤트로 보냄
								DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));

								// 스크롤 완료시 복귀위치 계산
								calcRestoreZoom();
							}
						}
					}
				}
			}
			else
			{
				// 마우스 무브시 혹은 마우스 버튼 업 처리..
				processMoveAndTouchUp(Input.mousePosition, Input.GetMouseButtonUp((int)eInputButtonType.LeftClick));
			}
		}
		else
		{
			// 입력값리스트
			if (m_inputInfoList == null)
			{
				m_inputInfoList = new Dictionary<int, InputInfo>();
			}

			for (int i = 0; i < Input.touchCount; i++)
			{
				bool isValidTracked = false;
				// fingerId -1 marks "not recorded"; such entries are never added below.
				InputInfo inputInfo = new InputInfo(-1);

				// 입력값 받기
				Touch touch = Input.GetTouch(i);

				switch (touch.phase)
				{
				case TouchPhase.Began:

					// A new Began on a known id replaces the stale entry.
					if (m_inputInfoList.ContainsKey(touch.fingerId))
					{
						m_inputInfoList.Remove(touch.fingerId);
					}

					// 2개 이상의 터치값은 인정하지 않음.
					if (m_inputInfoList.Count < 2)
					{
						isValidTracked = true;

						inputInfo.fingerId = touch.fingerId;
						inputInfo.position = touch.position;
						inputInfo.phase = touch.phase;
					}

					break;
				case TouchPhase.Stationary:
				case TouchPhase.Moved:
				case TouchPhase.Ended:

					if (m_inputInfoList.ContainsKey(touch.fingerId))
					{
						isValidTracked = true;
					}

					// The entry is removed and re-added with the latest phase and position. An
					// untracked finger is only removed and never added.
					m_inputInfoList.Remove(touch.fingerId);

					inputInfo.fingerId = touch.fingerId;
					inputInfo.position = touch.position;
					inputInfo.phase = touch.phase;

					break;
				}

				// 입력값을 기록해야 하는 순간이면 걍~ 저장하면 된다.
				if (isValidTracked && 0 <= inputInfo.fingerId)
				{
					m_inputInfoList.Add(inputInfo.fingerId, inputInfo);
				}
			}

			if (0 < touchCount)
			{
				switch (touchCount)
				{
				case 1:
					// 서버의 옵션에 의해 식당 영역에 대한 이동이 불가능한 경우
					if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE == true)
					{
						if (SelectServerSetting.m_ShowLog)
							Debug.Log("Do Not Move ");
						return;
					}
					
					InputInfo info = new InputInfo(-1);

					// With one tracked entry this picks that entry.
					foreach (var inputInfoValuePair in m_inputInfoList)
					{
						info = inputInfoValuePair.Value;
					}

					if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
					{ 
						// Forces the single touch to end once that button or card click has
						// happened and its window is not open.
						if (RecipePanel.bClickGonroCard &&
						    Single.UIPanel.Get<RecipePanel>().IsOpened() == false)
						{
							m_isTouchDown = true;
							info.phase = TouchPhase.Ended;
							RecipePanel.bClickGonroCard = false;
						}

						if (CookDisposeMenu.bClickButton_Dispose &&
						    Single.UIRestaurant.Menu_CookDispose.IsOpened() == false)
						{
							m_isTouchDown = true;
							info.phase = TouchPhase.Ended;
							CookDisposeMenu.bClickButton_Dispose = false;
						}
					}

					// A new drag starts only when none is active and the touch has not already
					// ended.
					if (m_isTouchDown.Equals(false) && info.phase.Equals(TouchPhase.Ended) == false)
					{
						m_isMoved = false;
						// 터치시작 방식 처리
						processTouchDown(info.position);
					}
					else
					{
						// 터치 이동 및 터치 끝났을때 방식 처리
						processMoveAndTouchUp(info.position, info.phase.Equals(TouchPhase.Ended));
					}

					// Ended touches are dropped only after they are processed, so touchCount falls
					// on the next frame.
					if (info.phase.Equals(TouchPhase.Ended))
					{
						m_inputInfoList.Remove(info.fingerId);
					}

					break;
				case 2:
	                if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE == true)
					{
						if (SelectServerSetting.m_ShowLog)
							Debug.Log("Do Not Move ");
						return;
					}
					// 식당씬에서만 처리되어야 할 부분
					if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && CKSingleton<UIManager>.IsExists)
					{
						// If one finger stays, the single-touch branch starts a fresh drag from
						// it.
						m_isTouchDown = false;

						InputInfo firstInfo = new InputInfo(-1);
						InputInfo secondInfo = new InputInfo(-1);

						// Dictionary order decides which finger is "first".
						foreach (var inputInfoValuePair in m_inputInfoList)
						{
							if (firstInfo.fingerId < 0)
							{
								firstInfo = inputInfoValuePair.Value;
							}
							else
							{
								secondInfo = inputInfoValuePair.Value;
							}
						}
						if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant && Single.UIRestaurant != null && Single.UIRestaurant.Menu_Chef != null && !Single.UIRestaurant.Menu_Chef.IsOpened())
						{
							// Ends the one-finger drag as a touch up so the pan does not continue
							// during the pinch.
							if(secondInfo.phase == TouchPhase.Began)
							{
								// 두 번째 손가락이 닿으면 첫 번째 손가락의 터치를 끝냄
								processMoveAndTouchUp(firstInfo.position, true);
							}

							// 멀티 터치 이벤트 처리.
							if (!firstInfo.phase.Equals(TouchPhase.Ended) || !secondInfo.phase.Equals(TouchPhase.Ended))
							{
								// Either finger landing resets the pinch baseline to the current
								// scale and distance.
								if (firstInfo.phase.Equals(TouchPhase.Began) ||
								    secondInfo.phase.Equals(TouchPhase.Began))
								{
									// 줌 처리에 대한 초기 기준값 설정
									m_touchDownScale = m_scale;
									// 두개의 손가락의 시작 거리 파악
									m_distanceByTwoTouch = Vector2.Distance(firstInfo.position, secondInfo.position);
									// 최초의 줌 확인..
									m_hasZoom = true;
								}
								else if (firstInfo.phase.Equals(TouchPhase.Ended) || secondInfo.phase.Equals(TouchPhase.Ended))
								{
									// 마지막 터치 즉 벌서 떨어진 상황...
									// 줌 복귀 계산.
									calcRestoreZoom();
								}
								else
								{
									//쿡 선택뷰가 활성화되어 있는 상태에선 기존의 카메라 이동은 불필요
									if (Single.UIRestaurant != null)
									{
										if (Single.UIRestaurant.Menu_CookDispose != null && Single.UIRestaurant.Menu_CookDispose.IsOpened() ||
											Single.UIRestaurant.Menu_Distribution != null && Single.UIRestaurant.Menu_Distribution.IsOpened())
											return;
									}
									
									if (Single.UIPanel != null && Single.UIPanel.IsOpenedPanel())
									{
										if (!Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant) || !LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture))
											return;
									}

									// 줌인 아웃 계산.
									float newScale = 0.5f;
									
									// 현재 손가락 사이의 거리..
									float changeDistance = Vector2.Distance(firstInfo.position, secondInfo.position);
									
									// m_distanceByTwoTouch 0일 가능성이 있음.
									// 변화된 손가락사이의 거리와 초기 손가락사이 거리의 반을 기준으로 확대/축소 배율을 결정
									newScale = (m_distanceByTwoTouch - changeDistance) / m_distanceByTwoTouch * m_touchDownScale +
											   m_touchDownScale;
									
									// 확대시 실시간 변경된 배율값이 타당성 체크
									if (newScale < m_minimumScale - (m_minimumScale * SCALE_IN_EXTRA_VALUE))
									{
										newScale = m_minimumScale - (m_minimumScale * SCALE_IN_EXTRA_VALUE);
									}
									// 축소시 실시간 변경된 배율값이 타당성 체크
									else if (m_maximumScale + (m_maximumScale * SCALE_OUT_EXTRA_VALUE) < newScale)
									{
										newScale = m_maximumScale + (m_maximumScale * SCALE_OUT_EXTRA_VALUE);
									}

									if (Single.GameInfo.HideChef == false)
									{
										if (float.IsNaN(newScale) == false)
										{
											m_scale = newScale;
											
											isValidUseInput = true;
											
											// 변경된 스케일값을 이벤트로 보냄
											DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
											
											if (m_hasZoom.Equals(false))
											{
												m_hasZoom = true;
											}
										}
									}
								}
							}
							else
							{
								// 줌 복귀 계산.
								calcRestoreZoom();
							}
						}

						if (firstInfo.phase.Equals(TouchPhase.Ended))
						{
							m_inputInfoList.Remove(firstInfo.fingerId);
						}

						if (secondInfo.phase.Equals(TouchPhase.Ended))
						{
							m_inputInfoList.Remove(secondInfo.fingerId);
						}
					}
					else
					{
						// Iterates a copied list, so removing from the dictionary inside the loop
						// does not break the enumeration.
						foreach (var endedInfo in touches)
						{
							if (endedInfo.phase.Equals(TouchPhase.Ended))
							{
								m_inputInfoList.Remove(endedInfo.fingerId);
							}
						}
					}
					break;
				}
			}
		}

		#region [ 식당 좌표계 변경에 대한 체크 부분 ]
		// 사용중이지 않은 경우.. - isValidUseInput
		if (isValidUseInput.Equals(false))
		{
			// No easing back to the limits while touch movement is barred or the restaurant is in
			// chef mode.
			if (Cook2.Constants.PECORI_MODE_DO_NOT_TOUCH_MOVE == true || Single.Scene.GetActiveScene().Equals(eSceneType.Restaurant) && LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.ChefMode) == true)
				return;

			if (m_restoreScale != 0)
			{
				// 확대/축소 배율 복귀 보간 값
				var restoreValue = m_scale < m_minimumScale ? m_minimumScale : m_maximumScale;

				// Decays the remaining overshoot toward 0 over about 0.25s. m_fCurSpeed carries
				// the velocity between frames. E.g. min 1, scale 0.7: overshoot -0.3, so the scale
				// climbs back by 0.3 in total.
				var value = Mathf.SmoothDamp(m_restoreScale, 0, ref m_fCurSpeed, 0.25f);

				// 확대/축소 배율 복귀
				m_scale -= (m_restoreScale - value);

				// 확대/축소 배율 복귀
				if (Mathf.Abs(value) < 0.001f)
				{
					value = 0;
				}

				m_restoreScale = value;

				if (value == 0)
				{
					// 배율 고정하고..
					m_scale = restoreValue;

					m_hasZoom = false;
					m_restoreScale = 0;
				}

				// 줌 배율 적용
				DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
			}
		}
		#endregion
	}

	private float m_fCurSpeed = 0f;
	public bool m_Locked = false;
	public void ZoomAuto()
	{
		bZoomAuto = true;
		// 강제로 줌변경중엔 클리어..
		clearInput();
		DispatchEvent(new BaseEvent("change zoom scale", this.gameObject));
	}

	/// <summary>
	/// 현재 위치 체크하여 줌인/아웃 배율 복귀 계산
	/// </summary>
	private void calcRestoreZoom()
	{
		// A new easing must not inherit the velocity of the previous one.
		m_fCurSpeed = 0f;

		// 현재 배율이 배율 제한을 넘어선 값이면...
		if (m_scale < m_minimumScale)
		{
			// The sign is negative under the minimum and positive over the maximum. E.g. max 5,
			// scale 5.5 gives 0.5.
			m_restoreScale = m_scale - m_minimumScale;
		}
		else if (m_maximumScale < m_scale)
		{
			m_restoreScale = m_scale - m_maximumScale;
		}
		else
		{
			m_hasZoom = false;
			m_restoreScale = 0;
		}
	}

	/// <summary>
	///  터치/클릭 시작 처리
	/// </summary>
	/// <param name="_currentPos"></param>
	public void processTouchDown(Vector2 _currentPos)
	{
		if (isValidSelectedByScene(_currentPos))
		{
			m_isTouchDown = true;
			m_touchDownPos = _currentPos;

			DispatchEvent(new TouchEvent("touch down", this.gameObject));
		}
	}

	/// <summary>
	/// 터치 유지 & 끝 처리
	/// </summary>
	/// <param name="_currentPos">Current position.</param>
	/// <param name="_isTouchUp">If set to <c>true</c> is touch up.</param>
	private void processMoveAndTouchUp(Vector2 _currentPos, bool _isTouchUp)
	{
		m_touchMovePos = _currentPos;

		// 현재 마우스/터치 이동값 거리.
		var movedDistance = Mathf.Abs(Vector2.Distance(m_touchDownPos, m_touchMovePos));

		if (_isTouchUp)
		{
			m_isTouchDown = false;

			// 손가락 이동이 적을경우.
			if (movedDistance < 15f && !m_isMoved)
			{
				// 이동값이 적은 경우에는 클릭으로 처리..
				if (isValidSelectedByScene(_currentPos))
				{
					DispatchEvent(new BaseEvent("selected", this.gameObject));
				}
			}
			// 손가락 이동이 많을경우.
			else
			{
				// 손가락 이동이 많은 경우에는 터치 업으로 처리..
				DispatchEvent(new TouchEvent("touch up", this.gameObject));
			}
		}
		else
		{
			// Distance is measured from the down point, not from the last frame.
			if (movedDistance < 15f)
			{
				// 이동되지 않은 경우
				DispatchEvent(new TouchEvent("touch stationary", this.gameObject));
			}
			else
			{
				// Updated only on real movement, so "touch stationary" reports the last moved
				// position.
				m_prevMovePos = m_touchMovePos;
				// 이동한 경우
				DispatchEvent(new TouchEvent("touch move", this.gameObject));

				if (!m_isMoved)
				{
					m_isMoved = true;
				}
			}
		}
	}

	/// <summary>
	/// 눌러질 때 식당 좌표계 선택 여부
	/// </summary>
	/// <returns><c>true</c>, if valid selected by scene was ised, <c>false</c> otherwise.</returns>
	/// <param name="_touchPos">Touch position.</param>
	private bool isValidSelectedByScene(Vector2 _touchPos)
	{
		// UI 체크..
		if (Single.UIGlobal.IsUILayer())
			return false;

		if (Single.UIGlobal.IsActiveUI())
			return false;

		switch (Single.Scene.GetCurrentScene())
		{
		// Pre-game scenes accept any touch not already blocked by the UI checks above.
		case eSceneType.Loading:
		case eSceneType.Intro:
		case eSceneType.Patch:
		case eSceneType.Login:
			return true;
		case eSceneType.Restaurant:
			if (CKSingleton<UIManager>.IsExists)
			{
				if (Single.UIRestaurant != null && Single.UIPanel != null)
				{
					if (LayerManager.Instance != null && LayerManager.Instance.GetLayerMode().Equals(Cook2.LayerModeType.TakeAPicture))
					{
						return true;
					}
					else if (!Single.UIPanel.HasOpenedPanel())
                    {
						// A single open popup of either of these kinds still allows selection.
						if (!Single.UIPanel.HasOpenedPopup() ||
							(Single.UIPanel.GetCountOpenedPopup().Equals(1) && (Single.UIPanel.HasOpenedPopupByCategory<PleasureCapturePanel>() || Single.UIPanel.HasOpenedPopupByCategory<GuideQuestPanel>())))
						{
						    return (Single.UIRestaurant.IsIntersectUIObject(_touchPos) == false) ? true : false;
						}
						else
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		default:
			return false;
		}
	}
	#endregion
}

/// <summary>
/// 입력정보.
/// </summary>
public struct InputInfo
{
	#region Properties
	public int fingerId;
	public Vector2 position;
	public TouchPhase phase;
	#endregion

	#region Public Method
	/// <summary>
	/// 숫자를 초기화..
	/// </summary>
	/// <param name="_fingerId">Finger identifier.</param>
	public InputInfo(int _fingerId = -1)
	{
		fingerId = _fingerId;
		position = new Vector2(0,0);
		// Canceled serves as a neutral phase that matches none of the Began/Ended checks.
		phase = TouchPhase.Canceled;
	}
	#endregion
}
