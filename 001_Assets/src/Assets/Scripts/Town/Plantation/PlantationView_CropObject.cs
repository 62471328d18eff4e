/*
 * Shows a crop sprite for a farm plantation and changes its Spine clip as the plantation moves
 * between stages. The messages "None", "Ready", "FarmPlanting", "FarmComplete" and "Harvest" drive
 * it. Each stage method sets the public state, the visibility and a clip, and Harvest reports back
 * to the parent with "Harvested". A harvest happens only after the "Harvest" message has set the
 * flag and the pointer presses or hovers over the collider that is enabled at completion.
 */
using UnityEngine;
using Cook2.MVC;
using Cook2.Lib;
using Cook2.Framework;

namespace Cook2.Town
{
    public class PlantationView_CropObject : IViewComponent<PlantationModel>
    {
        public enum State { Ready, Planting, Complete, Harvest }
        private const string HARVEST_ANIMATION = "fl_action";
        private const string COMPLETE_ANIMATION = "fl_complete";
        private const string PLANTING_ANIMATION = "fl_make";
        private SpineController m_obj;
        private bool m_isHarvesting;
        public State state;
        public int Depth
        {
            set { m_obj.Depth = value; }
        }
        
        public static PlantationView_CropObject Create(string prefabName, PlantationModel model = null)
        {
            PlantationView_CropObject plantation = Single.Resource.GetGameObject(prefabName).GetComponent<PlantationView_CropObject>();
            plantation.Initialize(model);
            return plantation;
        }

        override protected void OnInitialize()
     	{
            // Without a model nothing is set up; TutorialInitialize is the separate path that
            // loads a fixed skeleton and registers the same listeners.
            if(model == null)
            {
                return;
            }
            PlantTypeInfo info = Single.Table.GetPlantationTypeInfo(model.tool.GetID());
            if(info == null)
                return;
            m_obj = GetComponentInChildren<SpineController>();
            // The skeleton name comes straight from the plantation type's harvest resource name,
            // with no variant suffix.
            m_obj.SetSpineData(Single.Resource.GetSkeleton(info.harvestResourceName), 0.01f);
            messenger.AddListener("None", OnMessage_None);
            messenger.AddListener("Ready", OnMessage_Ready);
            messenger.AddListener("FarmPlanting", OnMessage_Planting);
            messenger.AddListener("FarmComplete", OnMessage_Complete);
            messenger.AddListener("Harvest", OnMessage_Harvest);
        }

        public void TutorialInitialize()
        {
            m_obj = GetComponentInChildren<SpineController>();
            m_obj.SetSpineData(Single.Resource.GetSkeleton("Town_harvest_normal_farm"), 0.01f);
            messenger.AddListener("None", OnMessage_None);
            messenger.AddListener("Ready", OnMessage_Ready);
            messenger.AddListener("FarmPlanting", OnMessage_Planting);
            messenger.AddListener("FarmComplete", OnMessage_Complete);
            messenger.AddListener("Harvest", OnMessage_Harvest);
        }

     	void OnMessage_None(Message msg)
     	{
            SetVisible(false);
     	}

     	void OnMessage_Ready(Message msg)
     	{
            SetReadyState();
     	}

     	void OnMessage_Planting(Message msg)
     	{
            SetPlantingState();
     	}

     	void OnMessage_Complete(Message msg)
     	{
            SetCompleteState();
     	}

        void OnMessage_Harvest(Message msg)
        {
            m_isHarvesting = msg.GetBool("IsHarvesting");
        }

     	public void SetReadyState()
     	{
            state = State.Ready;
            // Ready hides the crop entirely; it only reappears on planting or completion.
            SetVisible(false);
     	}

     	public void SetPlantingState()
     	{
            state = State.Planting;
            SetVisible(true);
            m_obj.PlayAnimation(PLANTING_ANIMATION, true);
     	}

     	public void SetCompleteState()
     	{
            state = State.Complete;
            SetVisible(true);
            EnableCollider(true);
            // Clears any earlier harvest flag, so this crop needs a new "Harvest" message before
            // it can be harvested.
            m_isHarvesting = false;
            m_obj.PlayAnimation(COMPLETE_ANIMATION, true);
     	}

        public void Harvest()
        {
            // The state check stops repeated hovers in one drag from harvesting twice; state stays
            // Harvest until a stage message resets it.
            if (m_isHarvesting && state != State.Harvest)
            {
                m_isHarvesting = false;
                EnableCollider(false);
                state = State.Harvest;
                Single.Audio.PlayFX("ef_ui_16", false, Constants.DragSoundIndex.ToString());
                Constants.DragSoundIndex++;
                // Played once, unlike the looped stage clips, and "Harvested" is sent at once
                // rather than after the clip ends.
                m_obj.PlayAnimation(HARVEST_ANIMATION, false);
                parent.Send(Message.Create("Harvested"));
            }
        }

        void OnMouseDown()
        {
            Harvest();
        }

        void OnMouseEnter()
        {
            // Hovering harvests too, so a drag can sweep over several crops.
            Harvest();
        }
    }
}
