/*
 * Builds the synthesis catalogue from table data into four inventories keyed by synthesis Id, one
 * per outcome: Event, Jackpot, Success and Fail. Initialize must run before any lookup; it clears
 * and refills all four. Each SynthesisModel pairs one result recipe with its rate and the row's
 * material list. The list queries leave out the entry with Id 1, which GetTutorialModel builds on
 * its own from event data. SynthesisMaterialModel splits the required units into recipes and
 * materials and turns them into UIDs and quantities for a request.
 */
using System;
using System.Collections.Generic;
using Cook2.Town;
using Cook2.MVC;
using UniLinq;

namespace Cook2.Town
{
	public class SynthesisInvenModel : IModel
	{
		public Inventory<uint, SynthesisModel> Event = new Inventory<uint, SynthesisModel>();
		public Inventory<uint, SynthesisModel> Jackpot = new Inventory<uint, SynthesisModel>();
		public Inventory<uint, SynthesisModel> Success = new Inventory<uint, SynthesisModel>();
		public Inventory<uint, SynthesisModel> Fail = new Inventory<uint, SynthesisModel>();

		public void Initialize()
		{
			Event.ClearItems();
			Jackpot.ClearItems();
			Success.ClearItems();
			Fail.ClearItems();

			// Event entries come only from the event table; the other three inventories come from
			// the regular recipe table.
			List<RecipeSynthesisData> event_datas 	= Single.Table.GetEventRecipeSynthesisDatas();

			for (int i = 0; i < event_datas.Count; ++i)
			{
				// A unit counts only when both its Name and its Count are positive; when an Id
				// repeats, the first row wins.
				if(event_datas[i].EventUnit.Name > 0 && event_datas[i].EventUnit.Count > 0)
				{
					if (!Event.HasItem(event_datas[i].Id))
						Event.AddItem(event_datas[i].Id, new SynthesisModel(event_datas[i], event_datas[i].EventUnit, event_datas[i].ElementUnits, event_datas[i].EventRate));
				}				
			}

			List<RecipeSynthesisData> recipe_datas 	= Single.Table.GetRecipeSynthesisDatas();
			for (int i = 0; i < recipe_datas.Count; ++i)
			{
				if (recipe_datas[i].JackpotUnit.Name > 0 && recipe_datas[i].JackpotUnit.Count > 0)
				{
					if (!Jackpot.HasItem(recipe_datas[i].Id))
						Jackpot.AddItem(recipe_datas[i].Id, new SynthesisModel(recipe_datas[i], recipe_datas[i].JackpotUnit, recipe_datas[i].ElementUnits, recipe_datas[i].JackpotRate));
				}
				if (recipe_datas[i].SuccessUnit.Name > 0 && recipe_datas[i].SuccessUnit.Count > 0)
				{
					if (!Success.HasItem(recipe_datas[i].Id))
						Success.AddItem(recipe_datas[i].Id, new SynthesisModel(recipe_datas[i], recipe_datas[i].SuccessUnit, recipe_datas[i].ElementUnits, recipe_datas[i].SuccessRate));
				}
				if (recipe_datas[i].FailUnit.Name > 0 && recipe_datas[i].FailUnit.Count > 0)
				{
					if (!Fail.HasItem(recipe_datas[i].Id))
						Fail.AddItem(recipe_datas[i].Id, new SynthesisModel(recipe_datas[i], recipe_datas[i].FailUnit, recipe_datas[i].ElementUnits, recipe_datas[i].FailRate));
				}
			}

		}

		public List<SynthesisModel> ToList(SynthesisCategory category)
		{
			if (category == SynthesisCategory.Event)
			{
				// Each category drops Id 1; an unknown category returns null rather than an empty
				// list.
				return Event.ToList().Where(v => v.Id != 1).ToList();
			}
			else if (category == SynthesisCategory.Jackpot)
			{
				return Jackpot.ToList().Where(v => v.Id != 1).ToList();
			}
			else if (category == SynthesisCategory.Success)
			{
				return Success.ToList().Where(v => v.Id != 1).ToList();
			}
			else if (category == SynthesisCategory.Fail)
			{
				return Fail.ToList().Where(v => v.Id != 1).ToList();
			}
			return null;
		}

		public SynthesisModel GetTutorialModel()
		{
			RecipeSynthesisData data = Single.Table.GetEventRecipeSynthesisDatas().Where(v => v.Id == 1).FirstOrDefault();
			// A new model is built on each call and is not stored in Event.
			return new SynthesisModel(data, data.EventUnit, data.ElementUnits, data.EventRate);
		}

		public SynthesisModel GetModel(uint id)
		{
			// Searched in the order Event, Jackpot, Success, Fail, so an Id present in several
			// inventories returns the Event model.
			if (Event.HasItem(id)) { return Event.GetItem(id); }
			else if (Jackpot.HasItem(id)) { return Jackpot.GetItem(id); }
			else if (Success.HasItem(id)) { return Success.GetItem(id); }
			else if (Fail.HasItem(id)) { return Fail.GetItem(id); }
			return null;
		}

