/*
 * Drives the chef level-up popup. It prepares two hidden Spine level-up effects when initialized,
 * offers tweens for the background dim and the description panel, and handles events from the
 * pleasure-capture flow. A capture event either opens the Twitter post popup, when a captured
 * texture exists, or sets the skip flag. Closing that popup re-enables the capture panel and sets
 * the flag again. Closing this window releases its controller if one is set.
 */
using System;
using Cook2.Lib;
using Cook2.MVC;
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class ChefView_LevelUpEffect : IWindowView
	{
		public enum State
		{
			Start,
			Action,
			Loop,
			SkipLoop,
			End,
		}

		[Serializable]
		public class StateMachine : CoroutineStateMachine<State>
		{
		}

		[HideInInspector]
		public StateMachine m_StateMachine;

		public SpineUI levelUpSpine;
		public SpineUI levelUpFrontSpine;
		public SpineUI chefSpine;
		private bool m_isEnableSkip = false;		

		public GameObject description;
		public UnityEngine.UI.Text descriptionText;

		protected override void OnInitialize()
		{
			// Both effects load at scale 0.01, start looping fl_start and ignore raycasts, so they
			// never block taps. They stay hidden until shown elsewhere.
			levelUpSpine.SetSpineObject(Single.Resource.GetSkeleton("Effect/Chef/Ef_chef_levelup"), 0.01f);
			levelUpSpine.PlayAnimationLoop("fl_start");
			levelUpSpine.graphic.raycastTarget = false;
			levelUpSpine.SetVisible(false);

			levelUpFrontSpine.SetSpineObject(Single.Resource.GetSkeleton("Effect/Chef/Ef_chef_levelup_fr"), 0.01f);
			levelUpFrontSpine.PlayAnimationLoop("fl_start");
			levelUpFrontSpine.graphic.raycastTarget = false;
			levelUpFrontSpine.SetVisible(false);

			description.SetActive(false);
		}

		protected override void OnOpen()
		{
			description.SetActive(false);
		}

		protected override void OnClose()
		{
			if (controller != null)
				controller.Release();
		}

		public void FadeInBackground()
		{
			// The alpha starts at zero and rises linearly to about 0.78 over 0.2 seconds.
			window.background.color = new Color(0f, 0f, 0f, 0f);
			LeanTween.value(this.gameObject, (c) => window.background.color = c, new Color(0f, 0f, 0f, 0f), new Color(0f, 0f, 0f, 0.78431374f), 0.2f)
				.setEase(LeanTweenType.linear);
		}

		public void AnimationDesc()
		{
			description.SetActive(true);
			// The panel starts enlarged at 1.2, so the tween settles it to normal size while it
			// slides to local y -270 over 0.4 seconds.
			description.transform.localScale = Vector3.one * 1.2f;

			LeanTween.moveLocalY(description.gameObject, -270f, 0.4f).setEaseOutQuad();
			LeanTween.scale(description.gameObject, Vector3.one, 0.4f).setEaseOutQuad();
		}

		public void onEventPleasureCapture(BaseEvent _event)
		{
			var dispatcher = _event.GetTarget() as IEventDispatcher;

			if( dispatcher != null)
			{
				// The handler unsubscribes itself first, so each registration handles at most one
				// event.
				dispatcher.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
			}

			switch (_event.GetEventType())
			{
				case "confirm":
					m_isEnableSkip = false;
					break;
				case "update":
					if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
					{
						Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
						Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
						Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
						Single.UIPanel.OpenPopup<TwitterPostPanel>();
					}
					else
					{
						if (SelectServerSetting.m_ShowLog)
							Debug.LogWarning("Captured failed from <" + name + ">");
						m_isEnableSkip = true;
					}
					break;
			}			
		}

		public void onCloseTwitterPostPanel(BaseEvent _event)
		{
			Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
			Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);

			m_isEnableSkip = true;
		}
	}

}
