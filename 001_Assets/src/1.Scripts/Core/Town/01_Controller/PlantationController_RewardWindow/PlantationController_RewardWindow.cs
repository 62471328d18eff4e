/*
 * Reveals harvested materials one at a time through the view's state machine. Start plays a rare
 * sound once if any material is rare, then hands off to Process. Process advances a shared
 * enumerator and adds a mini card for each material. For a size-event material it shows the
 * balance popup and waits for its callback. When the items run out, MaterialBar dismisses the
 * popup, shows the close button and fires the capture callback. On close, each card sends a
 * balloon to the storage bar, then the cards and the machine are released.
 */
using System.Collections;
using System.Collections.Generic;
using Cook2.Lib;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PlantationController_RewardWindow : IController<PlantationView_RewardWindow>
    {
        private System.Action _onPleasureCapture;

        public List<MaterialModel> _materials;
        /// <summary>
        /// Created once and shared with State_Process, so progress survives re-entering Process;
        /// nothing resets it, so the materials are walked only once.
        /// </summary>
        public IEnumerator _enumerator;
        public PlantationController_RewardWindow(List<MaterialModel> materials, System.Action onPleasureCapture = null)
        {
            _materials = materials;
            // Assigning List's struct enumerator to IEnumerator boxes it, so the controller and
            // State_Process advance the same boxed copy.
            _enumerator = materials.GetEnumerator();
            _onPleasureCapture = onPleasureCapture;
        }

        protected override void OnInitialize()
        {
            this.view.StateMachine.Initialize(this.view);
            this.view.StateMachine.Register(PlantationView_RewardWindow.State.Start, new State_Start(_materials));
            this.view.StateMachine.Register(PlantationView_RewardWindow.State.RunProcess, new State_RunProcess());
            this.view.StateMachine.Register(PlantationView_RewardWindow.State.Process, new State_Process(_materials, _enumerator));
            this.view.StateMachine.Register(PlantationView_RewardWindow.State.MaterialBar, new State_MaterialBar(_onPleasureCapture));

            // Listener names are used as they stand; both handlers remove themselves, so each runs
            // once.
            this.view.window.onOpeneEnded.AddListener(this.OnOpenWindow);
            this.view.window.onCloseStarted.AddListener(this.OnCloseWindow);

            // 창 뜰때 잠깐 닫기 버튼이 보임
            this.view.window.closeButton.SetVisible(false);
        }

        private void OnOpenWindow(UGUIWindow window)
        {
            // Unhooked first so a later open event does not restart the sequence.
            this.view.window.onOpeneEnded.RemoveListener(this.OnOpenWindow);

            this.view.StateMachine.Run(PlantationView_RewardWindow.State.Start);
        }

        private void OnCloseWindow(UGUIWindow window)
        {
            this.view.window.onCloseStarted.RemoveListener(this.OnCloseWindow);

            // A storage bar is created on the town canvas to serve as the destination of the
            // flying balloons.
            var storage = StorageView_MaterialBar.Create(Single.User.m_pStorage, 1f, Single.UITown.m_pCanvas);

            // Balloons are spawned from each card's position before ClearCards removes the cards.
            this.view.rewardScroll.DoChildren<MaterialView_MiniCard>(
                (card) =>
                {
                    MaterialView_HarvestUI balloon = MaterialView_HarvestUI.Create(card.model, card.position);
                    balloon.MoveTo(storage.storageImage.transform.position, 0.7f);
                });

            this.view.ClearCards();
            this.view.StateMachine.Release();
        }

        /// <summary>
        /// Pops a card in from scale zero to one over 0.3 seconds with an ease-out-back curve, then
        /// turns on its rare frame.
        /// </summary>
        private void OnLoad_MaterialCard(MaterialView_MiniCard card)
        {
            card.rectTransform.localScale = UnityEngine.Vector3.zero;
            LeanTween.scale(card.rectTransform, UnityEngine.Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);

            card.EnableRareFrame();
        }

        public class State_Start : ICoroutineState<PlantationView_RewardWindow>
        {
            public List<MaterialModel> _materials;
            public State_Start(List<MaterialModel> materials)
            {
                this._materials = materials;
            }

            public override void OnEnter()
            {
                this.PlayRareSound();
                self.StateMachine.Run(PlantationView_RewardWindow.State.Process);
            }

            private void PlayRareSound()
            {
                for (int i = 0; i < this._materials.Count; ++i)
                {
                    if (this._materials[i].GetRareHarvest())
                    {
                        Single.Audio.PlayFX("ef_ui_36"); // 별빛 획득
                        // Breaks on the first rare material, so the sound plays at most once
                        // however many are rare.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Bounces straight back to Process, giving each material a fresh OnEnter; for materials
        /// [A, B with a size event, C], the flow is Process A, RunProcess, Process B, popup
        /// callback, RunProcess, Process C, RunProcess, Process, then MaterialBar.
        /// </summary>
        public class State_RunProcess : ICoroutineState<PlantationView_RewardWindow>
        {
            public override void OnEnter()
            {
                self.StateMachine.Run(PlantationView_RewardWindow.State.Process);
            }
        }
        public class State_Process : ICoroutineState<PlantationView_RewardWindow>
        {
            public List<MaterialModel> _materials;
            public IEnumerator _enumerator;

            public State_Process(List<MaterialModel> materials, IEnumerator enumerator)
            {
                this._materials = materials;
                this._enumerator = enumerator;
            }

            public override void OnEnter()
            {
                // A null enumerator leaves the machine idle in this state.
                if (this._enumerator == null)
                {
                    return;
                }

                if (!this._enumerator.MoveNext())
                {
                    this.self.StateMachine.Run(PlantationView_RewardWindow.State.MaterialBar);
                    return;
                }

                var materialInfoModel = this._enumerator.Current as MaterialModel;

                // Entries that are not MaterialModel get no card and are skipped.
                if (materialInfoModel == null)
                {
                    this.self.StateMachine.Run(PlantationView_RewardWindow.State.RunProcess);
                    return;
                }

                var materialInfoCard = MaterialView_MiniCard.Create(materialInfoModel);
                this.self.rewardScroll.AddChild(materialInfoCard.rectTransform);

                if (materialInfoModel.IsMaxSizeEvent() || materialInfoModel.IsTotalSizeEvnet())
                {
                    // If the popup is already open, the model is swapped and AppearMaterial is
                    // rerun, and continuing relies on the controller attached when the popup was
                    // first opened.
                    if (Single.UIPanel.Get<MaterialView_BalanceWindow>().window.IsOpened())
                    {
                        Single.UIPanel.Get<MaterialView_BalanceWindow>().Model = materialInfoModel;
                        Single.UIPanel.Get<MaterialView_BalanceWindow>().StateMachine.Run(MaterialView_BalanceWindow.State.AppearMaterial);
                    }
                    else
                    {
                        Single.UIPanel.OpenPopup<MaterialView_BalanceWindow>((w) =>
                        {
                            // Release comes before the model and controller are set, so Initialize
                            // starts from a cleared view.
                            w.Release();
                            w.Model = materialInfoModel;
                            w.SetController<MaterialController_BalanceWindow>(new MaterialController_BalanceWindow(OnCompleteDisappearMaterial));
                            w.Initialize();
                        }, null);
                    }
                }
                else
                {
                    this.self.StateMachine.Run(PlantationView_RewardWindow.State.RunProcess);
                }
            }

            private void OnCompleteDisappearMaterial()
            {
                this.self.StateMachine.Run(PlantationView_RewardWindow.State.RunProcess);
            }
        }

        public class State_MaterialBar : ICoroutineState<PlantationView_RewardWindow>
        {
            public System.Action _onPleasureCapture;
            public State_MaterialBar(System.Action onPleasureCapture)
            {
                this._onPleasureCapture = onPleasureCapture;
            }
            public override void OnEnter()
            {
                // Dismissed whether or not any size event opened the popup.
                Single.UIPanel.Get<MaterialView_BalanceWindow>().Dismiss();

                this.self.window.closeButton.SetVisible(true);

                if (this._onPleasureCapture != null)
                {
                    this._onPleasureCapture();
                }
            }
        }
    }
}
