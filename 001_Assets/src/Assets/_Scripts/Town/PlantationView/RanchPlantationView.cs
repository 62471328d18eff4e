/*
 * Sets up a ranch plantation's visuals when it is initialized. It prepares the animal and chef
 * grids, hides the fence and the event effect, and adds a hidden chef view. It places one animal
 * object on each animal-grid node named "Animal", and DoAnimals then runs a caller's action on
 * each animal it placed.
 */
using System;
using System.Collections.Generic;
using Cook2.Define;
using Cook2.Lib;
using UnityEngine;

namespace Cook2.Town
{
    public class PlantationView_Ranch : PlantationView_Object
    {
        private static readonly string[] ANIMAL_PREFABS = new string[]
        {
            "RanchSpine_Cow",
            "RanchSpine_Chicken",
        };

        public GridController animalGrid;
        public GridController chefGrid;
        public GameObject fenceObj;

        public GameObject eventEffect;

        public List<PlantationView_AnimalObject> animalList { get; private set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Both grids are initialized before GetNodes reads animalGrid below.
            animalGrid.Initialize();
            chefGrid.Initialize();
            fenceObj.SetActive(false);

            chefView = ChefView_Object.Create();
            chefView.SetParent(this, false);
            chefView.SetParentView(this);
            chefView.SetVisible(false);

            var nodes = animalGrid.GetNodes("Animal");
            animalList = new List<PlantationView_AnimalObject>(nodes.Length);
            for (var i = 0; i < nodes.Length; i++)
            {
                // Each animal is built with this plantation's model, and its node's index on
                // animalGrid is its starting place.
                var animalView = PlantationView_AnimalObject.Create("PlantationView_AnimalObject", model);
                animalView.SetParent(this, true);
                animalView.SetParentView(this);
                animalView.SetStartIndex(animalGrid, nodes[i].index);
                animalList.Add(animalView);
            }

            eventEffect.SetActive(false);
        }

        public void DoAnimals(Action<PlantationView_AnimalObject> onDo)
        {
            // animalList stays null until OnInitialize runs, so an earlier call does nothing.
            if (animalList == null)
            {
                return;
            }

            for (var i = 0; i < animalList.Count; i++)
            {
                onDo(animalList[i]);
            }
        }
    }
}
