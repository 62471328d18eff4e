/*
 * A tutorial-style dialogue popup that plays a list of ActorDialogueInfo lines one by one.
 * SetMessage must run before the window opens, because it resets the actors and the speech box and
 * stores an enumerator over the list. Opening fades the screen mask in, grows the speech box from
 * zero, then calls FirstTouchProcess. That step advances to the next line and brings its speaker
 * to the front while the others shrink back. Only after the speaker's tween does it show the text
 * and listen for a tap. Each tap repeats this, and running out of lines closes the window.
 */
using Cook2.Town;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using Text = UnityEngine.UI.Text;

public class CommonView_DialogueWindow : IWindowView
{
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
			this.SetVisible(false);
			this.SpeechText.text = string.Empty;
			// Zero scale lets the open animation grow the box up to full size.
			this.Dialogue.transform.localScale = Vector3.zero;
		}

		public void SetVisible(bool visible)
		{
			this.Dialogue.gameObject.SetActive(visible);
		}

		public void SetSpeechTailVisible(Cook2.Tutorial.SPEECH_TAIL_TYPE type)
		{
			this.LeftSpeechTail.SetVisible(false);
			this.RightSpeechTail.SetVisible(false);
			// Both tails are hidden first, so any type other than Left or Right shows none.
			if(type == Cook2.Tutorial.SPEECH_TAIL_TYPE.Left)
			{
				this.LeftSpeechTail.SetVisible(true);
			}
			else if(type == Cook2.Tutorial.SPEECH_TAIL_TYPE.Right)
			{
				this.RightSpeechTail.SetVisible(true);
			}
		}

		public void SetCursorVisible(bool visible)
		{
			this.Cursor.SetVisible(visible);
		}
	}

	[Serializable]
	public class UIActor
	{
		public GameObject GameObject;

		public Image Actor;

		public Cook2.Tutorial.ACTOR_TYPE Type = Cook2.Tutorial.ACTOR_TYPE.None;

		public Cook2.Tutorial.ACTOR_DIRECTION Direction = Cook2.Tutorial.ACTOR_DIRECTION.None;

		public void SetVisible(bool visible)
		{
			this.GameObject.SetActive(visible);
		}

		public void Initialize(Cook2.Tutorial.ACTOR_TYPE type, Cook2.Tutorial.ACTOR_DIRECTION direction, Vector3 position)
		{
			this.Type = type;
			this.Direction = direction;
			this.GameObject.transform.localPosition = position;
			// Actors start grey and shrunk to the initial scale times their side's scale.
			// PlayAppearance later grows and lightens the speaker.
			this.Actor.color = Color.gray;
			if(direction == Cook2.Tutorial.ACTOR_DIRECTION.Left)
			{
				this.GameObject.transform.localScale = (Cook2.Tutorial.Registry.LEFT_SCALE * Cook2.Tutorial.Registry.ACTOR_INITIALIZE_SCALE);
			}
			else
			{
				this.GameObject.transform.localScale = (Cook2.Tutorial.Registry.RIGHT_SCALE * Cook2.Tutorial.Registry.ACTOR_INITIALIZE_SCALE);
			}
		}

		public void PlayAppearance(float animationTime, Action callBack)
		{
			this.SetVisible(true);
			this.Actor.color = Color.white;
			// The actor is moved last among its siblings so the speaking actor draws over the
			// others.
			this.GameObject.transform.SetAsLastSibling();
			LeanTween.scale(this.GameObject, (Vector3)((this.Direction != Cook2.Tutorial.ACTOR_DIRECTION.Left) ? Cook2.Tutorial.Registry.RIGHT_SCALE : Cook2.Tutorial.Registry.LEFT_SCALE), animationTime).setEase(LeanTweenType.easeOutBack).setOnComplete(delegate
			{
				callBack();
			});
		}

		public void PlayExit(float animationTime)
		{
			this.Actor.color = Color.gray;
			// Exit greys the actor and shrinks it back to the size Initialize gave it, without
			// hiding it.
			LeanTween.scale(this.GameObject, (this.Direction != Cook2.Tutorial.ACTOR_DIRECTION.Left) ? (Cook2.Tutorial.Registry.RIGHT_SCALE * Cook2.Tutorial.Registry.ACTOR_INITIALIZE_SCALE) : (Cook2.Tutorial.Registry.LEFT_SCALE * Cook2.Tutorial.Registry.ACTOR_INITIALIZE_SCALE), animationTime).setEase(LeanTweenType.easeInBack);
		}
	}

	[Serializable]
	public class UIActorManager
	{
		private const float COMMON_ANIMATION_TIME = 0.35f;

		public CommonView_DialogueWindow.UIActor[] Actors;

		public Transform[] Position;

		public void SetVisible(bool visible)
		{
			for (int i = 0; i < this.Actors.Length; i++)
			{
				this.Actors[i].SetVisible(visible);
			}
		}

		public void SetVisible(Cook2.Tutorial.ACTOR_TYPE type, bool visible)
		{
			// Actors is indexed by the actor type's numeric value, so it needs an entry for each
			// type used.
			this.Actors[(int)type].SetVisible(visible);
		}

		public void Initialize(List<ActorDialogueInfo> list)
		{
			this.SetVisible(false);
			Dictionary<Cook2.Tutorial.ACTOR_TYPE, ActorDialogueInfo> dictionary = new Dictionary<Cook2.Tutorial.ACTOR_TYPE, ActorDialogueInfo>();
			for (int i = 0; i < list.Count; i++)
			{
				// Only the first entry for each actor type sets up that actor. For example, types
				// 1, 0, 1 set up actor 1 from the first entry and actor 0 from the second.
				// Position is indexed by the direction value.
				if (!dictionary.ContainsKey((Cook2.Tutorial.ACTOR_TYPE)list[i].ActorType))
				{
					this.Actors[list[i].ActorType].Initialize((Cook2.Tutorial.ACTOR_TYPE)list[i].ActorType, (Cook2.Tutorial.ACTOR_DIRECTION)list[i].ActorDirection, this.Position[list[i].ActorDirection].localPosition);
					dictionary.Add((Cook2.Tutorial.ACTOR_TYPE)list[i].ActorType, list[i]);
				}
			}
			dictionary.Clear();
		}

		public void Play(Cook2.Tutorial.ACTOR_TYPE frontActorType, Action callBack)
		{
			for (int i = 0; i < this.Actors.Length; i++)
			{
				if (this.Actors[i].Type != Cook2.Tutorial.ACTOR_TYPE.None)
				{
					// The matching actor's appearance tween is the only place callBack runs, after
					// its 0.35 second scale finishes. Every other set-up actor plays its exit at
					// the same time.
					if (this.Actors[i].Type == frontActorType)
					{
						this.Actors[i].PlayAppearance(0.35f, delegate
						{
							callBack();
						});
					}
					else
					{
						this.Actors[i].PlayExit(0.35f);
					}
				}
			}
		}

		public void Stop(Cook2.Tutorial.ACTOR_TYPE frontActorType)
		{
			for (int i = 0; i < this.Actors.Length; i++)
			{
				if (this.Actors[i].Type != Cook2.Tutorial.ACTOR_TYPE.None)
				{
				}
			}
		}
	}

	public CommonView_DialogueWindow.UIDialogue Dialogue;

	public CommonView_DialogueWindow.UIActorManager ActorManager;

	public Image ScreenMask;

	public Button ScreenButton;

	private IEnumerator Enumerator;

	public Cook2.Tutorial.TOUCH_STATE TouchState = Cook2.Tutorial.TOUCH_STATE.None;

	public void SetMessage(List<ActorDialogueInfo> list)
	{
		// Brings the window to the front of its siblings before the new conversation is laid out.
		base.transform.SetAsLastSibling();
		this.ActorManager.Initialize(list);
		this.Dialogue.Initialize();
		this.Enumerator = list.GetEnumerator();
	}

	protected override void OnInitialize()
	{
		base.OnInitialize();
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		this.ScreenMask.color = Cook2.Tutorial.Registry.START_MASK_COLOR;
		LeanTween.value(base.gameObject, delegate(Color c)
		{
			this.ScreenMask.color = c;
		}, Cook2.Tutorial.Registry.START_MASK_COLOR, Cook2.Tutorial.Registry.END_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeInQuad).setOnComplete(delegate
		{
			this.Dialogue.SetVisible(true);
			this.Dialogue.SetSpeechTailVisible(Cook2.Tutorial.SPEECH_TAIL_TYPE.None);
			this.Dialogue.SetCursorVisible(false);
			LeanTween.scale(this.Dialogue.Dialogue, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack).setOnComplete(delegate
			{
				this.FirstTouchProcess();
			});
		});
	}

	protected override void OnClose()
	{
		// Listeners are removed first so taps during the fade-out cannot advance the dialogue.
		// base.OnClose and clearing the enumerator wait for the 0.5 second mask fade to finish.
		this.ScreenButton.onClick.RemoveAllListeners();
		this.ActorManager.SetVisible(false);
		this.Dialogue.SetVisible(false);
		this.ScreenMask.color = Cook2.Tutorial.Registry.END_MASK_COLOR;
		LeanTween.value(base.gameObject, delegate(Color c)
		{
			this.ScreenMask.color = c;
		}, Cook2.Tutorial.Registry.END_MASK_COLOR, Cook2.Tutorial.Registry.START_MASK_COLOR, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(delegate
		{
			base.OnClose();
			this.Enumerator = null;
		});
	}

	private void FirstTouchProcess()
	{
		// Without SetMessage there is nothing to play, and the open animation ends here.
		if (this.Enumerator == null)
		{
			return;
		}
		if (!this.Enumerator.MoveNext())
		{
			// After the last line, a tap closes the window.
			this.window.Close();
			return;
		}
		ActorDialogueInfo item = this.Enumerator.Current as ActorDialogueInfo;
		if (item == null)
		{
			return;
		}
		// Tap handling is removed until the speaker's appearance finishes, so taps during the
		// animation are ignored. The text and cursor arrive in the callback.
		this.TouchState = Cook2.Tutorial.TOUCH_STATE.None;
		this.Dialogue.SetVisible(true);
		this.Dialogue.Cursor.Stop();
		this.ScreenButton.onClick.RemoveAllListeners();
		this.ActorManager.Play((Cook2.Tutorial.ACTOR_TYPE)item.ActorType, delegate
		{
			// The line's actor direction value is reused as the speech tail type.
			this.Dialogue.SetSpeechTailVisible((Cook2.Tutorial.SPEECH_TAIL_TYPE)item.ActorDirection);
			this.Dialogue.SpeechText.text = item.Dialogue;
			this.Dialogue.SetCursorVisible(true);
			this.Dialogue.Cursor.Play();
			this.ScreenButton.onClick.AddListener(new UnityAction(this.OnSelectedScreen));
		});
	}

	private void SecondTouchProcess()
	{
		this.TouchState = Cook2.Tutorial.TOUCH_STATE.Second_Touch;
		this.Dialogue.SetCursorVisible(true);
	}

	private void OnSelectedScreen()
	{
		// With the state None, as FirstTouchProcess leaves it, a tap moves to the next line.
		// First_Touch goes to Second_Touch and shows the cursor, and any other state resets to
		// None.
		if (this.TouchState == Cook2.Tutorial.TOUCH_STATE.None)
		{
			this.FirstTouchProcess();
		}
		else if (this.TouchState == Cook2.Tutorial.TOUCH_STATE.First_Touch)
		{
			this.SecondTouchProcess();
		}
		else
		{
			this.TouchState = Cook2.Tutorial.TOUCH_STATE.None;
		}
	}
}
