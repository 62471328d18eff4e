/*
 * Drives the storage material window. On Open it wires the view events and fills the scroll list
 * with one card per stored material. It also hides the list behind a loading panel until the
 * window's open animation ends. Category toggles filter the cards by plantation tag and by
 * quantity above zero. A scroll position is kept per tag in scrollPos: it is saved when a tab is
 * left or the window closes, and restored when that tab returns. Tapping a card opens a sell
 * window whose plus, minus and sell callbacks route back here, and both selling and buying extra
 * capacity go through a web request whose success handler refreshes storage data and closes the
 * loading panel.
 */
using GameProtocol;
using Cook2Network;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using Cook2.MVC;


namespace Cook2.Town
{
	public class StorageController_MaterialWindow : IController<StorageModel, StorageView_MaterialWindow>
	{
		/// <summary>
		/// Currently selected category; its int value is the key into scrollPos, so All and each
		/// plantation tag keep their own saved position.
		/// </summary>
		private PlantationTag m_plantationTag = PlantationTag.All;
		public ScrollPosBuffer ScrollPos{get{return scrollPos;}}
		private ScrollPosBuffer scrollPos = new ScrollPosBuffer();
		/// <summary>
		/// While true, a category selection does not save the outgoing scroll position; it starts
		/// true, is set again by Close and is cleared at the end of Open.
		/// </summary>
		private bool firstOpen = true;
		
		protected override void OnInitialize()
		{
			// Entries start at float.MaxValue, which MoveScroll and OnToggle_Category read as no
			// saved position.
			scrollPos.Create(10, float.MaxValue);
			scrollPos.Add(99, float.MaxValue);
		}
		
		public override void Open()
		{
			// Added on every Open and removed inside its own handler, so it runs once per opening.
			view.window.onOpeneEnded.AddListener(OnOpeneEnded_Window);
			view.togglesCategory.onToggleOn.AddListener(OnToggle_Category);
			view.buttonCapacityPlus.onClick.AddListener(OnClick_StorageUpgradeButton);
			
			view.materialBar.Initialize(Single.User.m_pStorage, null);	
			view.materialBar.model.UpdateAllMaterialsQuantity();
			// Stays hidden until OnOpeneEnded_Window, which also closes the loading panel opened
			// at the end of this method.
			view.scrollMaterials.SetVisible(false);
			view.LoadMaterialCards(Single.User.m_pStorage.GetMaterials(), OnLoad_MaterialCard, OnComplete_MaterialCardLoading);
			MoveScroll();
			firstOpen = false;
			Single.UIGlobal.OpenLoadingPanel();
		}
		
		public override void Close()
		{
			// Stores the position under the tag shown at closing, so a later Open can return to
			// it.
			scrollPos.SetValue((int)m_plantationTag, view.scrollMaterials.GetScrollPosY());
			view.togglesCategory.onToggleOn.RemoveListener(OnToggle_Category);
			view.buttonCapacityPlus.onClick.RemoveListener(OnClick_StorageUpgradeButton);
			view.materialBar.ReleaseModel();
			
			view.scrollMaterials.DoChildren<MaterialView_CommonCard>(c => MaterialView_CommonCard.Release(c));
			// Makes the first category selection of the next Open skip SaveScroll.
			firstOpen = true;
		}
		
		void OnOpeneEnded_Window(UGUIWindow window)
		{
			view.window.onOpeneEnded.RemoveListener(OnOpeneEnded_Window);
			Single.UIGlobal.CloseLoadingPanel();
			view.scrollMaterials.SetVisible(true);
		}
		
		void OnLoad_MaterialCard(MaterialView_CommonCard card)
		{
			card.SetController(new MaterialController_CardUI(OnClick_MaterialCard));
		}
		
		void OnComplete_MaterialCardLoading()
		{
			view.SelectPlantationCategory(m_plantationTag);
		}

		void OnToggle_Category(UGUIToggleGroup group, int index)
		{
			// Saves the position under the previous tag before m_plantationTag changes below;
			// skipped for the first selection after opening.
			if(!firstOpen)
				SaveScroll();
			switch(index)
			{
			case 0: m_plantationTag = PlantationTag.All; break;
			case 1: m_plantationTag = PlantationTag.Farm; break;
			case 2: m_plantationTag = PlantationTag.Ranch; break;
			case 3: m_plantationTag = PlantationTag.Fishing; break;
			case 4: m_plantationTag = PlantationTag.Forest; break;
			case 5: m_plantationTag = PlantationTag.Mine; break;
			}
			// A card counts only when it has the chosen tag and a quantity above zero, the same
			// test that sets its visibility; a matching card with 0 left stays hidden and
			// uncounted.
			int count = 0;
			view.scrollMaterials.DoChildren<MaterialView_CommonCard>((card) => {
				card.SetVisible(card.model.HasPlantationTag(m_plantationTag) && card.model.GetQuantity() > 0);
				if(card.model.HasPlantationTag(m_plantationTag) && card.model.GetQuantity() > 0)
					count++;
			}
			);
			view.scrollMaterials.ResizeContent();
			view.scrollMaterials.Reposition();
			
			// A tag with no stored position skips MoveScroll.
			float posY = scrollPos.GetValue((int)m_plantationTag);
			if(posY != float.MaxValue)
				MoveScroll();
			if(view != null)
			{
				// The balloon object is shown only when the filter leaves no card visible.
				if(count > 0)
				{
					view.m_ObjectBaloon.SetActive(false);
				}
				else
				{
					view.m_ObjectBaloon.SetActive(true);
				}
			}
		}
		
