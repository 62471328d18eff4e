/*
 * Drives one fishing plantation plot in the farm town through a three-state machine that follows
 * the model's state. On initialization it loads the plot's spine skeleton from the plant type
 * table, registers the Planting, CompletePlant and Cultivate states, starts the model's current
 * state, and subscribes to view messages and model events. OnRelease removes those subscriptions
 * and stops the machine. While planting, a click on the plot toggles a shared cool-time popup
 * whose ruby button can finish the plant at once. When planting is complete, a click checks the
 * harvest and toggles a shared harvest popup. Cultivate swaps the plot for an empty plantation
 * view.
 */
namespace Cook2.Town
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;

    using Cook2.MVC;
    using Cook2.Lib;

    using Cook2Network;

	public class FarmPlantationController_Fishing : IController<PlantationModel, FarmPlantationView_Fishing>
	{
		// 상태머신 정의 //////////////////////////////////////////////////////////////////////////////
		//----------------------------------------------------------------------------------------------
		///<summary>심기 상태</summary>
		public class PlantingState : IState<FarmPlantationController_Fishing>
		{
            /// <summary>
            /// Start effect spawned in OnEnter and kept here so OnExit can hide it if it was
            /// spawned and still exists.
            /// </summary>
            SpineController _startEffect;

            PlantTypeInfo _plantTypeInfo;

            /// <summary>
            /// The plant type info is passed in by OnInitialize and supplies the opening sound
            /// played on entry.
            /// </summary>
            public PlantingState(PlantTypeInfo plantTypeInfo)
            {
                _plantTypeInfo = plantTypeInfo;
            }
			
			protected override void OnEnter()
			{
                Single.Audio.PlayFX(_plantTypeInfo.openSound, false, string.Empty);
				self.view.spineObject.PlayAnimation("fl_make", true);

				self.view.chefView.SetVisible(true);
				self.view.chefView.SetModel(self.model.chef);
				self.view.chefView.SetState(ChefView_Object.State.eat);
				// The chef faces the x position of the first crop, so cropList must hold at least
				// one entry.
				self.view.chefView.LookAt(new Vector2(self.view.cropList[0].position.x, 0));
				
				self.view.DoCrops(delegate(PlantationView_CropObject crop)
				{
					crop.SetVisible(true);
					crop.SetPlantingState();
				});
				
				// The chef is drawn at the view's depth, while the plot's own spine sits one below
				// it (set in OnInitialize), so the chef appears in front of the plot.
				self.view.chefView.spine.Depth = self.view.depth;
		        
                if (self.view.chefView.model.isPersonalityEffect)
                    self.view.chefView.PlayPersonalityEffect();

                //효과
                if (self.model.timer.elapsedTime < 1f)
                {
                    // The start effect only plays while the planting timer has run for less than
                    // one second, so entering this state later skips it. The event variant is used
                    // when the model has a personality effect.
                    if (self.model.isPersonalityEffect)
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartEvent", 1.5f).GetComponent<SpineController>();
                    else
                        _startEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_StartNormal", 1.5f).GetComponent<SpineController>();
                    
                    _startEffect.Depth = self.view.depth;
				}

				// Added once per entry and removed again in OnExit.
				InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
			}

			protected override void OnExit()
			{
                // Unity's bool conversion of the component is false if the effect was never
                // spawned or has been destroyed.
                if (_startEffect)
                    _startEffect.SetVisible(false);

				//심기 실패하고 넘어가는 경우 있을 수 있으니 무조건 꺼주자!
				PlantationView_CoolTimeWindow coolTimeWindow = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
				// The popup is dismissed whether or not this plot opened it, as the comment above
				// asks.
				if (coolTimeWindow != null)
				{
					coolTimeWindow.Dismiss();
				}

				// Guards the listener removal in case the controller or its view has already been
				// torn down.
				if(this.self != null && this.self.view != null && this.self.view.spineObject != null)
				{
					InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
				}
			}

			//블로킹 안유도 처리 한방에 모아 버리자!
			void OnPress_Plantation()
			{
				// The planting and harvest popups exclude each other: a click here closes the
				// harvest popup first.
				Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
				PlantationView_CoolTimeWindow coolTimeWindow = Single.UIPanel.Get<PlantationView_CoolTimeWindow>();
				if (coolTimeWindow == null)
				{
					if (SelectServerSetting.m_Exception)
						Debug.LogException(new Exception("[PlantationController_Fishing] PlantationView_CoolTimeWindow Not Found!"));
				}
				
				// There are three cases. If the popup already shows this plot, the click closes
				// it. If it shows another plot, OpenCoolTimeWindow is queued on onCloseEnded and
				// runs once the close finishes. If it shows nothing, the popup opens right away.
				if(coolTimeWindow.Target == this.self.view)
				{
					coolTimeWindow.Dismiss();
				}
				else if(coolTimeWindow.Target != null)
				{
					coolTimeWindow.window.onCloseEnded.AddListener(OpenCoolTimeWindow);
					coolTimeWindow.Dismiss();
				}
				else
				{
					OpenCoolTimeWindow(null);
				}
			}
			
			/// <summary>
			/// Unhooks itself first, so a queued call runs only once. It then opens the popup bound
			/// to this plot, with a controller that routes the ruby button back to this state. The
			/// window argument is not used.
			/// </summary>
			void OpenCoolTimeWindow(UGUIWindow window)
			{
				Single.UIPanel.Get<PlantationView_CoolTimeWindow>().window.onCloseEnded.RemoveListener(OpenCoolTimeWindow);
				
				//PlantationView_CoolTimeWindow
				Single.UIPanel.OpenPopup<PlantationView_CoolTimeWindow>(delegate(PlantationView_CoolTimeWindow w)
				{
					// Target records which plot the popup belongs to; OnPress_Plantation compares
					// it to decide whether a click closes or reopens the popup.
					w.Target = self.view;
					w.Release();
					w.Initialize(self.model, new PlantationController_CoolTimeWindow(OnClick_RubyButton));
				});
			}

			void OnClick_RubyButton()
			{
				// The price to finish now is read from the model at the moment of the click.
				MONEY cost = new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete());

				self.view.OpenBuyWindow(Single.Table.GetString(11010009), cost, OnClick_BuyButton);
			}

			void OnClick_BuyButton()
			{
				// The cost is recomputed at confirmation. With enough rubies the model finishes
				// the plant at once. Otherwise, or if the model is gone, the ruby shop prompt
				// opens as long as the view still exists.
				if(self != null && self.model != null && Single.User.HasMoney(new MONEY(CGoodsType.Ruby, self.model.GetRubyCostForComplete())))
				{
					self.model.CompleteImmediately();
				}
				else if(self != null && self.view != null)
				{
					self.view.OpenShopQuestionWindow(CShopMenuTabType.Ruby);
				}
			}
		}
		
		//----------------------------------------------------------------------------------------------
		///<summary>심기완료 오브젝트 수확창 오픈</summary>
		public class CompletePlantState : IState<FarmPlantationController_Fishing>
		{
            /// <summary>
            /// Both effects are spawned in OnEnter and hidden in OnExit.
            /// </summary>
            SpineController _completeEffect;
            SpineController _twinkleEffect;
			protected override void OnEnter()
			{
				Single.TownSound.PLaySFX_PlantingComplete();
				self.view.spineObject.PlayAnimation("fl_complete", true);
				
				self.view.chefView.SetVisible(true);
				self.view.chefView.SetModel(self.model.chef);
				self.view.chefView.SetState(ChefView_Object.State.joy);
                self.view.chefView.LookAt(new Vector2(self.view.cropList[0].position.x, 0));

				self.view.DoCrops(delegate(PlantationView_CropObject crop)
				{
					crop.SetVisible(true);
					crop.SetCompleteState();
				});
				
                self.view.chefView.spine.Depth = self.view.depth;

				if (self.view.chefView.model.isPersonalityEffect)
					self.view.chefView.PlayPersonalityEffect();				

                //효과
                _completeEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Complete", 1.8f).GetComponent<SpineController>();
                // The twinkle effect gets no duration argument, unlike the complete effect's 1.8.
                _twinkleEffect = Single.TownEffect.Play(self.view.transform, "PlantationEffect_Twinkle").GetComponent<SpineController>();
               
                _completeEffect.Depth = self.view.depth;
                _twinkleEffect.Depth = self.view.depth;

				InputEvent_Click.AddListener(self.view.spineObject, self.view.m_pCamera, OnPress_Plantation);
			}

			protected override void OnExit()
			{
                if (_completeEffect)
                    _completeEffect.SetVisible(false);

                if (_twinkleEffect)
                    _twinkleEffect.SetVisible(false);

				InputEvent_Click.RemoveListener(self.view.spineObject, OnPress_Plantation);
				// Leaving completion also closes the harvest popup and stops the chef's
				// personality effect.
				Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
				self.view.chefView.StopPersonalityEffect();

                // Both tracking events send an empty value map and fire on every exit from this
                // state.
                System.Collections.Generic.Dictionary<string, string> eventValues = new System.Collections.Generic.Dictionary<string, string>();
                AppsFlyer.trackRichEvent("af_user_town_sum", eventValues);
                AppsFlyer.trackRichEvent("af_user_town_garden", eventValues);
            }

			//블로킹 안유도 처리 한방에 모아 버리자!
			public void OnPress_Plantation()
			{
				Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();
				// Works like the planting toggle, except that nothing opens until
				// model.CheckHarvest calls back. A click on the plot whose popup is already open
				// just closes it.
				PlantationView_HarvestWindow automato_Window = Single.UIPanel.Get<PlantationView_HarvestWindow>();
				if (automato_Window == null)
				{
					if (SelectServerSetting.m_Exception)
						Debug.LogException(new Exception("[PlantationController_Fishing] PlantationView_HarvestWindow Not Found!"));
				}
				
				if(automato_Window.Target == this.self.view)
				{
					automato_Window.Dismiss();
					return;
				}

				self.model.CheckHarvest(delegate
				{
					if(automato_Window.Target != null)
					{
						automato_Window.window.onCloseEnded.AddListener(OpenHarvestWindow);
						automato_Window.Dismiss();
					}
					else
					{
						OpenHarvestWindow(null);
					}
				});
			}
			
			/// <summary>
			/// Uses the same once-only unhook as OpenCoolTimeWindow, then opens the harvest popup
			/// bound to this plot.
			/// </summary>
			void OpenHarvestWindow(UGUIWindow window)
			{
				Single.UIPanel.Get<PlantationView_HarvestWindow>().window.onCloseEnded.RemoveListener(OpenHarvestWindow);
				
				//PlantationView_HarvestWindow
				Single.UIPanel.OpenPopup<PlantationView_HarvestWindow>(delegate(PlantationView_HarvestWindow w)
				{
					w.Target = self.view;
					w.Release();
					w.Initialize(self.model, new PlantationController_HarvestFarmWindow());
				});
			}
		}
		
		//----------------------------------------------------------------------------------------------
		///<summary>작물을 심을 땅을 선택하는 상태</summary>
		public class CultivateState : IState<FarmPlantationController_Fishing>
		{
			/// <summary>
			/// Replaces this plot with an empty plantation that keeps the same plantation ID, then
			/// closes both popups. If the current town step is not a farm, nothing happens.
			/// </summary>
			protected override void OnEnter()
			{
				Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
				
				TownStep_Farm farm = Single.TownStep.GetCurrent<TownStep_Farm>();
				if(farm == null)
				{
					return;
				}
				
				GameObject emptyObject = Single.Resource.GetGameObject("FarmPlantationView_Empty");
				FarmPlantationView_Empty emptyView = emptyObject.GetComponent<FarmPlantationView_Empty>();
				
				// The farm places the new empty view for this plantation ID. Its plantationID is
				// then used to fetch the model from the user's plantation inventory.
				farm.CreatePlantation(self.view.plantationID, emptyView);

				PlantationModel emptyModel = Single.User.m_pPlantationInven.GetItem(emptyView.plantationID);

				emptyView.Initialize(emptyModel, new FarmPlantationController_Empty());
				
				Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
				Single.UIPanel.Get<PlantationView_CoolTimeWindow>().Dismiss();
			}
		}

		/// <summary>
		/// Keyed by PlantationState and built in OnInitialize.
		/// </summary>
		StateMachine<PlantationState> m_stateMachine;

        protected override void OnInitialize()
		{
            // The plant type is looked up by the tool's ID. Without a match, the method returns
            // before the state machine, listeners and subscriptions are created.
            PlantTypeInfo plantTypeInfo = Single.Table.GetPlantationTypeInfo(model.tool.GetID());
            if (plantTypeInfo == null)
                return;

            // Event plantations use the event skeleton and all others the normal one; both are
            // loaded with 0.01f.
            if(model.IsEventPlantation())
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(plantTypeInfo.eventResourceName), 0.01f);           
            else
                view.spineObject.SetSpineData(Single.Resource.GetSkeleton(plantTypeInfo.normalResourceName), 0.01f);

            // Set one below view.depth, so the chef and effects drawn at view.depth appear in
            // front.
            view.spineObject.Depth = view.depth - 1;

            // 상태 등록
            m_stateMachine = new StateMachine<PlantationState>(this);
			m_stateMachine.Register(PlantationState.Planting, new PlantingState(plantTypeInfo));
			m_stateMachine.Register(PlantationState.CompletePlant, new CompletePlantState());
			m_stateMachine.Register(PlantationState.Cultivate, new CultivateState());
			
			// 시작
			m_stateMachine.Run(model.state);
			
			// 메시지처리
			view.messenger.AddListener("Harvested", OnMessage_Harvested);
			view.messenger.AddListener("ResetCrops", OnMessage_ResetCrops);
			
			// onStateChange keeps the machine in step with the model; onEndPlantationEvent hides
			// the event sign.
			model.onStateChange += OnChange_PlantationState;
			model.onEndPlantationEvent += OnEnd_PlantationEvent;

			// Forces the sign board check on the first OnUpdate.
			model.dirtyFlag = true;
		}

		/// <summary>
		/// Mirrors the subscriptions made in OnInitialize, then stops the state machine.
		/// </summary>
		protected override void OnRelease()
		{
			view.messenger.RemoveListener("Harvested", OnMessage_Harvested);
			view.messenger.RemoveListener("ResetCrops", OnMessage_ResetCrops);

			model.onStateChange -= OnChange_PlantationState;
			model.onEndPlantationEvent -= OnEnd_PlantationEvent;

			m_stateMachine.Stop();
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();
			
			// The sign board is recomputed only after dirtyFlag is set. It shows when the event
			// specialty is Fishing or All and the event targets this plantation type or no type.
			// For example, specialty All with PLANTATION_TYPE_NONE shows it, while specialty
			// Forest leaves it hidden.
			if(model.dirtyFlag)
			{
				view._eventSignBoard.SetVisible(false);
				
				if(model.currentEventSpecialty == PlantSpecialtyType.Fishing || model.currentEventSpecialty == PlantSpecialtyType.All)
				{
					if(model.plantationType == model.currentEventplantationType || model.currentEventplantationType == PlantationType.PLANTATION_TYPE_NONE)
					{
						view._eventSignBoard.SetVisible(true);
					}
				}

				model.dirtyFlag = false;
			}
		}

		void OnChange_PlantationState()
		{
			// Runs the machine only when the state actually changed, so the current state is not
			// started again.
			if(m_stateMachine.currentState != model.state)
			{
				m_stateMachine.Run(model.state);
			}
		}
		
		void OnEnd_PlantationEvent()
		{
			view._eventSignBoard.SetVisible(false);
		}
		
		/// <summary>
		/// Puts every crop back into its complete state and closes the harvest popup.
		/// </summary>
		void OnMessage_ResetCrops(Message msg)
		{
			view.DoCrops(delegate(PlantationView_CropObject crop)
			{
				crop.SetCompleteState();
			});
			
			Single.UIPanel.Get<PlantationView_HarvestWindow>().Dismiss();
		}

		/// <summary>
		/// Opens the plantation harvest only when every crop object is in the Harvest state; the
		/// first crop that is not ends the check. With no crop children the loop is skipped and the
		/// harvest opens.
		/// </summary>
		void OnMessage_Harvested(Message msg)
		{
			List<PlantationView_CropObject> children = view.GetChildren<PlantationView_CropObject>();
			for(int i=0; i<children.Count; i++)
			{
				if(children[i].state != PlantationView_CropObject.State.Harvest)
				{
					return;
				}
			}
			
			Single.TownStep.GetCurrent<TownStep_Plantation>().OpenHarvest(view);
		}
	}
}
