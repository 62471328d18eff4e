/*
 * Drives a popup panel through a Closed, BringIn, Open and Dismiss cycle held in m_state,
 * animating its scale with LeanTween between 0 and 1. BringIn and Dismiss only start the cycle
 * from the matching state. onStartBringIn and onStartDismiss launch the tweens, and their
 * completion callbacks onEndedBringIn and onEndedDismiss set the final state, scale and enablement
 * and dispatch OPENED or CLOSE. ForcedOpen and ForcedClose jump straight to the end state without
 * a tween. While the panel is open, Image_Mask is moved out beside it, and it is put back under
 * the panel on close, with the static OriginalParent remembering where it was. When no panel is
 * left open, onEndedDismiss may chain into a level-up, new-chef or chef-request flow.
 */
using UnityEngine;
using System;
using System.IO;
using UnityEngine.UI;

[RequireComponent(typeof(PanelAnimation))]
public class BasePanel : BaseUIObject, IBringIn, IDismiss {
  /// <summary>
  /// Scaled to zero while closed or dismissing and to one once fully open.
  /// </summary>
  public Image Image_Blind;
  public Image Image_Background;
  public BaseUIButton Button_Close;
  public Image Image_Mask;

  /// <summary>
  /// When false, onStartBringIn returns right after closing the guide, so no tween runs and the
  /// state is left unchanged.
  /// </summary>
  public bool bBaseAction = true;
  /// <summary>
  /// One of the conditions for sending the new-chef request in onEndedDismiss.
  /// </summary>
  private bool m_RequestChef = true;
  private Transform m_pTransform;
  /// <summary>
  /// Length of the dismiss tween. It is reset to 0.3 at the end of every open, so a value set
  /// before opening is lost, while a value set while open applies to the next dismiss.
  /// </summary>
  private float m_DismissTime = 0.3F;
  protected Cook2.PanelState m_state;
  protected bool m_ClearBackImage = true;

  /// <summary>
  /// Shared by every panel. It is set when a panel moves its mask out at bring-in and cleared at
  /// the end of a dismiss.
  /// </summary>
  public static Transform OriginalParent;

  /// <summary>
  /// Looks up the Transform on first access and reuses the cached value afterwards.
  /// </summary>
  protected Transform m_transform
  {
    get
    {
      if (null == m_pTransform)
      {
        m_pTransform = gameObject.GetComponent<Transform>();
      }

      return m_pTransform;
    }
  }

  // 패널이 Instantiate 되는 것을 사전예방하기 위한 flag 추가 - 28433
  public bool bPreventPanelInstantiate = false;
  /// <summary>
  /// While true, close-button clicks on every panel are ignored.
  /// </summary>
  public static bool bPreventClickWhenClose = false;
  /// <summary>
  /// When true, the web chef request in onEndedDismiss is skipped even if all other conditions
  /// hold.
  /// </summary>
  protected bool bIgnoreRequestShef = false;
  /// <summary>
  /// Static, so it silences the close sound of all panels; open sounds are not affected.
  /// </summary>
  public static bool bSoundOff_SceneMove = false;
  private string m_OpenSoundFileName;

  public string OpenSoundFileName
  {
    get { return m_OpenSoundFileName; }
    // Only the bare name is kept; for example "fx/click.wav" is stored as "click".
    set { m_OpenSoundFileName = Path.GetFileNameWithoutExtension(value); }
  }

  private string m_CloseSoundFileName;

  public string CloseSoundFileName
  {
    get { return m_CloseSoundFileName; }
    set { m_CloseSoundFileName = Path.GetFileNameWithoutExtension(value); }
  }

  /// <summary>
  /// Silences both the open sound and the close sound.
  /// </summary>
  public bool SoundMute { get; set; }

  public override void Awake()
  {
    base.Awake();
  }

  public override void Start()
  {
    base.Start();
    // Initialize runs from Start, so sound names set earlier are overwritten by InitializeSound.
    Initialize();
  }

  // Awake 전에 밖에서 먼저 초기화할 때 (파생 패널이 재정의)
  public override void OnAwakeToExplicit()
  {
  }

