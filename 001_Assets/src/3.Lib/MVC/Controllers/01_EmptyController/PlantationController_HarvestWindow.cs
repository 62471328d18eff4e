/*
 * Base harvest window that follows a world target. On open it enables dragging on the frame, wires
 * the pointer and drag handlers, and repositions the window on camera movement. Pointer down
 * freezes the camera and stops the tool animation. Dragging moves the tool to the pointer and
 * tells the target harvesting is on, while drag end snaps it back and turns it off. Pointer up
 * restores the camera and the animation, and close undoes the subscriptions and clears Target.
 */
using Cook2.Framework.UI;
using Cook2.MVC;
using UnityEngine;
using Cook2.Town;
using Cook2.Lib;

public class PlantationController_HarvestWindow : IController<PlantationModel, PlantationView_HarvestWindow>
{
	/// <summary>
	/// Same 16:9 height gap as in the cool-time window; 1280x800 gives 80.
	/// </summary>
	public float ScreenMargin
	{
		get { return Mathf.Abs((Screen.width/16f*9f) - Screen.height); }
	}

	protected void OnOpenStarted(UGUIWindow window)
	{
		this.view.window.onOpenStarted.RemoveListener(this.OnOpenStarted);

		UGUIEvent_Drag drag = UGUIEvent_Drag.Enable(this.view._frame);
		drag.onPointerDown.AddListener(this.OnPointerDown);
		drag.onBegin.AddListener(this.OnDragBegin);
		drag.onDrag.AddListener(this.OnDrag);
		drag.onEnd.AddListener(this.OnDragEnd);
		drag.onPointerUp.AddListener(this.OnPointerUp);
		// Removed again in OnCloseEnded, where the drag component is also disabled.
		this.view.Target.m_pCamera.GetComponent<CameraMovement>().movementEvent.AddListener(this.SetPosition);
	}
	
	protected void OnCloseEnded(UGUIWindow window)
	{
		if (this.view != null)
		{
			if (this.view.window != null)
			{
				if (this.view.window.onCloseEnded != null)
				{
					this.view.window.onCloseEnded.RemoveListener(this.OnCloseEnded);
				}
			}

			if (this.view._frame != null)
			{
				UGUIEvent_Drag.Disable(this.view._frame);
			}

			if (this.view.Target != null)
			{
				if (this.view.Target.m_pCamera != null)
				{
					CameraMovement cam = this.view.Target.m_pCamera.GetComponent<CameraMovement>();
					if (cam != null)
					{
						if (cam.movementEvent != null)
						{
							cam.movementEvent.RemoveListener(this.SetPosition);
						}
					}
				}

				this.view.Target = null;
			}
		}
	}

	private void OnPointerDown(UGUIEvent_Drag e)
	{
		if (this.view != null)
		{
			if (this.view.Target != null)
			{
				if (this.view.Target.m_pCamera != null)
				{
					CameraMovement cam = this.view.Target.m_pCamera.GetComponent<CameraMovement>();
					if (cam != null)
					{
						// Disabling camera movement keeps a tool drag from panning the town view.
						cam.enabled = false;
					}
				}
			}
		}

		if (this.view != null)
		{
			if (this.view._toolAnimation != null)
			{
				this.view._toolAnimation.Stop();
			}
		}
	}

	private void OnDragBegin(UGUIEvent_Drag e)
	{
		// Resets the shared drag sound counter at the start of each drag.
		Cook2.Constants.DragSoundIndex = 0;
		this.view.ToolTransform.position = this.CanvasPosition(e.screenPosition);
		// The target is told harvesting has begun; OnDragEnd sends the matching false.
		this.view.Target.Send(Message.Create("Harvest").SetBool("IsHarvesting", true));
	}

	private void OnDrag(UGUIEvent_Drag e)
	{
		this.view.ToolTransform.position = this.CanvasPosition(e.screenPosition);
	}

	private void OnDragEnd(UGUIEvent_Drag e)
	{
		// The tool returns to its parent's origin when the drag ends.
		this.view.ToolTransform.localPosition = Vector2.zero;
		this.view.Target.Send(Message.Create("Harvest").SetBool("IsHarvesting", false));
	}

	private void OnPointerUp(UGUIEvent_Drag e)
	{
		if (this.view != null)
		{
			if (this.view.Target != null)
			{
				if (this.view.Target.m_pCamera != null)
				{
					CameraMovement cam = this.view.Target.m_pCamera.GetComponent<CameraMovement>();
					if (cam != null)
					{
						cam.enabled = true;
					}
				}
			}

			if (this.view._toolAnimation != null)
			{
				this.view._toolAnimation.Play();
			}
		}
	}

	protected void SetPosition()
	{
		if (this.view.Target == null)
		{
			return;
		}
		
		// The anchor point sits 0.5 world units left of the target and 0.55 above it before
		// projection.
		Vector2 screenPosition = this.view.Target.m_pCamera.WorldToScreenPoint(this.view.Target.position + Vector3.left*0.5f + Vector3.up*0.55f);
		Vector2 viewport = this.view.Target.m_pCamera.ScreenToViewportPoint(screenPosition);

		this.view.Transform.anchoredPosition = new Vector2(viewport.x * 1280f - 640f, viewport.y * (720f + this.ScreenMargin) - (720f + this.ScreenMargin) * 0.5f);
	}

	private Vector2 CanvasPosition(Vector3 screenPosition)
	{
		Vector2 viewport = this.view.Target.m_pCamera.ScreenToViewportPoint(screenPosition);

		// Same canvas mapping as SetPosition, but from a screen point; the centre of a 1280x720
		// screen gives viewport (0.5, 0.5) and canvas (0, 0).
		return new Vector2(viewport.x * 1280f - 640f, viewport.y * (720f + this.ScreenMargin) - (720f + this.ScreenMargin) * 0.5f);
	}
}
