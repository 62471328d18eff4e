using System;
using System.Collections;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 카드 연출 뒤 보상 글자 연출 (레시피 우편) : 글자 스파인이 끝나면 다음으로
	//==============================================
	public class State_TextFont : ICoroutineState<CommonView_RewardWindow>
	{
		public CommonRewardModel _model;
		private Action _onComplete;

		public State_TextFont(CommonRewardModel model, Action onComplete)
		{
			_model = model;
			_onComplete = onComplete;
		}

		public override IEnumerator OnRun()
		{
			CommonView_RewardWindow view = self;
			if (view != null && _model != null && 0 < _model.NewRecipeList.Count)
			{
				bool ended = false;
				view._spineFont.SetVisible(true);
				view._spineFont.PlayAnimation("fl_action_1", null, () => ended = true);
				while (!ended)
					yield return null;
			}

			if (_onComplete != null)
				_onComplete();
		}
	}
}
