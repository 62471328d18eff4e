/*
 * Runs the tutorial's name-entry popup. Opening fades in a screen mask and then scales up the
 * panel, and the input and confirm listeners are attached only after both animations finish.
 * Typing strips space separators and spacing marks, and ending an edit trims the name to
 * LimitCharacter. Confirming sends the name to a server filter and, if it passes, to a server name
 * update; each request waits until the web layer has no send in flight. A failed response re-arms
 * the confirm button for a retry, while a rejected name or a successful update closes the popup,
 * and success also stores the nickname.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;

using Cook2Network;
using GameProtocol;
using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_InputNamePanel : IWindowView
    {
        public UIInputMessagePanel Panel;
        public Image ScreenMask;

        /// <summary>
        /// Maximum name length in characters, enforced when editing ends.
        /// </summary>
        private const int LimitCharacter = 8;   ////////////여기를 수정하면 됨.

        /// <summary>
        /// Reset to false on each open; it takes the server's verdict only once a valid filter
        /// response arrives.
        /// </summary>
        [HideInInspector]
        public bool FilterSuccess = false;

        /// <summary>
        /// Analytics flags that make the first-input and input-done screens log once per panel
        /// instance; opening the panel does not reset them.
        /// </summary>
        private bool m_InputName = false;
        private bool m_InputNameDone = false;

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Panel.Initialize(Single.Table.GetString(1010034), Single.Table.GetString(1010158));
        }

        /// <summary>
        /// Input and confirm are ignored for about one second after opening, because the listeners
        /// wait for the 0.5 s mask fade followed by the 0.5 s panel scale.
        /// </summary>
        protected override void OnOpen()
        {
            FilterSuccess = false;

            //Mask 활성화
            ScreenMask.color = Registry.START_MASK_COLOR;
            LeanTween.value(ScreenMask.gameObject, (Color c) =>
            {
                ScreenMask.color = c;
            }, Registry.START_MASK_COLOR, Registry.END_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeInQuad)
            .setOnComplete(() =>
            {
                //패널 확대
                LeanTween.scale(Panel.GameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack)
                .setOnComplete(() =>
                {
                    Panel.InputField.onValueChange.AddListener(OnInputFieldValueChange);
                    Panel.InputField.onEndEdit.AddListener(OnInputFieldEndEdit);
                    Panel.ConfirmButton.m_button.onClick.AddListener(OnCompleteInputName);
                });

                // This screen is logged when the mask fade ends, while the panel is still scaling
                // up.
                if (SelectServerSetting.m_ProcessGA && GAManager.Instance != null)
                    GAManager.Instance.LogScreen("15_InputNamePopup");
            });
        }

        /// <summary>
        /// Listeners come off before the 0.5 s fade-out, so no input reaches the panel while it
        /// closes; the window itself closes only when the fade completes.
        /// </summary>
        protected override void OnClose()
        {
            Panel.InputField.onValueChange.RemoveListener(OnInputFieldValueChange);
            Panel.InputField.onEndEdit.RemoveListener(OnInputFieldEndEdit);
            Panel.ConfirmButton.m_button.onClick.RemoveListener(OnCompleteInputName);

            ScreenMask.color = Registry.END_MASK_COLOR;
            LeanTween.value(ScreenMask.gameObject, (Color c) =>
            {
                ScreenMask.color = c;
            }, Registry.END_MASK_COLOR, Registry.START_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeOutQuad)
              .setOnComplete(() =>
              {
                  window.Close();
              });
        }

        /// <summary>
        /// \p{Zs} matches space separators and \p{Mc} matches spacing combining marks, so, for
        /// example, "Ab c" becomes "Abc".
        /// </summary>
        string GetRemoveSpaceText(string text)
        {
            //공백 제거
            text = System.Text.RegularExpressions.Regex.Replace(text, @"\p{Zs}", "");
            //자음 모음 제거
            text = System.Text.RegularExpressions.Regex.Replace(text, @"\p{Mc}", "");
            return text;
        }

        /// <summary>
        /// Writing the stripped text back can raise this event again, but that pass has nothing
        /// left to strip, so the text settles.
        /// </summary>
        void OnInputFieldValueChange(string text)
        {
            //텍스트가 비어있을 경우 스킵
            if (text.Length <= 0)
                return;

            // Logs the first-input screen once, on the first non-empty change.
            if (!m_InputName)
            {
                m_InputName = true;
                if (SelectServerSetting.m_ProcessGA && GAManager.Instance != null)
                    GAManager.Instance.LogScreen("16_InputName");
            }

            //문장 중간의 띄어쓰기 및 자음 모음은 입력 불가능하도록
            text = GetRemoveSpaceText(text);
            //수정된 문장을 인풋 필드에 다시 적용시켜준다.
            Panel.InputField.text = text;
        }

        /// <summary>
        /// Drops newlines and writes back only when the text is too long; for example, "abcdefghij"
        /// becomes "abcdefgh".
        /// </summary>
        void OnInputFieldEndEdit(string text)
        {
            ///////최대 입력가능 문자 개수 제한.
            text = text.Replace("\n", string.Empty);
            if (text.Length > LimitCharacter)
                Panel.InputField.text = text.Substring(0, LimitCharacter);

            // Logs the input-done screen once, on the first end of an edit.
            if (!m_InputNameDone)
            {
                m_InputNameDone = true;
                if (SelectServerSetting.m_ProcessGA && GAManager.Instance != null)
                    GAManager.Instance.LogScreen("17_InputNameDone");
            }
        }

        /// <summary>
        /// Empty input is ignored and the listener stays. Otherwise the confirm listener is
        /// removed, so repeat taps cannot start a second request, and only a failed server response
        /// puts it back.
        /// </summary>
        void OnCompleteInputName()
        {
            if (string.IsNullOrEmpty(Panel.InputField.text))
            {
                return;
            }
            Panel.ConfirmButton.m_button.onClick.RemoveListener(OnCompleteInputName);

            //WebRequest 중일 경우 페이즈가 완료될 때까지 대기했다가
            //이벤트 리스너 등록
            StartCoroutine(CheckFilterPlayerName(Panel.InputField.text));

            Dictionary<string, string> eventValue = new Dictionary<string, string>();
            // Sends the tracking event with an empty value set, once for every confirm that gets
            // past the empty check, retries included.
            AppsFlyer.trackRichEvent("af_tutorial_name", eventValue);
        }

        /// <summary>
        /// Waits frame by frame until the web layer has no pending sends. It then registers the
        /// completion listener before sending, so the shared completion event cannot fire before
        /// anything is listening.
        /// </summary>
        IEnumerator CheckFilterPlayerName(string strName)
        {
            //웹 서버요청 대기
            while (Single.Web.GetServerSendCount() > 0)
                yield return null;

            if (Single.Web.GetServerSendCount() == 0)
            {
                //이벤트 리스너 등록
                Single.Web.AddEventListener("common web complete", OnCompleteFilterPlayerName);
                Single.Web.RequestFilterPlayerName(Single.Web.GetProtocolSeq(), strName);
            }
        }

        /// <summary>
        /// The listener is removed before branching, so a later completion of another request on
        /// the shared event does not run this handler.
        /// </summary>
        void OnCompleteFilterPlayerName(BaseEvent _event)
        {
            string jsonString = Single.Web.GetStringResultData(PROTODEF.FilterPlayerName);
            Res_FilterPlayerName resData = GameReceivePacket.ResponsePacketData<Res_FilterPlayerName>(jsonString);
            //웹 패킷 받았으니까 리스너 해제
            Single.Web.RemoveEventListener("common web complete", OnCompleteFilterPlayerName);
            //결과가 정상이 아닐 경우, JSON 호스트 패킷에이전트, 파스 모두 처리되지 않았을 경우
            if (resData == null || resData.Result != 0 || string.IsNullOrEmpty(jsonString))
            {
                // A missing, failed or unparsable response re-arms the confirm button so the
                // player can retry, and FilterSuccess keeps its previous value.
                Panel.ConfirmButton.m_button.onClick.AddListener(OnCompleteInputName);
                return;
            }

            FilterSuccess = resData.IsSuccess;
            // A name the filter rejects closes the popup, with FilterSuccess left false.
            if (!resData.IsSuccess)
            {
                OnClose();
                return;
            }

            //여기 까지 들어왔으면 이름에 대한 필터는 성공했으니
            StartCoroutine(CheckUpdatePlayerName());
        }

        /// <summary>
        /// Uses the same wait-then-register order as the filter request, and sends the field's text
        /// as read at send time.
        /// </summary>
        IEnumerator CheckUpdatePlayerName()
        {
            //웹 서버요청 대기
            while (Single.Web.GetServerSendCount() > 0)
                yield return null;

            if (Single.Web.GetServerSendCount() == 0)
            {
                //이벤트 리스너 등록
                Single.Web.AddEventListener("common web complete", OnCompleteUpdatePlayerName);
                Single.Web.RequestUpdatePlayerName(Single.Web.GetProtocolSeq(), Panel.InputField.text);
            }
        }

        /// <summary>
        /// The loading panel is closed first, whether the update succeeds or fails.
        /// </summary>
        void OnCompleteUpdatePlayerName(BaseEvent _event)
        {
            Single.UIGlobal.CloseLoadingPanel();
            string jsonString = Single.Web.GetStringResultData(PROTODEF.UpdatePlayerName);
            Res_UpdatePlayerName resData = GameReceivePacket.ResponsePacketData<Res_UpdatePlayerName>(jsonString);

            //웹 패킷 받았으니까 리스너 해제
            Single.Web.RemoveEventListener("common web complete", OnCompleteUpdatePlayerName);
            //결과가 정상이 아닐 경우, JSON 호스트 패킷에이전트, 파스 모두 처리되지 않았을 경우
            if (resData == null || resData.Result != 0 || string.IsNullOrEmpty(jsonString))
            {
                // On failure the nickname is left unchanged and the confirm button is re-armed for
                // another attempt.
                Panel.ConfirmButton.m_button.onClick.AddListener(OnCompleteInputName);
                return;
            }

            //서버에 저장된 이름이 실제로 변경되어 신뢰할 수 있으므로 업데이트
            Single.User.NickName = Panel.InputField.text;

            //창 닫기
            OnClose();
        }

        /// <summary>
        /// Sends the user's current tutorial chapter as an int, using the same wait and listener
        /// order as the name requests.
        /// </summary>
        IEnumerator CheckTutorialSave()
        {
            //웹 서버요청 대기
            while (Single.Web.GetServerSendCount() > 0)
                yield return null;

            if (Single.Web.GetServerSendCount() == 0)
            {
                Single.Web.AddEventListener("common web complete", OnCompleteTutorialSave);
                Single.Web.RequestTutorialSaveChapter(Single.Web.GetProtocolSeq(), (int)Single.User.m_eCurrentTutorialChapter);
            }
        }

        /// <summary>
        /// Removes its listener on both the failure path and the success path, so a single save
        /// response is handled only once.
        /// </summary>
        void OnCompleteTutorialSave(BaseEvent _event)
        {
            Single.UIGlobal.CloseLoadingPanel();
            //Save
            string jsonString = Single.Web.GetStringResultData(PROTODEF.SaveTutorial);
            Res_SaveTutorial resData = GameReceivePacket.ResponsePacketData<Res_SaveTutorial>(jsonString);
            //결과가 정상이 아닐 경우, JSON 호스트 패킷에이전트, 파스 모두 처리되지 않았을 경우
            if (resData == null || resData.Result != 0 || string.IsNullOrEmpty(jsonString))
            {
                Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
                return;
            }

            Single.Web.RemoveEventListener("common web complete", OnCompleteTutorialSave);
        }
    }
}
