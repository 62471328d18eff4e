/*
 * Popup for friend-related prompts that switches between a plain message layout and a friend-code
 * input layout. Callers set it up with IsUsingOk, which sets the layout, the message height and
 * whether the Yes button looks like OK or Confirm. SetButtons picks which buttons show, and
 * SetMessage fills the text. From the start of bring-in to the start of dismissal, the "selected"
 * events of its BaseUIButtons are re-sent from the panel under action names, but the visit button
 * calls FriendPanel directly. Flags read in onEndedDismiss restore the parent and pass a one-step
 * state on to the next dismissal.
 */
using UnityEngine;
using Cook2;
using UnityEngine.UI;

public class FriendWarningPanel : BasePanel
{
	public BaseUIButton Button_Yes;
	public BaseUIButton Button_Cancel;

	public BaseUIButton Button_Friend;
	public BaseUIButton Button_NewLeaf;
	public BaseUIButton Button_Check;

	public Button	    Button_VisitFriend;

	public Text Text_Yes;
	public Text Text_Message;
	public Text Text_Input;
	public InputField Input_FriendCode;

	/// <summary>
	/// Yes-button x: 0 centres it as the single OK button, and 130 moves it right for the Confirm
	/// style, where Cancel can be visible.
	/// </summary>
	private const float OK_POS_X = 0;
	private const float CONFIRM_POS_X = 130;

	/// <summary>
	/// One-shot: when true, onEndedDismiss moves the panel back under Parent and clears the flag.
	/// </summary>
	public bool AttachFriendPanel = false;
	public Transform Parent = null;

    /// <summary>
    /// When set, it becomes bOpenSendWellMessageOk at the end of the next dismissal, and that flag
    /// is cleared at the dismissal after.
    /// </summary>
    public bool bConfirmSendApplyWell = false;

    public bool bOpenSendWellMessageOk = false;

    /// <summary>
    /// ButtonPanel y in the normal layout (it is 0 in the input layout), then Text_Message y for
    /// the normal and input layouts.
    /// </summary>
    private const float POS_Y_NORMAL_PANEL = -45;
    private const float Y_POS_NOMAL_MESSAGE = 40f;
    private const float Y_POS_INPUT_MESSAGE = -40;
    public Sprite Sprite_Confirm;
    public Sprite  Sprite_ConfirmSeleted;
    public Sprite Sprite_Confirm_Disable;

    public Sprite Sprite_Ok;
    public Sprite Sprite_SeletedOk;
    public Sprite Sprite_DisableOk;

    public GameObject NormalPanel;
    public GameObject InputPanel;
    public GameObject ButtonPanel;


    public override void Awake()
    {
        base.Awake();

		// Button_VisitFriend is a plain Unity Button, so it is wired once here and not through the
		// "selected" listeners added in onStartBringIn.
		Button_VisitFriend.onClick.AddListener (OnClickVisitFriendByFriendCode);
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);

       Button_Cancel.SetEnable(_enable);
       Button_Yes.SetEnable(_enable);