		void OnClick_StorageUpgradeButton(UGUIButton button)
		{
			// With less than 1 ruby the player is offered the shop's Ruby tab instead; otherwise a
			// buy window priced at 1 ruby calls OnBuy_StorageUpgrade on confirmation.
			if(Single.User.Ruby < 1)
			{
				Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(1010008), () => 
				{

					Single.UIPanel.OpenPopup<ShopPanel>(w => w.SetMenuTab(CShopMenuTabType.Ruby));
				}, null, null
				);
			}
			else
			{
				Single.UIPanel.OpenBuyWindow(Single.Table.GetString(11010013), new MONEY(CGoodsType.Ruby, 1), OnBuy_StorageUpgrade);
			}
		}
		
		void OnBuy_StorageUpgrade()
		{
			// The loading panel stays open until OnSuccess_SetMaxMaterialInventoryUpgrade closes
			// it.
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.SetMaxMaterialInventoryUpgrade(OnSuccess_SetMaxMaterialInventoryUpgrade);
		}
		
		void OnSuccess_SetMaxMaterialInventoryUpgrade(GameProtocol.Res_SetMaxMaterialInventoryUpgrade result)
		{
			// Read before SetCapacity so the message shows the old and new values, e.g. 50 and
			// then 60 when the server returns 60.
			int before = Single.User.m_pStorage.capacity;
			Single.User.m_pStorage.SetCapacity(result.RefreshMaxMaterialInventorySlot);
			
			CKGoodsUpdater goodsUpdater = new CKGoodsUpdater();
			goodsUpdater.TotalGoods(result.TotalGoods, false, false, false, false);
			
			string getText = StringUtility.ReplaceByParameter(Single.Table.GetString(11010053), new string[] { before.ToString(), Single.User.m_pStorage.capacity.ToString() });
			Single.UIPanel.OpenOkWindow(getText, null, 18);
			Single.UIGlobal.CloseLoadingPanel();
		}
		
		void OnClick_MaterialCard(MaterialView_CommonCard card)
		{
			Single.UIPanel.OpenPopup<CommonView_SellItemWindow>(w => {
				w.SetModel(card.model);
				w.SetItemName(card.model.GetName());
				w.SetItemSprite(card.model.GetSprite());
				w.SetMoney(card.model.GetMoney(), card.model.GetQuantity());
				w.SetPlusMinusButton(true);
				
				w.SetOnPlus(OnPlus_MaterialItem);
				w.SetOnMinus(OnMinus_MaterialItem);
				w.SetOnSell(OnSell_MaterialItem);
			}
			);
		}
		
		void OnPlus_MaterialItem(CommonView_SellItemWindow window)
		{
			MaterialModel material = window.model as MaterialModel;
			// Caps the chosen amount at what is owned: with 3 owned and 3 chosen, plus does
			// nothing.
			if(window.quantity < material.GetQuantity())
				window.PlusQuantity();
		}
		
		void OnMinus_MaterialItem(CommonView_SellItemWindow window)
		{
			// Keeps at least one selected.
			if(window.quantity > 1)
				window.MinusQuantity();
		}
		
		void OnSell_MaterialItem(CommonView_SellItemWindow window)
		{
			// The sell window closes before the request; the loading panel opened here is closed
			// in OnSuccess_SetSaleMaterial.
			window.Dismiss();
			MaterialModel material = window.model as MaterialModel;
			Single.UIGlobal.OpenLoadingPanel();
			Single.Web.SetSaleMaterial(material.GetID(), window.quantity, OnSuccess_SetSaleMaterial);
		}
		
		void OnSuccess_SetSaleMaterial(GameProtocol.Res_SetSaleMaterial result)
		{
			var goodsUpdater = new CKGoodsUpdater();
			goodsUpdater.TotalGoods(result.TotalGoods, false, false, false, false);
			// The server's goods and refreshed material are applied first, then the category is
			// reselected and the material bar recounts.
			goodsUpdater.SetMaterial(result.RefreshMaterialInfo);
			view.SelectPlantationCategory(m_plantationTag);
			view.materialBar.model.UpdateAllMaterialsQuantity();
			Single.UIGlobal.CloseLoadingPanel();
		}

		public void MoveScroll()
		{
			float posY = scrollPos.GetValue((int)m_plantationTag);
			// Restores only when a position is stored and Defines.RenewalScrollView is on.
			if(posY != float.MaxValue && Defines.RenewalScrollView)
				view.scrollMaterials.SetScrollPosY(posY);
		}
		
		public void SaveScroll()
		{
			// Overwrites the entry for the current tag with the live scroll position.
			scrollPos.SetValue((int)m_plantationTag, view.scrollMaterials.GetScrollPosY());
		}
	}
}
