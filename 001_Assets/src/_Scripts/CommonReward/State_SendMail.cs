using System;
using Cook2.Lib;

namespace Cook2.CommonReward
{
	//==============================================
	// comment : 보여준 보상 한 건을 마무리 : 카드, 설명, 글자 연출을 내리고 (다음 보상 또는 닫기는 컨트롤러가 정함)
	//==============================================
	public class State_SendMail : ICoroutineState<CommonView_RewardWindow>
	{
		public CommonRewardModel _model;
		private Action _onComplete;

		public State_SendMail(CommonRewardModel model, Action onComplete)
		{
			_model = model;
			_onComplete = onComplete;
		}

		public override void OnEnter()
		{
			CommonView_RewardWindow view = self;
			if (view != null)
			{
				view._itemCard.gameObject.SetActive(false);
				view._rewardDescription.SetVisible(false);
				view._expText.SetVisible(false);
				view._delicacyText.SetVisible(false);
				view._spineFont.SetVisible(false);
				view._spineReward.SetVisible(false);
			}

			if (_onComplete != null)
				_onComplete();
		}
	}
}
