/*
 * Keeps one PlantationModel per plantation listed in the table, keyed by ID, and turns each
 * model's completion into per-tag "something is ready" events. Initialize builds the models and
 * subscribes to each model's onComplete, and Release unsubscribes before clearing, so Release
 * should come before a second Initialize. Whenever any model completes, every tag is rescanned and
 * all six events fire, each carrying whether at least one plantation in that group is
 * CompletePlant.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

namespace Cook2.Town
{
	public class PlantationInventory : Inventory<uint, PlantationModel>
	{
		/// <summary>
		/// The int argument is the tag cast to int, and the bool is whether that group has a
		/// completed plantation.
		/// </summary>
		public class PlantationCompleteEvent : UnityEvent<int, bool> {}

		public PlantationCompleteEvent onCompleteFarm = new PlantationCompleteEvent();
		public PlantationCompleteEvent onCompleteRanch = new PlantationCompleteEvent();
		public PlantationCompleteEvent onCompleteFishing = new PlantationCompleteEvent();
		public PlantationCompleteEvent onCompleteForest = new PlantationCompleteEvent();
		public PlantationCompleteEvent onCompleteMine = new PlantationCompleteEvent();

		/// <summary>
		/// Fires with a fixed 99 instead of a tag, and its bool is true when any of the five groups
		/// has a completed plantation.
		/// </summary>
		public PlantationCompleteEvent onCompletePlantation = new PlantationCompleteEvent();

		public void Initialize()
		{
			// Clearing first means a repeat call rebuilds the models instead of adding duplicate
			// keys.
			ClearItems();

			List<PlantationData> list = Single.Table.GetPlantationList();
			for(int i=0;i<list.Count;++i)
			{
				PlantationModel model = new PlantationModel(list[i].id);
				AddItem(list[i].id, model);

				// The listener is removed again in Release, so a model that is dropped does not
				// keep calling back into this inventory.
				model.onComplete.AddListener(CheckCompletePlantation);
			}
		}

		public void Release()
		{
			foreach(PlantationModel model in ToDictionary().Values)
			{
				model.onComplete.RemoveListener(CheckCompletePlantation);
			}

			ClearItems();
		}

		public List<PlantationModel> GetItems(PlantationTag type)
		{
			// The capacity is the total item count, which is an upper bound on the number that
			// match.
			List<PlantationModel> result = new List<PlantationModel>(Count());
			foreach(PlantationModel model in ToDictionary().Values)
			{
				if(model.GetTag() == type)
				{
					result.Add(model);
				}
			}
			return result;
		}

		/// <summary>
		/// The optional parameter lets this method act as a listener for the model's onComplete
		/// event and also be called directly. The model it receives is ignored, because every tag
		/// is rechecked each time.
		/// </summary>
		public void CheckCompletePlantation(PlantationModel model = null)
		{
			bool result_Farm = CheckCompletePlantation(PlantationTag.Farm);
			bool result_Ranch = CheckCompletePlantation(PlantationTag.Ranch);
			bool result_Fishing = CheckCompletePlantation(PlantationTag.Fishing);
			bool result_Forest = CheckCompletePlantation(PlantationTag.Forest);
			bool result_Mine = CheckCompletePlantation(PlantationTag.Mine);

			onCompleteFarm.Invoke((int)PlantationTag.Farm, result_Farm);
			onCompleteRanch.Invoke((int)PlantationTag.Ranch, result_Ranch);
			onCompleteFishing.Invoke((int)PlantationTag.Fishing, result_Fishing);
			onCompleteForest.Invoke((int)PlantationTag.Forest, result_Forest);
			onCompleteMine.Invoke((int)PlantationTag.Mine, result_Mine);

			// For example, one completed Mine plantation gives (Mine, true) here and (99, true)
			// below, while the other four tag events get false.
			onCompletePlantation.Invoke(99, result_Farm || result_Ranch || result_Fishing || result_Forest || result_Mine);
		}


		/// <summary>
		/// Returns at the first model of the tag that is CompletePlant, and false if the inventory
		/// is empty or none match.
		/// </summary>
		bool CheckCompletePlantation(PlantationTag tag)
		{
			foreach(PlantationModel model in ToDictionary().Values)
			{
				if(model.GetTag() == tag && model.state == PlantationState.CompletePlant)
				{
					return true;
				}
			}
			return false;
		}
	}
}
