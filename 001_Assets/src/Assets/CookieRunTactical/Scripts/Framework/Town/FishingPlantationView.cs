/*
 * Fishing plantation view used by FishingPlantationController. On initialize it creates a hidden
 * chef view under chefPoint, places one PlantationView_FloatObject at the center of each "Point"
 * grid node, and hides the event effect. DoCrops passes each float object to a callback and does
 * nothing before initialization.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2.Lib;
using Cook2;
using Cook2.Town;

public class FishingPlantationView : PlantationView_Object {
	public GridController grid;
	public Transform chefPoint;
	public GameObject eventEffect;
	public List<PlantationView_FloatObject> cropList { get; private set; }
	protected override void OnInitialize () {
		base.OnInitialize();
		grid.Initialize();
		chefView = ChefView_Object.Create();
		chefView.SetVisible(false);
		chefView.SetParent(chefPoint, true);
		chefView.SetParentView(this);
		chefView.SetPersonalityEffect(this.depth);

		GridNode[] array = grid.GetNodes("Point");
		cropList = new List<PlantationView_FloatObject>(array.Length);
		for (int i = 0; i < array.Length; ++i) {
			PlantationView_FloatObject pCropView = PlantationView_FloatObject.Create("PlantationView_FloatObject", model);
			pCropView.SetParent(this, false);
			pCropView.SetParentView(this);
			pCropView.position = array[i].center;
			cropList.Add(pCropView);
		}
        // Starts hidden; the controller's OnUpdate turns it on for matching events.
        eventEffect.SetActive(false);
	}

	public void DoCrops(System.Action<PlantationView_FloatObject> onDo) {
		if(cropList == null) return;

		for(int i = 0; i < cropList.Count; ++i) {
			onDo(cropList[i]);
		}
	}
}
