/*
 * Covers the screen during tutorial steps and lets a press through only on one chosen target,
 * which the FingerCursor points at. The SetTargetObject overloads pick CobjectRayCaster for
 * BaseObject targets, adding a BoxCollider so physics rays can hit them, and UIRayCaster for UI
 * targets. They then pass Cursor.Play to Single.Coroutine.NextFixed and move the panel to the top.
 * Pointer events go to whichever raycaster is active; Release clears it, hides ScreenButton and
 * stops the cursor. Bring-in and dismissal finish synchronously, without animation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using Cook2.MVC;

using Cook2.Town;

namespace Cook2.Tutorial
{	public class ScreenMaskPanel : BasePanel, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
	{
		public FingerCursor Cursor;
		public BaseUIButton ScreenButton;
		public Image PecoriMark;
		public Image ExclamationMark;

		private RayCaster RayCaster;
		private CobjectRayCaster CobjectRayCaster = new CobjectRayCaster();
		public UIRayCaster UIRayCaster = new UIRayCaster();

		protected override void Initialize()
		{
			// When the cursor stops, it returns under this panel.
			Cursor.SetOriginalParent(transform);
			
			base.Initialize();
		}

		public override void BringIn(Action onClose)
		{
			onStartBringIn();
		}

		protected override void onStartBringIn()
		{
			SetPanelSize(1.0f);
			m_state = PanelState.BringIn;

			onEndedBringIn();
		}

		protected override void onEndedBringIn()
		{
			base.onEndedBringIn();
		}

		protected override void onStartDismiss()
		{	
			SetPanelSize(0.0f);
			m_state = PanelState.Dismiss;
			
			SetEnable(false);
			
			// Dismissal completes at once, and onEndedDismiss dispatches "close".
			onEndedDismiss();
		}

		protected override void onEndedDismiss()
		{
			DispatchEvent(new BaseEvent("close", this.gameObject));
			m_state = PanelState.Closed;
		}

		public void SetTargetObject(DispatcherObject target, Vector2 cursorPosition, Action action, FingerCursor.DIRECTION direction = FingerCursor.DIRECTION.Left)
		{
			if((target as BaseObject) != null)
			{
				RayCaster = CobjectRayCaster;

				// This added collider is the one CobjectRayCaster.Release later destroys.
				target.gameObject.AddComponent<BoxCollider>();
				RayCaster.Target = target.gameObject;
				RayCaster.Action = action;
				
				Single.Coroutine.NextFixed(delegate() {
					// cursorPosition converts to a Vector3 with z of 0, so FingerCursor treats it
					// as a world position and maps it through the main camera.
					Cursor.Play(cursorPosition, direction);			
				});
			}
			else if((target as BaseUIObject) != null)
			{
				// A target that is neither type leaves the raycaster unchanged.
				SetTargetObject(target.transform, cursorPosition, action, direction);
			}
			
			transform.SetAsLastSibling();		
		}

		public void SetTargetObject(Transform target, Vector2 cursorPosition, Action action, FingerCursor.DIRECTION direction = FingerCursor.DIRECTION.Left)
		{
			RayCaster = UIRayCaster;
			RayCaster.Target = target.gameObject;
			RayCaster.Action = action;
			
			Single.Coroutine.NextFixed(delegate() {
				Cursor.Play(cursorPosition, direction);			
			});
			
			transform.SetAsLastSibling();
		}

		public void SetTargetObject(DispatcherObject target, Action action, FingerCursor.DIRECTION direction = FingerCursor.DIRECTION.Left)
		{
			if((target as BaseObject) != null)
			{
				RayCaster = CobjectRayCaster;

				target.gameObject.AddComponent<BoxCollider>();
				RayCaster.Target = target.gameObject;
				RayCaster.Action = action;
				
				Single.Coroutine.NextFixed(delegate() {
					Cursor.Play(target.transform.position, direction);
				});
			}
			else if((target as BaseUIObject) != null)
			{
				SetTargetObject(target.transform, action, direction);
			}
			
			transform.SetAsLastSibling();		
		}

		public void SetTargetObject(Transform target, Action action, FingerCursor.DIRECTION direction = FingerCursor.DIRECTION.Left)
		{
			RayCaster = UIRayCaster;
			RayCaster.Target = target.gameObject;
			RayCaster.Action = action;
			
			Single.Coroutine.NextFixed(delegate() {
				// This overload parents the finger under the target UI instead of computing a
				// position.
				Cursor.Play(target.transform, direction);
			});
			
			transform.SetAsLastSibling();
		}

		public void SetTargetObject(Vector2 position, FingerCursor.DIRECTION direction = FingerCursor.DIRECTION.Left)
		{
			// This overload only moves the cursor; the active raycaster stays as it was.
			Single.Coroutine.NextFixed(delegate() {
				Cursor.Play(position, direction);
			});
			
			transform.SetAsLastSibling();		
		}

		public void SetTargetObject()
		{
			// With no raycaster, pointer forwarding does nothing, and ScreenButton is enabled
			// instead.
			RayCaster = null;
			
			ScreenButton.SetActive(true);			
		}

		public void Release()
		{
			if(RayCaster != null)
			{
				RayCaster.Release();
			}

			RayCaster = null;

			ScreenButton.SetActive(false);
			Cursor.Stop();
		}

		public override void SetEnable(bool _enable)
		{
			base.SetEnable(_enable);
			
			gameObject.SetActive(_enable);
			// Enabling the panel also raises it above its siblings.
			if(_enable) gameObject.transform.SetAsLastSibling();	
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			// Forwarding needs both a raycaster and a target, so pointer calls after Release are
			// ignored.
			if(RayCaster == null) return;
			if(RayCaster.Target == null) return;
			
			RayCaster.OnPointerDown(eventData);
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if(RayCaster == null) return;
			if(RayCaster.Target == null) return;
			
			RayCaster.OnPointerUp(eventData);	
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			if(RayCaster == null) return;
			if(RayCaster.Target == null) return;
			
			RayCaster.OnPointerExit(eventData);
		}
	}	
}
