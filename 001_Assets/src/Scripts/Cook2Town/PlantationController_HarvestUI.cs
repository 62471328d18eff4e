/*
 * Drives the draggable harvest tool on a plantation's UI. A drag on the tool frame tells the
 * plantation object to start harvesting, makes the tool follow the pointer, and ends harvesting on
 * release. Pointer down and pointer up bracket the drag: down switches off the current
 * TownStep_Plantation's camera movement and stops the tool animation, and up restores both.
 * Between drags, each camera move projects the plantation's position again so the tool and frame
 * stay over it.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2.MVC;

namespace Cook2.Town
{
	public class PlantationController_HarvestUI : IController<PlantationModel, PlantationView_HarvestUI>
	{
		private PlantationView_Object m_plantationObj;

		public PlantationController_HarvestUI(PlantationView_Object plantationObj)
		{
			m_plantationObj = plantationObj;
		}

		protected override void OnInitialize()
		{
			// The handlers are attached here, before any drag can reach them; OnRelease removes
			// the drag component from the same frame.
			UGUIEvent_Drag e = UGUIEvent_Drag.Enable(view.toolFrame);
			e.onPointerDown.AddListener(OnPointerDown_ToolImage);
			e.onBegin		.AddListener(OnDragBegin_ToolImage);
			e.onDrag		.AddListener(OnDrag_ToolImage);
			e.onEnd			.AddListener(OnDragEnd_ToolImage);
			e.onPointerUp	.AddListener(OnPointerUp_ToolImage);
		}

		protected override void OnEnable()
		{
			if (view != null)
			{
				view.SetOriginPosition();
			}

			// Hooks camera movement so that the tool follows the plantation after the view has
			// been put back at its origin.
			RegistCameraMovementEvent();
		}

		protected override void OnRelease()
		{
			if (view != null && view.toolFrame != null)
			{
				UGUIEvent_Drag.Disable(view.toolFrame);
			}
		}

		void OnPointerDown_ToolImage(UGUIEvent_Drag e)
		{
			// 밭 틀 드래그할때 카메라 이동 방지
			Single.TownStep.GetCurrent<TownStep_Plantation>().m_cameraMovement.enabled = false;

			if (view != null)
			{
				// 밭 수확기능을 수행하는 도구 클릭 시 이펙트 중지
				view.StopToolAnimation();
			}
		}

		void OnDragBegin_ToolImage(UGUIEvent_Drag e)
		{
            Constants.DragSoundIndex = 0;
			if (view != null)
			{
				// The screen point is converted to canvas space through the plantation object, so
				// the tool sits under the pointer.
				view.SetPositionOfTool(m_plantationObj.GetCanvasPosition(e.screenPosition));
			}

			m_plantationObj.Send(Message.Create("Harvest").SetBool("IsHarvesting", true));
		}

		void OnDrag_ToolImage(UGUIEvent_Drag e)
		{
			if (view != null)
			{
				view.SetPositionOfTool(m_plantationObj.GetCanvasPosition(e.screenPosition));
			}
		}

		void OnDragEnd_ToolImage(UGUIEvent_Drag e)
		{
			if (view != null)
			{
				// Snaps the tool back to the origin stored in the view, not to the last position
				// derived from the camera.
				view.SetPositionOfTool(view.m_originPos);
			}

			m_plantationObj.Send(Message.Create("Harvest").SetBool("IsHarvesting", false));
		}

		void OnPointerUp_ToolImage(UGUIEvent_Drag e)
		{
			// 밭 틀 드래그 마친 후 카메라 이동 가능처리
			Single.TownStep.GetCurrent<TownStep_Plantation>().m_cameraMovement.enabled = true;

			if (view != null)
			{
				// 도구에서 손을 뗀 후 이펙트 재생
				view.PlayToolAnimation();
			}
		}

		#region Tool UI
		public void RegistCameraMovementEvent()
		{
			Single.TownStep.GetCurrent<TownStep_Plantation>().m_cameraMovement.movementEvent.AddListener(OnUpdateToolUIPosition);
		}

		public void ReleaseCameraMovementEvent()
		{
			Single.TownStep.GetCurrent<TownStep_Plantation>().m_cameraMovement.movementEvent.RemoveListener(OnUpdateToolUIPosition);
		}

		void OnUpdateToolUIPosition()
		{
			// An offset of half a unit left and 0.55 up is added in world space before projecting
			// to the screen and converting to canvas space; the tool and the frame both get that
			// same point.
			Vector3 pos = m_plantationObj.m_pCamera.WorldToScreenPoint(m_plantationObj.position + Vector3.left * 0.5f + Vector3.up * 0.55f);
			Vector3 canvasPos = m_plantationObj.GetCanvasPosition(pos);
			if (view != null)
			{
				view.SetPositionOfTool(canvasPos);
				view.SetPositionOfFrame(canvasPos);
			}
		}
		#endregion
	}
}
