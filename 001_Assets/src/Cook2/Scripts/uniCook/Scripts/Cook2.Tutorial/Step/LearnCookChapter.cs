/*
 * Runs a scripted tutorial chapter in which the player taps a stove, picks a recipe card, and has
 * that recipe's utensil placed on the stove, then saves progress. A coroutine state machine holds
 * states registered once in OnInitialize, and they run in enum order. Each OnEnter waits for one
 * input or callback and then calls Run for the next state. The recipe comes from the shared
 * TutorialModels singleton, and the utensil state also deducts the recipe's vital cost from full
 * body power. The next chapter starts only after the server reports success.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;
using Cook2.Town;
using Cook2.Lib;
using GameProtocol;

namespace Cook2.Tutorial
{
    public class LearnCookChapter : ISceneStep
    {
        [Serializable]
        public class StateMachine : CoroutineStateMachine<LearnCookChapter.State> { }

        public enum State
        {
            Load,
            Dialogue,
            SelectStove,
            OpenPanel,
            DisposeUtencil,
            SendPacket
        }

        public StateMachine stateMachine;

        #region ISceneStep

        protected override void OnInitialize()
        {
            this.stateMachine.Initialize(this);
            this.stateMachine.Register(State.Load, new State_LoadUserData());
            this.stateMachine.Register(State.Dialogue, new State_Dialogue());
            this.stateMachine.Register(State.SelectStove, new State_SelectStove());
            this.stateMachine.Register(State.OpenPanel, new State_OpenPanel());
            this.stateMachine.Register(State.DisposeUtencil, new State_DisposeUtencil());
            this.stateMachine.Register(State.SendPacket, new State_SendPacket());
        }

        protected override void OnEnter()
        {
            this.stateMachine.Run(State.Load);
        }

        protected override void OnExit()
        {
            this.stateMachine.Stop();
        }

        #endregion

        /// <summary>
        /// Level-1 values. Body and cook points start at their table maximums, which matches
        /// State_DisposeUtencil deducting from MaxBodyPowerPoint rather than from the current
        /// value.
        /// </summary>
        public class State_LoadUserData : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                Single.User.Level = 1;
                Single.User.Ruby = 2;
                Single.User.Coin = 499;
                Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
                Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
                Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

                Single.UITutorial.SetVisibleHUD(true);
                Single.UITutorial.SetVisibleMainMenu(true);
                Single.UITutorial.SetVisibleQuickMenu(true);
                Single.UITutorial.MainMenu.CloseMenu();

                // If the curtain is down, the dialogue waits for the curtain-up callback;
                // otherwise it starts at once.
                if (Single.UIGlobal.IsDownCurtain())
                    Single.UIGlobal.UpCurtainUI(() => { this.self.stateMachine.Run(State.Dialogue); });
                else
                    this.self.stateMachine.Run(State.Dialogue);
            }
        }

        public class State_Dialogue : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                Single.UITutorial.Open<Tutorial_DialoguePanel>((window) =>
                {
                    window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, 0));
                }, () =>
                {
                    this.self.stateMachine.Run(State.SelectStove);
                });
            }
        }

        public class State_SelectStove : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                // The stove is looked up at grid (3, 0), the same cell where State_DisposeUtencil
                // later places the utensil.
                SpineObject stove = Single.TutorialLayer.InteriorLayer.GetDisposeObjectByGrid(new Grid(3, 0)) as SpineObject;
                if (stove == null && SelectServerSetting.m_Exception)
                    throw new Exception("[LearnCookChapter- State_SelectStove] Stove Is Null!!");

                // Converts the stove's position to viewport space (0 to 1) and maps it onto a
                // 1280x720 space centred on zero, raised by 35. For example, viewport (0.5, 0.5)
                // gives cursor (0, 35), and (1, 0) gives (640, -325).
                Vector3 stovePosition = Camera.main.WorldToViewportPoint(stove.transform.position);
                Single.UITutorial.Cursor.Play(new Vector2(stovePosition.x * 1280.0f - 640.0f, stovePosition.y * 720.0f - 360.0f + 35.0f));

                // The tap area is the stove's bounds width wide and height tall. It is centred
                // horizontally on the stove and starts 20 percent of the height below its
                // position. It is computed once, so any later movement of the stove is not
                // followed.
                Rect bound = new Rect
                (
                    stove.transform.position.x - (stove.GetBounds().width * 0.5f),
                    stove.transform.position.y - (stove.GetBounds().height * 0.2f),
                    stove.GetBounds().width,
                    stove.GetBounds().height
                );

                // Each frame, the mouse position is converted to world space. The first frame with
                // a left-button press inside the rect advances to OpenPanel; Rect.Contains uses
                // only x and y here.
                stove.UpdateAsObservable().Select(_ => Camera.main.ScreenToWorldPoint(Input.mousePosition)).Where(v => Input.GetMouseButtonDown(0) && bound.Contains(v) == true).First().TakeUntilDestroy(this.self).Subscribe(_ =>
                {
                    Single.Audio.PlayFX("ef_ui_01");
                    Single.UITutorial.Cursor.Stop();
                    this.self.stateMachine.Run(State.OpenPanel);
                });
            }
        }

        public class State_OpenPanel : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                // The listener is added before Open so it is in place when opening ends. It
                // removes all listeners on its first run, so the card is armed only once.
                Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener(window =>
                {
                    window.onOpeneEnded.RemoveAllListeners();
                    Single.UITutorial.Cursor.Play(new Vector2(-440.0f, -120.0f));
                    Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
                    Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable().First().TakeUntilDestroy(this.self).Subscribe(_ =>
                    {
                        Single.Audio.PlayFX("ef_ui_01");
                        Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
                        Single.UITutorial.Cursor.Stop();
                        this.self.stateMachine.Run(State.DisposeUtencil);
                    });
                });

                Single.UITutorial.Open<Tutorial_RecipePanel>((window) =>
                {
                    // The card is filled from the fruit jelly model, the same model whose recipe
                    // data State_DisposeUtencil reads.
                    window.Card.InitializeLearnCook(CKSingleton<TutorialModels>.Instance.FruitJellyModel);
                    window.SetSortIconUI(false);
                });
            }
        }

        public class State_DisposeUtencil : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                Single.Audio.PlayFX("ef_ui_09");
                // Places the recipe's utensil type on the stove cell, closes the recipe panel, and
                // sets body power to the maximum minus the recipe's vital cost; for example, a
                // maximum of 30 and a cost of 5 leave 25.
                Single.TutorialLayer.DisposeUtencil(new Grid(3, 0), CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.utensilType);
                Single.UITutorial.Get<Tutorial_RecipePanel>().window.Close();
                Single.User.BodyPowerPoint = Single.User.MaxBodyPowerPoint - CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.vitalCost;
                // Saving runs only after a 0.5 delay following these changes.
                Single.Coroutine.WaitTime(() => { this.self.stateMachine.Run(State.SendPacket); }, 0.5f);
            }
        }

        public class State_SendPacket : ICoroutineState<LearnCookChapter>
        {
            public override void OnEnter()
            {
                // A nonzero result returns without running another state; on success, the tutorial
                // goes to ImmediatelyCompleteCooking.
                Single.Web.RequestTutorialSaveChapter((result) =>
                {
                    if (result.Result != 0)
                        return;

                    Single.Tutorial.GoTo(Cook2Network.TutorialChapter.ImmediatelyCompleteCooking);
                }, (int)Single.User.m_eCurrentTutorialChapter);
            }
        }
    }
}
