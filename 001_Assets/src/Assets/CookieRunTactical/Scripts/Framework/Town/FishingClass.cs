/*
 * Builds the Unity views for four plantation kinds: fishing farm, forest, mine and ranch. Each
 * OnInitialize runs the base setup and prepares its grid. It then creates a hidden chef view at
 * the plantation's depth and spawns one child view per named grid node: "Point" for the first
 * three, "Animal" for the ranch. Last, it hides the event signboard. Controllers reach the spawned
 * children through DoCrops or DoAnimals, which pass each child to a callback in spawn order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Cook2.Lib;
using Cook2.Framework.UI;
using Cook2.MVC;

namespace Cook2.Town {

// // 낚시 양식장
public class FarmPlantationView_Fishing : Cook2.Town.PlantationView_Object {
    /// <summary>
    /// Supplies the "Point" nodes; each node's center becomes one crop position.
    /// </summary>
    public GridController grid;
    /// <summary>
    /// Transform the chef view is parented to.
    /// </summary>
    public Transform chefPoint;
    public SpineController _eventSignBoard;

    // // 작물 SpineController 목록
    public List<PlantationView_CropObject> cropList { get; private set; }

    protected override void OnInitialize () {
        base.OnInitialize();
        grid.Initialize();

        // * 요리사 생성
        chefView = Cook2.Town.ChefView_Object.Create();
        chefView.SetVisible(false);
        chefView.SetParent(chefPoint, true);
        chefView.SetParentView(this);
        chefView.SetPersonalityEffect(this.depth);

        // * 양식장 생성
        GridNode[] array = grid.GetNodes("Point");
        // cropList stays null until this point and then holds one entry per "Point" node, in node
        // order. A grid with no such nodes leaves it empty, so DoCrops calls nothing.
        cropList = new List<PlantationView_CropObject>(array.Length);
        for (int i = 0; i < array.Length; ++i) {
            PlantationView_CropObject pCropView = PlantationView_CropObject.Create("PlantationView_CropObject", model);
            pCropView.SetParent(this, false);
            pCropView.SetParentView(this);
            pCropView.position = array[i].center;
            // Each crop takes the plantation's depth value, as the chef and the signboard do.
            pCropView.Depth = this.depth;
            cropList.Add(pCropView);
        }
        // The signboard starts hidden; only its depth is set here.
        _eventSignBoard.SetVisible(false);
        _eventSignBoard.Depth = this.depth;
    }

    public void DoCrops(Action<PlantationView_CropObject> onDo) {
        // Returns without calling onDo when OnInitialize has not yet built the list.
        if(cropList == null) return;

        for(int i = 0; i < cropList.Count; ++i) {
            onDo(cropList[i]);
        }
    }
}


// // 낚시터(숲) 
public class FarmPlantationView_Forest : Cook2.Town.PlantationView_Object {
    public GridController grid;
    public Transform chefPoint;
    public SpineController _eventSignBoard;

    // // 열매 SpineController 목록
    public List<PlantationView_FruitObject> cropList { get; private set; }

    /// <summary>
    /// Same sequence as the fishing farm, except that the chef is hidden after parenting and each
    /// "Point" node gets a PlantationView_FruitObject instead of a crop view.
    /// </summary>
    protected override void OnInitialize () {
        base.OnInitialize();
        grid.Initialize();

        // * 요리사 생성
        chefView = Cook2.Town.ChefView_Object.Create();
        chefView.SetParent(chefPoint, true);
        chefView.SetParentView(this);
        chefView.SetVisible(false);
        chefView.SetPersonalityEffect(this.depth);

        // * 양식장 생성
        GridNode[] array = grid.GetNodes("Point");
        cropList = new List<PlantationView_FruitObject>(array.Length);
        for (int i = 0; i < array.Length; ++i) {
            PlantationView_FruitObject pCropView = PlantationView_FruitObject.Create("PlantationView_FruitObject", model);
            pCropView.SetParent(this, false);
            pCropView.SetParentView(this);
            pCropView.position = array[i].center;
            pCropView.Depth = this.depth;
            cropList.Add(pCropView);
        }
        _eventSignBoard.SetVisible(false);
        _eventSignBoard.Depth = this.depth;
    }

    public void DoCrops(Action<PlantationView_FruitObject> onDo) {
        if(cropList == null) return;

        for(int i = 0; i < cropList.Count; ++i) {
            onDo(cropList[i]);
        }
    }
}


// // 광산 양식장
public class FarmPlantationView_Mine : Cook2.Town.PlantationView_Object {
    public GridController grid;
    public Transform chefPoint;
    public SpineController _eventSignBoard;

    // // 작물 SpineController 목록
    public List<PlantationView_CropObject> cropList { get; private set; }

    /// <summary>
    /// Same setup as the fishing farm: crop views on "Point" nodes, the chef under chefPoint and
    /// the signboard hidden.
    /// </summary>
    protected override void OnInitialize () {
        base.OnInitialize();
        grid.Initialize();

        // * 요리사 생성
        chefView = Cook2.Town.ChefView_Object.Create();
        chefView.SetParent(chefPoint, true);
        chefView.SetParentView(this);
        chefView.SetVisible(false);
        chefView.SetPersonalityEffect(this.depth);

        // * 양식장 생성
        GridNode[] array = grid.GetNodes("Point");
        cropList = new List<PlantationView_CropObject>(array.Length);
        for (int i = 0; i < array.Length; ++i) {
            PlantationView_CropObject pCropView = PlantationView_CropObject.Create("PlantationView_CropObject", model);
            pCropView.SetParent(this, false);
            pCropView.SetParentView(this);
            pCropView.position = array[i].center;
            pCropView.Depth = this.depth;
            cropList.Add(pCropView);
        }
        _eventSignBoard.SetVisible(false);
        _eventSignBoard.Depth = this.depth;
    }

    public void DoCrops(Action<PlantationView_CropObject> onDo) {
        if(cropList == null) return;

        for(int i = 0; i < cropList.Count; ++i) {
            onDo(cropList[i]);
        }
    }
}


// // 동물 농장
public class FarmPlantationView_Ranch : Cook2.Town.PlantationView_Object {
    /// <summary>
    /// Not set in the Inspector; OnInitialize assigns it from normalChefGrid or eventChefGrid.
    /// </summary>
    [HideInInspector]
    public GridController chefGrid;
    public GridController normalChefGrid;
    public GridController eventChefGrid;
    public GridController animalGrid;
    public SpineController fence;
    public SpineController _eventSignBoard;
    private static readonly string[] ANIMAL_PREFABS = new string[] {"RanchSpine_Cow", "RanchSpine_Chicken"};

    // // 동물 SpineController 목록
    public List<PlantationView_AnimalObject> animalList { get; private set; }

    protected override void OnInitialize () {
        base.OnInitialize();
        // Event plantations use eventChefGrid and all others use normalChefGrid. Only the chosen
        // grid is initialized below.
        if (model.IsEventPlantation() == true) {
            chefGrid = eventChefGrid;
        }
        else {
            chefGrid = normalChefGrid;
        }
        this.animalGrid.Initialize();
        this.chefGrid.Initialize();
        this.fence.SetVisible(false);

        // * 요리사 생성
        this.chefView = Cook2.Town.ChefView_Object.Create();
        // Unlike the other views, the ranch parents its chef to itself rather than to a chef
        // point.
        this.chefView.SetParent(this, false);
        this.chefView.SetParentView(this);
        this.chefView.SetVisible(false);
        this.chefView.SetPersonalityEffect(this.depth);

        

        // * 양식장 생성
        GridNode[] array = animalGrid.GetNodes("Animal");
        // One animal view is made per "Animal" node. Each receives its grid and node index through
        // SetStartIndex instead of a fixed position.
        animalList = new List<PlantationView_AnimalObject>(array.Length);
        for (int i = 0; i < array.Length; ++i) {
            PlantationView_AnimalObject pAnimalView  = PlantationView_AnimalObject.Create("PlantationView_AnimalObject", model);
            pAnimalView.SetParent(this, true);
            pAnimalView.SetParentView(this);
            pAnimalView.SetStartIndex(animalGrid, array[i].index);
            pAnimalView.Depth = this.depth;
            animalList.Add(pAnimalView);
        }
        _eventSignBoard.SetVisible(false);
        _eventSignBoard.Depth = this.depth;
    }

    // // 동물 하나씩 처리하는 기능
    public void DoAnimals(Action<PlantationView_AnimalObject> onDo) {
        // No-op until OnInitialize has filled animalList.
        if(animalList == null) return;

        for(int i = 0; i < animalList.Count; ++i) {
            onDo(animalList[i]);
        }
    }
}

}
