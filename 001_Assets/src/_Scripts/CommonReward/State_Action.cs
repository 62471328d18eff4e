using System;
using System.Collections;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 카드 연출 : 보상 스파인(fl_action_N)이 끝나면 카드를 열고 설명을 올린 뒤, 터치(건너뛰기 버튼)를 기다린다
	//==============================================
	public class State_Action : ICoroutineState<CommonView_RewardWindow>
	{
		public CommonRewardModel _model;
		private Action _onComplete;
		private bool _animationEnded;

		public State_Action(CommonRewardModel model, Action onComplete)
		{
			_model = model;
			_onComplete = onComplete;
		}

		public override IEnumerator OnRun()
		{
			CommonView_RewardWindow view = self;
			if (view == null || _model == null)
				yield break;

			view.TouchState = CommonView_RewardWindow.TOUCH_STATE.None;
			view._skipButton.onClick.AddListener(OnTouch);

			Single.Audio.PlayFX("ef_ui_06");

			string index = (_model.DescriptionStringId != 0) ? "0" : view.GetAniamtionIndex(_model);
			_animationEnded = false;
			view._spineReward.SetVisible(true);
			view._spineReward.PlayAnimation("fl_action_" + index, null, () => _animationEnded = true);

			// 연출이 끝나거나 터치로 건너뛸 때까지
			while (!_animationEnded && view.TouchState == CommonView_RewardWindow.TOUCH_STATE.None)
				yield return null;

			if (_model.DescriptionStringId == 0)
			{
				view._itemCard.gameObject.SetActive(true);
				view._itemCard.OpenCard(true);
			}
			view._rewardDescription.Show();

			float time = 0f;
			while (time < view.CARD_APPEAR_TIME)
			{
				time += Time.deltaTime;
				yield return null;
			}

			// 보상을 본 뒤 터치하면 다음으로
			view.TouchState = CommonView_RewardWindow.TOUCH_STATE.None;
			while (view.TouchState == CommonView_RewardWindow.TOUCH_STATE.None)
				yield return null;

			view._skipButton.onClick.RemoveListener(OnTouch);

			if (_onComplete != null)
				_onComplete();
		}

		public override void OnExit()
		{
			CommonView_RewardWindow view = self;
			if (view != null && view._skipButton != null)
				view._skipButton.onClick.RemoveListener(OnTouch);
		}

		private void OnTouch(Cook2.Framework.UI.CKButton button)
		{
			CommonView_RewardWindow view = self;
			if (view != null)
				view.TouchState = CommonView_RewardWindow.TOUCH_STATE.Already_Touch;
		}
	}
}