  /// <summary>
  /// Puts the panel into a collapsed Closed state: default sounds, scale zero, blind hidden, close
  /// listener registered and the panel disabled, then dispatches INITIALIZE.
  /// </summary>
  protected virtual void Initialize()
  {
    InitializeSound();

    SetPanelSize(0);

    //////////////////////////////////////////////////////////////////////////////////////////
    // Blind
    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(0, 0, 1);
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    // Button
    if (null != Button_Close)
    {
      Button_Close.AddEventListener(BaseEvent.BUTTON_UP, onSelectedCloseButton);
      // The button's own sound is muted; the closing sound comes from PlayCloseSound when the
      // dismiss ends.
      Button_Close.SoundMute = true;

    }

    m_state = Cook2.PanelState.Closed;

    SetEnable(false);
    DispatchEvent(new BaseEvent(BaseEvent.INITIALIZE, gameObject));
  }

  /// <summary>
  /// Ignored unless the panel is Closed. onClose runs once at the end of a dismiss, or on
  /// ForcedClose, which does not clear it.
  /// </summary>
  public virtual void BringIn(Action onClose = null)
  {
    if (Cook2.PanelState.Closed == m_state)
    {
      OnClose = onClose;

      //////////////////////////////////////////////////////////////////////////////////////////
      SetPanelSize(0);

      SetEnable(false);

      onStartBringIn();

      m_ClickCloseButton = false;
    }
  }

  /// <summary>
  /// Runs the end-of-dismiss step directly, so the CLOSE event, close sound, chained popups and
  /// OnClose all happen with no animation.
  /// </summary>
  public void InitAndHide()
  {
    gameObject.transform.localPosition = Vector3.zero;
    onEndedDismiss();
  }

  /// <summary>
  /// Restarts bring-in from Open or mid-dismiss. Cancelling the tweens stops a pending
  /// onEndedDismiss. Putting the mask back under OriginalParent lets MaskBackground's parent check
  /// pass again, so the mask is moved out afresh.
  /// </summary>
  public virtual void BringInAgain()
  {
    if (m_state == Cook2.PanelState.Dismiss || m_state == Cook2.PanelState.Open)
    {
      //////////////////////////////////////////////////////////////////////////////////////////
      SetPanelSize(0);

      SetEnable(false);

      LeanTween.cancel(gameObject);

      PlaceMaskToOriginalParent();

      onStartBringIn();

      m_ClickCloseButton = false;
    }
  }

  /// <summary>
  /// Only acts when Open. Scale is set to 1 first so the shrink tween starts from full size.
  /// </summary>
  public virtual void Dismiss()
  {
    if (Cook2.PanelState.Open == m_state)
    {
      //////////////////////////////////////////////////////////////////////////////////////////
      SetPanelSize(1);
      SetEnable(false);

      onStartDismiss();
    }
  }

  /// <summary>
  /// Skips the tween and does not move the mask, but still plays the open sound and dispatches
  /// OPENED.
  /// </summary>
  public virtual void ForcedOpen()
  {
    m_state = Cook2.PanelState.Open;

    SetEnable(true);

    if (null != Button_Close)
    {
      Button_Close.SetEnable(true);
    }

    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(1, 1, 0);
    }

    Vector3 s = gameObject.transform.localScale;
    s.x = 1;
    s.y = 1;
    s.z = 0;
    gameObject.transform.localScale = s;

    m_DismissTime = 0.3F;

    PlayOpenSound();

