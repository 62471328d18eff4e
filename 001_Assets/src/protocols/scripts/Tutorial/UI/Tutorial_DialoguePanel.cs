/*
 * Runs a tutorial dialogue sequence over a list of ActorDialogueInfo rows. BringIn or SetMessage
 * prepares the actors and the speech box and stores an enumerator over the rows. OnOpen fades the
 * screen mask in, scales the box up, then calls FirstTouchProcess for the first row. Each row
 * plays the actor animations; once the speaking actor has appeared, its text shows and the
 * full-screen button is re-armed, with taps routed through OnSelectedScreen. When the rows run
 * out, OnClose fades out and closes the window. SetMessage has to run before the open animation
 * finishes, or FirstTouchProcess finds no enumerator and does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
	public class Tutorial_DialoguePanel : Town.IWindowView
	{
		/// <summary>
		/// Speech box parts. Initialize leaves the box hidden, empty and at zero scale, and the
		/// open animation then grows it to full size.
		/// </summary>
		[Serializable]
		public class UIDialogue
		{
			public GameObject Dialogue;
			public Image LeftSpeechTail;
			public Image RightSpeechTail;
			public Text SpeechText;
			public DialogueCursor Cursor;

			public void Initialize()
			{
				SetVisible(false);
				SpeechText.text = string.Empty;
				Dialogue.transform.localScale = Vector3.zero;
			}
			public void SetVisible(bool visible) { Dialogue.gameObject.SetActive(visible); }
			/// <summary>
			/// Both tails are hidden first so at most one shows; any type other than Left or Right,
			/// such as None, leaves both hidden.
			/// </summary>
			public void SetSpeechTailVisible(SPEECH_TAIL_TYPE type)
			{
				UGUIExpansion.SetVisible(LeftSpeechTail, false);
				UGUIExpansion.SetVisible(RightSpeechTail, false);
				if (type == SPEECH_TAIL_TYPE.Left) { UGUIExpansion.SetVisible(LeftSpeechTail, true); }
				else if (type == SPEECH_TAIL_TYPE.Right) { UGUIExpansion.SetVisible(RightSpeechTail, true); }
			}
			public void SetCursorVisible(bool visible) { Cursor.SetVisible(visible); }
		}
		
		/// <summary>
		/// One actor portrait. Type and Direction stay None until Initialize, and the manager skips
		/// actors whose Type is None.
		/// </summary>
		[Serializable]
		public class UIActor
		{
			public GameObject GameObject;
			public Image Actor;

			public ACTOR_TYPE Type = ACTOR_TYPE.None;
			public ACTOR_DIRECTION Direction = ACTOR_DIRECTION.None;

			public void SetVisible(bool visible) { GameObject.SetActive(visible); }
			/// <summary>
			/// Places the actor at its slot and tints it gray as a non-speaking actor; the starting
			/// scale depends on which side it faces.
			/// </summary>
			public void Initialize(ACTOR_TYPE type, ACTOR_DIRECTION direction, Vector3 position)
			{
				Type = type;
				Direction = direction;

				GameObject.transform.localPosition = position;
				Actor.color = Color.gray;

				if (direction == ACTOR_DIRECTION.Left)
					GameObject.transform.localScale = Registry.LEFT_SCALE * Registry.ACTOR_INITIALIZE_SCALE;
				else
					GameObject.transform.localScale = Registry.RIGHT_SCALE * Registry.ACTOR_INITIALIZE_SCALE;
			}
			public void PlayAppearance(float animationTime, Action callBack)
			{
				SetVisible(true);
				
				Actor.color = Color.white;
				// Moving to the last sibling draws the speaking actor above the other portraits.
				GameObject.transform.SetAsLastSibling();
				// A negative x scale mirrors right-facing actors. callBack runs only when this
				// tween completes, so the dialogue text waits for it.
				LeanTween.scale(GameObject, (Direction == ACTOR_DIRECTION.Left) ? new Vector3(+1, +1) : new Vector3(-1, +1), animationTime).setEase(LeanTweenType.easeOutBack).setOnComplete(() => { callBack(); });
			}
			public void PlayExit(float animationTime, float scale)
			{
				// Tints the actor gray and scales its facing vector by scale: 0 shrinks the actor
				// away entirely, while 0.85 leaves it smaller in the background.
				Actor.color = Color.gray;
				LeanTween.scale(GameObject, (Direction == ACTOR_DIRECTION.Left) ? new Vector3(+1, +1) * scale : new Vector3(-1, +1) * scale, animationTime).setEase(LeanTweenType.easeInBack);
			}
		}

		[Serializable]
		public class UIActorManager
		{
			const float COMMON_ANIMATION_TIME = 0.35f;

			/// <summary>
			/// Actors is indexed by the ACTOR_TYPE value and Position by the ACTOR_DIRECTION value,
			/// so both arrays must be ordered to match those enums.
			/// </summary>
			public UIActor[] Actors;
			public Transform[] Position;

			public void SetVisible(bool visible)
			{
				foreach (UIActor actor in Actors)
					actor.SetVisible(visible);
			}
			public void SetVisible(ACTOR_TYPE type, bool visible) { Actors[(int)type].SetVisible(visible); }

			public void Initialize(List<ActorDialogueInfo> list)
			{
				SetVisible(false);

				Dictionary<ACTOR_TYPE, ActorDialogueInfo> temp = new Dictionary<ACTOR_TYPE, ActorDialogueInfo>();

				// Only the first row of each actor type sets that actor's slot and facing. For
				// rows of types A, B, A, the third row configures nothing, so A keeps the side
				// from the first row.
				foreach (ActorDialogueInfo info in list)
				{
					if (temp.ContainsKey((ACTOR_TYPE)info.ActorType))
						continue;

					Actors[(int)info.ActorType].Initialize((ACTOR_TYPE)info.ActorType, (ACTOR_DIRECTION)info.ActorDirection, Position[(int)info.ActorDirection].localPosition);
					temp.Add((ACTOR_TYPE)info.ActorType, info);
				}

				temp.Clear();
			}
			/// <summary>
			/// Plays one row's actor change. Only the actor whose Type equals frontActorType calls
			/// callBack; if no configured actor has that type, callBack never runs.
			/// </summary>
			public void Play(ACTOR_TYPE frontActorType, ACTOR_DIRECTION frontActorDirection, Action callBack)
			{
				foreach (UIActor actor in Actors)
				{
					if (actor.Type == ACTOR_TYPE.None)
						continue;

					if (actor.Type == frontActorType)
					{
						actor.PlayAppearance(COMMON_ANIMATION_TIME, () => { callBack(); });
					}
					else if (actor.Direction == frontActorDirection)
					{
						// Another actor on the speaker's side is replaced, so it shrinks to zero.
						actor.PlayExit(COMMON_ANIMATION_TIME, 0.00f);
					}
					else
					{
						// An actor already shrunk to zero by an earlier same-side replacement
						// stays gone instead of growing back to 0.85.
						if (actor.GameObject.transform.localScale == Vector3.zero)
							continue;

						actor.PlayExit(COMMON_ANIMATION_TIME, 0.85f);
					}
				}
			}
			public void Stop(ACTOR_TYPE frontActorType)
			{
				foreach (UIActor actor in Actors)
				{
					if (actor.Type == ACTOR_TYPE.None)
						continue;
				}
			}
		}

		// Dialogue
		public UIDialogue Dialogue;
		public UIActorManager ActorManager;

		public Image ScreenMask;
		public Button ScreenButton;

		/// <summary>
		/// Current position in the row list; null means no sequence is running, which
		/// FirstTouchProcess checks.
		/// </summary>
		IEnumerator Enumerator;

		public TOUCH_STATE TouchState = TOUCH_STATE.None;

		//GA용
		bool m_GADialog = false;
		
		public void BringIn(Cook2Network.TutorialChapter currentChapter, DIALOGUE_INDEX DialogueIndex)
		{
			var infoList = Single.Table.GetTutorialDialogueData((int)currentChapter, (int)DialogueIndex);

			// For the Gacha chapter's First dialogue, the first row's text gets the user's
			// nickname filled in, so that list must hold at least one row.
			if (currentChapter == Cook2Network.TutorialChapter.Gacha && DialogueIndex == DIALOGUE_INDEX.First)
				infoList[0].Dialogue = StringUtility.ReplaceByParameter(infoList[0].Dialogue, Single.User.NickName);

			SetMessage(infoList);
		}
		
		public void SetMessage(List<ActorDialogueInfo> list)
		{
			transform.SetAsLastSibling();
			
			ActorManager.Initialize(list);
			Dialogue.Initialize();
			
			Enumerator = list.GetEnumerator();
		}


		#region Overrides

		protected override void OnInitialize()
		{
			base.OnInitialize();
		}

		protected override void OnOpen()
		{
			base.OnOpen();

			ScreenMask.color = Registry.START_MASK_COLOR;
			// The mask fades over 0.5 s. Only then does the speech box appear, with no tail and no
			// cursor, and scale up over another 0.5 s before the first row plays.
			LeanTween.value(base.gameObject, color =>
			{
				ScreenMask.color = color;
			}, Registry.START_MASK_COLOR, Registry.END_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeInQuad).setOnComplete(delegate () {

				Dialogue.SetVisible(true);
				Dialogue.SetSpeechTailVisible(SPEECH_TAIL_TYPE.None);
				Dialogue.SetCursorVisible(false);

				LeanTween.scale(Dialogue.Dialogue, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack).setOnComplete(() => { FirstTouchProcess(); });
			});
		}

		protected override void OnClose()
		{
			// Listeners are removed first so taps during the fade-out cannot advance the rows.
			ScreenButton.onClick.RemoveAllListeners();

			ActorManager.SetVisible(false);
			Dialogue.SetVisible(false);

			ScreenMask.color = Registry.END_MASK_COLOR;
			LeanTween.value(base.gameObject, color =>
			{
				ScreenMask.color = color;
			}, Registry.END_MASK_COLOR, Registry.START_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(delegate () {

				// Clearing the enumerator makes any later FirstTouchProcess return at once.
				Enumerator = null;
				
				window.Close();
			});
		}
		#endregion

		#region InnerMethods

		private void FirstTouchProcess()
		{
			if (Enumerator == null) return;

			// With no rows left, the dialogue ends through the close sequence.
			if (!Enumerator.MoveNext())
			{
				OnClose();
				return;
			}

			ActorDialogueInfo info = Enumerator.Current as ActorDialogueInfo;
			if (info == null) return;

			// The button has no listener while the actors animate. Taps are ignored until the
			// callback below re-adds OnSelectedScreen, and only one listener is attached at a
			// time.
			ScreenButton.onClick.RemoveAllListeners();

			TouchState = TOUCH_STATE.None;
			Dialogue.SetVisible(true);
			Dialogue.Cursor.Stop();

			ActorManager.Play((ACTOR_TYPE)info.ActorType, (ACTOR_DIRECTION)info.ActorDirection, () => 
			{
				// The cast relies on SPEECH_TAIL_TYPE and ACTOR_DIRECTION sharing numeric values,
				// so the tail points to the speaker's side.
				Dialogue.SetSpeechTailVisible((SPEECH_TAIL_TYPE)info.ActorDirection);
				Dialogue.SpeechText.text = info.Dialogue;
				Dialogue.SetCursorVisible(true);
				Dialogue.Cursor.Play();

				ScreenButton.onClick.AddListener(OnSelectedScreen);
			});
		}

		private void SecondTouchProcess()
		{
			TouchState = TOUCH_STATE.Second_Touch;
			Dialogue.SetCursorVisible(true);
		}

		#region Callback

		private void OnSelectedScreen()
		{
			// The screen is logged only on the first tap for this panel instance, since nothing
			// here resets the flag.
			if(m_GADialog == false)
			{
				m_GADialog = true;
				if(SelectServerSetting.m_ProcessGA && GAManager.Instance != null)
				{
					GAManager.Instance.LogScreen("14_Dialog");
				}
			}
			
			// None advances to the next row, and First_Touch goes to SecondTouchProcess. Any other
			// state, such as Second_Touch, resets to None so the next tap advances.
			if (TouchState == TOUCH_STATE.None) FirstTouchProcess();
			else if (TouchState == TOUCH_STATE.First_Touch) SecondTouchProcess();
			else TouchState = TOUCH_STATE.None;

			// The tap sound plays on every tap, whichever branch ran.
			Single.Audio.PlayFX("ef_ui_01");
		}

		#endregion

		#endregion
	}
}