		public List<SynthesisModel> GetModelList(int recipeId, SynthesisCategory catetory)
		{
			List<SynthesisModel> modelList = new List<SynthesisModel>();
			// These queries read Single.User.m_pSynthesisInven. None gathers Event, Jackpot and
			// Success but not Fail, and only Event drops Id 1; Fail or any other category gives an
			// empty list.
			if (catetory == SynthesisCategory.None)
			{
				Single.User.m_pSynthesisInven.Event.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId && v.Id != 1).ToList().ForEach(v => { modelList.Add(v); });
				Single.User.m_pSynthesisInven.Jackpot.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId).ToList().ForEach(v => { modelList.Add(v); });
				Single.User.m_pSynthesisInven.Success.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId).ToList().ForEach(v => { modelList.Add(v); });
			}
			else if (catetory == SynthesisCategory.Event)
			{
				Single.User.m_pSynthesisInven.Event.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId && v.Id != 1).ToList().ForEach(v => { modelList.Add(v); });
			}
			else if (catetory == SynthesisCategory.Jackpot)
			{
				Single.User.m_pSynthesisInven.Jackpot.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId).ToList().ForEach(v => { modelList.Add(v); });
			}
			else if (catetory == SynthesisCategory.Success)
			{
				Single.User.m_pSynthesisInven.Success.ToList().Where(v => v.ResultRecipe.GetRecipeID() == recipeId).ToList().ForEach(v => { modelList.Add(v); });
			}
			return modelList;
		}

		public int GetTotalPercent(uint id)
		{
			// Fail is not counted, and null items are skipped. Rates of 0.125 and 0.3 give 12.5 +
			// 30 = 42.5, which the cast truncates to 42.
			float total_percent = 0.0f;
			SynthesisModel event_model = Event.GetItem(id);
			SynthesisModel jackpot_model = Jackpot.GetItem(id);
			SynthesisModel success_model = Success.GetItem(id);
			if (event_model != null) { total_percent += event_model.Percentage; }
			if (jackpot_model != null) { total_percent += jackpot_model.Percentage; }
			if (success_model != null) { total_percent += success_model.Percentage; }
			return (int)total_percent;
		}
	}

	public class SynthesisModel : IModel
	{
		public uint Id { get; private set; }
		public MONEY Money { get; private set; }
		public CUserRecipeInfo ResultRecipe { get; private set; }
		public SynthesisMaterialModel MaterialModel { get; private set; }

		private float m_Rate = 0f;
		private float m_BonusRate = 0f;
		public float BonusRate 
		{ 
			get { return m_BonusRate; }
			set
			{
				m_BonusRate = value;
				// Every assignment notifies observers, including the one in the constructor.
				Notify();
			}

		}
		/// <summary>
		/// Rate and bonus are fractions: a rate of 0.25 plus a bonus of 0.05 gives 30.
		/// </summary>
		public float Percentage { get { return (m_Rate + BonusRate) * 100f; } }

		public SynthesisModel(RecipeSynthesisData data, RecipeSynthesisData.ElementUnit unit, List<RecipeSynthesisData.ElementUnit> materials, float rate)
		{
			Id = data.Id;
			// The result recipe takes only the unit's Name; its Count is not passed on.
			Money = new MONEY((CGoodsType)data.MoneyType, data.Price);
			ResultRecipe = new CUserRecipeInfo(unit.Name);
			MaterialModel = new SynthesisMaterialModel(materials);
			m_Rate = rate;
			BonusRate = 0f;
		}
	}

	public class SynthesisMaterialModel : IModel
	{
		public List<CUserRecipeInfo> m_recipes = new List<CUserRecipeInfo>();
		public List<MaterialModel> m_materials = new List<MaterialModel>();

		public SynthesisMaterialModel(List<RecipeSynthesisData.ElementUnit> materials)
		{
			for (int i = 0; i < materials.Count; ++i)
			{
				// Units with a non-positive Name are skipped, and types other than Recipe and
				// Material are ignored.
				if (materials[i].Name <= 0) { continue; }

				switch ((UnitType)materials[i].Type)
				{
					case UnitType.Recipe: m_recipes.Add(new CUserRecipeInfo(materials[i].Name, materials[i].Count)); break;
					case UnitType.Material: m_materials.Add(new MaterialModel(materials[i].Name, materials[i].Count)); break;
				}
			}
		}

		public List<ulong> GetSubRecipeUniqueIDs()
		{
			List<ulong> resultIDs = new List<ulong>();
			for (int i = 0; i < m_recipes.Count; i++)
			{
				// The user's recipes with the same recipe ID are sorted ascending by max level,
				// added flavor, added quantity and level, so the lowest-ranked copies are chosen
				// first.
				List<CUserRecipeInfo> userRecipes = Single.User.GetRecipeInfo().Where(v => v.GetRecipeID() == m_recipes[i].GetRecipeID()).ToList();

				if (userRecipes.Count > 0)
				{
					userRecipes = userRecipes.OrderBy(v => v.m_iMaxLevel).ThenBy(v => v.m_iAddedFlavor).ThenBy(v => v.m_iAddedQuantity).ThenBy(v => v.m_iLevel).ToList();
					if (userRecipes.Count <= 0 && SelectServerSetting.m_Exception)
						throw new Exception("[SynthesisModel - GetSubRecipeUniqueIDs] Recipe List Count Is 0!!");

					// If the user holds fewer copies than required, no UID is added for that
					// recipe: needing 2 and holding 3 adds the first two sorted UIDs, while
					// holding 1 adds none.
					if(userRecipes.Count >= m_recipes[i].m_synthesisQuantity)
					{
						for (int q = 0; q < m_recipes[i].m_synthesisQuantity; ++q)
						{
							resultIDs.Add(userRecipes[q].m_ulRecipeUID);
						}
					}
				}
			}

			return resultIDs;
		}

		public List<GameProtocol.NMaterialQtyInfo> GetMaterialInfos()
		{
			List<GameProtocol.NMaterialQtyInfo> resultInfos = new List<GameProtocol.NMaterialQtyInfo>();
			for (int i = 0; i < m_materials.Count; ++i)
			{
				// Adds one entry per material, carrying its ID and required quantity.
				resultInfos.Add( new GameProtocol.NMaterialQtyInfo()
				{
					MaterialId 	= m_materials[i].GetID(),
					Qty 		= m_materials[i].GetQuantity()
				});
			}
			return resultInfos;
		}
	}
}
