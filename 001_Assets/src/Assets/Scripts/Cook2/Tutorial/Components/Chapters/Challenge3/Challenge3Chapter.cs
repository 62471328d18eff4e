/*
 * Runs one scripted tutorial chapter as a chain of coroutine states. It seeds the user with fixed
 * level-3 stats, shows a dialogue, and guides the player through a challenge: pick the challenge,
 * serve a preset recipe to a hunter, and collect a recipe reward. It then raises the user to level
 * 4, shows a chef reward and saves the chapter on the server. Each state's OnEnter sets up the UI
 * and starts the next state from a panel callback, a one-shot button click or a timed delay, so
 * the order comes from those Run calls rather than the enum. The states share the stateMachine
 * field, the panel instances returned by Single.UITutorial.Get and the Single.User values that
 * several states overwrite.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.Events;

namespace Cook2.Tutorial
{
  public class Challenge3Chapter : Town.ISceneStep
  {
    /// <summary>
    /// Every nested state reaches this machine through self and moves the flow forward by calling
    /// Run with the next State.
    /// </summary>
    public StateMachine stateMachine;

    [HideInInspector]
    public uint PecoriIndex = 4;

    /// <summary>
    /// The machine is initialized with this chapter before any state is registered, and each State
    /// value gets exactly one instance; OnEnter relies on all of them being registered before it
    /// runs State.Load.
    /// </summary>
    protected override void OnInitialize()
    {
      stateMachine.Initialize(this);
      stateMachine.Register(State.Load, new State_LoadUserData());
      stateMachine.Register(State.Dialogue, new State_Dialogue());
      stateMachine.Register(State.OpenChallengePanel, new State_OpenChallengePanel());
      stateMachine.Register(State.OpenChallengeHunterPanel, new State_OpenChallengeHunterPanel());
      stateMachine.Register(State.Serving, new State_Serving());
      stateMachine.Register(State.OpenRecipePanel, new State_OpenRecipePanel());
      stateMachine.Register(State.OpenChallengeServingPanel, new State_OpenChallengeServingPanel());
      stateMachine.Register(State.RecipeReward, new State_RecipeReward());
      stateMachine.Register(State.LevelUp, new State_LevelUp());
      stateMachine.Register(State.ChefReward, new State_ChefReward());
      stateMachine.Register(State.SendPacket, new State_SendPacket());
    }

    protected override void OnEnter()
    {
      // The HUD mode is set before the first state runs, so the restaurant layout is in place when
      // the load state makes the HUD visible.
      Single.UITutorial.HUD.m_State = HUDView.State.Restaurant;

      stateMachine.Run(State.Load);
    }

    protected override void OnExit()
    {
      // Stopping the machine on exit ends whichever state is current, so a later OnEnter starts
      // cleanly again from Load.
      stateMachine.Stop();
    }

    /// <summary>
    /// The empty subclass closes the generic type so the public stateMachine field can be marked
    /// Serializable and shown in the inspector.
    /// </summary>
    [Serializable]
    public class StateMachine : Lib.CoroutineStateMachine<State>
    {
    }

    #region State
    /// <summary>
    /// Values are listed in flow order for readability only; the actual sequence is decided by the
    /// Run calls inside each state.
    /// </summary>
    public enum State
    {
      Load,
      Dialogue,
      OpenChallengePanel,
      OpenChallengeHunterPanel,
      Serving,
      OpenRecipePanel,
      OpenChallengeServingPanel,
      RecipeReward,
      LevelUp,
      ChefReward,
      SendPacket,
    }
    #endregion

    #region LoadUserData
    public class State_LoadUserData
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // These fixed values overwrite the real user's data so the tutorial always starts from the
        // same level, currency and stats.
        Single.User.Level = 3;
        Single.User.Ruby = 1;
        Single.User.Coin = 400;
        // Max and current values both come from the level-3 table row, so vitality and cooking
        // points start full.
        Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
        Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
        Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
        Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

        Single.UITutorial.SetVisibleHUD(true);
        Single.UITutorial.SetVisibleMainMenu(true);
        Single.UITutorial.SetVisibleQuickMenu(true);
        Single.UITutorial.MainMenu.CloseMenu();

        // If the curtain is down, the dialogue waits until the curtain has been lifted; otherwise
        // it starts at once. Both paths reset DialogueIndex to 0 first, so the first line of this
        // chapter's dialogue is shown.
        if (Single.UIGlobal.IsDownCurtain() == true)
        {
          Single.UIGlobal.UpCurtainUI(() => 
          {
            self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
            self.stateMachine.Run(State.Dialogue);
          });
        }
        else
        {
          self.stateMachine.GetState<State_Dialogue>().DialogueIndex = 0;
          self.stateMachine.Run(State.Dialogue);
        }
      }
    }
    #endregion

    #region Dialogue
    public class State_Dialogue
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      /// <summary>
      /// Set by the caller before Run; together with the current tutorial chapter it selects the
      /// single message that the dialogue panel shows.
      /// </summary>
      public int DialogueIndex { get; set; }

      public override void OnEnter()
      {
        Single.UITutorial.Open<Tutorial_DialoguePanel>(
            (window) =>
            {
              window.SetMessage(Single.Table.GetTutorialDialogueData((int)Single.User.m_eCurrentTutorialChapter, DialogueIndex));
            },
            () =>
            {
              self.stateMachine.Run(State.OpenChallengePanel);
            }
        );
      }
    }
    #endregion

    #region OpenChallengePanel
    public class State_OpenChallengePanel
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // The challenge panel instance is reused, so old listeners are cleared first; without
        // this, each entry would stack another handler on onOpeneEnded.
        Single.UITutorial.Get<Tutorial_ChallengePanel>().window.onOpeneEnded.RemoveAllListeners();
        Single.UITutorial.Get<Tutorial_ChallengePanel>().window.onOpeneEnded.AddListener(
          (window) =>
          {
            Single.UITutorial.Cursor.Play(new Vector2(-400, -50));
            Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = true;
            // First() reacts to a single click and TakeUntilDestroy(self) drops the subscription
            // if the chapter object is destroyed. The content button is only enabled and
            // subscribed inside this handler, so it cannot be used before the category is picked.
            Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
            {
              Single.Audio.PlayFX("ef_ui_01");
              Single.UITutorial.Get<Tutorial_ChallengePanel>().CategoryButton.interactable = false;
              Single.UITutorial.Get<Tutorial_ChallengePanel>().OpenScrollView();
              Single.UITutorial.Cursor.Play(new Vector2(-435, -260));
              Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = true;
              Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(__ => 
              {
                Single.UITutorial.Get<Tutorial_ChallengePanel>().ContentButton.interactable = false;
                Single.UITutorial.Cursor.Stop();
                // Closing the window triggers the second callback passed to Open below, which
                // moves the flow to the hunter panel.
                window.Close();
              });
            });
          }
        );

        Single.Audio.StopBGM();
        Single.Audio.PlayBGM("bgm_challenge_01");

        Single.UITutorial.Open<Tutorial_ChallengePanel>(
            (window) =>
            {
              // The same id 2 is set on the hunter panel, which uses it to look up the challenge
              // data in the table.
              window.XMLScriptId = 2;
            },
            () =>
                {
                  self.stateMachine.Run(State.OpenChallengeHunterPanel);
                }
        );
      }
    }
    #endregion 

    #region OpenChallengeHunterPanel
    public class State_OpenChallengeHunterPanel
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        Tutorial_ChallengeHunterPanel panel = Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>();

        // This state advances when the panel's opening ends, not when it closes; the hunter panel
        // stays open through serving and the reward step.
        panel.window.onOpeneEnded.RemoveAllListeners();
        panel.window.onOpeneEnded.AddListener(
          (window) =>
          {
            self.stateMachine.Run(State.Serving);
          }
        );


        // Serve and recovery buttons are shown before opening; the init callback shows the serve
        // button again and hides the reward button until the reward step.
        panel.ServeButton.SetVisible(true);
        panel.RecoveryButton.SetVisible(true);


        Single.UITutorial.Open<Tutorial_ChallengeHunterPanel>(
            (window) =>
            {
              window.XMLScriptId = 2;
              Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.SetVisible(true);
              Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.SetVisible(false);
              // A missing challenge row or hunter row throws inside the init callback, so the
              // tutorial cannot continue with incomplete table data.
              BasicChallengeInfo challengeInfo = Single.Table.GetBasicChallengeInfo(window.XMLScriptId);
              if (challengeInfo == null)
              {
                throw new Exception("[Tutorial_ChallengePanel - OnOpen]BasicChallengeInfo Is Null");
              }
              HunterInfo hunterInfo = Single.Table.GetHunterInfo(challengeInfo.HunterID);
              if (hunterInfo == null)
              {
                throw new Exception("[Tutorial_ChallengePanel - OnOpen]hunterInfo Is Null");
              }

              // The panel is reset to an unplayed state: the slider runs from 0 to the challenge's
              // HungryPoint, so with HungryPoint 500 it shows 0 out of 500, and the ranking texts
              // start empty.
              window.TotalRankingIndex.text = "-";
              window.MaxSatisfy.text = challengeInfo.HungryPoint.ToString();
              window.CurrentSatisfy.text = 0.ToString();
              window.SatisfySlider.minValue = 0;
              window.SatisfySlider.maxValue = challengeInfo.HungryPoint;
              window.SatisfySlider.value = 0;
              window.RecoveryCount.text = 0.ToString();
              window.RankingName.text = string.Empty;
              window.RankingScore.text = string.Empty;
              window.TotalRankingName.text = string.Empty;
              window.TotalRankingScore.text = string.Empty;
              window.TotalRankingIndex.text = "-";
            },
            null
        );
      }
    }
    #endregion

    #region Severing
    public class State_Serving
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // The cursor points at the serve button, which is enabled only for this step; one click
        // disables it and moves on to the recipe panel.
        Single.UITutorial.Cursor.Play(new Vector2(-145, -280));
        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = true;
        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
          {
            Single.Audio.PlayFX("ef_ui_01");
            Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.interactable = false;
            Single.UITutorial.Cursor.Stop();
            self.stateMachine.Run(State.OpenRecipePanel);
          }
        );
      }
    }
    #endregion

    #region OpenRecipePanel
    public class State_OpenRecipePanel
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // As with the challenge panel, stale listeners are cleared so that only this card-click
        // handler runs when the panel finishes opening.
        Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.RemoveAllListeners();
        Single.UITutorial.Get<Tutorial_RecipePanel>().window.onOpeneEnded.AddListener(
          (window) =>
          {
            Single.UITutorial.Cursor.Play(new Vector2(-440, -130));
            Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = true;
            Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
            {
              Single.Audio.PlayFX("ef_ui_01");
              Single.UITutorial.Get<Tutorial_RecipePanel>().Card.button.interactable = false;
              Single.UITutorial.Cursor.Stop();

              // Closing after the card click hands control to the second Open callback, which
              // starts the serving panel state.
              window.Close();
            });
          }
        );

        Single.UITutorial.Open<Tutorial_RecipePanel>(
            (window) =>
            {
              // The card is filled from the shared tutorial FruitJelly model, and the serving
              // state reads the same model for cost and score.
              window.Card.InitializeChallenge(CKSingleton<TutorialModels>.Instance.FruitJellyModel);
              window.SetSortIconUI(true);
            },
            () =>
            {
              self.stateMachine.Run(State.OpenChallengeServingPanel);
            }
        );
      }
    }
    #endregion

    #region OpenChallengeServingPanel
    public class State_OpenChallengeServingPanel
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        Single.UITutorial.Open<Tutorial_ChallengeServingPanel>(
            (window) =>
            {
              // The hunter is hidden while serving, and the serve result is preset as complete.
              // The recipe's cook cost is taken from CookPoint locally, so 30 points with a cost
              // of 10 leaves 20.
              Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Hunter.SetVisible(false);
              window.RecipeModel = CKSingleton<TutorialModels>.Instance.FruitJellyModel;
              window.IsComplete = true;
              Single.User.CookPoint -= CKSingleton<TutorialModels>.Instance.FruitJellyModel.RecipeData.cookCost;
            },
            null
        );

        // These callbacks are registered on the serving panel after Open is called. The action
        // callback hides the hunter panel's serve and recovery buttons.
        Single.UITutorial.Get<Tutorial_ChallengeServingPanel>().SetAction(() =>
        {
          Tutorial_ChallengeHunterPanel panel = Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>();
          panel.ServeButton.SetVisible(false);
          panel.RecoveryButton.SetVisible(false);
        });
        // On completion the hunter panel shows a staged result with the user ranked 1. Both scores
        // and the satisfaction slider use the FruitJelly model's AttackPoint.
        Single.UITutorial.Get<Tutorial_ChallengeServingPanel>().SetComplete((window) =>
        {
          Tutorial_ChallengeHunterPanel panel = Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>();
          panel.Hunter.SetVisible(true);
          panel.RankingName.text = Single.User.NickName;
          panel.RankingScore.text = CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint.ToString();
          panel.TotalRankingIndex.text = "1";
          panel.TotalRankingName.text = Single.User.NickName;
          panel.TotalRankingScore.text = CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint.ToString();
          panel.SetSatisfySlider(CKSingleton<TutorialModels>.Instance.FruitJellyModel.AttackPoint);
          panel.RewardCount.SetVisible(true);

          // After 1.5 seconds the serving window is dismissed and the balloon is shown over the
          // hunter panel, then the reward state starts.
          Single.Coroutine.WaitTime(() => 
          {
            window.Dismiss();
            Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Balloon.SetActive(true);
            self.stateMachine.Run(State.RecipeReward);
          }, 1.5f);
        });
      }
    }
    #endregion

    #region RecipeRewardState
    public class State_RecipeReward
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // Music returns to the floor track, and the reward button takes the place of the serve
        // button at nearly the same cursor position.
        Single.Audio.StopBGM();
        Single.Audio.PlayBGM("bgm_floor_01");

        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().ServeButton.SetVisible(false);
        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.SetVisible(true);

        Single.UITutorial.Cursor.Play(new Vector2(-150, -280));
        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.interactable = true;
        // One reward click closes the hunter panel and opens the recipe reward for the noodle
        // recipe id; the reward panel's second callback moves on to the level-up state.
        Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.onClick.AsObservable().First().TakeUntilDestroy(self).Subscribe(_ =>
          {
            Single.Audio.PlayFX("ef_ui_01");

            Single.UITutorial.Cursor.Stop();
            Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().RewardButton.interactable = false;
            Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().Balloon.SetActive(false);
            Single.UITutorial.Get<Tutorial_ChallengeHunterPanel>().window.Close();

            Single.UITutorial.Open<Tutorial_RecipeRewardPanel>(
              (window) =>
              {
                window.InitializeRecipeCard(Single.Tutorial.NOODLE_RECIPE_ID);
                window.InitializeRecipeDescription(Single.Tutorial.NOODLE_RECIPE_ID);
              },
              () =>
              {
                self.stateMachine.Run(State.LevelUp);
              }
            );
          }
        );
      }
    }
    #endregion

    #region LevelUpState
    public class State_LevelUp
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // Same pattern as the load state, now with level 4: both points are refilled to the
        // level-4 maximums, which also restores the cook cost spent on serving.
        Single.User.Level = 4;
        Single.User.MaxBodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
        Single.User.BodyPowerPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxVital;
        Single.User.MaxCookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;
        Single.User.CookPoint = Single.Table.GetLevelDataInfo((uint)Single.User.Level).MaxCooking;

        // A 0.2 second delay comes before the level-up panel opens; its second callback starts the
        // chef reward state.
        Single.Coroutine.WaitTime(() =>
        {
          Single.UITutorial.Open<Tutorial_RestaurantLevelupPanel>(null, 
            () => 
            {
              self.stateMachine.Run(State.ChefReward);
            }
          );
        }, 0.2f);
      }
    }
    #endregion

    #region ChefRewardState
    public class State_ChefReward
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // Same 0.2 second delay pattern; the chef reward panel's second callback starts the save
        // request.
        Single.Coroutine.WaitTime(() =>
        {
          Single.UITutorial.Open<Tutorial_ChefRewardPanel>(null, 
            () => 
            {
              self.stateMachine.Run(State.SendPacket);
            }
          );
        }, 0.2f);
      }
    }
    #endregion

    #region SendPacketState
    public class State_SendPacket
      : Lib.ICoroutineState<Challenge3Chapter>
    {
      public override void OnEnter()
      {
        // The current chapter number is sent to the server. Only a Result of 0 moves the tutorial
        // to the town entry chapter; any other result returns early, and this state starts nothing
        // else.
        Single.Web.RequestTutorialSaveChapter(
          (result) =>
          {
            if (result.Result != 0) return;
            Single.Tutorial.GoTo(Cook2Network.TutorialChapter.Entry_Town);
          },
        (int)Single.User.m_eCurrentTutorialChapter);
      }
    }
    #endregion
  }
}
