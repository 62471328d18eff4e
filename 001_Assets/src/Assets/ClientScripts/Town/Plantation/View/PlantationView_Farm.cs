/*
 * Builds a farm plot's chef and crop objects from a grid. Initialization prepares the grid,
 * creates a hidden chef under the plot, and places one crop object on each grid node named "Crop".
 * DoCrops runs an action over every crop and does nothing before initialization has filled the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.Town
{
    public class PlantationView_Farm : PlantationView_Object
    {
        public GridController farmGrid;
        public GameObject eventEffect;

        public List<PlantationView_CropObject> cropList { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            farmGrid.Initialize();

            // The chef starts hidden; the plot's controller states decide when it is shown.
            chefView = ChefView_Object.Create();
            chefView.SetVisible(false);
            chefView.SetParent(this, false);
            chefView.SetParentView(this);

            GridNode[] cropNodes = farmGrid.GetNodes("Crop");
            cropList = new List<PlantationView_CropObject>(cropNodes.Length);

            for (int i = 0; i < cropNodes.Length; i++)
            {
                // Event plantations use suffix 2 for every crop. Other plots alternate by index:
                // nodes 0, 1 and 2 get suffixes 0, 1 and 0.
                string prefecbName = "FarmObject_Crop" + (model.IsEventPlantation() ? 2 : i % 2);
                    
                PlantationView_CropObject crop = PlantationView_CropObject.Create(prefecbName);
                crop.SetParent(this, false);
                crop.SetParentView(this);
                crop.position = cropNodes[i].center;
                cropList.Add(crop);
            }

            eventEffect.SetActive(false);
        }


        public void DoCrops(System.Action<PlantationView_CropObject> onDo)
        {
            // cropList is null until OnInitialize runs, so a call made earlier does nothing.
            if (cropList == null)
            {
                return;
            }

            for (int i = 0; i < cropList.Count; i++)
            {
                onDo(cropList[i]);
            }
        }
    }
}