       Button_NewLeaf.SetEnable(_enable);
       Button_Friend.SetEnable(_enable);
		
    }

    /// <summary>
    /// Example: IsUsingOk(true) hides Cancel, puts the message at y 40, centres Yes at x 0 with OK
    /// sprites and hides Text_Yes. IsUsingOk(false, true) shows InputPanel, puts the message at y
    /// -40 and Yes at x 130 with Confirm sprites, and leaves Cancel as it was.
    /// </summary>
    public void IsUsingOk(bool _enable, bool input = false)
    {
		Vector3 pos = Text_Message.transform.localPosition;
		pos.y = Y_POS_INPUT_MESSAGE;

        if (!input)
        {
            Button_Cancel.gameObject.SetActive(!_enable);
			pos.y = Y_POS_NOMAL_MESSAGE;
            NormalPanel.SetActive(true);
            InputPanel.SetActive(false);
            ButtonPanel.transform.localPosition = new Vector3(0, POS_Y_NORMAL_PANEL, 0);
        }
        else
        {
             NormalPanel.SetActive(false);
             InputPanel.SetActive(true);
            ButtonPanel.transform.localPosition = new Vector3(0, 0, 0);

        }

		Text_Message.transform.localPosition = pos;

        Vector3 btnPos = Button_Yes.transform.localPosition;
        if (_enable)
        {
            btnPos.x = OK_POS_X;


            // A new SpriteState replaces all three state sprites at once, and the Image sprite is
            // set as well, so every button state matches the chosen style.
            SpriteState SS = new SpriteState();

            SS.disabledSprite = Sprite_DisableOk;
            SS.pressedSprite = Sprite_SeletedOk;
            SS.highlightedSprite = Sprite_Ok;

            Button_Yes.GetComponent<Button>().spriteState = SS;
            Button_Yes.GetComponent<Image>().sprite = Sprite_Ok;

            Text_Yes.gameObject.SetActive(false);


        }
        else
        {
            btnPos.x = CONFIRM_POS_X;

            SpriteState SS = new SpriteState();

            SS.disabledSprite = Sprite_Confirm_Disable;
            SS.pressedSprite = Sprite_ConfirmSeleted;
            SS.highlightedSprite = Sprite_Confirm;


            Button_Yes.GetComponent<Button>().spriteState = SS;
            Button_Yes.GetComponent<Image>().sprite = Sprite_Confirm;

            Text_Yes.gameObject.SetActive(true);
        }

        Button_Yes.transform.localPosition = btnPos;
    }

    /// <summary>
    /// Visibility set here can override IsUsingOk, so for Button_Cancel whichever of the two runs
    /// last wins. Input mode shows only Button_Friend (REQUEST_FRIEND) or Button_VisitFriend (any
    /// other state). Otherwise it shows Button_Check alone when _bcheckOn is true, and Yes and
    /// Cancel when it is false.
    /// </summary>
    public void SetButtons(bool _bInputOn, bool _bcheckOn = false, FriendWarningPanelState state = FriendWarningPanelState.REQUEST_FRIEND)
    {
        if (_bInputOn)
        {
            Button_Cancel.gameObject.SetActive(false);
            Button_Yes.gameObject.SetActive(false);
            Button_NewLeaf.gameObject.SetActive(false);
			if (state == FriendWarningPanelState.REQUEST_FRIEND)
            {
                Button_Friend.gameObject.SetActive(true);
				Button_VisitFriend.gameObject.SetActive(false);
            }
            else
            {
                Button_Friend.gameObject.SetActive(false);
				Button_VisitFriend.gameObject.SetActive(true);
			}
            Button_Check.gameObject.SetActive(false);
        }
        else
        {
            if(_bcheckOn)
            {
                Button_Check.gameObject.SetActive(true);
                Button_Cancel.gameObject.SetActive(false);
                Button_Yes.gameObject.SetActive(false);
            }
            else
            {
                Button_Check.gameObject.SetActive(false);
                Button_Cancel.gameObject.SetActive(true);
                Button_Yes.gameObject.SetActive(true);
            }

			Button_NewLeaf.gameObject.SetActive(false);
			Button_Friend.gameObject.SetActive(false);
			Button_VisitFriend.gameObject.SetActive(false);
		}
	}

	public void SetMessage(string _msg)
	{
        // Unchanged text is skipped; new text goes through StringUtility.InsertNewLine with 18
        // before it is shown.
        if (!Text_Message.text.Equals(_msg))
        {
            string msg = StringUtility.InsertNewLine(_msg, 18);
            Text_Message.text = msg;
        }
	}

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        if (AttachFriendPanel)
        {
            gameObject.transform.SetParent(Parent);
            AttachFriendPanel = false;
        }

        // Clearing this before the check below lets a flag set in this same call last until the
        // next dismissal.
        if (bOpenSendWellMessageOk)
        {
            bOpenSendWellMessageOk = false;
        }

        if (bConfirmSendApplyWell)
        {
            bOpenSendWellMessageOk = true;
            bConfirmSendApplyWell = false;
        }

    }

    /// <summary>
    /// Listeners are added here and removed in onStartDismiss; the pairs must stay matched or a
    /// click would be handled more than once.
    /// </summary>
    protected override void onStartBringIn()
    {
        Button_Yes.AddEventListener("selected", onSelectedButtons);
        Button_Cancel.AddEventListener("selected", onSelectedButtons);
        Button_Friend.AddEventListener("selected", onSelectedButtons);
        Button_NewLeaf.AddEventListener("selected", onSelectedButtons);
        Button_Check.AddEventListener("selected", onSelectedButtons);

        base.onStartBringIn();
    }

    protected override void onStartDismiss()
    {
        Button_Yes.RemoveEventListener("selected", onSelectedButtons);
        Button_Cancel.RemoveEventListener("selected", onSelectedButtons);
        Button_Friend.RemoveEventListener("selected", onSelectedButtons);
        Button_NewLeaf.RemoveEventListener("selected", onSelectedButtons);
        Button_Check.RemoveEventListener("selected", onSelectedButtons);

        base.onStartDismiss();
    }

    private void onSelectedButtons(BaseEvent _event)
    {
        DispatcherObject _target = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();

		LayerManager.Instance.SetLayerMode (Cook2.LayerModeType.LayerWork);

        if (_target != null)
        {
            // The default is "confirm" and every branch assigns a non-empty name, so any non-null
            // target, even one not listed, leads to a dispatch.
            string _eventType = "confirm";
            if (_target.Equals(Button_Yes))
            {
                _eventType = "confirm";
            }
            else if (_target.Equals(Button_Check))
            {
                _eventType = "confirm";
                // Only the Check button dismisses the panel itself; for the other buttons, closing
                // is left to the listeners of the dispatched event.
                Dismiss();
            }
            else if (_target.Equals(Button_Cancel))
            {
                _eventType = "cancel";
            }
            else if (_target.Equals(Button_Friend))
            {
                _eventType = "apply friend";
            }
            else if (_target.Equals(Button_NewLeaf))
            {
                _eventType = "apply newleaf";
            }

            if (!_eventType.Equals(string.Empty))
            {
                this.DispatchEvent(new BaseEvent(_eventType, this.gameObject));
            }
        }
    }

	public void OnClickVisitFriendByFriendCode()
	{
		// Sends the current text of Text_Input straight to the FriendPanel static instance.
		FriendPanel.m_FriendPanel.RequestVisitByFriendCode (Text_Input.text);
	}
}
