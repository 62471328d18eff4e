using Cook2.Lib;

namespace Cook2.Town
{
	//==============================================
	// comment : 농장 구역의 기본 상태 : 카메라를 움직이고 밭을 누를 수 있음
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
	}
}