    DispatchEvent(new BaseEvent(BaseEvent.OPENED, this));
  }

  protected System.Action OnClose;

  /// <summary>
  /// Has no state check. Cancelling the tweens means neither end callback fires. Unlike
  /// onEndedDismiss, it runs no chained popups and leaves OriginalParent set.
  /// </summary>
  public virtual void ForcedClose(bool playSound = true)
  {
    // Unity's overloaded equality treats a destroyed object as null, so this returns early once
    // the panel has been destroyed.
    if (null == gameObject)
    {
      return;
    }

    LeanTween.cancel(gameObject);

    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(0, 0, 0);
    }

    Vector3 s = gameObject.transform.localScale;
    s.x = 0;
    s.y = 0;
    s.z = 0;
    gameObject.transform.localScale = s;

    DispatchEvent(new BaseEvent(BaseEvent.CLOSE, this));

    if (playSound)
    {
      PlayCloseSound();
    }

    Image_MaskReplace();

    m_state = Cook2.PanelState.Closed;
    m_ClickCloseButton = false;

    if (null != OnClose)
    {
      OnClose();
    }
  }

  public override void SetEnable(bool _enable)
  {
    base.SetEnable(_enable);

    if (null != Button_Close)
    {
      // The close button follows IsEnable() rather than the argument, so it matches the panel's
      // actual resulting state.
      Button_Close.SetEnable(IsEnable());
    }
  }

  public override bool IsIntersect(Vector2 _touchPosByCanvas)
  {
    bool bCast = false;

    return bCast;
  }

  /// <summary>
  /// True for every state except Closed, including panels still animating in or out.
  /// </summary>
  public bool IsOpened()
  {
    if (Cook2.PanelState.Closed != m_state)
    {
      return true;
    }

    return false;
  }

  public bool IsState(Cook2.PanelState eState)
  {
    return (m_state == eState);
  }

  // 스타트 인
  protected virtual void onStartBringIn()
  {
    if (null != Single.UIGlobal
      && null != Single.UIGlobal.m_pGlobalCanvas)
    {
      Single.UIGlobal.m_pGlobalCanvas.m_GuideInfo.Close();  // 가이드 닫기
    }

    if (false == bBaseAction)
    {
      return;
    }

    // If the parent panel is itself dismissing, bring-in is abandoned and this panel stays
    // disabled in its previous state.
    Transform pTransform = transform.parent;

    if (null != pTransform)
    {
      BasePanel parentPanel = pTransform.GetComponent<BasePanel>();

      if (null != parentPanel)
      {
        if (Cook2.PanelState.Dismiss == parentPanel.m_state)
        {
          return;
        }
      }
    }

    if (null != Button_Close)
    {
      Button_Close.SetEnable(false);
    }

    m_state = Cook2.PanelState.BringIn;

    // Grows from the zero scale set by the caller to full size in 0.3 s with an overshoot ease,
    // then calls onEndedBringIn.
    LeanTween.scale(gameObject, new Vector3(1, 1, 0), 0.3F)
      .setEase(LeanTweenType.easeOutBack)
      .setOnComplete(onEndedBringIn);

    PlayOpenSound();

    MaskBackground("startbringin");
  }

  /// <summary>
  /// Unlike onStartBringIn, it activates the object, ignores bBaseAction and the parent's state,
  /// leaves the guide and mask alone, and tweens from the current scale in 0.2 s.
  /// </summary>
  public virtual void onStartBringInFast()
  {
    gameObject.SetActive(true);

    if (null != Button_Close)
    {
      Button_Close.SetEnable(false);
    }

    m_state = Cook2.PanelState.BringIn;

    LeanTween.scale(gameObject, new Vector3(1, 1, 0), 0.2F)
      .setEase(LeanTweenType.easeOutBack)
      .setOnComplete(onEndedBringIn);

    PlayOpenSound();
  }
  
  // 엔드 인
  protected virtual void onEndedBringIn()
  {
    m_state = Cook2.PanelState.Open;
    SetEnable(true);

    if (null != Button_Close)
    {
      Button_Close.SetEnable(true);
    }

    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(1, 1, 0);
    }

    Vector3 s = gameObject.transform.localScale;
    s.x = 1;
    s.y = 1;
    s.z = 0;
    gameObject.transform.localScale = s;

    m_DismissTime = 0.3F;

    DispatchEvent(new BaseEvent(BaseEvent.OPENED, this));
  }

  // 스타트 엔드
  protected virtual void onStartDismiss()
  {
    if (null != Button_Close)
    {
      Button_Close.SetEnable(false);
    }

    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(0, 0, 0);
    }

    // Set before the tween so that BringInAgain can interrupt it and child panels refuse to bring
    // in meanwhile.
    m_state = Cook2.PanelState.Dismiss;
    SetEnable(false);

    LeanTween.scale(gameObject, new Vector3(0, 0, 0), m_DismissTime)
      .setEase(LeanTweenType.easeInBack)
      .setOnComplete(onEndedDismiss);

    MaskBackground("startdismiss");
  }

  // 엔드 엔드
  protected virtual void onEndedDismiss()
  {
    if (null != Image_Blind)
    {
      Image_Blind.transform.localScale = new Vector3(0, 0, 0);
    }

    Vector3 s = gameObject.transform.localScale;
    s.x = 0;
    s.y = 0;
    s.z = 0;
    gameObject.transform.localScale = s;

    DispatchEvent(new BaseEvent(BaseEvent.CLOSE, this));

    PlayCloseSound();

    m_state = Cook2.PanelState.Closed;

    // Chained popups are considered only once no panel reports itself open. Level-up has first
    // priority, then the new-chef panel, then the chef request.
    if (null != Single.UIRestaurant 
      && null != Single.UIPanel
      && CKSingleton<UIManager>.IsExists 
      && false == Single.UIPanel.HasOpenedPanel())
    {
      if (Single.UIRestaurant.GetShowLevelup())
      {
        //simple7의 경우, 챌린지창 팝업이 닫히면 레벨업팝업이 뜨도록 함
        ChallengePanel panel = Single.UIPanel.Get<ChallengePanel>();
        MailBoxPanel mail_panel = Single.UIPanel.Get<MailBoxPanel>();
        // Level-up waits while the challenge or mailbox panel is open; a later close comes back
        // through here and shows it then.
        if (null != panel && panel.IsOpened()
          || (null != mail_panel && mail_panel.IsOpened()))
        {
          //아직 챌린지가 열려있으면 레벨업을 띄우지 않는다. 닫히면 다시 레벨업 팝업을 띄운다.
        }
        else
        {
          if(Single.User.IsVisitFriend() == false)
            Single.UIRestaurant.OpenRestaurantLevelupPanel();
        }
      }
      else if (Single.UIRestaurant.GetShowGetNewChef() && Single.UIRestaurant.GetGetChefID().Count > 0)
      {
        TwitterPostPanel twitter = Single.UIPanel.Get<TwitterPostPanel>();

        if (twitter != this)
        {
          Single.UIRestaurant.OpenGetChefPanel();
        }
      }
      else if (Single.UIRestaurant.GetShowGetNewChef() == false
        && m_ClickCloseButton
        && m_RequestChef
        && !(this is AttendanceDailyRewardPanel)
        && !(this is AttendanceTotalRewardPanel)
        && !(this is TwitterPostPanel)
        && !(this is PleasureCapturePanel)
        && !(this is AttendanceEventRewardPanel)
        && (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        && (null != Single.UIRestaurant.Menu_Chef)
        && false == Single.UIRestaurant.Menu_Chef.IsChefMode()
        && !(this is RecipePanel))
      {
        //==============================================  
        //자신의 식당에서만. 방문중이면 신규 요리사 받기 실행 안함.

        Single.UIRestaurant.SetShowGetNewChef(false);
        Single.UIRestaurant.ClearGetChefList();

        if (Single.User.IsVisitFriend() == false && !bIgnoreRequestShef)
        {
          Debug.LogWarning("RequestGetChef");
          Single.Web.RequestGetChef();
        }
      }
    }
    // Cleared so that a later close by other means does not count as a button close.
    m_ClickCloseButton = false;
    MaskBackground("enddismiss");

    // Cleared after the call so it fires once per BringIn.
    if (null != OnClose)
    {
      OnClose();
      OnClose = null;
    }
  }

  /// <summary>
  /// Public entry points that run the end-of-animation steps without waiting for a tween.
  /// </summary>
  public void EndedBringIn()
  {
    onEndedBringIn();
  }

  public void EndedDismiss()
  {
    onEndedDismiss();
  }

  // 닫기 버튼 선택
  protected virtual void onSelectedCloseButton(BaseEvent _event)
  {
    // Ignores multi-touch presses, the gacha panel while the shop is open, and the global block
    // flag; otherwise it records a button close and dismisses.
    if (1 < Input.touchCount)
    {
      if (SelectServerSetting.m_ShowLog)
      {
        Debug.Log("touchCount is over 1");
      }
      return;
    }

    if (this == Single.UIPanel.Get<GachaPanel>()
      && Single.User.bOpenShopPanel == true)
    {
      return;
    }

    if (bPreventClickWhenClose)
    {
      return;
    }
    m_ClickCloseButton = true;

    Dismiss();
  }

  // 패널 크기 설정
  protected void SetPanelSize(float fSize)
  {
    if (null == m_transform)
    {
      if (SelectServerSetting.m_ShowLog)
      {
        Debug.Log("Panel Transform Is Null!!");
      }

      return;
    }

    // X and Y are set to the same size and Z to 0; 0 collapses the panel, 1 is full size.
    m_transform.localScale = new Vector3(fSize, fSize, 0);
  }

  // 패널 사운드
  public void InitializeSound()
  {
    OpenSoundFileName = "ef_ui_02";
    CloseSoundFileName = "ef_ui_03";
    SoundMute = false;
  }

  public void PlayOpenSound()
  {
    if (false == string.IsNullOrEmpty(OpenSoundFileName)
      && false == SoundMute)
    {
      Single.Audio.PlayFX(OpenSoundFileName);
    }
  }

  public void PlayCloseSound()
  {
    // Also blocked by the static scene-move flag.
    if (false == string.IsNullOrEmpty(CloseSoundFileName)
      && false == SoundMute
      && false == bSoundOff_SceneMove)
    {
      Single.Audio.PlayFX(CloseSoundFileName);
    }
  }

  /// <summary>
  /// Set only by onSelectedCloseButton and read in onEndedDismiss to decide on the chef request.
  /// </summary>
  protected bool m_ClickCloseButton = false;

  // 팝업 닫을 때 요리사 받을수 있는지 체크
  public void SetReqeustChef(bool requestChef)
  {
    m_RequestChef = requestChef;
  }

  public bool GetRequestChef()
  {
    return m_RequestChef;
  }

  public void SetDismissTime(float dismissTime)
  {
    m_DismissTime = dismissTime;
  }

  public float GetDismissTime()
  {
    return m_DismissTime;
  }

  public void SetClearBackImage(bool clearBackImage)
  {
    m_ClearBackImage = clearBackImage;
  }

  public bool GetClearBackImage()
  {
    return m_ClearBackImage;
  }
  // 정원에서 배경을 어둡게 합니다.
  public void MaskingBG()
  {
    MaskBackground("startbringin");
  }

  /// <summary>
  /// The state string selects one move. On start of bring-in the mask leaves the panel for the
  /// panel's parent. On start of dismiss, only for the gacha panel, it returns under the panel. On
  /// end of dismiss it always returns under the panel.
  /// </summary>
  private void MaskBackground(string _state)
  {
    if (null != Image_Mask)
    {
      if (null != Image_Mask.transform.parent)
      {
        if ("startbringin" == _state && this.transform == Image_Mask.transform.parent)
        {
          OriginalParent = this.transform;  // 원래 있던 부모를 백업
          Image_Mask.transform.SetParent(this.transform.parent);
          Image_Mask.transform.localScale = Vector3.one;

          // Putting the mask at the panel's index draws it just behind the panel; for example,
          // with the panel at index 3 the mask takes index 3 and the panel moves to 4.
          int currentIndex = this.transform.GetSiblingIndex();
          if (0 >= currentIndex)
            Image_Mask.transform.SetAsFirstSibling();
          else
            Image_Mask.transform.SetSiblingIndex(currentIndex);
        }
        else if ("startdismiss" == _state && Single.UIPanel.Get<GachaPanel>() == this)
        {
          Image_Mask.transform.SetParent(this.transform);
          Image_Mask.transform.localScale = Vector3.one;
          Image_Mask.transform.SetAsFirstSibling();
        }
        else if ("enddismiss" == _state)
        {
          Image_Mask.transform.SetParent(this.transform);
          Image_Mask.transform.localScale = Vector3.one;
          // Kept as the first child so it renders behind the panel's content.
          Image_Mask.transform.SetAsFirstSibling();
          OriginalParent = null;
        }
      }
      Image_Mask.transform.localScale = Vector3.one;
    }
  }

  /// <summary>
  /// Same move as the end-of-dismiss branch, but OriginalParent is kept.
  /// </summary>
  public void Image_MaskReplace()
  {
    if (null != Image_Mask)
    {
      Image_Mask.transform.SetParent(this.transform);
      Image_Mask.transform.localScale = Vector3.one;
      Image_Mask.transform.SetAsFirstSibling();
    }
  }

  public void PlaceMaskToOriginalParent()
  {
    if (null != OriginalParent
      && null != Image_Mask)
    {
      Image_Mask.transform.SetParent(OriginalParent);
      Image_Mask.transform.localScale = Vector3.one;
      Image_Mask.transform.SetAsFirstSibling();
    }
  }

  public void SetState(Cook2.PanelState _state)
  {
    // Changes only the state value; tweens, scale and enablement are left unchanged.
    m_state = _state;
  }
}
