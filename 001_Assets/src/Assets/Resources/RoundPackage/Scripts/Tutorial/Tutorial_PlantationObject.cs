/*
 * Tutorial plantation view that builds its child objects once in InitializePlantation: a hidden
 * chef view, one hidden crop object per "Crop" node of farmGrid, and the harvest tool UI. Its
 * position and collider are delegated to spineObject. DoCrops runs an action on every crop, and
 * ShowToolUI shows the tool overlay placed over the plantation on screen. InitializePlantation
 * must run before ShowToolUI, since toolUI is created there. DoCrops returns silently if it is
 * called before then.
 */
using System.Collections.Generic;
using Cook2.Lib;
using Cook2.MVC;
using Cook2.Town;
using UnityEngine;
namespace Cook2.Tutorial
{
    public class Tutorial_PlantationObject : IViewComposite<PlantationModel>
    {
        public SpineController spineObject;

        public GridController farmGrid;
        public ChefView_Object chefView
        {
            get;
            protected set;
        }

        public override Vector3 position
        {
            get { return spineObject.position; }
            set { spineObject.position = value; }
        }

        public Camera m_pCamera
        {
            // Casts the parent, so this getter requires the parent to be an ISceneStep.
            get { return ((ISceneStep)parent).m_pCamera; }
        }

        public List<PlantationView_CropObject> cropList
        {
            get;
            private set;
        }

        public Tutorial_PlantationHarvestUI toolUI
        {
            get;
            set;
        }

        public Vector3 m_vOffsetOfCoolTime = Vector3.zero;

        public Vector3 m_vOffsetOfHarvest = Vector3.zero;

        public void InitializePlantation()
        {
            // The grid is initialized before its "Crop" nodes are read below.
            farmGrid.Initialize();

            chefView = ChefView_Object.Create();
            // 셰프
            chefView.spine.SetSpineData(Single.Resource.GetSkeleton("Character/Chef/Npc_20020"), 1.0f);
            chefView.SetVisible(false);
            chefView.SetParent(this, false);
            chefView.SetParentView(this);
            // The chef is parented to this view, hidden and scaled down to 0.006.
            chefView.transform.localScale = Vector2.one * 0.006f;

            // 채소들 
            GridNode[] crops = farmGrid.GetNodes("Crop");

            // Capacity matches the node count. Each crop sits at its node centre, is scaled 2x,
            // and stays hidden until a caller shows it.
            cropList = new List<PlantationView_CropObject>(crops.Length);
            for (int index = 0; index < crops.Length; index++)
            {
                PlantationView_CropObject crop = PlantationView_CropObject.Create("PlantationView_CropObject");
                crop.TutorialInitialize();
                crop.SetParent(this, false);
                crop.SetParentView(this);
                crop.position = crops[index].center;
                crop.transform.localScale = (Vector2.one * 2);
                crop.SetVisible(false);
                cropList.Add(crop);
            }

            toolUI = Single.UITutorial.Instantiate<Tutorial_PlantationHarvestUI>("Tutorial_PlantationHarvestUI");
            toolUI.Initialize();
            toolUI.SetVisible(false);
        }

        public override void EnableCollider(bool enabled)
        {
            spineObject.EnableCollider(enabled);
        }

        public void DoCrops(System.Action<PlantationView_CropObject> onDo)
        {
            if (cropList == null)
                return;

            for (int index = 0; index < cropList.Count; index++)
            {
                // Calls onDo once per crop in list order. onDo must not be null when crops exist.
                onDo(cropList[index]);
            }
        }

        public void ShowToolUI(bool show)
        {
            toolUI.SetVisible(show);

            if (show == false)
                return;

            // Offsets the plantation position half a unit left and 0.55 up in world space and
            // converts it to screen pixels with the main camera. SetOriginPosition then converts
            // that to the overlay's anchored space.
            Vector2 pos = Camera.main.WorldToScreenPoint(position + (Vector3.left * 0.5f) + (Vector3.up * 0.55f));
            toolUI.SetOriginPosition(pos);
        }
    }
}
