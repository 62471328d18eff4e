/*
 * Lock marker on the town canvas, placed over a plantation that cannot be used yet. Create builds
 * it from a prefab, binds the plantation view before initializing, and places it first among the
 * canvas children. ShowLockIcon chooses between the event lock, the level lock and hiding. While
 * the marker is shown, it follows the plantation by re-projecting its position on each camera
 * movement event.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.Lib;
using Cook2;
using Cook2.Town;
using Cook2.MVC;
using Cook2Network;

public class PlantationView_LockIcon : IView<PlantationModel>
{
	public Image LevelLockIcon;

	public Image EventLockIcon;

	public Text Title;

	private float CompensationValue;

	public PlantationView_Object Plantation
	{
		get;
		set;
	}

	public static PlantationView_LockIcon Create(PlantationModel model, PlantationView_Object view)
	{
		PlantationView_LockIcon plantationView_LockIcon = Single.Resource.GetGameObject("Plantation_LockIcon").GetComponent<PlantationView_LockIcon>();
		plantationView_LockIcon.Plantation = view;
		plantationView_LockIcon.Initialize(model, null);
		plantationView_LockIcon.SetParent(Single.UITown.m_pCanvas, false);
		plantationView_LockIcon.localScale = Vector2.one;
		// As the first sibling it is drawn beneath the canvas's other children.
		plantationView_LockIcon.transform.SetAsFirstSibling();
		return plantationView_LockIcon;
	}

	public static void Release(PlantationView_LockIcon view)
	{
		if (!(view == null))
		{
			// The camera listener is removed before release and destruction, so a destroyed icon
			// is not called on camera moves.
			view.ReleaseCameraMovementEvent();
			view.Release();
			Object.Destroy(view.gameObject);
		}
	}

	public void ShowLockIcon(CameraMovement cameraMovement, float compensationValue, PlantSpecialtyType type = PlantSpecialtyType.Unknown)
	{
		this.CompensationValue = compensationValue;
		// Unsubscribing first means repeated calls leave at most one listener, and the hidden
		// branches stay unsubscribed.
		ReleaseCameraMovementEvent();
		// Event plantations ignore the level limit: the icon shows only while the given specialty
		// type is not part of the current event.
		if (model.IsEventPlantation())
		{
			if (!Single.TownStep.IsEventIncluded(type))
			{
				base.gameObject.SetActive(true);
				UGUIExpansion.SetVisible(LevelLockIcon, false);
				UGUIExpansion.SetVisible(EventLockIcon, true);
				Title.text = Single.Table.GetString(11010059u);
				RegistCameraMovementEvent();
				OnUpdatePosition();
			}
			else
			{
				base.gameObject.SetActive(false);
			}
		}
		else if (Single.User.Level < model.GetLevelLimit())
		{
			base.gameObject.SetActive(true);
			UGUIExpansion.SetVisible(LevelLockIcon, true);
			UGUIExpansion.SetVisible(EventLockIcon, false);
			// The level number, a newline, then the table text.
			Title.text = model.GetLevelLimit().ToString() + "\n" + Single.Table.GetString(11010058u);
			RegistCameraMovementEvent();
			OnUpdatePosition();
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	public void RegistCameraMovementEvent()
	{
		Plantation.m_pCameraMovement.movementEvent.AddListener(OnUpdatePosition);
	}

	public void ReleaseCameraMovementEvent()
	{
		Plantation.m_pCameraMovement.movementEvent.RemoveListener(OnUpdatePosition);
	}

	public void OnUpdatePosition()
	{
		if (!(Plantation == null))
		{
			// Raises the plantation's world position by CompensationValue units before projecting
			// it to the screen, so the icon sits above the object; the screen point is then mapped
			// into canvas space.
			Vector2 screenPos = Plantation.m_pCamera.WorldToScreenPoint(Plantation.position + Vector3.up * CompensationValue);
			base.transform.localPosition = Plantation.GetCanvasPosition(screenPos);
		}
	}
}
