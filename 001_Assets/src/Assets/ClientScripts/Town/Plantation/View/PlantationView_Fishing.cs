/*
 * Builds a fishing plot's chef and catch objects from a grid. Initialization prepares the grid,
 * creates a hidden chef under chefPoint, and places one object on each node named "Point". DoCrops
 * applies an action to each of them and does nothing before initialization.
 */
using System.Collections.Generic;
using UnityEngine;
using Cook2.Lib;

namespace Cook2.Town
{
    public class PlantationView_Fishing : PlantationView_Object
    {
        public GridController grid;
        public Transform chefPoint;
        public GameObject eventEffect;

        public List<PlantationView_CropObject> cropList { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            grid.Initialize();

            chefView = ChefView_Object.Create();
            chefView.SetVisible(false);
            // The chef is attached to chefPoint rather than to the plot itself, with the second
            // argument true, unlike the farm view.
            chefView.SetParent(chefPoint, true);
            chefView.SetParentView(this);

            GridNode[] nodes = grid.GetNodes("Point");
            cropList = new List<PlantationView_CropObject>(nodes.Length);

            for (int i = 0; i < nodes.Length; i++)
            {
                // Event plantations use suffix 2 throughout; otherwise nodes alternate, so indexes
                // 0, 1, 2 and 3 give suffixes 0, 1, 0 and 1.
                string prefecbName = "Plantation_Fishing" + (model.IsEventPlantation() ? 2 : i % 2);
                PlantationView_CropObject crop = PlantationView_CropObject.Create(prefecbName);
                // Each object here is initialized explicitly right after creation, before it is
                // parented and placed.
                crop.Initialize();
                crop.SetParent(this, false);
                crop.SetParentView(this);
                crop.position = nodes[i].center;
                cropList.Add(crop);
            }

            eventEffect.SetActive(false);
        }


        public void DoCrops(System.Action<PlantationView_CropObject> onDo)
        {
            // A call made before OnInitialize finds cropList null and returns.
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
