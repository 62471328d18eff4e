/*
 * Routes protobuf-net deserialization requests for this model to typed readers. The overridden
 * Deserialize takes an integer key from the TypeModel base class, an existing instance or null,
 * and the ProtoReader. It casts the instance to the one type bound to that key and hands both to
 * the matching Read overload. Keys 0 through 421 form four back-to-back blocks: 66 types without a
 * Req_/REQ_ or Res_/RES_ prefix, then 184 request-prefixed types, then 168 response-prefixed
 * types, then four more types. The method keeps no state and returns whatever Read returns; a key
 * with no case yields null.
 */
namespace GameProtocol {
  using scg = global::System.Collections.Generic;
  using ProtoBuf.Meta;

  public sealed partial class GameProtocolModel : TypeModel {		
	  /// <summary>
	  /// The result comes from a single Read call, chosen in two steps. The switch finds the case
	  /// for key, and the cast in that case decides at compile time which Read overload is bound.
	  /// Read's return value is then passed straight back as object. This method adds no validation
	  /// of its own and does not touch the reader except by passing it on, so how many bytes are
	  /// read and how an incoming null is handled are decided inside the selected Read.
	  /// </summary>
	  protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
		  // Every case section here ends in return, which C# requires because case sections may
		  // not fall through. A new case therefore needs its own return Read(...) line. The
		  // compiler rejects a duplicated case label, so each key can be bound to only one type.
		  switch (key) { 
			  // Keys 0 through 65 cover the 66 types whose names carry neither a request nor a
			  // response prefix. The block runs from DeliveryEventPart at key 0 to QuestStateByNew
			  // at key 65. For example, a key of 25 jumps straight to the NItemData case, and no
			  // other case is evaluated.
			  case 0:
				  // The cast runs before Read is entered. If value holds an object of some other
				  // type, the cast throws InvalidCastException and Read is never called. When the
				  // target is a class type, a null value casts to null and reaches Read unchanged.
				  return Read((GameProtocol.DeliveryEventPart) value, source);
			  case 1:
				  // Because value is declared as object, only this cast lets the call bind to the
				  // LoginData overload of Read, so the key and the cast type must name the same
				  // type. If a cast is changed to another type that also has a Read overload, the
				  // code still compiles, and that key silently runs the other type's reader.
				  return Read((GameProtocol.LoginData) value, source);
			  case 2:
				  return Read((GameProtocol.NAcquireChef) value, source);
			  case 3:
				  return Read((GameProtocol.NAlramData) value, source);
			  case 4:
				  return Read((GameProtocol.NChallengeData) value, source);
			  case 5:
				  return Read((GameProtocol.NChallengeRewardCount) value, source);
			  case 6:
				  return Read((GameProtocol.NChallengeRewardData) value, source);
			  case 7:
				  return Read((GameProtocol.NChallengeSupporter) value, source);
			  case 8:
				  return Read((GameProtocol.NCharacterInfo) value, source);
			  case 9:
				  return Read((GameProtocol.NChefInfo) value, source);
			  case 10:
				  return Read((GameProtocol.NClearCountReward) value, source);
			  // NCOBJECT at key 11 and the NCobject-prefixed types at keys 12 through 17 differ in
			  // capitalization. C# identifiers are case-sensitive, so these are distinct types,
			  // each with its own Read overload. An edit must match the exact capitalization, or
			  // the case binds to a different type or fails to compile.
			  case 11:
				  return Read((GameProtocol.NCOBJECT) value, source);
			  case 12:
				  return Read((GameProtocol.NCobjectInfo) value, source);
			  case 13:
				  return Read((GameProtocol.NCobjectLocation) value, source);
			  case 14:
				  return Read((GameProtocol.NCobjectOption) value, source);
			  case 15:
				  return Read((GameProtocol.NCobjectOptionCobjectTheme) value, source);
			  case 16:
				  return Read((GameProtocol.NCobjectOptionRecipeCategory) value, source);
			  case 17:
				  return Read((GameProtocol.NCobjectOptionRecipeFoodCategory) value, source);
			  case 18:
				  return Read((GameProtocol.NCollectionData) value, source);
			  case 19:
				  return Read((GameProtocol.NDistributeFood) value, source);
			  case 20:
				  return Read((GameProtocol.NExpertExpData) value, source);
			  case 21:
				  return Read((GameProtocol.NFoodDistributeResult) value, source);
			  case 22:
				  return Read((GameProtocol.NGacha2Info) value, source);
			  case 23:
				  return Read((GameProtocol.NGachaInfo) value, source);
			  case 24:
				  return Read((GameProtocol.NGuestBook) value, source);
			  case 25:
				  return Read((GameProtocol.NItemData) value, source);
			  case 26:
				  return Read((GameProtocol.NItemInfo) value, source);
			  case 27:
				  return Read((GameProtocol.NLikeFoodCategoryData) value, source);
			  case 28:
				  return Read((GameProtocol.NLikeMainCategoryData) value, source);
			  case 29:
				  return Read((GameProtocol.NLikeRecipeData) value, source);
			  case 30:
				  return Read((GameProtocol.NLikeThemeData) value, source);
			  case 31:
				  return Read((GameProtocol.NLimitInfo) value, source);
			  case 32:
				  return Read((GameProtocol.NMapInfo) value, source);
			  case 33:
				  return Read((GameProtocol.NMapScreenShot) value, source);
			  case 34:
				  return Read((GameProtocol.NMapSize) value, source);
			  case 35:
				  return Read((GameProtocol.NMaterialInfo) value, source);
			  case 36:
				  return Read((GameProtocol.NMaterialQtyInfo) value, source);
			  case 37:
				  return Read((GameProtocol.NObbemexGuideInfo) value, source);
			  case 38:
				  return Read((GameProtocol.NPlantationInfo) value, source);
			  case 39:
				  return Read((GameProtocol.NQuestData) value, source);
			  case 40:
				  return Read((GameProtocol.NRandomUserInfo) value, source);
			  case 41:
				  return Read((GameProtocol.NRankingData) value, source);
			  case 42:
				  return Read((GameProtocol.NReceiveFoodMail) value, source);
			  case 43:
				  return Read((GameProtocol.NReceiveMail) value, source);
			  case 44:
				  return Read((GameProtocol.NReceiveRecipeMail) value, source);
			  case 45:
				  return Read((GameProtocol.NRecipeCookPointData) value, source);
			  case 46:
				  return Read((GameProtocol.NRecipeInfo) value, source);
			  case 47:
				  return Read((GameProtocol.NRecipeLocationInfo) value, source);
			  case 48:
				  return Read((GameProtocol.NRecipeProtection) value, source);
			  case 49:
				  return Read((GameProtocol.NRewardLoginBonusItem) value, source);
			  case 50:
				  return Read((GameProtocol.NSerialItemData) value, source);
			  case 51:
				  return Read((GameProtocol.NServingFood) value, source);
			  case 52:
				  return Read((GameProtocol.NSetQuestData) value, source);
			  case 53:
				  return Read((GameProtocol.NSocialInfo) value, source);
			  case 54:
				  return Read((GameProtocol.NSocialStateData) value, source);
			  case 55:
				  return Read((GameProtocol.NSynthesisEffect) value, source);
			  case 56:
				  return Read((GameProtocol.NTimeLineInfo) value, source);
			  case 57:
				  return Read((GameProtocol.NToolInfo) value, source);
			  case 58:
				  return Read((GameProtocol.NTotalGoods) value, source);
			  case 59:
				  return Read((GameProtocol.NUserFoodInfo) value, source);
			  case 60:
				  return Read((GameProtocol.NUseWaiterSkill) value, source);
			  case 61:
				  return Read((GameProtocol.NWaiterInfo) value, source);
			  case 62:
				  return Read((GameProtocol.NWaiterIntro) value, source);
			  case 63:
				  return Read((GameProtocol.NWaiterSkillInfo) value, source);
			  case 64:
				  return Read((GameProtocol.NXMLVersionInfo) value, source);
			  case 65:
				  return Read((GameProtocol.QuestStateByNew) value, source);
			  // Keys 66 through 249 form the request block of 184 types, named with either Req_ or
			  // REQ_. The two capitalizations are interleaved, not grouped: REQ_ALLKEEPCOBJECT at
			  // 69 sits between Req_AddBookmarkRecipe at 68 and Req_AllRewardChallenge at 70. To
			  // find a request type's key, search for its full name, since the prefix's case gives
			  // no hint of where it sits.
			  case 66:
				  return Read((GameProtocol.Req_AcquireChef) value, source);
			  case 67:
				  return Read((GameProtocol.Req_AcquireGachaPoint) value, source);
			  case 68:
				  return Read((GameProtocol.Req_AddBookmarkRecipe) value, source);
			  case 69:
				  return Read((GameProtocol.REQ_ALLKEEPCOBJECT) value, source);
			  case 70:
				  return Read((GameProtocol.Req_AllRewardChallenge) value, source);
			  case 71:
				  return Read((GameProtocol.REQ_BUYCOBJECT) value, source);
			  case 72:
				  return Read((GameProtocol.Req_BuyMapSlot) value, source);
			  case 73:
				  return Read((GameProtocol.Req_BuyPiyopiCobject) value, source);
			  case 74:
				  return Read((GameProtocol.Req_BuyRecipe) value, source);
			  case 75:
				  return Read((GameProtocol.Req_BuyShopItem) value, source);
			  case 76:
				  return Read((GameProtocol.Req_BuySocialSlot) value, source);
			  case 77:
				  return Read((GameProtocol.Req_BuyWaiter) value, source);
			  case 78:
				  return Read((GameProtocol.Req_CalculationFoodInSleepMode) value, source);
			  case 79:
				  return Read((GameProtocol.Req_ChangePassword) value, source);
			  case 80:
				  return Read((GameProtocol.Req_ChangeScript) value, source);
			  case 81:
				  return Read((GameProtocol.Req_CharacterInfoList) value, source);
			  case 82:
				  return Read((GameProtocol.Req_ChargeCookPointAndVitalByBathTicket) value, source);
			  case 83:
				  return Read((GameProtocol.Req_ChargeCookPointByDrink) value, source);
			  case 84:
				  return Read((GameProtocol.Req_ChargeVitalByMealTicket) value, source);
			  case 85:
				  return Read((GameProtocol.Req_CheckReceipt) value, source);
			  case 86:
				  return Read((GameProtocol.Req_CheckScript) value, source);
			  case 87:
				  return Read((GameProtocol.Req_DecreaseReputationPoint) value, source);
			  case 88:
				  return Read((GameProtocol.Req_DeliveryEvent) value, source);
			  case 89:
				  return Read((GameProtocol.REQ_DISPOSECOBJECT) value, source);
			  case 90:
				  return Read((GameProtocol.Req_DisposeFood) value, source);
			  case 91:
				  return Read((GameProtocol.Req_DisposeRestaurantChef) value, source);
			  case 92:
				  return Read((GameProtocol.Req_DisposeWaiter) value, source);
			  case 93:
				  return Read((GameProtocol.Req_DistributeFood) value, source);
			  case 94:
				  return Read((GameProtocol.Req_DistributionAPI) value, source);
			  case 95:
				  return Read((GameProtocol.Req_DoCooking) value, source);
			  case 96:
				  return Read((GameProtocol.Req_EattingFoodBySocial) value, source);
			  case 97:
				  return Read((GameProtocol.Req_EattingFoodStick) value, source);
			  case 98:
				  return Read((GameProtocol.Req_ExpandMap) value, source);
			  case 99:
				  return Read((GameProtocol.Req_ExpandRecipeStoreSlot) value, source);
			  case 100:
				  return Read((GameProtocol.Req_ExpandWaiterSlot) value, source);
			  // Req_ExternalRewardAPI at key 101 has no Res_-named partner in the response block.
			  // Around it the distance between same-named pairs shifts: Req_ExpandWaiterSlot at
			  // 100 sits 185 keys from Res_ExpandWaiterSlot at 285, while Req_FilterPlayerName at
			  // 102 sits 184 keys from Res_FilterPlayerName at 286.
			  case 101:
				  return Read((GameProtocol.Req_ExternalRewardAPI) value, source);
			  case 102:
				  return Read((GameProtocol.Req_FilterPlayerName) value, source);
			  case 103:
				  return Read((GameProtocol.Req_FinishEat) value, source);
			  case 104:
				  return Read((GameProtocol.Req_GetAbleBuyFishingTool) value, source);
			  case 105:
				  return Read((GameProtocol.Req_GetAllCobjectOptionEffectList) value, source);
			  case 106:
				  return Read((GameProtocol.Req_GetBookmarkRecipeList) value, source);
			  case 107:
				  return Read((GameProtocol.Req_GetChallengeBoardInfo) value, source);
			  case 108:
				  return Read((GameProtocol.Req_GetChallengeBoardList) value, source);
			  case 109:
				  return Read((GameProtocol.Req_GetChallengeClearCountRewardList) value, source);
			  case 110:
				  return Read((GameProtocol.Req_GetChallengeList) value, source);
			  case 111:
				  return Read((GameProtocol.Req_GetChargeTime) value, source);
			  case 112:
				  return Read((GameProtocol.Req_GetChefList) value, source);
			  case 113:
				  return Read((GameProtocol.Req_GetCollection) value, source);
			  case 114:
				  return Read((GameProtocol.Req_GetCollectionSlotRward) value, source);
			  case 115:
				  return Read((GameProtocol.Req_GetCompleteChallengeList) value, source);
			  case 116:
				  return Read((GameProtocol.Req_GetDetailChallenge) value, source);
			  case 117:
				  return Read((GameProtocol.REQ_GETDISPOSELIST) value, source);
			  case 118:
				  return Read((GameProtocol.Req_GetExpertExpList) value, source);
			  case 119:
				  return Read((GameProtocol.Req_GetFeverPoint) value, source);
			  case 120:
				  return Read((GameProtocol.Req_GetFoodList) value, source);
			  case 121:
				  return Read((GameProtocol.Req_GetGacha2List) value, source);
			  case 122:
				  return Read((GameProtocol.Req_GetGachaList) value, source);
			  case 123:
				  return Read((GameProtocol.Req_GetGachaVersion) value, source);
			  case 124:
				  return Read((GameProtocol.Req_GetHelpFriendChallengeList) value, source);
			  case 125:
				  return Read((GameProtocol.REQ_GETINVENTORYLIST) value, source);
			  case 126:
				  return Read((GameProtocol.Req_GetItemCountList) value, source);
			  case 127:
				  return Read((GameProtocol.Req_GetLimitList) value, source);
			  case 128:
				  return Read((GameProtocol.Req_GetLoginBonusList) value, source);
			  case 129:
				  return Read((GameProtocol.Req_GetMailboxList) value, source);
			  case 130:
				  return Read((GameProtocol.Req_GetMailStatus) value, source);
			  case 131:
				  return Read((GameProtocol.Req_GetMapScreenShot) value, source);
			  case 132:
				  return Read((GameProtocol.Req_GetMaterialList) value, source);
			  case 133:
				  return Read((GameProtocol.Req_GetPlantationList) value, source);
			  case 134:
				  return Read((GameProtocol.Req_GetPlayerName) value, source);
			  case 135:
				  return Read((GameProtocol.Req_GetPremiumRemainedTime) value, source);
			  case 136:
				  return Read((GameProtocol.Req_GetQuestCompleteList) value, source);
			  case 137:
				  return Read((GameProtocol.Req_GetQuestList) value, source);
			  case 138:
				  return Read((GameProtocol.Req_GetRandomUserList) value, source);
			  case 139:
				  return Read((GameProtocol.Req_GetRankingDetail) value, source);
			  case 140:
				  return Read((GameProtocol.Req_GetRankingList) value, source);
			  case 141:
				  return Read((GameProtocol.Req_GetRankingReward) value, source);
			  case 142:
				  return Read((GameProtocol.Req_GetRecipeCookPointList) value, source);
			  case 143:
				  return Read((GameProtocol.Req_GetRecipeList) value, source);
			  case 144:
				  return Read((GameProtocol.Req_GetRewardChallengeClearCount) value, source);
			  case 145:
				  return Read((GameProtocol.Req_GetRewardQuest) value, source);
			  case 146:
				  return Read((GameProtocol.Req_GetRubyInfo) value, source);
			  case 147:
				  return Read((GameProtocol.Req_GetSocialList) value, source);
			  case 148:
				  return Read((GameProtocol.Req_GetSocialSlotReward) value, source);
			  case 149:
				  return Read((GameProtocol.Req_GetSocialUserDisposeList) value, source);
			  case 150:
				  return Read((GameProtocol.Req_GetSynthesisEffectList) value, source);
			  case 151:
				  return Read((GameProtocol.Req_GetTeacherReward) value, source);
			  case 152:
				  return Read((GameProtocol.Req_GetTimeLineList) value, source);
			  case 153:
				  return Read((GameProtocol.Req_GetToolList) value, source);
			  case 154:
				  return Read((GameProtocol.Req_GetTwitterInfo) value, source);
			  case 155:
				  return Read((GameProtocol.Req_GetValidDistributeOnFoodList) value, source);
			  case 156:
				  return Read((GameProtocol.Req_GetWaiterIntroList) value, source);
			  case 157:
				  return Read((GameProtocol.Req_GiveFoodWaiter) value, source);
			  case 158:
				  return Read((GameProtocol.Req_HeatUpFood) value, source);
			  case 159:
				  return Read((GameProtocol.Req_HelpFriendChallenge) value, source);
			  case 160:
				  return Read((GameProtocol.Req_ImmediatelyCompleteCooking) value, source);
			  case 161:
				  return Read((GameProtocol.Req_ImmediatelyCompleteQuest) value, source);
			  case 162:
				  return Read((GameProtocol.REQ_KEEPCOBJECT) value, source);
			  case 163:
				  return Read((GameProtocol.Req_KeepWaiter) value, source);
			  case 164:
				  return Read((GameProtocol.Req_LikeSocial) value, source);
			  case 165:
				  return Read((GameProtocol.Req_LoadMap) value, source);
			  case 166:
				  return Read((GameProtocol.REQ_LOADPLAYER_DATA) value, source);
			  case 167:
				  return Read((GameProtocol.REQ_LOADTOWN_DATA) value, source);
			  case 168:
				  return Read((GameProtocol.REQ_LOGIN) value, source);
			  case 169:
				  return Read((GameProtocol.REQ_MOVECOBJECT) value, source);
			  case 170:
				  return Read((GameProtocol.REQ_MULTIDISPOSECOBJECT) value, source);
			  // Req_NikuzumeGuide at 171 and Req_NikuzumeGuideDownloadApp at 172 sit between
			  // REQ_MULTIDISPOSECOBJECT and Req_NoLoginTransferPhone. The response block holds
			  // Res_ObbemexGuide and Res_ObbemexGuideDownloadApp at the same relative place, keys
			  // 355 and 356. Swapping the Req_ prefix for Res_ therefore does not find a response
			  // case for these two.
			  case 171:
				  return Read((GameProtocol.Req_NikuzumeGuide) value, source);
			  case 172:
				  return Read((GameProtocol.Req_NikuzumeGuideDownloadApp) value, source);
			  case 173:
				  return Read((GameProtocol.Req_NoLoginTransferPhone) value, source);
			  case 174:
				  return Read((GameProtocol.Req_Notice) value, source);
			  case 175:
				  return Read((GameProtocol.Req_PeroriQuest) value, source);
			  case 176:
				  return Read((GameProtocol.Req_RefreshServerSetting) value, source);
			  case 177:
				  return Read((GameProtocol.Req_RegisterChallengeBoard) value, source);
			  case 178:
				  return Read((GameProtocol.Req_ResetChef) value, source);
			  case 179:
				  return Read((GameProtocol.Req_ResetWaiterFoodCount) value, source);
			  case 180:
				  return Read((GameProtocol.Req_ResetWaiterIntroList) value, source);
			  case 181:
				  return Read((GameProtocol.Req_RewardChallenge) value, source);
			  case 182:
				  return Read((GameProtocol.Req_RunChefFeverTime) value, source);
			  case 183:
				  return Read((GameProtocol.Req_SaleWaiter) value, source);
			  case 184:
				  return Read((GameProtocol.Req_SaveMap) value, source);
			  // Req_SaveBribevelInfo at 185 follows Req_SaveMap at 184, which is not text order
			  // for these names. The response block repeats the same arrangement, with Res_SaveMap
			  // at 368 and Res_SaveBribevelInfo at 369. Locate these two by searching, not by
			  // assuming an alphabetical position.
			  case 185:
				  return Read((GameProtocol.Req_SaveBribevelInfo) value, source);
			  case 186:
				  return Read((GameProtocol.Req_SaveTutorial) value, source);
			  case 187:
				  return Read((GameProtocol.REQ_SELLCOBJECT) value, source);
			  case 188:
				  return Read((GameProtocol.Req_ServingFood) value, source);
			  case 189:
				  return Read((GameProtocol.Req_SetAllKick) value, source);
			  case 190:
				  return Read((GameProtocol.Req_SetBuyTool) value, source);
			  case 191:
				  return Read((GameProtocol.Req_SetFoodMailOpen) value, source);
			  // The request block has two gacha-two types, Req_SetGacha2OneOpen at 193 and
			  // Req_SetGacha2TenOpen at 194, then Req_SetGachaOpen at 195. The response block has
			  // a single Res_SetGacha2Open at 377 before Res_SetGachaOpen at 378. Because two
			  // request keys meet one response key, the same-name distance drops from 184 to 183
			  // here.
			  case 192:
				  return Read((GameProtocol.Req_SetFoodMailOpenAll) value, source);
			  case 193:
				  return Read((GameProtocol.Req_SetGacha2OneOpen) value, source);
			  case 194:
				  return Read((GameProtocol.Req_SetGacha2TenOpen) value, source);
			  case 195:
				  return Read((GameProtocol.Req_SetGachaOpen) value, source);
			  case 196:
				  return Read((GameProtocol.Req_SetMailDelete) value, source);
			  case 197:
				  return Read((GameProtocol.Req_SetMailDeleteAll) value, source);
			  case 198:
				  return Read((GameProtocol.Req_SetMailOpen) value, source);
			  case 199:
				  return Read((GameProtocol.Req_SetMailOpenAll) value, source);
			  case 200:
				  return Read((GameProtocol.Req_SetMaxMaterialInventoryUpgrade) value, source);
			  case 201:
				  return Read((GameProtocol.Req_SetOpenPlantation) value, source);
			  case 202:
				  return Read((GameProtocol.Req_SetPlantingBegin) value, source);
			  case 203:
				  return Read((GameProtocol.Req_SetPlantingImmediatelyComplete) value, source);
			  case 204:
				  return Read((GameProtocol.Req_SetPlantingReward) value, source);
			  case 205:
				  return Read((GameProtocol.Req_SetPlantingRewardCheck) value, source);
			  case 206:
				  return Read((GameProtocol.Req_SetProtectionRecipe) value, source);
			  case 207:
				  return Read((GameProtocol.Req_SetPushNotification) value, source);
			  case 208:
				  return Read((GameProtocol.Req_SetRecipeMailOpen) value, source);
			  case 209:
				  return Read((GameProtocol.Req_SetRecipeMailOpenAll) value, source);
			  case 210:
				  return Read((GameProtocol.Req_SetSaleMaterial) value, source);
			  case 211:
				  return Read((GameProtocol.Req_SetSynthesisRecipeCreate) value, source);
			  case 212:
				  return Read((GameProtocol.Req_SetSynthesisRecipeLevelUp) value, source);
			  case 213:
				  return Read((GameProtocol.Req_SetSynthesisRecipeUpgrade) value, source);
			  case 214:
				  return Read((GameProtocol.Req_SNSQuest) value, source);
			  case 215:
				  return Read((GameProtocol.Req_StartChallenge) value, source);
			  case 216:
				  return Read((GameProtocol.Req_StrokeChef) value, source);
			  case 217:
				  return Read((GameProtocol.Req_StrokeStick) value, source);
			  case 218:
				  return Read((GameProtocol.Req_SupplyItemBySerialCode) value, source);
			  case 219:
				  return Read((GameProtocol.Req_TermsOfServiceConfirm) value, source);
			  case 220:
				  return Read((GameProtocol.Req_ThrowFood) value, source);
			  case 221:
				  return Read((GameProtocol.Req_TransferPhone) value, source);
			  case 222:
				  return Read((GameProtocol.Req_TreateChallengeEvent) value, source);
			  case 223:
				  return Read((GameProtocol.Req_TreatHunter) value, source);
			  // Keys 224 through 237 hold fourteen tutorial request types in text order of their
			  // names, not numeric order. After Req_Tutorial1 at 224 come Req_Tutorial11_1, 11_2
			  // and 11_3 at 225 to 227 and Req_Tutorial12 and 13 at 228 and 229. Req_Tutorial2
			  // only appears at 230, and Req_Tutorial9 ends the run at 237.
			  case 224:
				  return Read((GameProtocol.Req_Tutorial1) value, source);
			  case 225:
				  return Read((GameProtocol.Req_Tutorial11_1) value, source);
			  case 226:
				  return Read((GameProtocol.Req_Tutorial11_2) value, source);
			  case 227:
				  return Read((GameProtocol.Req_Tutorial11_3) value, source);
			  case 228:
				  return Read((GameProtocol.Req_Tutorial12) value, source);
			  case 229:
				  return Read((GameProtocol.Req_Tutorial13) value, source);
			  case 230:
				  return Read((GameProtocol.Req_Tutorial2) value, source);
			  case 231:
				  return Read((GameProtocol.Req_Tutorial3) value, source);
			  case 232:
				  return Read((GameProtocol.Req_Tutorial4) value, source);
			  case 233:
				  return Read((GameProtocol.Req_Tutorial5) value, source);
			  case 234:
				  return Read((GameProtocol.Req_Tutorial6) value, source);
			  case 235:
				  return Read((GameProtocol.Req_Tutorial7) value, source);
			  case 236:
				  return Read((GameProtocol.Req_Tutorial8) value, source);
			  case 237:
				  return Read((GameProtocol.Req_Tutorial9) value, source);
			  case 238:
				  return Read((GameProtocol.Req_UpdateGameOption) value, source);
			  case 239:
				  return Read((GameProtocol.Req_UpdatePlayerName) value, source);
			  case 240:
				  return Read((GameProtocol.Req_UpdateRecipeLocation) value, source);
			  case 241:
				  return Read((GameProtocol.Req_UpdateSocialState) value, source);
			  case 242:
				  return Read((GameProtocol.Req_UpdateWaiterName) value, source);
			  case 243:
				  return Read((GameProtocol.Req_ValidateUser) value, source);
			  case 244:
				  return Read((GameProtocol.Req_VisitSequenceSocial) value, source);
			  case 245:
				  return Read((GameProtocol.Req_VisitSocial) value, source);
			  case 246:
				  return Read((GameProtocol.Req_VisitSocialByFriendCode) value, source);
			  case 247:
				  return Read((GameProtocol.Req_WaiterList) value, source);
			  case 248:
				  return Read((GameProtocol.Req_WriteUserComment) value, source);
			  // Req_XMLVersion at 249 closes the request block. Its same-named response,
			  // Res_XMLVersion at 417, is 168 keys away, while the first pair, Req_AcquireChef at
			  // 66 and Res_AcquireChef at 250, is 184 apart. The gap narrows because some names
			  // appear in only one block. So a response key cannot be computed from a request key
			  // by adding a fixed offset.
			  case 249:
				  return Read((GameProtocol.Req_XMLVersion) value, source);
			  // Keys 250 through 417 form the response block of 168 types, named with Res_ or RES_
			  // and interleaved the same way as the requests. The block starts with
			  // Res_AcquireChef here, the first key after the last request.
			  case 250:
				  return Read((GameProtocol.Res_AcquireChef) value, source);
			  case 251:
				  return Read((GameProtocol.Res_AcquireGachaPoint) value, source);
			  case 252:
				  return Read((GameProtocol.Res_AddBookmarkRecipe) value, source);
			  case 253:
				  return Read((GameProtocol.RES_ALLKEEPCOBJECT) value, source);
			  case 254:
				  return Read((GameProtocol.Res_AllRewardChallenge) value, source);
			  // Res_AllRewardExam at 255 has no Req_-named partner in the request block. That is
			  // why same-named pairs after it are one key further apart: REQ_BUYCOBJECT at 71 and
			  // RES_BUYCOBJECT at 256 differ by 185, one more than the 184 between
			  // Req_AllRewardChallenge at 70 and Res_AllRewardChallenge at 254.
			  case 255:
				  return Read((GameProtocol.Res_AllRewardExam) value, source);
			  case 256:
				  return Read((GameProtocol.RES_BUYCOBJECT) value, source);
			  case 257:
				  return Read((GameProtocol.Res_BuyMapSlot) value, source);
			  case 258:
				  return Read((GameProtocol.Res_BuyPiyopiCobject) value, source);
			  case 259:
				  return Read((GameProtocol.Res_BuyRecipe) value, source);
			  case 260:
				  return Read((GameProtocol.Res_BuyShopItem) value, source);
			  case 261:
				  return Read((GameProtocol.Res_BuySocialSlot) value, source);
			  case 262:
				  return Read((GameProtocol.Res_BuyWaiter) value, source);
			  case 263:
				  return Read((GameProtocol.Res_CalculationFoodInSleepMode) value, source);
			  case 264:
				  return Read((GameProtocol.Res_ChangePassword) value, source);
			  case 265:
				  return Read((GameProtocol.Res_ChangeScript) value, source);
			  case 266:
				  return Read((GameProtocol.Res_CharacterInfoList) value, source);
			  case 267:
				  return Read((GameProtocol.Res_ChargeCookPointAndVitalByBathTicket) value, source);
			  case 268:
				  return Read((GameProtocol.Res_ChargeCookPointByDrink) value, source);
			  case 269:
				  return Read((GameProtocol.Res_ChargeVitalByMealTicket) value, source);
			  case 270:
				  return Read((GameProtocol.Res_CheckReceipt) value, source);
			  case 271:
				  return Read((GameProtocol.Res_CheckScript) value, source);
			  case 272:
				  return Read((GameProtocol.Res_DecreaseReputationPoint) value, source);
			  case 273:
				  return Read((GameProtocol.Res_DeliveryEvent) value, source);
			  case 274:
				  return Read((GameProtocol.RES_DISPOSECOBJECT) value, source);
			  case 275:
				  return Read((GameProtocol.Res_DisposeFood) value, source);
			  case 276:
				  return Read((GameProtocol.Res_DisposeRestaurantChef) value, source);
			  case 277:
				  return Read((GameProtocol.Res_DisposeWaiter) value, source);
			  case 278:
				  return Read((GameProtocol.Res_DistributeFood) value, source);
			  case 279:
				  return Read((GameProtocol.Res_DistributionAPI) value, source);
			  case 280:
				  return Read((GameProtocol.Res_DoCooking) value, source);
			  case 281:
				  return Read((GameProtocol.Res_EattingFoodBySocial) value, source);
			  case 282:
				  return Read((GameProtocol.Res_EattingFoodStick) value, source);
			  case 283:
				  return Read((GameProtocol.Res_ExpandMap) value, source);
			  case 284:
				  return Read((GameProtocol.Res_ExpandRecipeStoreSlot) value, source);
			  case 285:
				  return Read((GameProtocol.Res_ExpandWaiterSlot) value, source);
			  case 286:
				  return Read((GameProtocol.Res_FilterPlayerName) value, source);
			  case 287:
				  return Read((GameProtocol.Res_FinishEat) value, source);
			  case 288:
				  return Read((GameProtocol.Res_GetAbleBuyFishingTool) value, source);
			  case 289:
				  return Read((GameProtocol.Res_GetAllCobjectOptionEffectList) value, source);
			  case 290:
				  return Read((GameProtocol.Res_GetBookmarkRecipeList) value, source);
			  case 291:
				  return Read((GameProtocol.Res_GetChallengeBoardInfo) value, source);
			  case 292:
				  return Read((GameProtocol.Res_GetChallengeBoardList) value, source);
			  case 293:
				  return Read((GameProtocol.Res_GetChallengeClearCountRewardList) value, source);
			  case 294:
				  return Read((GameProtocol.Res_GetChallengeList) value, source);
			  case 295:
				  return Read((GameProtocol.Res_GetChargeTime) value, source);
			  case 296:
				  return Read((GameProtocol.Res_GetChefList) value, source);
			  case 297:
				  return Read((GameProtocol.Res_GetCollection) value, source);
			  case 298:
				  return Read((GameProtocol.Res_GetCollectionSlotRward) value, source);
			  case 299:
				  return Read((GameProtocol.Res_GetCompleteChallengeList) value, source);
			  case 300:
				  return Read((GameProtocol.Res_GetDetailChallenge) value, source);
			  case 301:
				  return Read((GameProtocol.RES_GETDISPOSELIST) value, source);
			  case 302:
				  return Read((GameProtocol.Res_GetExpertExpList) value, source);
			  case 303:
				  return Read((GameProtocol.Res_GetFeverPoint) value, source);
			  case 304:
				  return Read((GameProtocol.Res_GetFoodList) value, source);
			  case 305:
				  return Read((GameProtocol.Res_GetGacha2List) value, source);
			  case 306:
				  return Read((GameProtocol.Res_GetGachaList) value, source);
			  case 307:
				  return Read((GameProtocol.Res_GetGachaVersion) value, source);
			  case 308:
				  return Read((GameProtocol.Res_GetHelpFriendChallengeList) value, source);
			  case 309:
				  return Read((GameProtocol.RES_GETINVENTORYLIST) value, source);
			  case 310:
				  return Read((GameProtocol.Res_GetItemCountList) value, source);
			  case 311:
				  return Read((GameProtocol.Res_GetLimitList) value, source);
			  case 312:
				  return Read((GameProtocol.Res_GetLoginBonusList) value, source);
			  case 313:
				  return Read((GameProtocol.Res_GetMailboxList) value, source);
			  case 314:
				  return Read((GameProtocol.Res_GetMailStatus) value, source);
			  case 315:
				  return Read((GameProtocol.Res_GetMapScreenShot) value, source);
			  case 316:
				  return Read((GameProtocol.Res_GetMaterialList) value, source);
			  case 317:
				  return Read((GameProtocol.Res_GetPlantationList) value, source);
			  case 318:
				  return Read((GameProtocol.Res_GetPlayerName) value, source);
			  case 319:
				  return Read((GameProtocol.Res_GetPremiumRemainedTime) value, source);
			  case 320:
				  return Read((GameProtocol.Res_GetQuestCompleteList) value, source);
			  case 321:
				  return Read((GameProtocol.Res_GetQuestList) value, source);
			  case 322:
				  return Read((GameProtocol.Res_GetRandomUserList) value, source);
			  case 323:
				  return Read((GameProtocol.Res_GetRankingDetail) value, source);
			  case 324:
				  return Read((GameProtocol.Res_GetRankingList) value, source);
			  case 325:
				  return Read((GameProtocol.Res_GetRankingReward) value, source);
			  case 326:
				  return Read((GameProtocol.Res_GetRecipeCookPointList) value, source);
			  case 327:
				  return Read((GameProtocol.Res_GetRecipeList) value, source);
			  case 328:
				  return Read((GameProtocol.Res_GetRewardChallengeClearCount) value, source);
			  case 329:
				  return Read((GameProtocol.Res_GetRewardQuest) value, source);
			  case 330:
				  return Read((GameProtocol.Res_GetRubyInfo) value, source);
			  case 331:
				  return Read((GameProtocol.Res_GetSocialList) value, source);
			  case 332:
				  return Read((GameProtocol.Res_GetSocialSlotReward) value, source);
			  case 333:
				  return Read((GameProtocol.Res_GetSocialUserDisposeList) value, source);
			  case 334:
				  return Read((GameProtocol.Res_GetSynthesisEffectList) value, source);
			  case 335:
				  return Read((GameProtocol.Res_GetTeacherReward) value, source);
			  case 336:
				  return Read((GameProtocol.Res_GetTimeLineList) value, source);
			  case 337:
				  return Read((GameProtocol.Res_GetToolList) value, source);
			  case 338:
				  return Read((GameProtocol.Res_GetTwitterInfo) value, source);
			  case 339:
				  return Read((GameProtocol.Res_GetValidDistributeOnFoodList) value, source);
			  case 340:
				  return Read((GameProtocol.Res_GetWaiterIntroList) value, source);
			  case 341:
				  return Read((GameProtocol.Res_GiveFoodWaiter) value, source);
			  case 342:
				  return Read((GameProtocol.Res_HeatUpFood) value, source);
			  case 343:
				  return Read((GameProtocol.Res_HelpFriendChallenge) value, source);
			  case 344:
				  return Read((GameProtocol.Res_ImmediatelyCompleteCooking) value, source);
			  case 345:
				  return Read((GameProtocol.Res_ImmediatelyCompleteQuest) value, source);
			  case 346:
				  return Read((GameProtocol.RES_KEEPCOBJECT) value, source);
			  case 347:
				  return Read((GameProtocol.Res_KeepWaiter) value, source);
			  case 348:
				  return Read((GameProtocol.Res_LikeSocial) value, source);
			  case 349:
				  return Read((GameProtocol.Res_LoadMap) value, source);
			  case 350:
				  return Read((GameProtocol.RES_LOADPLAYER_DATA) value, source);
			  case 351:
				  return Read((GameProtocol.RES_LOADTOWN_DATA) value, source);
			  case 352:
				  return Read((GameProtocol.RES_LOGIN) value, source);
			  case 353:
				  return Read((GameProtocol.RES_MOVECOBJECT) value, source);
			  case 354:
				  return Read((GameProtocol.RES_MULTIDISPOSECOBJECT) value, source);
			  // Res_ObbemexGuide here and Res_ObbemexGuideDownloadApp at 356 share their leading
			  // name with NObbemexGuideInfo at key 37 in the first block. They are three separate
			  // types with separate keys and separate Read overloads.
			  case 355:
				  return Read((GameProtocol.Res_ObbemexGuide) value, source);
			  case 356:
				  return Read((GameProtocol.Res_ObbemexGuideDownloadApp) value, source);
			  case 357:
				  return Read((GameProtocol.Res_NoLoginTransferPhone) value, source);
			  case 358:
				  return Read((GameProtocol.Res_Notice) value, source);
			  case 359:
				  return Read((GameProtocol.Res_PeroriQuest) value, source);
			  case 360:
				  return Read((GameProtocol.Res_RefreshServerSetting) value, source);
			  case 361:
				  return Read((GameProtocol.Res_RegisterChallengeBoard) value, source);
			  case 362:
				  return Read((GameProtocol.Res_ResetChef) value, source);
			  case 363:
				  return Read((GameProtocol.Res_ResetWaiterFoodCount) value, source);
			  case 364:
				  return Read((GameProtocol.Res_ResetWaiterIntroList) value, source);
			  case 365:
				  return Read((GameProtocol.Res_RewardChallenge) value, source);
			  case 366:
				  return Read((GameProtocol.Res_RunChefFeverTime) value, source);
			  case 367:
				  return Read((GameProtocol.Res_SaleWaiter) value, source);
			  case 368:
				  return Read((GameProtocol.Res_SaveMap) value, source);
			  case 369:
				  return Read((GameProtocol.Res_SaveBribevelInfo) value, source);
			  case 370:
				  return Read((GameProtocol.Res_SaveTutorial) value, source);
			  case 371:
				  return Read((GameProtocol.RES_SELLCOBJECT) value, source);
			  case 372:
				  return Read((GameProtocol.Res_ServingFood) value, source);
			  case 373:
				  return Read((GameProtocol.Res_SetAllKick) value, source);
			  case 374:
				  return Read((GameProtocol.Res_SetBuyTool) value, source);
			  case 375:
				  return Read((GameProtocol.Res_SetFoodMailOpen) value, source);
			  case 376:
				  return Read((GameProtocol.Res_SetFoodMailOpenAll) value, source);
			  // Res_SetGacha2Open at 377 is the only gacha-two response type, and Res_SetGachaOpen
			  // follows at 378. A response read for either of the two gacha-two requests at 193
			  // and 194 would therefore have to use key 377; no key in this switch is tied to a
			  // One or Ten response.
			  case 377:
				  return Read((GameProtocol.Res_SetGacha2Open) value, source);
			  case 378:
				  return Read((GameProtocol.Res_SetGachaOpen) value, source);
			  case 379:
				  return Read((GameProtocol.Res_SetMailDelete) value, source);
			  case 380:
				  return Read((GameProtocol.Res_SetMailDeleteAll) value, source);
			  case 381:
				  return Read((GameProtocol.Res_SetMailOpen) value, source);
			  case 382:
				  return Read((GameProtocol.Res_SetMailOpenAll) value, source);
			  case 383:
				  return Read((GameProtocol.Res_SetMaxMaterialInventoryUpgrade) value, source);
			  case 384:
				  return Read((GameProtocol.Res_SetOpenPlantation) value, source);
			  case 385:
				  return Read((GameProtocol.Res_SetPlantingBegin) value, source);
			  case 386:
				  return Read((GameProtocol.Res_SetPlantingImmediatelyComplete) value, source);
			  case 387:
				  return Read((GameProtocol.Res_SetPlantingReward) value, source);
			  case 388:
				  return Read((GameProtocol.Res_SetPlantingRewardCheck) value, source);
			  case 389:
				  return Read((GameProtocol.Res_SetProtectionRecipe) value, source);
			  case 390:
				  return Read((GameProtocol.Res_SetPushNotification) value, source);
			  case 391:
				  return Read((GameProtocol.Res_SetRecipeMailOpen) value, source);
			  case 392:
				  return Read((GameProtocol.Res_SetRecipeMailOpenAll) value, source);
			  case 393:
				  return Read((GameProtocol.Res_SetSaleMaterial) value, source);
			  case 394:
				  return Read((GameProtocol.Res_SetSynthesisRecipeCreate) value, source);
			  case 395:
				  return Read((GameProtocol.Res_SetSynthesisRecipeLevelUp) value, source);
			  case 396:
				  return Read((GameProtocol.Res_SetSynthesisRecipeUpgrade) value, source);
			  case 397:
				  return Read((GameProtocol.Res_SNSQuest) value, source);
			  case 398:
				  return Read((GameProtocol.Res_StartChallenge) value, source);
			  case 399:
				  return Read((GameProtocol.Res_StrokeChef) value, source);
			  case 400:
				  return Read((GameProtocol.Res_StrokeStick) value, source);
			  case 401:
				  return Read((GameProtocol.Res_SupplyItemBySerialCode) value, source);
			  case 402:
				  return Read((GameProtocol.Res_TermsOfServiceConfirm) value, source);
			  case 403:
				  return Read((GameProtocol.Res_ThrowFood) value, source);
			  case 404:
				  return Read((GameProtocol.Res_TransferPhone) value, source);
			  case 405:
				  return Read((GameProtocol.Res_TreateChallengeEvent) value, source);
			  case 406:
				  return Read((GameProtocol.Res_TreatHunter) value, source);
			  // Res_Tutorial13 at 407 is the only tutorial type in the response block, against
			  // fourteen tutorial request types at 224 through 237. Res_TreatHunter at 406 and
			  // Res_UpdateGameOption at 408 are its neighbours. Across this stretch, the same-name
			  // distance falls from 183 to 170, as in Req_UpdateGameOption at 238 paired with 408.
			  case 407:
				  return Read((GameProtocol.Res_Tutorial13) value, source);
			  case 408:
				  return Read((GameProtocol.Res_UpdateGameOption) value, source);
			  case 409:
				  return Read((GameProtocol.Res_UpdatePlayerName) value, source);
			  case 410:
				  return Read((GameProtocol.Res_UpdateRecipeLocation) value, source);
			  case 411:
				  return Read((GameProtocol.Res_UpdateSocialState) value, source);
			  case 412:
				  return Read((GameProtocol.Res_UpdateWaiterName) value, source);
			  case 413:
				  return Read((GameProtocol.Res_ValidateUser) value, source);
			  // Res_VisitSocial at 414 is the only visit response type. The request block has
			  // three: Req_VisitSequenceSocial at 244, Req_VisitSocial at 245 and
			  // Req_VisitSocialByFriendCode at 246. This brings the same-name distance to its
			  // final 168, as Req_WaiterList at 247 paired with Res_WaiterList at 415 shows.
			  case 414:
				  return Read((GameProtocol.Res_VisitSocial) value, source);
			  case 415:
				  return Read((GameProtocol.Res_WaiterList) value, source);
			  case 416:
				  return Read((GameProtocol.Res_WriteUserComment) value, source);
			  case 417:
				  return Read((GameProtocol.Res_XMLVersion) value, source);
			  // Keys 418 through 421 form the last block of four types placed after the responses:
			  // ResponseRewardData, TenGachaNReward, TRankingData and TRankingDetailData.
			  // ResponseRewardData begins with Res but has no underscore after it, so it sits here
			  // rather than in the Res_ block.
			  case 418:
				  return Read((GameProtocol.ResponseRewardData) value, source);
			  case 419:
				  return Read((GameProtocol.TenGachaNReward) value, source);
			  case 420:
				  return Read((GameProtocol.TRankingData) value, source);
			  // TRankingDetailData at 421 holds the highest key in this switch. A type given a key
			  // above 421 needs its own case added after this one. Until then, its key falls
			  // through to the null return below and no Read is called for it.
			  case 421:
				  return Read((GameProtocol.TRankingDetailData) value, source);
		  }
		  // Any key without a case, whether negative or 422 and above, reaches this line. The
		  // method returns null instead of throwing and ignores both value and source, so the
		  // reader is left where it was. What happens next with that null is up to the
		  // protobuf-net code that called this override.
		  return null;
	  }
	}
}
