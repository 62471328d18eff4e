/*
 * Sets up a mine plantation's visuals when it is initialized. It prepares the grid, adds a hidden
 * chef view at chefPoint, and places one randomly chosen crop prefab on each grid node named
 * "Point". It then hides the event effect, and DoCrops runs a caller's action on each crop it
 * placed.
 */
using System;
using System.Collections.Generic;
using Cook2.Define;
using Cook2.Lib;
using UnityEngine;

namespace Cook2.Town
{
    public class PlantationView_Mine : PlantationView_Object
    {
        public GridController grid;
        public Transform chefPoint;

        public GameObject eventEffect;

        public List<PlantationView_CropObject> cropList { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // GetNodes below depends on the grid being initialized first.
            grid.Initialize();

            chefView = ChefView_Object.Create();
            chefView.SetParent(chefPoint, true);
            chefView.SetParentView(this);
            chefView.SetVisible(false);

            var nodes = grid.GetNodes("Point");
            cropList = new List<PlantationView_CropObject>(nodes.Length);
            for (var i = 0; i < nodes.Length; i++)
            {
                // Random.Range with ints excludes the maximum, so only Plantation_Mine0 to
                // Plantation_Mine3 can be picked.
                var prefabName = $"Plantation_Mine{UnityEngine.Random.Range(0, 4)}";
                var cropView = PlantationView_CropObject.Create(prefabName);
                cropView.Initialize();
                cropView.SetParent(this, false);
                cropView.SetParentView(this);

                cropView.position = nodes[i].center;
                cropList.Add(cropView);
            }

            eventEffect.SetActive(false);
        }

        public void DoCrops(Action<PlantationView_CropObject> onDo)
        {
            // cropList is null until OnInitialize has run, so an earlier call returns without
            // acting.
            if (cropList == null)
            {
                return;
            }

            for (var i = 0; i < cropList.Count; i++)
            {
                onDo(cropList[i]);
            }
        }
    }
}
