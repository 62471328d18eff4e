using Cook2.Lib;

namespace Cook2.Town
{
	//==============================================
	// comment : 농장 구역의 기본 상태 : 카메라를 움직이고 밭을 누를 수 있음
	//           창고가 가득 찬 수확은 창고 늘리기 질문 창의 답을 받음
	//==============================================
	public class PlantationScene_Plantation : ICoroutineState<TownStep_Plantation>
	{
		public override void OnEnter()
		{
			if (null != self.m_cameraMovement)
			{
				self.m_cameraMovement.enabled = true;
			}
			EnablePlantationsCollider(true);
		}

		public void EnablePlantationsCollider(bool enabled)
		{
			self.DoPlantations((PlantationView_Object v) => v.EnableCollider(enabled));
		}

		// 창고가 가득 차 수확할 수 없을 때 (PlantationModel.CheckHarvest) : 예 = 창고로 가서 늘림, 아니오 = 농장으로 돌아옴
		public void OnYes_StorageUpgradeWindow()
		{
			Single.TownStep.GoTo(eTownStep.StoreHouse);
		}

		public void OnNo_StorageUpgradeWindow()
		{
			self.stateMachine.Run(TownStep_Plantation.State.Plantation);
		}
	}
}
