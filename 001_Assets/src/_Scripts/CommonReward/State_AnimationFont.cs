using System;
using System.Collections;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 카드 뒤의 글자 연출 : 얻은 경험치(도전 보상)를 글자 스파인과 함께 보여준다
	//==============================================
	public class State_AnimationFont : ICoroutineState<CommonView_RewardWindow>
	{
		public const float SHOW_TIME = 0.5f;

		public CommonRewardModel _model;
		private Action _onComplete;

		public State_AnimationFont(CommonRewardModel model, Action onComplete)
		{
			_model = model;
			_onComplete = onComplete;
		}

		public override IEnumerator OnRun()
		{
			CommonView_RewardWindow view = self;
			if (view != null && _model != null)
			{
				int exp = (0 < _model.ChallengeDescriptionExp) ? _model.ChallengeDescriptionExp : _model.NewPlayerExp;
				if (0 < exp)
				{
					view._expText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090024), exp.ToString());
					view._expText.SetVisible(true);

					bool ended = false;
					view._spineFont.SetVisible(true);
					view._spineFont.PlayAnimation("fl_action_0", null, () => ended = true);

					float time = 0f;
					while (!ended && time < SHOW_TIME)
					{
						time += Time.deltaTime;
						yield return null;
					}
				}
			}

			if (_onComplete != null)
				_onComplete();
		}
	}
}
