/*
 * Builds the farm plantation view. It picks the event or normal grid from the model, creates a
 * hidden chef as a child, and places one crop at the center of each "Crop" grid node. DoCrops then
 * lets controllers apply an action to every crop.
 */
namespace Cook2.Town
{
    using Cook2.Lib;
    using System.Collections.Generic;
    using UnityEngine;

    public class FarmPlantationView_Farm : PlantationView_Object
    {
        /// <summary>
        /// Set in OnInitialize to either eventFarmGrid or normalFarmGrid, depending on the model.
        /// </summary>
        [HideInInspector]
        public GridController farmGrid;
        public GridController normalFarmGrid;
        public GridController eventFarmGrid;

        public SpineController _eventSignBoard;
        /// <summary>
        /// Null until OnInitialize builds it, with one entry per "Crop" node of the chosen grid.
        /// </summary>
        public List<PlantationView_CropObject> cropList { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The grid is chosen after base initialization because it depends on the model's event
            // check.
            if (model.IsEventPlantation())
                farmGrid = eventFarmGrid;
            else
                farmGrid = normalFarmGrid;

            farmGrid.Initialize();

            // The chef is created hidden; the controller states show it and set its model.
            chefView = ChefView_Object.Create();
            chefView.SetVisible(false);
            chefView.SetParent(this, false);
            chefView.SetParentView(this);
            chefView.SetPersonalityEffect(depth);
            GridNode[] nodes = farmGrid.GetNodes("Crop");
            cropList = new List<PlantationView_CropObject>(nodes.Length);
            for (int i = 0; i < nodes.Length; i++)
            {
                PlantationView_CropObject crop = PlantationView_CropObject.Create("PlantationView_CropObject", model);
                crop.SetParent(this, false);
                crop.SetParentView(this);
                crop.position = nodes[i].center;
                // Each crop sits at its node's center, is scaled to twice its size and takes the
                // view's depth.
                crop.transform.localScale = Vector2.one * 2f;
                crop.Depth = depth;
                cropList.Add(crop);
            }

            _eventSignBoard.SetVisible(false);
            _eventSignBoard.Depth = depth;
        }

        public void DoCrops(System.Action<PlantationView_CropObject> onDo)
        {
            // Before OnInitialize builds the list, the action is never called.
            if (cropList == null)
                return;

            for (int i = 0; i < cropList.Count; i++)
                onDo(cropList[i]);
        }
    }
}
