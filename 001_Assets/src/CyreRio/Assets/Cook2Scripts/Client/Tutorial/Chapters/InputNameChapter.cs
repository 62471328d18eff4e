/*
 * Runs the tutorial chapter in which the player enters a nickname, using a coroutine state
 * machine. Intro zooms the camera in, Dialogue shows a line, InputName opens the name panel and
 * SendPacket saves the chapter. A name that fails the panel's filter loops back to Dialogue with
 * the second line, and closing that dialogue opens the panel again. The camera size captured at
 * initialization is the zoom target, and the HUD and menus stay hidden throughout.
 */
using Cook2.Lib;
using System;
using UnityEngine;
using Cook2.Town;
using Cook2Network;
using GameProtocol;

namespace Cook2.Tutorial
{
    public class InputNameChapter : ISceneStep
    {
        //////////////////////////////////////////////////////////////////////////////
        public enum State
        {
            Intro,
            Dialogue,
            InputName,
            SendPacket
        }

        [Serializable]
        public class StateMachine : CoroutineStateMachine<State> { }

        //////////////////////////////////////////////////////////////////////////////

        public StateMachine stateMachine = new StateMachine();

        /// <summary>
        /// Orthographic size the camera jumps to on enter. The intro tweens from this value back to
        /// OriginalCameraSize.
        /// </summary>
        private const float START_CAMERA_SIZE = 1500f;

        public float OriginalCameraSize;
        //////////////////////////////////////////////////////////////////////////////
        protected override void OnInitialize()
        {
            stateMachine.Initialize(this);
            stateMachine.Register(State.Intro, new State_Intro());
            stateMachine.Register(State.Dialogue, new State_Dialogue());
            stateMachine.Register(State.InputName, new State_InputName());
            stateMachine.Register(State.SendPacket, new State_SendPacket());

            // Captured during initialization, before OnEnter changes the size, so it holds the
            // scene's normal zoom.
            OriginalCameraSize = Camera.main.orthographicSize;
        }


        protected override void OnEnter()
        {
            Single.UITutorial.SetVisibleHUD(false);
            Single.UITutorial.SetVisibleMainMenu(false);
            Single.UITutorial.SetVisibleQuickMenu(false);

            // Set before the curtain check, so the view is already at START_CAMERA_SIZE when Intro
            // starts in either branch.
            Camera.main.orthographicSize = START_CAMERA_SIZE;
            
            if (Single.UIGlobal.IsDownCurtain() == true)
            {
                Single.UIGlobal.UpCurtainUI(() =>
                {
                    stateMachine.Run(State.Intro);
                });
            }
            else
            {
                stateMachine.Run(State.Intro);
            }
        }
        protected override void OnExit()
        {
            stateMachine.Stop();
        }
        
        #region 카메라가 줌으로 인형머리를 본다.
        public class State_Intro : ICoroutineState<InputNameChapter>
        {
            //////////////////////////////////////////////////////////////////////////////
            public override void OnEnter()
            {
                // After a 1.5-second delay, tweens the orthographic size from 1500 to the original
                // size over 1.5 seconds with an ease-out cubic curve. The tween is tied to the
                // chapter's gameObject.
                LeanTween.value(self.gameObject,
                               (float cameraZ) =>
                               {
                                   Camera.main.orthographicSize = cameraZ;
                               },
                               START_CAMERA_SIZE,
                               self.OriginalCameraSize,
                               1.5f)
                         .setDelay(1.5f)
                         .setEase(LeanTweenType.easeOutCubic)
                         .setOnComplete(() =>
                         {
                             // Snaps exactly to the original size, then resets DialogueIndex to 0
                             // so the first line plays.
                             Camera.main.orthographicSize = self.OriginalCameraSize;
                             self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
                             self.stateMachine.Run(State.Dialogue);
                         });
            }
        }
        #endregion
        #region 튜토리얼 로컬 패널 
        public class State_Dialogue : ICoroutineState<InputNameChapter>
        {
            //////////////////////////////////////////////////////////////////////////////
            private bool m_GADialog = false;
            //////////////////////////////////////////////////////////////////////////////
            public int DialogueIndex { get; set; }
            //////////////////////////////////////////////////////////////////////////////
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>(_window =>
                {
                    _window.SetMessage(Single.Table.GetTutorialDialogueData((Int32)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
                } ,()=>
                {
                    self.stateMachine.Run(State.InputName);
                });
            }
        }
        #endregion
        #region 닉네임 패널
        public class State_InputName : ICoroutineState<InputNameChapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_InputNamePanel>(null, () =>
                 {
                     if(Single.UITutorial.Get<Tutorial_InputNamePanel>().FilterSuccess == false)
                     {
                         self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 1;
                         self.stateMachine.Run(State.Dialogue);
                     }
                     else
                     {
                         self.stateMachine.Run(State.SendPacket);
                     }
                 });
            }
        }
        #endregion
        #region 챕터 완료 패킷 보내기
        public class State_SendPacket : ICoroutineState<InputNameChapter>
        {
            public override void OnEnter()
            {
            
                // Saves the chapter on the server. On Result 0 it opens the skip-tutorial panel
                // when UIGlobal exists, then moves to the Gacha chapter. Any other result returns
                // and leaves the chapter where it is.
                Single.Web.RequestTutorialSaveChapter((result) =>
                 { 
                     if(result.Result != 0)
                         return;

                    if( Single.UIGlobal != null )
                         Single.UIGlobal.OpenSkipTutorialPanel();

                    Single.Tutorial.GoTo(TutorialChapter.Gacha);
                     
                    
                 },
                    (Int32)Single.User.m_eCurrentTutorialChapter);
            }
        }
        #endregion
    }
}
