/*
 * Decides whether a press and its release both land on one Target and, if so, runs Action. Pointer
 * down sets IsFindTarget when a cast from the mouse position hits Target, pointer up runs Action
 * only while that flag is set, and exit clears the flag. CobjectRayCaster casts a physics ray from
 * the main camera, so Target needs a collider; UIRayCaster queries the EventSystem and also gives
 * press feedback by scaling or swapping sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System;
using System.Collections.Generic;

using Cook2.Town;

namespace Cook2.Tutorial
{	public abstract class RayCaster
	{
		public GameObject Target;
		public Action Action;

		protected bool IsFindTarget = false;

		public abstract void OnPointerDown(PointerEventData eventData);
		public abstract void OnPointerUp(PointerEventData eventData);
		public abstract void OnPointerExit(PointerEventData eventData);
		public abstract void Release();
	}

	public class CobjectRayCaster : RayCaster
	{
		private RaycastHit RaycastHit = new RaycastHit();
		
		public override void OnPointerDown(PointerEventData eventData)
		{
			IsFindTarget = false;

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// Only the nearest physics hit is compared, so another collider in front of Target
			// blocks it.
			if(Physics.Raycast(ray, out RaycastHit))
			{
				if(RaycastHit.transform.gameObject == Target)
				{
					IsFindTarget = true;
				}
			}
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			if(IsFindTarget == false)	return;

			IsFindTarget = false;
			
			Action();
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			IsFindTarget = false;
		}

		public override void Release()
		{
			if(Target == null) return;

			// Removes a BoxCollider from Target, matching the one ScreenMaskPanel adds for world
			// targets.
			GameObject.Destroy(Target.GetComponent<BoxCollider>());

			Target = null;
			Action = null;
			IsFindTarget = false;
		}
	}

	public class UIRayCaster : RayCaster
	{
		public override void OnPointerDown(PointerEventData eventData)
		{
			IsFindTarget = false;

			// The event position is replaced with the current mouse position before casting.
			eventData.position = Input.mousePosition;

			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(eventData, results);

			if(results.Count > 0)
			{
				// Every UI hit is checked, not only the topmost one.
				foreach(RaycastResult r in results)
				{
					if(r.gameObject == Target)
					{
						IsFindTarget = true;

						Button button = Target.GetComponent<Button>();

						// Without a Button, or with a transition other than sprite swap, the
						// feedback is a 0.1 s scale to BUTTON_PRESS_SCALE.
						if(button == null || button.transition != Selectable.Transition.SpriteSwap)
						{
							LeanTween.scale(Target.gameObject, Constants.BUTTON_PRESS_SCALE, 0.1f).setEase(LeanTweenType.easeInBack);
							return;
						}
						else
						{
							Image image = Target.GetComponent<Image>();

							if(image == null)
							{
								return;
							}
							
							image.sprite = button.spriteState.pressedSprite;
						}
					}
				}
			}
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			if(IsFindTarget == false)	return;

			IsFindTarget = false;

			Button button = Target.GetComponent<Button>();
			
			if(button == null || button.transition != Selectable.Transition.SpriteSwap)
			{
				// Action runs only after the 0.1 s scale back to one has finished.
				LeanTween.scale(Target.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack).setOnComplete(delegate() {
					Action();
				});
			}
			else
			{
				Image image = Target.GetComponent<Image>();

				if(image == null)
				{
					return;
				}
				
				// On release, the pressed sprite is replaced by the highlighted sprite, not the
				// normal one.
				image.sprite = button.spriteState.highlightedSprite;

				Action();
			}
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			if(IsFindTarget == false)	return;
			
			IsFindTarget = false;
			
			Button button = Target.GetComponent<Button>();
			
			if(button == null || button.transition != Selectable.Transition.SpriteSwap)
			{
				LeanTween.scale(Target.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeOutBack);
			}
			else
			{
				Image image = Target.GetComponent<Image>();
				
				if(image == null)
				{
					return;
				}
				
				image.sprite = button.spriteState.highlightedSprite;
			}			
		}

		public override void Release()
		{
			if(Target == null) return;

			Target = null;
			Action = null;
			IsFindTarget = false;
		}
	}
}
