/*
 * Sends the academy synthesis requests (level-up, upgrade and create) to the server, and in each
 * callback applies the server's result to local user data before spawning the matching effect
 * view. Each request stores what its callback later needs: _subRecipeIDs for level-up and upgrade,
 * m_SelectedSynthesisModel for create. A second request of the same kind before the first response
 * overwrites that state. Every request opens the loading panel, and each callback closes it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using GameProtocol;
using Cook2;
using Cook2.MVC;
using Cook2Network;

namespace Cook2.Town
{
	public class AcademyModel : IModel
	{
        private SynthesisModel m_SelectedSynthesisModel;

            /// <summary>
            /// IDs of the sub recipes consumed by the pending level-up or upgrade. LevelUpRecipe
            /// stores the caller's list reference, not a copy, while UpgradeRecipe clears the list
            /// and adds one ID.
            /// </summary>
            List<ulong> _subRecipeIDs = new List<ulong>();

		public AcademyModel()
		{
		}

        public void LevelUpRecipe(ulong mainRecipeID, List<ulong> subRecipeIDs)
        {
            _subRecipeIDs = subRecipeIDs;
            Single.UIGlobal.OpenLoadingPanel();

            Single.Web.SetSynthesisRecipeLevelUp(mainRecipeID, subRecipeIDs, OnSuccess_SetSynthesisRecipeLevelUp);
        }

        void OnSuccess_SetSynthesisRecipeLevelUp(GameProtocol.Res_SetSynthesisRecipeLevelUp result)
        {
            var refreshedInfo = result.RefreshRecipeInfo;
            var mainRecipe = Single.User.GetRecipeInfoByUniqueID(refreshedInfo.RecipeUniqueId);
            // A snapshot of the main recipe is taken before its fields are overwritten, so the
            // toast effect can show the state before the level-up.
            var upperRecipeModel = CUserRecipeInfo.Create(mainRecipe.m_pRecipeData, mainRecipe.m_ulRecipeUID, mainRecipe.m_iFlavor, 
                mainRecipe.m_iLevel, mainRecipe.m_iMaxLevel, mainRecipe.m_iExp, mainRecipe.m_iCookPoint, mainRecipe.m_pCoolTimeEndTick, mainRecipe.m_bIsProtection);
            
            mainRecipe.m_iCookPoint = refreshedInfo.CookPoint;
            mainRecipe.m_iExp = refreshedInfo.Exp;
            // Flavor is the table value for the new level and rare star plus DeepFlavor. For
            // example, a table value of 120 with DeepFlavor 15 gives 135.
            int flavor = Single.Table.GetRecipeFlavor(result.RefreshRecipeInfo.Level, result.RefreshRecipeInfo.RareStar) + result.RefreshRecipeInfo.DeepFlavor;
            mainRecipe.m_iFlavor = flavor;
            mainRecipe.m_iImprovedFlavor = refreshedInfo.ImprovedDefault;
            mainRecipe.m_iAddedQuantity = refreshedInfo.AddQuantity;
            mainRecipe.m_iLevel = refreshedInfo.Level;
            mainRecipe.m_uiRecipeID = refreshedInfo.RecipeId;
            mainRecipe.m_ulRecipeUID = refreshedInfo.RecipeUniqueId;
            // Remaining cooldown is the server's end tick minus the current server time, in whole
            // seconds. For example, an end ten minutes ahead gives 600, and an end already passed
            // gives a negative value.
            TimeSpan ts = TimeSpan.FromTicks(refreshedInfo.CoolTimeTicks) - TimeSpan.FromTicks(ServerTime.Now.Ticks);
            mainRecipe.m_iRemainCoolTime = (int)ts.TotalSeconds;
            mainRecipe.m_iMaxLevel = refreshedInfo.MaxLevel;
            Single.User.ChangeRecipeInfoByCookPoint(mainRecipe.m_ulRecipeUID, mainRecipe);
            
		    List<CUserRecipeInfo> subRecipeList = new List<CUserRecipeInfo>(_subRecipeIDs.Count);

            // Each sub recipe is read before it is removed, so the effect can still display the
            // consumed recipes.
            for (int index = 0; index < _subRecipeIDs.Count; index++)
            {
                subRecipeList.Add(Single.User.GetRecipeInfoByUniqueID(_subRecipeIDs[index]));
                Single.User.RemoveRecipeInfo(_subRecipeIDs[index]);
            }

            var total = result.TotalGoods;
            Single.User.SetMoney(new MONEY((int)total.GoodsType, (int)total.Resource));

        
            Single.UIGlobal.CloseLoadingPanel();
            var view = Single.UITown.Instantiate<AcademyView_ToastEffect>("AcademyView_ToastEffect");
            view.Initialize();
            view.SetController<AcademyController_ToastEffect>(new AcademyController_ToastEffect(upperRecipeModel, subRecipeList.ToArray(), refreshedInfo));
        }
        public void UpgradeRecipe(ulong mainRecipeID, ulong subRecipeID)
        {
            Single.UIGlobal.OpenLoadingPanel();
            // The upgrade uses a single sub recipe, stored as a one-element list so the callback
            // can share the removal loop.
            _subRecipeIDs.Clear();
            _subRecipeIDs.Add(subRecipeID);
            Single.Web.SetSynthesisRecipeUpgrade(mainRecipeID, subRecipeID, OnSuccess_SetSynthesisRecipeUpgrade);
        }

        void OnSuccess_SetSynthesisRecipeUpgrade(GameProtocol.Res_SetSynthesisRecipeUpgrade result)
        {
            Single.UIGlobal.CloseLoadingPanel();

            var recipeInfo = result.RefreshRecipeInfo;
            var mainRecipe = Single.User.GetRecipeInfoByUniqueID(recipeInfo.RecipeUniqueId);

            // If the main recipe is not found locally, the method returns before removing sub
            // recipes or updating money.
            if(mainRecipe == null)
            {
                return;
            }
            
            // The sub recipe is fetched before removal because the waffle effect needs its data.
            // The main recipe is passed unchanged, with the server's refreshed info given
            // separately.
            var subRecipe = Single.User.GetRecipeInfoByUniqueID(_subRecipeIDs[0]);

            for (int index = 0; index < _subRecipeIDs.Count; index++)
            {
                Single.User.RemoveRecipeInfo(_subRecipeIDs[index]);
            }

            var total = result.TotalGoods;
            Single.User.SetMoney(new MONEY((int)total.GoodsType, (int)total.Resource));

            var view = Single.UITown.Instantiate<AcademyView_WaffleEffect>("AcademyView_WaffleEffect");
            view.Initialize();
	        view.SetController<AcademyController_WaffleEffect>(new AcademyController_WaffleEffect(mainRecipe, subRecipe, recipeInfo));
        }

		public void CreateRecipe(SynthesisModel synthesis, AcademyController_MixerWindow window)
		{
            Single.UIGlobal.OpenLoadingPanel();
            // The synthesis model is kept until the response, because its material model lists
            // what the server consumed. The mixer window is passed through so the callback can
            // clear and dismiss it.
            m_SelectedSynthesisModel = synthesis;
            Single.Web.SetSynthesisRecipeCreate(synthesis.Id, synthesis.MaterialModel.GetSubRecipeUniqueIDs(), synthesis.MaterialModel.GetMaterialInfos(),
                OnSuccess_SetSynthesisRecipeCreate, window);
		}

        private void OnSuccess_SetSynthesisRecipeCreate(GameProtocol.Res_SetSynthesisRecipeCreate result, AcademyController_MixerWindow window)
        {
            Single.UIGlobal.CloseLoadingPanel();

            if (m_SelectedSynthesisModel == null)
                return;

            List<CUserRecipeInfo> subRecipes = new List<CUserRecipeInfo>();
            List<ulong> subRecipeIDs = m_SelectedSynthesisModel.MaterialModel.GetSubRecipeUniqueIDs();

            for(int i = 0; i < subRecipeIDs.Count; ++i)
            {
                var item = Single.User.GetRecipeInfoByUniqueID(subRecipeIDs[i]);

                if (item == null && SelectServerSetting.m_ShowLog)
                    Debug.LogError("[AcademyModel - OnSuccess_SetSynthesisRecipeCreate] UserRecipeInfo Is Null!!");

                subRecipes.Add(item);
            }

            // Each consumed sub recipe and material gets a temporary card view for the mixer
            // effect. These cards are destroyed when the effect popup closes.
            var materials = m_SelectedSynthesisModel.MaterialModel.m_materials;
            var removedViews = new List<IView>(subRecipes.Count + materials.Count);
            
            // remove
            for(int i = 0; i < subRecipes.Count; ++i)
            {
                var recipeCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
                recipeCard.Initialize();
                recipeCard.SetModel(subRecipes[i]);
                removedViews.Add(recipeCard);
                Single.User.RemoveRecipeInfo(subRecipes[i].m_ulRecipeUID);
            }

            // material
            if (materials.Count == 1)
            {
                for (int i = 0; i < materials[0].GetQuantity(); ++i)
                {
                    var materialCard = Single.Resource.GetGameObject("MaterialView_CommonCard").GetComponent<MaterialView_CommonCard>();
                    materialCard.Initialize();
                    materialCard.SetModel(new MaterialModel(materials[0].GetID(), 1));

                    removedViews.Add(materialCard);
                }

                Single.User.m_pStorage.RemoveMaterial(materials[0].GetID(), materials[0].GetQuantity());
            }
            else
            {
                for (int i = 0; i < materials.Count; ++i)
                {
                    var materialCard = Single.Resource.GetGameObject("MaterialView_CommonCard").GetComponent<MaterialView_CommonCard>();
                    materialCard.Initialize();
                    materialCard.SetModel(new MaterialModel(materials[i].GetID(), materials[i].GetQuantity()));

                    removedViews.Add(materialCard);
                    Single.User.m_pStorage.RemoveMaterial(materials[i].GetID(), materials[i].GetQuantity());
                }
            }

            // set new goods
            for(int index = 0; index < result.TotalGoodsList.Count; ++index)
            {
                Single.User.SetMoney(new MONEY((int)result.TotalGoodsList[index].GoodsType, (int)result.TotalGoodsList[index].Resource));
            }

            List<IView> newRecipeViews = new List<IView>(result.NewRecipeInfoList.Count);
            // Only the first entry of NewRecipeInfoList becomes the new recipe and its card.
            var newRecipe = new CUserRecipeInfo(result.NewRecipeInfoList[0]);
            var newRecipeCard = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();
            newRecipeCard.Initialize();
            newRecipeCard.SetModel(newRecipe);
            newRecipeViews.Add(newRecipeCard);

            // When AddRecipeInfo returns false, the OK message with string 9010005 is shown after
            // the effect closes.
            bool goPost = !Single.User.AddRecipeInfo(newRecipe, true);

            window.view.ClearNewRecipeCard();
            
            window.view.ClearSubRecipeCards();
            window.view.ClearMaterialCards();
            // The window's cards and the pending model are cleared before dismissal, so a late
            // repeat of this callback returns early.
            m_SelectedSynthesisModel = null;

            window.view.Dismiss();

            Single.UIPanel.OpenPopup<AcademyView_MixerEffect>(
                w => {
                    w.Initialize();
                    var resultType = (SynthesisResultType)result.SynthesisResult;
                    w.SetController<AcademyController_MixerEffect>(new AcademyController_MixerEffect(newRecipeViews[0], removedViews, resultType, newRecipe.GetName()));
                },
                () => {
                    if (goPost)
                    {
                        Single.UIPanel.OpenOkWindow(Single.Table.GetString(9010005), null);
                    }

                    GameObject.Destroy(newRecipeCard.gameObject);

                    for (int index = 0; index < removedViews.Count; ++index)
                        GameObject.Destroy(removedViews[index].gameObject);

                    // 조미료 이펙트 적용.
                    for (int index = 0; index < result.SynthesisEffectList.Count; ++index)
                    {
                        var effect = result.SynthesisEffectList[index];

	                    var eventModel = Single.User.m_pSynthesisInven.Event.GetItem(effect.SynthesisId);
	                    if (eventModel != null)
	                    {
		                    eventModel.BonusRate = effect.AddEventRatio;
	                    }	
	                    
	                    var jackpotModel = Single.User.m_pSynthesisInven.Jackpot.GetItem(effect.SynthesisId);
	                    if (jackpotModel != null)
	                    {
		                    jackpotModel.BonusRate = effect.AddJackpotRatio;
	                    }
	                    
	                    var successModel = Single.User.m_pSynthesisInven.Success.GetItem(effect.SynthesisId);
	                    if (successModel != null)
	                    {
		                    successModel.BonusRate = effect.AddSuccessRatio;
	                    }

	                    var failModel = Single.User.m_pSynthesisInven.Fail.GetItem(effect.SynthesisId);
	                    if (failModel != null)
	                    {
		                    // The fail bonus is stored negated. For example, a SubFailRatio of 5
		                    // becomes a BonusRate of -5.
		                    failModel.BonusRate = - effect.SubFailRatio;
	                    }
                    }

                    // After the bonus rates are updated, the synthesis window's scroll items are
                    // redrawn to reflect them.
                    Single.UIPanel.Get<AcademyView_SynthesisWindow>().NotifyScrollItem();
                }
            );
        }

	}
}
