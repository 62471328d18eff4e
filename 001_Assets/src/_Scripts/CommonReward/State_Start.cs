using System;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 보상 한 건의 준비 : 카드와 설명 글을 모델로 채운다
	//==============================================
	public class State_Start : ICoroutineState<CommonView_RewardWindow>
	{
		public CommonRewardModel _model;
		private Action _onComplete;

		public State_Start(CommonRewardModel model, Action onComplete)
		{
			_model = model;
			_onComplete = onComplete;
		}

		public override void OnEnter()
		{
			CommonView_RewardWindow view = self;
			if (view != null && _model != null)
			{
				view.TouchState = CommonView_RewardWindow.TOUCH_STATE.None;
				view._itemCard.Reset(true);
				view._itemCard.gameObject.SetActive(false);

				if (_model.DescriptionStringId != 0)
				{
					view._rewardDescription._itemNameDescription.text = Single.Table.GetString(_model.DescriptionStringId);
				}
				else
				{
					view.SetItemCard(_model);
					view.SetDescription(_model);
				}
			}

			if (_onComplete != null)
				_onComplete();
		}
	}
}
