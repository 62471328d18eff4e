/*
 * Shows one mail's title and body as a letter, plays an opening effect, and lets the user delete
 * the mail through a server request. Set fills the letter and hides the letter, the delete button
 * and the effect. When bring-in ends, the fl_start Spine clip plays, and its completion chains to
 * fl_action and then a looping fl_loop while the letter's tween begins. The tween's completion
 * moves to the Opened state, which shows the delete button, re-enables the close button and
 * registers the delete listener. Deleting waits until no web request is pending, then sends the
 * request; a successful response removes the mail, resizes the mailbox list and dismisses this
 * panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
using UniLinq;
using UnityEngine;
using UnityEngine.UI;

public class MailBoxDescriptionPanel : BasePanel
{
    [Serializable]
    public class UILetter
    {
        public RectTransform Transform;
        public LetterScrollRect ScrollRect;
       
        public Text TitleText;
        public Text DescriptionText;
       

        /// <summary>
        /// Wraps the text by passing 22 to StringUtility.InsertNewLine, then splits on "\n" with
        /// empty entries kept, so blank lines stay as their own rows; vertical scrolling is enabled
        /// only for long text.
        /// </summary>
        public void SetDescription(string text)
        {
            string insertString = StringUtility.InsertNewLine(text, 22);
            List<string> contents = insertString.Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

            ScrollRect.GetScrollRect().vertical = IsScrolling(insertString);

            ScrollRect.SetContents(contents);
        }

        /// <summary>
        /// True only for non-empty text that GetLineCount reports as 8 or more lines; for example,
        /// 7 lines gives false and 8 gives true.
        /// </summary>
        public bool IsScrolling(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            int lineCount = StringUtility.GetLineCount(text);

            if (lineCount >= 8)
            {
                return true;
            }

            return false;
        }
    }

    public BaseUIButton MailDeleteButton;

    public SkeletonGraphic Effect;

    /// <summary>
    /// The letter starts lowered at y -130 and at 0.4 scale, and tweens to y 0 and full scale.
    /// </summary>
    private const float POS_Y_LETTER_OPENING = -130.0f;
    private const float POS_Y_LETTER_OPENED = 0.0f;
    private const float SCALE_LETTER_OPENING = 0.4f;

    public UILetter Letter;

    /// <summary>
    /// Stored by Set and sent later as the id in the delete request.
    /// </summary>
    private ulong MailUniqueId;

    /// <summary>
    /// TweenAnimationState drives processCurrentPresentation; SpineAnimationState records which
    /// effect clip is playing, for CompleteAnimation.
    /// </summary>
    private PresentationState TweenAnimationState = PresentationState.Begin;
    private AnimationState SpineAnimationState = AnimationState.fl_start;
    enum PresentationState
    {
        Begin,
        Opened,
    }
    enum AnimationState
    {
        /// <summary>
        /// These names are passed through ToString as Spine animation names, so renaming them
        /// changes which clip is looked up.
        /// </summary>
        fl_start,
        fl_loop,
        fl_action,
    }

    protected override void Initialize()
    {
        base.Initialize();

        SkeletonDataAsset dataSpine = Single.Resource.GetSkeleton("Effect/UI/Ef_mail");

        if (dataSpine == null)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_mail");
            }
            return;
        }
        this.Effect.Clear();
        this.Effect.skeletonDataAsset = dataSpine;
        this.Effect.Initialize(true);
    }

    /// <summary>
    /// The letter and delete button start hidden so they appear only through the presentation; the
    /// background is scaled to zero until onEndedBringIn restores it.
    /// </summary>
    public void Set(ulong uniqueId, string title, string content)
    {
        MailUniqueId = uniqueId;

        this.Letter.Transform.gameObject.SetActive(false);
        this.MailDeleteButton.SetVisible(false);

        if (this.Effect != null && this.Effect.skeletonDataAsset != null)
        {
            this.Effect.gameObject.SetActive(false);
            this.Effect.AnimationState.ClearTracks();
        }

        this.Letter.TitleText.text = title;

        this.Letter.SetDescription(content);

        this.Image_Background.transform.localScale = Vector3.zero;
    }

    protected override void onEndedBringIn()
    {
        this.Image_Background.transform.localScale = Vector3.one;

        // Both states are reset so every showing replays from fl_start.
        this.SpineAnimationState = AnimationState.fl_start;
        this.TweenAnimationState = PresentationState.Begin;
        this.PlayAnimation(this.SpineAnimationState.ToString(), false);

        base.onEndedBringIn();

        // The close button stays disabled until the Opened state enables it again.
        this.Button_Close.SetEnable(false);
    }

    protected override void onStartDismiss()
    {
        this.Image_Background.transform.localScale = Vector3.zero;

        // Opened adds this listener on every opening, so removing it here keeps it from being
        // registered twice the next time.
        this.MailDeleteButton.RemoveEventListener("selected", this.OnSelectedDeleteMail);

        base.onStartDismiss();
    }

    /// <summary>
    /// Begin snaps the letter small and low, then starts 0.5 s scale and move tweens; only the move
    /// tween's completion advances the state. Opened sets the final values outright.
    /// </summary>
    private void processCurrentPresentation()
    {
        switch (this.TweenAnimationState)
        {
            case PresentationState.Begin:
                this.Letter.Transform.localScale = new Vector3(SCALE_LETTER_OPENING, SCALE_LETTER_OPENING, 1.0f);

                var posLetter = this.Letter.Transform.localPosition;
                posLetter.y = POS_Y_LETTER_OPENING;
                this.Letter.Transform.localPosition = posLetter;

                LeanTween.scale(this.Letter.Transform.gameObject, new Vector3(1.0f, 1.0f, 1.0f), 0.5f).
                    setEase(LeanTweenType.easeInQuart);

                LeanTween.moveLocalY(this.Letter.Transform.gameObject, POS_Y_LETTER_OPENED, 0.5f).
                    setEase(LeanTweenType.easeOutCubic).setOnComplete(this.onCompletePresentationState);

                this.Letter.Transform.gameObject.SetActive(true);
                break;
            case PresentationState.Opened:
                this.Letter.Transform.gameObject.SetActive(true);
                this.MailDeleteButton.SetVisible(true);
                this.Button_Close.SetEnable(true);
                
                this.Letter.Transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                var pos = this.Letter.Transform.localPosition;
                pos.y = POS_Y_LETTER_OPENED;
                this.Letter.Transform.localPosition = pos;

                this.MailDeleteButton.AddEventListener("selected", this.OnSelectedDeleteMail);
                break;
        }
    }

    /// <summary>
    /// Only Begin advances, to Opened; a second call while Opened would reapply Opened and add
    /// another delete listener.
    /// </summary>
    private void onCompletePresentationState()
    {
        switch (this.TweenAnimationState)
        {
            case PresentationState.Begin:
                this.TweenAnimationState = PresentationState.Opened;
                break;
        }

        this.processCurrentPresentation();
    }

    private void OnSelectedDeleteMail(BaseEvent _event)
    {
        DispatcherObject eventObject = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        if (eventObject == null)
            return;

        // Closed again in OnCompleteDeleteMail once the server answers.
        Single.UIGlobal.OpenLoadingPanel();

        StartCoroutine(CheckDeleteMail(MailUniqueId));
    }

    /// <summary>
    /// Each call subscribes CompleteAnimation again; the handler unsubscribes itself first, so each
    /// clip has one handler.
    /// </summary>
    public void PlayAnimation(string animationName, bool loop = false)
    {
        this.Effect.gameObject.SetActive(true);
        this.Effect.Initialize(true);
        this.Effect.AnimationState.SetAnimation(0, animationName, loop);
        this.Effect.AnimationState.Complete += this.CompleteAnimation;
    }

    /// <summary>
    /// Order: fl_start, then fl_action together with the letter tween, then fl_loop on repeat;
    /// completions during fl_loop only unsubscribe.
    /// </summary>
    private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= this.CompleteAnimation;

        switch (this.SpineAnimationState)
        {
            case AnimationState.fl_start:
                this.SpineAnimationState = AnimationState.fl_action;
                this.PlayAnimation(this.SpineAnimationState.ToString(), false);
                this.TweenAnimationState = PresentationState.Begin;

                this.processCurrentPresentation();
                break;

            case AnimationState.fl_action:
                this.SpineAnimationState = AnimationState.fl_loop;
                this.PlayAnimation(this.SpineAnimationState.ToString(), true);
                break;
        }
    }

    //삭제 요청
    private IEnumerator CheckDeleteMail(ulong uniqueId)
    {
        // Checks once per frame until no other send is pending, so the delete request goes out
        // alone.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", this.OnCompleteDeleteMail);
            Single.Web.RequestSetMailDelete(Single.Web.GetProtocolSeq(), uniqueId);
        }
    }

    //삭제 응답
    private void OnCompleteDeleteMail(BaseEvent _event)
    {
        // The loading panel closes whatever the result.
        Single.UIGlobal.CloseLoadingPanel();

        string data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SetMailDelete);
        GameProtocol.Res_SetMailDelete resPack =
            Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_SetMailDelete>(data);
        // Removed before the result check, so a failed response does not leave the listener
        // attached.
        Single.Web.RemoveEventListener("common web complete", this.OnCompleteDeleteMail);

        // On a failed or empty result the panel stays open and the mail stays in the container.
        if (resPack == null || resPack.Result != 0 || string.IsNullOrEmpty(data))
            return;

        //삭제 성공
        Single.User.GeneralMailContainer.Remove(resPack.DeleteUnique);

        // The mail is removed by the id the response returns rather than MailUniqueId; the list is
        // then resized to the remaining mails.
        var mailBoxPanel = Single.UIPanel.Get<MailBoxPanel>();
        mailBoxPanel.OnFixedResizeContents();

        this.Dismiss();
    }
}
