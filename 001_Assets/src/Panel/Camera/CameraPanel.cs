/*
 * Camera-mode panel that switches the scene into a picture-taking layer mode while open and saves
 * a screen capture when the take button is selected. Bring-in hides the buttons, stores the
 * current layer mode and shows a protect image; the end of bring-in shows the buttons and
 * subscribes to button and input events, which dismiss removes before the base dismiss and undoes
 * at its end. Touches and zooms widen four corner frame images, which ease back by tween. A
 * successful capture plays a white flash that fades in then out and dispatches UPDATE; a failure
 * opens a message box.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraPanel : BasePanel
{
  #region Member Variables
  /// <summary>
  /// String table key for the save-failure message.
  /// </summary>
  private const uint STR_ID_POPUP_SAVE_FAILURE = 10030003;

  // Constant Variables
  private const int TWEEN_FLASH_ID = 635353;
  /// <summary>
  /// Tween id for the frame revert, so it can be checked and cancelled apart from the flash tween.
  /// </summary>
  private const int TWEEN_FRAME_ID = 772993;

  /// <summary>
  /// Length of the frame revert tween; half of it is the delay after a zoom before the revert
  /// starts.
  /// </summary>
  private const float FRAME_FOCUS_TIME = 0.75F;

  /// <summary>
  /// Corner offsets from the centre: x ±200 and y ±120 at rest, widening to ±300 and ±170.
  /// </summary>
  private const float HORIZONTAL_GAP_NON_MOVE = 200; // 통통
  private const float HORIZONTAL_GAP_MOVE = 300; // 확대
  private const float VERTICAL_GAP_NON_MOVE = 120; // 통통
  private const float VERTICAL_GAP_MOVE = VERTICAL_GAP_NON_MOVE + 50; // 확대

  public Image Image_Frame_Cross;
  public Image Image_Frame_LeftTop;
  public Image Image_Frame_LeftBottom;
  public Image Image_Frame_RightTop;
  public Image Image_Frame_Right_Bottom;

  public Image Image_WhiteCurtain;

  public BaseUIButton Button_Take;
  public BaseUIButton Button_Back;

  #region Private Variables
  /// <summary>
  /// True while the take button is held; a touch down then leaves the frame alone.
  /// </summary>
  private bool m_takeAPicture;
  /// <summary>
  /// Restored at the end of dismiss.
  /// </summary>
  private Cook2.LayerModeType m_prevLayerMode;
  #endregion // Private Variables

  #endregion // Member Variables


  #region Override Methods
  public override void SetEnable(bool _enable)
  {
    base.SetEnable(_enable);

    if (null != Button_Take)
    {
      // The take button follows the argument; the back button is not changed here.
      Button_Take.SetEnable(_enable);
    }
  }
  #endregion // Override Methods


  #region Private Methods
  /// <summary>
  /// Maps 0..1 onto corner positions, clamping values outside that range. For example, 0.5 gives
  /// offsets of 50 and 25, placing the corners at x ±250 and y ±145.
  /// </summary>
  private void appliedFramePosNormalize(float _value)
  {
    float value = Mathf.Clamp(_value, 0.0F, 1.0F);

    Vector3 leftTopPos = Image_Frame_LeftTop.transform.localPosition;
    Vector3 leftBottomPos = Image_Frame_LeftBottom.transform.localPosition;
    Vector3 rightTopPos = Image_Frame_RightTop.transform.localPosition;
    Vector3 rightBottomPos = Image_Frame_Right_Bottom.transform.localPosition;

    // 제자리에서 목표에 도달하기 위해 필요한 격차값을 미리 계산
    float horzValue = (HORIZONTAL_GAP_MOVE - HORIZONTAL_GAP_NON_MOVE) * value;
    float vertValue = (VERTICAL_GAP_MOVE - VERTICAL_GAP_NON_MOVE) * value;

    // 오른쪽, 왼쪽으로 화면이 넓게 프레임
    leftTopPos.x = leftBottomPos.x = (HORIZONTAL_GAP_NON_MOVE + horzValue) * -1;
    rightTopPos.x = rightBottomPos.x = HORIZONTAL_GAP_NON_MOVE + horzValue;

    // 아래, 위로 화면이 넓게 프레임
    leftBottomPos.y = rightBottomPos.y = (VERTICAL_GAP_NON_MOVE + vertValue) * -1;
    leftTopPos.y = rightTopPos.y = VERTICAL_GAP_NON_MOVE + vertValue;

    Image_Frame_LeftTop.transform.localPosition = leftTopPos;
    Image_Frame_LeftBottom.transform.localPosition = leftBottomPos;
    Image_Frame_RightTop.transform.localPosition = rightTopPos;
    Image_Frame_Right_Bottom.transform.localPosition = rightBottomPos;
  }

  /// <summary>
  /// Inverse of appliedFramePosNormalize, read from the right-top corner and not clamped; for
  /// example, x 250 gives (250−200)/100 = 0.5.
  /// </summary>
  private float getFramePosNormalize()
  {
    float value = 0.0F;

    Vector3 rightTopPos = Image_Frame_RightTop.transform.localPosition;

    float defaultValue = HORIZONTAL_GAP_NON_MOVE;
    float distance = rightTopPos.x - defaultValue;
    value = distance / (HORIZONTAL_GAP_MOVE - HORIZONTAL_GAP_NON_MOVE);

    return value;
  }
  #endregion


  #region Override Methods
  protected override void onStartBringIn()
  {
    base.onStartBringIn();

    Button_Back.SetVisible(false);
    Button_Take.SetVisible(false);

    CharacterManager.Instance.SetProcessing(true);

    // Starts each open with the frame at rest and the flash curtain transparent.
    appliedFramePosNormalize(0);
    onUpdateFlash(0);

    Image_WhiteCurtain.gameObject.SetActive(false);

    // Saved before switching so onEndedDismiss can restore it.
    m_prevLayerMode = LayerManager.Instance.GetLayerMode();

    LayerManager.Instance.SetLayerMode(Cook2.LayerModeType.TakeAPicture);

    if (Single.UIGlobal != null
      && Single.UIGlobal.m_pGlobalCanvas != null
      && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null
      )
      UGUIExpansion.SetVisible(Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_ProtectImage, true);
  }

  protected override void onEndedBringIn()
  {
    base.onEndedBringIn();

    Button_Back.SetVisible(true);
    Button_Take.SetVisible(true);

    m_takeAPicture = false;

    // Added on every open and removed in onStartDismiss. Only DOWN and ZOOM input is watched at
    // first; MOVE, STATIONARY and UP are added once a touch starts.
    Button_Take.AddEventListener(BaseEvent.BUTTON_DOWN, onEventButton);
    Button_Take.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);
    Button_Back.AddEventListener(BaseEvent.SELECTED, onSelectedButtons);

    SetEnable(true);

    Single.Input.AddEventListener(TouchEvent.DOWN, onTouchEvent);
    Single.Input.AddEventListener(TouchEvent.ZOOM, onTouchEvent);
  }

  protected override void onStartDismiss()
  {
    Button_Back.SetVisible(false);
    Button_Take.SetVisible(false);

    // Both button events are removed because onEventButton swaps between them, and either one may
    // be registered.
    Button_Take.RemoveEventListener(BaseEvent.BUTTON_DOWN, onEventButton);
    Button_Take.RemoveEventListener(BaseEvent.BUTTON_UP, onEventButton);
    Button_Take.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);
    Button_Back.RemoveEventListener(BaseEvent.SELECTED, onSelectedButtons);

    // All five touch events are removed, since a touch still in progress may have left any of them
    // subscribed.
    Single.Input.RemoveEventListener(TouchEvent.DOWN, onTouchEvent);
    Single.Input.RemoveEventListener(TouchEvent.ZOOM, onTouchEvent);
    Single.Input.RemoveEventListener(TouchEvent.MOVE, onTouchEvent);
    Single.Input.RemoveEventListener(TouchEvent.STATIONARY, onTouchEvent);
    Single.Input.RemoveEventListener(TouchEvent.UP, onTouchEvent);

    // Stops the pending revert and running tweens so that none of them changes the frame or
    // curtain after dismiss begins.
    if (IsInvoking("revertFrame")
      )
    {
      CancelInvoke("revertFrame");
    }

    if (true == LeanTween.isTweening(TWEEN_FLASH_ID)
      )
    {
      LeanTween.cancel(gameObject, TWEEN_FLASH_ID);
    }

    if (true == LeanTween.isTweening(TWEEN_FRAME_ID)
      )
    {
      LeanTween.cancel(gameObject, TWEEN_FRAME_ID);
    }

    base.onStartDismiss();
  }

  protected override void onEndedDismiss()
  {
    LayerManager.Instance.SetLayerMode(m_prevLayerMode);

    CharacterManager.Instance.SetProcessing(false);

    Single.User.bOpenFinish_MenuBottom = false;

    if (Single.UIGlobal != null
      && Single.UIGlobal.m_pGlobalCanvas != null
      && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null
      )
      UGUIExpansion.SetVisible(Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_ProtectImage, false);

    base.onEndedDismiss();
  }
  #endregion // Override Methods


  #region Event Handler Methods
  /// <summary>
  /// Swaps listeners so only one of BUTTON_DOWN or BUTTON_UP is registered at a time, while
  /// m_takeAPicture tracks whether the button is held.
  /// </summary>
  void onEventButton(BaseEvent _event)
  {
    Button_Take.RemoveEventListener(_event.GetEventType(), onEventButton);

    switch (_event.GetEventType())
    {
      case BaseEvent.BUTTON_DOWN:
        m_takeAPicture = true;
        Button_Take.AddEventListener(BaseEvent.BUTTON_UP, onEventButton);
        break;

      case BaseEvent.BUTTON_UP:
        m_takeAPicture = false;
        Button_Take.AddEventListener(BaseEvent.BUTTON_DOWN, onEventButton);
        break;
    }
  }

  void onTouchEvent(BaseEvent _event)
  {
    // Input is ignored while the panel is disabled, such as during bring-in or a capture.
    if (true == IsEnable())
    {
      if ((_event is TouchEvent) == true)
      {
        TouchEvent touchEvent = _event as TouchEvent;

        switch (touchEvent.GetEventType())
        {
          case TouchEvent.DOWN:
            if (false == m_takeAPicture)
            {
              // Swaps DOWN for the drag and release events, stops any revert and fully widens the
              // frame.
              Single.Input.RemoveEventListener(TouchEvent.DOWN, onTouchEvent);
              Single.Input.AddEventListener(TouchEvent.MOVE, onTouchEvent);
              Single.Input.AddEventListener(TouchEvent.STATIONARY, onTouchEvent);
              Single.Input.AddEventListener(TouchEvent.UP, onTouchEvent);

              if (true == LeanTween.isTweening(TWEEN_FRAME_ID)
                )
              {
                LeanTween.cancel(gameObject, TWEEN_FRAME_ID);
              }

              appliedFramePosNormalize(1.0F);
            }
            break;

          case TouchEvent.STATIONARY:
          case TouchEvent.MOVE:
            // Keeps the frame fully widened while the touch is held.
            float value = getFramePosNormalize();

            if (1.0F > value)
            {
              appliedFramePosNormalize(1.0F);
            }
            break;

          case TouchEvent.UP:
            // On release, DOWN listening is restored and the frame eases back.
            Single.Input.RemoveEventListener(TouchEvent.MOVE, onTouchEvent);
            Single.Input.RemoveEventListener(TouchEvent.STATIONARY, onTouchEvent);
            Single.Input.RemoveEventListener(TouchEvent.UP, onTouchEvent);
            Single.Input.AddEventListener(TouchEvent.DOWN, onTouchEvent);

            revertFrame();
            break;
        }
      }
      else if (_event.GetEventType().Equals(TouchEvent.ZOOM))
      {
        // Each zoom restarts a 0.375 s timer, so the frame stays wide while zoom events keep
        // arriving and eases back 0.375 s after the last one.
        if (IsInvoking("revertFrame")
          )
        {
          CancelInvoke("revertFrame");
        }

        if (true == LeanTween.isTweening(TWEEN_FRAME_ID)
          )
        {
          LeanTween.cancel(gameObject, TWEEN_FRAME_ID);
        }

        float value = getFramePosNormalize();

        if (1.0F > value)
        {
          appliedFramePosNormalize(1.0F);
        }

        Invoke("revertFrame", (FRAME_FOCUS_TIME / 2));
      }
    }
  }

  void revertFrame()
  {
    LTDescr tLTDescr;

    // Always eases from fully widened to rest over 0.75 s, whatever the frame's current position.
    tLTDescr = LeanTween.value(gameObject, 1.0F, 0.0F, FRAME_FOCUS_TIME);
    tLTDescr.setId(TWEEN_FRAME_ID);
    tLTDescr.setEase(LeanTweenType.easeOutQuint);
    tLTDescr.setOnUpdate(appliedFramePosNormalize);
  }

  void onSelectedButtons(BaseEvent _event)
  {
    DispatcherObject target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

    if (null != target)
    {
      if (target == Button_Take)
      {
        // The external write permission is requested before the capture starts.
        if(SelleDorManager.Instance != null)
        {
          SelleDorManager.Instance.ProcessGrantPermissionForExternalWrite();
        }

        // Disabled for the whole capture and re-enabled by onCompleteFlashOff or by the error
        // message box callback.
        SetEnable(false);

        Single.UIGlobal.OpenLoadingPanel();

        // Registered just before capturing and removed on completion, so each capture handles
        // exactly one COMPLETE.
        ScreenCaptureTool.Instance.AddEventListener(GameEvent.COMPLETE, onCompleteScreenCapture);
        ScreenCaptureTool.Instance.ScreenCapture(Camera.main);
      }
      else if (target == Button_Back)
      {
        SetEnable(false);
        // Only reports CANCEL; closing the panel is left to whoever listens.
        DispatchEvent(new BaseEvent(BaseEvent.CANCEL, this));
      }
    }
  }

  void onCompleteScreenCapture(BaseEvent _event)
  {
    ScreenCaptureTool.Instance.RemoveEventListener(GameEvent.COMPLETE, onCompleteScreenCapture);

    Single.UIGlobal.CloseLoadingPanel();

    // A revert still running is cancelled and the frame snapped back to rest.
    if (true == LeanTween.isTweening(TWEEN_FRAME_ID)
      )
    {
      LeanTween.cancel(gameObject, TWEEN_FRAME_ID);
      appliedFramePosNormalize(0.0F);
    }

    if (true == ScreenCaptureTool.Instance.IsSuccess)
    {
      Image_WhiteCurtain.gameObject.SetActive(true);

      LTDescr tLTDescr;

      // After a 0.15 s delay the curtain fades in over 0.4 s; onCompleteFlashOn then fades it out
      // over 0.6 s. Both tweens share TWEEN_FLASH_ID so dismiss can cancel them.
      tLTDescr = LeanTween.value(gameObject, 0.0F, 1.0F, 0.4F);
      tLTDescr.setId(TWEEN_FLASH_ID);
      tLTDescr.setDelay(0.15F);
      tLTDescr.setEase(LeanTweenType.easeInExpo);
      tLTDescr.setOnUpdate(onUpdateFlash);
      tLTDescr.setOnComplete(onCompleteFlashOn);
    }
    else
    {
      Single.UIRestaurant.OpenMessageBox(Single.Table.GetString(STR_ID_POPUP_SAVE_FAILURE), MESSAGE_BOX_TYPE.OK, onEventMessageBoxByError);
    }
  }

  void onEventMessageBoxByError(bool _result)
  {
    // Any answer re-enables the panel so another capture can be tried.
    SetEnable(true);
  }

  void onUpdateFlash(float _value)
  {
    // Only the curtain's alpha changes; its colour is kept.
    Color color = Image_WhiteCurtain.color;
    color.a = _value;
    Image_WhiteCurtain.color = color;
  }

  void onCompleteFlashOn()
  {
    // Plays while the curtain is fully white.
    Single.Audio.PlayFX("ef_ui_32");

    LTDescr tLTDescr;

    tLTDescr = LeanTween.value(gameObject, 1.0F, 0.0F, 0.6F);
    tLTDescr.setId(TWEEN_FLASH_ID);
    tLTDescr.setEase(LeanTweenType.easeOutCubic);
    tLTDescr.setOnUpdate(onUpdateFlash);
    tLTDescr.setOnComplete(onCompleteFlashOff);
  }

  void onCompleteFlashOff()
  {
    // Ends the capture: hides the curtain, re-enables input and dispatches UPDATE.
    Image_WhiteCurtain.gameObject.SetActive(false);

    SetEnable(true);

    DispatchEvent(new BaseEvent(BaseEvent.UPDATE, this));
  }
  #endregion // Event Handler Methods
}
