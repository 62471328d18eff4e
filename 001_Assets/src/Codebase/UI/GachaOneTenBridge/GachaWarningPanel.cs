/*
 * A gacha warning dialog with two modes: yes/no (confirm plus cancel) or a single OK. SetMessage
 * and IsUsingOk switch the confirm button's sprites, the visible labels, and its x position (0
 * when centered alone, 130 beside cancel). Button listeners are attached when the bring-in ends
 * and removed before the base dismiss starts. In OK mode, confirm dismisses the dialog, sets
 * GachaPanel flags and re-enables double-click handling after 0.5 s; in yes/no mode, it dispatches
 * "confirm" to outside listeners. Cancel only dismisses.
 */
using UnityEngine;
using UnityEngine.UI;

public class GachaWarningPanel : BasePanel
{
    /// <summary>
    /// Local x of the confirm button: OK_POS_X when it stands alone, CONFIRM_POS_X when it shares
    /// the row with cancel.
    /// </summary>
    const float OK_POS_X = 0f;
    const float CONFIRM_POS_X = 130f;

    public BaseUIButton     Button_Confirm;                            // 확인
    public BaseUIButton     Button_Cancel;                             // 취소
    public Text             Text_Message;                              // 메시지
    public Text             Text_Yes;
    public Text             Text_OK;
    /// <summary>
    /// Set by SetMessage; decides in onSelectedButtons whether confirm closes the dialog or
    /// forwards "confirm".
    /// </summary>
    bool                    m_isOnlyConfirm;

    public Sprite Sprite_Confirm;
    public Sprite Sprite_ConfirmSeleted;
    public Sprite Sprite_Confirm_Disable;
    public Sprite Sprite_Ok;
    public Sprite Sprite_SeletedOk;
    public Sprite Sprite_DisableOk;

    public override void Awake()
    {
        base.Awake();
        m_isOnlyConfirm = false;
    }

    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        Button_Confirm.SetEnable(_enable);
        Button_Cancel.SetEnable(_enable);
    }

    /// <summary>
    /// Calls IsUsingOk first for sprites and cancel visibility, then rewrites the text only when it
    /// differs, wrapped by InsertNewLine.
    /// </summary>
    public void SetMessage(string _msg, bool _isOnlyConfirm = false)
    {
        IsUsingOk(_isOnlyConfirm);

        string str;

        if (Text_Message.text.Equals(_msg) == false)
        {
            str = StringUtility.InsertNewLine(_msg, 18);                       // 18이 고유한 수, 많이 가변되면 한 줄을 넘어가기 때문에 조심해서 사용해야함
            Text_Message.text = str;
        }

        m_isOnlyConfirm = _isOnlyConfirm;
        // Recomputes the same x that IsUsingOk set and assigns it only when the position differs.
        Vector3 t_pos = Button_Confirm.transform.localPosition;
        Text_Yes.gameObject.SetActive(!m_isOnlyConfirm);
        Text_OK.gameObject.SetActive(_isOnlyConfirm);

        if (m_isOnlyConfirm)
        {
            t_pos.x = OK_POS_X;
        }
        else
        {            
            t_pos.x = CONFIRM_POS_X;
        }

        if (Button_Confirm.transform.localPosition.Equals(t_pos) == false)
        { 
            Button_Confirm.transform.localPosition = t_pos;
        }
    }

    /// <summary>
    /// Does not update m_isOnlyConfirm or the Yes/OK labels, so SetMessage is the call that keeps
    /// the mode consistent.
    /// </summary>
    public void IsUsingOk(bool _enable)
    {
        Button_Cancel.gameObject.SetActive(!_enable);

        Vector3 position = Button_Confirm.transform.localPosition;

        if (_enable)
        {
            position.x = OK_POS_X;
            // Disabled, pressed and highlighted sprites plus the base Image sprite are all
            // swapped, so every button state matches OK mode.
            SpriteState state = new SpriteState();
            state.disabledSprite = Sprite_DisableOk;
            state.pressedSprite = Sprite_SeletedOk;
            state.highlightedSprite = Sprite_Ok;
            Button_Confirm.GetComponent<Button>().spriteState = state;
            Button_Confirm.GetComponent<Image>().sprite = Sprite_Ok;
        }
        else
        {
            position.x = CONFIRM_POS_X;
            SpriteState cs = new SpriteState();
            cs.disabledSprite = Sprite_Confirm_Disable;
            cs.pressedSprite = Sprite_ConfirmSeleted;
            cs.highlightedSprite = Sprite_Confirm;
            Button_Confirm.GetComponent<Button>().spriteState = cs;
            Button_Confirm.GetComponent<Image>().sprite = Sprite_Confirm;
        }

        Button_Confirm.transform.localPosition = position;
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        // Both buttons are muted.
        Button_Confirm.AddEventListener("selected", onSelectedButtons);
        Button_Confirm.SoundMute = true;
        Button_Cancel.AddEventListener("selected", onSelectedButtons);
        Button_Cancel.SoundMute = true;
    }

    protected override void onStartDismiss()
    {
        // Listeners are removed before the base dismiss runs.
        Button_Confirm.RemoveEventListener("selected", onSelectedButtons);
        Button_Cancel.RemoveEventListener("selected", onSelectedButtons);
        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();
        GachaPanel.bClickURLPreventPanel            = false;
    }

    /// <summary>
    /// Resolves the event target's DispatcherObject and compares it with each button to tell
    /// confirm from cancel.
    /// </summary>
    void onSelectedButtons(BaseEvent _event)
    {        
        DispatcherObject selObj = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (selObj != null)
        {
            if (selObj.Equals(Button_Confirm))
            {
                if(m_isOnlyConfirm)
                {
                    // Schedules GachaPanel.PreventDoubleClick(false) half a second later via
                    // DisablePreventPanel.
                    Invoke("DisablePreventPanel",0.5f);
                    Dismiss();
                    GachaPanel.bClickConfirm = true;
                    GachaPanel.bClickOnceMore = false;
                }
                else
                {
                    DispatchEvent(new BaseEvent("confirm", gameObject));
                }
            }
            else if (selObj.Equals(Button_Cancel))
            {
                Dismiss();
            }
        }
    }

    void DisablePreventPanel()
    {
        Single.UIPanel.Get<GachaPanel>().PreventDoubleClick(false);
    } 
}
