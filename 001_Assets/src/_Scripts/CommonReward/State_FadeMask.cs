using System;
using System.Collections;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 보상창 진입 : 뒤를 가리는 마스크를 어둡게 (FadeIn)
	//==============================================
	public class State_FadeMask : ICoroutineState<CommonView_RewardWindow>
	{
		public const float FADE_TIME = 0.2f;
		public const float FADE_ALPHA = 0.7f;

		private Action _onComplete;

		public State_FadeMask(Action onComplete)
		{
			_onComplete = onComplete;
		}

		public override IEnumerator OnRun()
		{
			CommonView_RewardWindow view = self;
			if (view == null)
				yield break;

			view.TouchState = CommonView_RewardWindow.TOUCH_STATE.None;

			float time = 0f;
			while (time < FADE_TIME)
			{
				time += Time.deltaTime;
				SetAlpha(view, Mathf.Lerp(0f, FADE_ALPHA, time / FADE_TIME));
				yield return null;
			}
			SetAlpha(view, FADE_ALPHA);

			if (_onComplete != null)
				_onComplete();
		}

		private static void SetAlpha(CommonView_RewardWindow view, float alpha)
		{
			if (view._fadeMask == null)
				return;

			Color color = view._fadeMask.color;
			color.a = alpha;
			view._fadeMask.color = color;
		}
	}
}
