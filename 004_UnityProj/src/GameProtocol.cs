namespace GameProtocol
{
    using ProtoBuf;
    using ProtoBuf.Meta;

    public sealed partial class GameProtocolModel : TypeModel
    {
        protected internal override void Serialize(int key, object value, ProtoWriter writer)
        {
            switch (key)
            {
                case 0:
                    this.Write((DeliveryEventPart) value, writer);
                    return;

                case 1:
                    this.Write((LoginData) value, writer);
                    return;

                case 2:
                    this.Write((NAcquireChef) value, writer);
                    return;

                case 3:
                    this.Write((NAlramData) value, writer);
                    return;

                case 4:
                    this.Write((NChallengeData) value, writer);
                    return;

                case 5:
                    this.Write((NChallengeRewardCount) value, writer);
                    return;

                case 6:
                    this.Write((NChallengeRewardData) value, writer);
                    return;

                case 7:
                    this.Write((NChallengeSupporter) value, writer);
                    return;

                case 8:
                    this.Write((NCharacterInfo) value, writer);
                    return;

                case 9:
                    this.Write((NChefInfo) value, writer);
                    return;

                case 10:
                    this.Write((NClearCountReward) value, writer);
                    return;

                case 11:
                    this.Write((NCOBJECT) value, writer);
                    return;

                case 12:
                    this.Write((NCobjectInfo) value, writer);
                    return;

                case 13:
                    this.Write((NCobjectLocation) value, writer);
                    return;

                case 14:
                    this.Write((NCobjectOption) value, writer);
                    return;

                case 15:
                    this.Write((NCobjectOptionCobjectTheme) value, writer);
                    return;

                case 0x10:
                    this.Write((NCobjectOptionRecipeCategory) value, writer);
                    return;

                case 0x11:
                    this.Write((NCobjectOptionRecipeFoodCategory) value, writer);
                    return;

                case 0x12:
                    this.Write((NCollectionData) value, writer);
                    return;

                case 0x13:
                    this.Write((NDistributeFood) value, writer);
                    return;

                case 20:
                    this.Write((NExpertExpData) value, writer);
                    return;

                case 0x15:
                    this.Write((NFoodDistributeResult) value, writer);
                    return;

                case 0x16:
                    this.Write((NGacha2Info) value, writer);
                    return;

                case 0x17:
                    this.Write((NGachaInfo) value, writer);
                    return;

                case 0x18:
                    this.Write((NGuestBook) value, writer);
                    return;

                case 0x19:
                    this.Write((NItemData) value, writer);
                    return;

                case 0x1a:
                    this.Write((NItemInfo) value, writer);
                    return;

                case 0x1b:
                    this.Write((NLikeFoodCategoryData) value, writer);
                    return;

                case 0x1c:
                    this.Write((NLikeMainCategoryData) value, writer);
                    return;

                case 0x1d:
                    this.Write((NLikeRecipeData) value, writer);
                    return;

                case 30:
                    this.Write((NLikeThemeData) value, writer);
                    return;

                case 0x1f:
                    this.Write((NLimitInfo) value, writer);
                    return;

                case 0x20:
                    this.Write((NMapInfo) value, writer);
                    return;

                case 0x21:
                    this.Write((NMapScreenShot) value, writer);
                    return;

                case 0x22:
                    this.Write((NMapSize) value, writer);
                    return;

                case 0x23:
                    this.Write((NMaterialInfo) value, writer);
                    return;

                case 0x24:
                    this.Write((NMaterialQtyInfo) value, writer);
                    return;

                case 0x25:
                    this.Write((NObbemexGuideInfo) value, writer);
                    return;

                case 0x26:
                    this.Write((NPlantationInfo) value, writer);
                    return;

                case 0x27:
                    this.Write((NQuestData) value, writer);
                    return;

                case 40:
                    this.Write((NRandomUserInfo) value, writer);
                    return;

                case 0x29:
                    this.Write((NRankingData) value, writer);
                    return;

                case 0x2a:
                    this.Write((NReceiveFoodMail) value, writer);
                    return;

                case 0x2b:
                    this.Write((NReceiveMail) value, writer);
                    return;

                case 0x2c:
                    this.Write((NReceiveRecipeMail) value, writer);
                    return;

                case 0x2d:
                    this.Write((NRecipeCookPointData) value, writer);
                    return;

                case 0x2e:
                    this.Write((NRecipeInfo) value, writer);
                    return;

                case 0x2f:
                    this.Write((NRecipeLocationInfo) value, writer);
                    return;

                case 0x30:
                    this.Write((NRecipeProtection) value, writer);
                    return;

                case 0x31:
                    this.Write((NRewardLoginBonusItem) value, writer);
                    return;

                case 50:
                    this.Write((NSerialItemData) value, writer);
                    return;

                case 0x33:
                    this.Write((NServingFood) value, writer);
                    return;

                case 0x34:
                    this.Write((NSetQuestData) value, writer);
                    return;

                case 0x35:
                    this.Write((NSocialInfo) value, writer);
                    return;

                case 0x36:
                    this.Write((NSocialStateData) value, writer);
                    return;

                case 0x37:
                    this.Write((NSynthesisEffect) value, writer);
                    return;

                case 0x38:
                    this.Write((NTimeLineInfo) value, writer);
                    return;

                case 0x39:
                    this.Write((NToolInfo) value, writer);
                    return;

                case 0x3a:
                    this.Write((NTotalGoods) value, writer);
                    return;

                case 0x3b:
                    this.Write((NUserFoodInfo) value, writer);
                    return;

                case 60:
                    this.Write((NUseWaiterSkill) value, writer);
                    return;

                case 0x3d:
                    this.Write((NWaiterInfo) value, writer);
                    return;

                case 0x3e:
                    this.Write((NWaiterIntro) value, writer);
                    return;

                case 0x3f:
                    this.Write((NWaiterSkillInfo) value, writer);
                    return;

                case 0x40:
                    this.Write((NXMLVersionInfo) value, writer);
                    return;

                case 0x41:
                    this.Write((QuestStateByNew) value, writer);
                    return;

                case 0x42:
                    this.Write((Req_AcquireChef) value, writer);
                    return;

                case 0x43:
                    this.Write((Req_AcquireGachaPoint) value, writer);
                    return;

                case 0x44:
                    this.Write((Req_AddBookmarkRecipe) value, writer);
                    return;

                case 0x45:
                    this.Write((REQ_ALLKEEPCOBJECT) value, writer);
                    return;

                case 70:
                    this.Write((Req_AllRewardChallenge) value, writer);
                    return;

                case 0x47:
                    this.Write((REQ_BUYCOBJECT) value, writer);
                    return;

                case 0x48:
                    this.Write((Req_BuyMapSlot) value, writer);
                    return;

                case 0x49:
                    this.Write((Req_BuyPiyopiCobject) value, writer);
                    return;

                case 0x4a:
                    this.Write((Req_BuyRecipe) value, writer);
                    return;

                case 0x4b:
                    this.Write((Req_BuyShopItem) value, writer);
                    return;

                case 0x4c:
                    this.Write((Req_BuySocialSlot) value, writer);
                    return;

                case 0x4d:
                    this.Write((Req_BuyWaiter) value, writer);
                    return;

                case 0x4e:
                    this.Write((Req_CalculationFoodInSleepMode) value, writer);
                    return;

                case 0x4f:
                    this.Write((Req_ChangePassword) value, writer);
                    return;

                case 80:
                    this.Write((Req_ChangeScript) value, writer);
                    return;

                case 0x51:
                    this.Write((Req_CharacterInfoList) value, writer);
                    return;

                case 0x52:
                    this.Write((Req_ChargeCookPointAndVitalByBathTicket) value, writer);
                    return;

                case 0x53:
                    this.Write((Req_ChargeCookPointByDrink) value, writer);
                    return;

                case 0x54:
                    this.Write((Req_ChargeVitalByMealTicket) value, writer);
                    return;

                case 0x55:
                    this.Write((Req_CheckReceipt) value, writer);
                    return;

                case 0x56:
                    this.Write((Req_CheckScript) value, writer);
                    return;

                case 0x57:
                    this.Write((Req_DecreaseReputationPoint) value, writer);
                    return;

                case 0x58:
                    this.Write((Req_DeliveryEvent) value, writer);
                    return;

                case 0x59:
                    this.Write((REQ_DISPOSECOBJECT) value, writer);
                    return;

                case 90:
                    this.Write((Req_DisposeFood) value, writer);
                    return;

                case 0x5b:
                    this.Write((Req_DisposeRestaurantChef) value, writer);
                    return;

                case 0x5c:
                    this.Write((Req_DisposeWaiter) value, writer);
                    return;

                case 0x5d:
                    this.Write((Req_DistributeFood) value, writer);
                    return;

                case 0x5e:
                    this.Write((Req_DistributionAPI) value, writer);
                    return;

                case 0x5f:
                    this.Write((Req_DoCooking) value, writer);
                    return;

                case 0x60:
                    this.Write((Req_EattingFoodBySocial) value, writer);
                    return;

                case 0x61:
                    this.Write((Req_EattingFoodStick) value, writer);
                    return;

                case 0x62:
                    this.Write((Req_ExpandMap) value, writer);
                    return;

                case 0x63:
                    this.Write((Req_ExpandRecipeStoreSlot) value, writer);
                    return;

                case 100:
                    this.Write((Req_ExpandWaiterSlot) value, writer);
                    return;

                case 0x65:
                    this.Write((Req_ExternalRewardAPI) value, writer);
                    return;

                case 0x66:
                    this.Write((Req_FilterPlayerName) value, writer);
                    return;

                case 0x67:
                    this.Write((Req_FinishEat) value, writer);
                    return;

                case 0x68:
                    this.Write((Req_GetAbleBuyFishingTool) value, writer);
                    return;

                case 0x69:
                    this.Write((Req_GetAllCobjectOptionEffectList) value, writer);
                    return;

                case 0x6a:
                    this.Write((Req_GetBookmarkRecipeList) value, writer);
                    return;

                case 0x6b:
                    this.Write((Req_GetChallengeBoardInfo) value, writer);
                    return;

                case 0x6c:
                    this.Write((Req_GetChallengeBoardList) value, writer);
                    return;

                case 0x6d:
                    this.Write((Req_GetChallengeClearCountRewardList) value, writer);
                    return;

                case 110:
                    this.Write((Req_GetChallengeList) value, writer);
                    return;

                case 0x6f:
                    this.Write((Req_GetChargeTime) value, writer);
                    return;

                case 0x70:
                    this.Write((Req_GetChefList) value, writer);
                    return;

                case 0x71:
                    this.Write((Req_GetCollection) value, writer);
                    return;

                case 0x72:
                    this.Write((Req_GetCollectionSlotRward) value, writer);
                    return;

                case 0x73:
                    this.Write((Req_GetCompleteChallengeList) value, writer);
                    return;

                case 0x74:
                    this.Write((Req_GetDetailChallenge) value, writer);
                    return;

                case 0x75:
                    this.Write((REQ_GETDISPOSELIST) value, writer);
                    return;

                case 0x76:
                    this.Write((Req_GetExpertExpList) value, writer);
                    return;

                case 0x77:
                    this.Write((Req_GetFeverPoint) value, writer);
                    return;

                case 120:
                    this.Write((Req_GetFoodList) value, writer);
                    return;

                case 0x79:
                    this.Write((Req_GetGacha2List) value, writer);
                    return;

                case 0x7a:
                    this.Write((Req_GetGachaList) value, writer);
                    return;

                case 0x7b:
                    this.Write((Req_GetGachaVersion) value, writer);
                    return;

                case 0x7c:
                    this.Write((Req_GetHelpFriendChallengeList) value, writer);
                    return;

                case 0x7d:
                    this.Write((REQ_GETINVENTORYLIST) value, writer);
                    return;

                case 0x7e:
                    this.Write((Req_GetItemCountList) value, writer);
                    return;

                case 0x7f:
                    this.Write((Req_GetLimitList) value, writer);
                    return;

                case 0x80:
                    this.Write((Req_GetLoginBonusList) value, writer);
                    return;

                case 0x81:
                    this.Write((Req_GetMailboxList) value, writer);
                    return;

                case 130:
                    this.Write((Req_GetMailStatus) value, writer);
                    return;

                case 0x83:
                    this.Write((Req_GetMapScreenShot) value, writer);
                    return;

                case 0x84:
                    this.Write((Req_GetMaterialList) value, writer);
                    return;

                case 0x85:
                    this.Write((Req_GetPlantationList) value, writer);
                    return;

                case 0x86:
                    this.Write((Req_GetPlayerName) value, writer);
                    return;

                case 0x87:
                    this.Write((Req_GetPremiumRemainedTime) value, writer);
                    return;

                case 0x88:
                    this.Write((Req_GetQuestCompleteList) value, writer);
                    return;

                case 0x89:
                    this.Write((Req_GetQuestList) value, writer);
                    return;

                case 0x8a:
                    this.Write((Req_GetRandomUserList) value, writer);
                    return;

                case 0x8b:
                    this.Write((Req_GetRankingDetail) value, writer);
                    return;

                case 140:
                    this.Write((Req_GetRankingList) value, writer);
                    return;

                case 0x8d:
                    this.Write((Req_GetRankingReward) value, writer);
                    return;

                case 0x8e:
                    this.Write((Req_GetRecipeCookPointList) value, writer);
                    return;

                case 0x8f:
                    this.Write((Req_GetRecipeList) value, writer);
                    return;

                case 0x90:
                    this.Write((Req_GetRewardChallengeClearCount) value, writer);
                    return;

                case 0x91:
                    this.Write((Req_GetRewardQuest) value, writer);
                    return;

                case 0x92:
                    this.Write((Req_GetRubyInfo) value, writer);
                    return;

                case 0x93:
                    this.Write((Req_GetSocialList) value, writer);
                    return;

                case 0x94:
                    this.Write((Req_GetSocialSlotReward) value, writer);
                    return;

                case 0x95:
                    this.Write((Req_GetSocialUserDisposeList) value, writer);
                    return;

                case 150:
                    this.Write((Req_GetSynthesisEffectList) value, writer);
                    return;

                case 0x97:
                    this.Write((Req_GetTeacherReward) value, writer);
                    return;

                case 0x98:
                    this.Write((Req_GetTimeLineList) value, writer);
                    return;

                case 0x99:
                    this.Write((Req_GetToolList) value, writer);
                    return;

                case 0x9a:
                    this.Write((Req_GetTwitterInfo) value, writer);
                    return;

                case 0x9b:
                    this.Write((Req_GetValidDistributeOnFoodList) value, writer);
                    return;

                case 0x9c:
                    this.Write((Req_GetWaiterIntroList) value, writer);
                    return;

                case 0x9d:
                    this.Write((Req_GiveFoodWaiter) value, writer);
                    return;

                case 0x9e:
                    this.Write((Req_HeatUpFood) value, writer);
                    return;

                case 0x9f:
                    this.Write((Req_HelpFriendChallenge) value, writer);
                    return;

                case 160:
                    this.Write((Req_ImmediatelyCompleteCooking) value, writer);
                    return;

                case 0xa1:
                    this.Write((Req_ImmediatelyCompleteQuest) value, writer);
                    return;

                case 0xa2:
                    this.Write((REQ_KEEPCOBJECT) value, writer);
                    return;

                case 0xa3:
                    this.Write((Req_KeepWaiter) value, writer);
                    return;

                case 0xa4:
                    this.Write((Req_LikeSocial) value, writer);
                    return;

                case 0xa5:
                    this.Write((Req_LoadMap) value, writer);
                    return;

                case 0xa6:
                    this.Write((REQ_LOADPLAYER_DATA) value, writer);
                    return;

                case 0xa7:
                    this.Write((REQ_LOADTOWN_DATA) value, writer);
                    return;

                case 0xa8:
                    this.Write((REQ_LOGIN) value, writer);
                    return;

                case 0xa9:
                    this.Write((REQ_MOVECOBJECT) value, writer);
                    return;

                case 170:
                    this.Write((REQ_MULTIDISPOSECOBJECT) value, writer);
                    return;

                case 0xab:
                    this.Write((Req_NikuzumeGuide) value, writer);
                    return;

                case 0xac:
                    this.Write((Req_NikuzumeGuideDownloadApp) value, writer);
                    return;

                case 0xad:
                    this.Write((Req_NoLoginTransferPhone) value, writer);
                    return;

                case 0xae:
                    this.Write((Req_Notice) value, writer);
                    return;

                case 0xaf:
                    this.Write((Req_PeroriQuest) value, writer);
                    return;

                case 0xb0:
                    this.Write((Req_RefreshServerSetting) value, writer);
                    return;

                case 0xb1:
                    this.Write((Req_RegisterChallengeBoard) value, writer);
                    return;

                case 0xb2:
                    this.Write((Req_ResetChef) value, writer);
                    return;

                case 0xb3:
                    this.Write((Req_ResetWaiterFoodCount) value, writer);
                    return;

                case 180:
                    this.Write((Req_ResetWaiterIntroList) value, writer);
                    return;

                case 0xb5:
                    this.Write((Req_RewardChallenge) value, writer);
                    return;

                case 0xb6:
                    this.Write((Req_RunChefFeverTime) value, writer);
                    return;

                case 0xb7:
                    this.Write((Req_SaleWaiter) value, writer);
                    return;

                case 0xb8:
                    this.Write((Req_SaveMap) value, writer);
                    return;

                case 0xb9:
                    this.Write((Req_SaveBribevelInfo) value, writer);
                    return;

                case 0xba:
                    this.Write((Req_SaveTutorial) value, writer);
                    return;

                case 0xbb:
                    this.Write((REQ_SELLCOBJECT) value, writer);
                    return;

                case 0xbc:
                    this.Write((Req_ServingFood) value, writer);
                    return;

                case 0xbd:
                    this.Write((Req_SetAllKick) value, writer);
                    return;

                case 190:
                    this.Write((Req_SetBuyTool) value, writer);
                    return;

                case 0xbf:
                    this.Write((Req_SetFoodMailOpen) value, writer);
                    return;

                case 0xc0:
                    this.Write((Req_SetFoodMailOpenAll) value, writer);
                    return;

                case 0xc1:
                    this.Write((Req_SetGacha2OneOpen) value, writer);
                    return;

                case 0xc2:
                    this.Write((Req_SetGacha2TenOpen) value, writer);
                    return;

                case 0xc3:
                    this.Write((Req_SetGachaOpen) value, writer);
                    return;

                case 0xc4:
                    this.Write((Req_SetMailDelete) value, writer);
                    return;

                case 0xc5:
                    this.Write((Req_SetMailDeleteAll) value, writer);
                    return;

                case 0xc6:
                    this.Write((Req_SetMailOpen) value, writer);
                    return;

                case 0xc7:
                    this.Write((Req_SetMailOpenAll) value, writer);
                    return;

                case 200:
                    this.Write((Req_SetMaxMaterialInventoryUpgrade) value, writer);
                    return;

                case 0xc9:
                    this.Write((Req_SetOpenPlantation) value, writer);
                    return;

                case 0xca:
                    this.Write((Req_SetPlantingBegin) value, writer);
                    return;

                case 0xcb:
                    this.Write((Req_SetPlantingImmediatelyComplete) value, writer);
                    return;

                case 0xcc:
                    this.Write((Req_SetPlantingReward) value, writer);
                    return;

                case 0xcd:
                    this.Write((Req_SetPlantingRewardCheck) value, writer);
                    return;

                case 0xce:
                    this.Write((Req_SetProtectionRecipe) value, writer);
                    return;

                case 0xcf:
                    this.Write((Req_SetPushNotification) value, writer);
                    return;

                case 0xd0:
                    this.Write((Req_SetRecipeMailOpen) value, writer);
                    return;

                case 0xd1:
                    this.Write((Req_SetRecipeMailOpenAll) value, writer);
                    return;

                case 210:
                    this.Write((Req_SetSaleMaterial) value, writer);
                    return;

                case 0xd3:
                    this.Write((Req_SetSynthesisRecipeCreate) value, writer);
                    return;

                case 0xd4:
                    this.Write((Req_SetSynthesisRecipeLevelUp) value, writer);
                    return;

                case 0xd5:
                    this.Write((Req_SetSynthesisRecipeUpgrade) value, writer);
                    return;

                case 0xd6:
                    this.Write((Req_SNSQuest) value, writer);
                    return;

                case 0xd7:
                    this.Write((Req_StartChallenge) value, writer);
                    return;

                case 0xd8:
                    this.Write((Req_StrokeChef) value, writer);
                    return;

                case 0xd9:
                    this.Write((Req_StrokeStick) value, writer);
                    return;

                case 0xda:
                    this.Write((Req_SupplyItemBySerialCode) value, writer);
                    return;

                case 0xdb:
                    this.Write((Req_TermsOfServiceConfirm) value, writer);
                    return;

                case 220:
                    this.Write((Req_ThrowFood) value, writer);
                    return;

                case 0xdd:
                    this.Write((Req_TransferPhone) value, writer);
                    return;

                case 0xde:
                    this.Write((Req_TreateChallengeEvent) value, writer);
                    return;

                case 0xdf:
                    this.Write((Req_TreatHunter) value, writer);
                    return;

                case 0xe0:
                    this.Write((Req_Tutorial1) value, writer);
                    return;

                case 0xe1:
                    this.Write((Req_Tutorial11_1) value, writer);
                    return;

                case 0xe2:
                    this.Write((Req_Tutorial11_2) value, writer);
                    return;

                case 0xe3:
                    this.Write((Req_Tutorial11_3) value, writer);
                    return;

                case 0xe4:
                    this.Write((Req_Tutorial12) value, writer);
                    return;

                case 0xe5:
                    this.Write((Req_Tutorial13) value, writer);
                    return;

                case 230:
                    this.Write((Req_Tutorial2) value, writer);
                    return;

                case 0xe7:
                    this.Write((Req_Tutorial3) value, writer);
                    return;

                case 0xe8:
                    this.Write((Req_Tutorial4) value, writer);
                    return;

                case 0xe9:
                    this.Write((Req_Tutorial5) value, writer);
                    return;

                case 0xea:
                    this.Write((Req_Tutorial6) value, writer);
                    return;

                case 0xeb:
                    this.Write((Req_Tutorial7) value, writer);
                    return;

                case 0xec:
                    this.Write((Req_Tutorial8) value, writer);
                    return;

                case 0xed:
                    this.Write((Req_Tutorial9) value, writer);
                    return;

                case 0xee:
                    this.Write((Req_UpdateGameOption) value, writer);
                    return;

                case 0xef:
                    this.Write((Req_UpdatePlayerName) value, writer);
                    return;

                case 240:
                    this.Write((Req_UpdateRecipeLocation) value, writer);
                    return;

                case 0xf1:
                    this.Write((Req_UpdateSocialState) value, writer);
                    return;

                case 0xf2:
                    this.Write((Req_UpdateWaiterName) value, writer);
                    return;

                case 0xf3:
                    this.Write((Req_ValidateUser) value, writer);
                    return;

                case 0xf4:
                    this.Write((Req_VisitSequenceSocial) value, writer);
                    return;

                case 0xf5:
                    this.Write((Req_VisitSocial) value, writer);
                    return;

                case 0xf6:
                    this.Write((Req_VisitSocialByFriendCode) value, writer);
                    return;

                case 0xf7:
                    this.Write((Req_WaiterList) value, writer);
                    return;

                case 0xf8:
                    this.Write((Req_WriteUserComment) value, writer);
                    return;

                case 0xf9:
                    this.Write((Req_XMLVersion) value, writer);
                    return;

                case 250:
                    this.Write((Res_AcquireChef) value, writer);
                    return;

                case 0xfb:
                    this.Write((Res_AcquireGachaPoint) value, writer);
                    return;

                case 0xfc:
                    this.Write((Res_AddBookmarkRecipe) value, writer);
                    return;

                case 0xfd:
                    this.Write((RES_ALLKEEPCOBJECT) value, writer);
                    return;

                case 0xfe:
                    this.Write((Res_AllRewardChallenge) value, writer);
                    return;

                case 0xff:
                    this.Write((Res_AllRewardExam) value, writer);
                    return;

                case 0x100:
                    this.Write((RES_BUYCOBJECT) value, writer);
                    return;

                case 0x101:
                    this.Write((Res_BuyMapSlot) value, writer);
                    return;

                case 0x102:
                    this.Write((Res_BuyPiyopiCobject) value, writer);
                    return;

                case 0x103:
                    this.Write((Res_BuyRecipe) value, writer);
                    return;

                case 260:
                    this.Write((Res_BuyShopItem) value, writer);
                    return;

                case 0x105:
                    this.Write((Res_BuySocialSlot) value, writer);
                    return;

                case 0x106:
                    this.Write((Res_BuyWaiter) value, writer);
                    return;

                case 0x107:
                    this.Write((Res_CalculationFoodInSleepMode) value, writer);
                    return;

                case 0x108:
                    this.Write((Res_ChangePassword) value, writer);
                    return;

                case 0x109:
                    this.Write((Res_ChangeScript) value, writer);
                    return;

                case 0x10a:
                    this.Write((Res_CharacterInfoList) value, writer);
                    return;

                case 0x10b:
                    this.Write((Res_ChargeCookPointAndVitalByBathTicket) value, writer);
                    return;

                case 0x10c:
                    this.Write((Res_ChargeCookPointByDrink) value, writer);
                    return;

                case 0x10d:
                    this.Write((Res_ChargeVitalByMealTicket) value, writer);
                    return;

                case 270:
                    this.Write((Res_CheckReceipt) value, writer);
                    return;

                case 0x10f:
                    this.Write((Res_CheckScript) value, writer);
                    return;

                case 0x110:
                    this.Write((Res_DecreaseReputationPoint) value, writer);
                    return;

                case 0x111:
                    this.Write((Res_DeliveryEvent) value, writer);
                    return;

                case 0x112:
                    this.Write((RES_DISPOSECOBJECT) value, writer);
                    return;

                case 0x113:
                    this.Write((Res_DisposeFood) value, writer);
                    return;

                case 0x114:
                    this.Write((Res_DisposeRestaurantChef) value, writer);
                    return;

                case 0x115:
                    this.Write((Res_DisposeWaiter) value, writer);
                    return;

                case 0x116:
                    this.Write((Res_DistributeFood) value, writer);
                    return;

                case 0x117:
                    this.Write((Res_DistributionAPI) value, writer);
                    return;

                case 280:
                    this.Write((Res_DoCooking) value, writer);
                    return;

                case 0x119:
                    this.Write((Res_EattingFoodBySocial) value, writer);
                    return;

                case 0x11a:
                    this.Write((Res_EattingFoodStick) value, writer);
                    return;

                case 0x11b:
                    this.Write((Res_ExpandMap) value, writer);
                    return;

                case 0x11c:
                    this.Write((Res_ExpandRecipeStoreSlot) value, writer);
                    return;

                case 0x11d:
                    this.Write((Res_ExpandWaiterSlot) value, writer);
                    return;

                case 0x11e:
                    this.Write((Res_FilterPlayerName) value, writer);
                    return;

                case 0x11f:
                    this.Write((Res_FinishEat) value, writer);
                    return;

                case 0x120:
                    this.Write((Res_GetAbleBuyFishingTool) value, writer);
                    return;

                case 0x121:
                    this.Write((Res_GetAllCobjectOptionEffectList) value, writer);
                    return;

                case 0x122:
                    this.Write((Res_GetBookmarkRecipeList) value, writer);
                    return;

                case 0x123:
                    this.Write((Res_GetChallengeBoardInfo) value, writer);
                    return;

                case 0x124:
                    this.Write((Res_GetChallengeBoardList) value, writer);
                    return;

                case 0x125:
                    this.Write((Res_GetChallengeClearCountRewardList) value, writer);
                    return;

                case 0x126:
                    this.Write((Res_GetChallengeList) value, writer);
                    return;

                case 0x127:
                    this.Write((Res_GetChargeTime) value, writer);
                    return;

                case 0x128:
                    this.Write((Res_GetChefList) value, writer);
                    return;

                case 0x129:
                    this.Write((Res_GetCollection) value, writer);
                    return;

                case 0x12a:
                    this.Write((Res_GetCollectionSlotRward) value, writer);
                    return;

                case 0x12b:
                    this.Write((Res_GetCompleteChallengeList) value, writer);
                    return;

                case 300:
                    this.Write((Res_GetDetailChallenge) value, writer);
                    return;

                case 0x12d:
                    this.Write((RES_GETDISPOSELIST) value, writer);
                    return;

                case 0x12e:
                    this.Write((Res_GetExpertExpList) value, writer);
                    return;

                case 0x12f:
                    this.Write((Res_GetFeverPoint) value, writer);
                    return;

                case 0x130:
                    this.Write((Res_GetFoodList) value, writer);
                    return;

                case 0x131:
                    this.Write((Res_GetGacha2List) value, writer);
                    return;

                case 0x132:
                    this.Write((Res_GetGachaList) value, writer);
                    return;

                case 0x133:
                    this.Write((Res_GetGachaVersion) value, writer);
                    return;

                case 0x134:
                    this.Write((Res_GetHelpFriendChallengeList) value, writer);
                    return;

                case 0x135:
                    this.Write((RES_GETINVENTORYLIST) value, writer);
                    return;

                case 310:
                    this.Write((Res_GetItemCountList) value, writer);
                    return;

                case 0x137:
                    this.Write((Res_GetLimitList) value, writer);
                    return;

                case 0x138:
                    this.Write((Res_GetLoginBonusList) value, writer);
                    return;

                case 0x139:
                    this.Write((Res_GetMailboxList) value, writer);
                    return;

                case 0x13a:
                    this.Write((Res_GetMailStatus) value, writer);
                    return;

                case 0x13b:
                    this.Write((Res_GetMapScreenShot) value, writer);
                    return;

                case 0x13c:
                    this.Write((Res_GetMaterialList) value, writer);
                    return;

                case 0x13d:
                    this.Write((Res_GetPlantationList) value, writer);
                    return;

                case 0x13e:
                    this.Write((Res_GetPlayerName) value, writer);
                    return;

                case 0x13f:
                    this.Write((Res_GetPremiumRemainedTime) value, writer);
                    return;

                case 320:
                    this.Write((Res_GetQuestCompleteList) value, writer);
                    return;

                case 0x141:
                    this.Write((Res_GetQuestList) value, writer);
                    return;

                case 0x142:
                    this.Write((Res_GetRandomUserList) value, writer);
                    return;

                case 0x143:
                    this.Write((Res_GetRankingDetail) value, writer);
                    return;

                case 0x144:
                    this.Write((Res_GetRankingList) value, writer);
                    return;

                case 0x145:
                    this.Write((Res_GetRankingReward) value, writer);
                    return;

                case 0x146:
                    this.Write((Res_GetRecipeCookPointList) value, writer);
                    return;

                case 0x147:
                    this.Write((Res_GetRecipeList) value, writer);
                    return;

                case 0x148:
                    this.Write((Res_GetRewardChallengeClearCount) value, writer);
                    return;

                case 0x149:
                    this.Write((Res_GetRewardQuest) value, writer);
                    return;

                case 330:
                    this.Write((Res_GetRubyInfo) value, writer);
                    return;

                case 0x14b:
                    this.Write((Res_GetSocialList) value, writer);
                    return;

                case 0x14c:
                    this.Write((Res_GetSocialSlotReward) value, writer);
                    return;

                case 0x14d:
                    this.Write((Res_GetSocialUserDisposeList) value, writer);
                    return;

                case 0x14e:
                    this.Write((Res_GetSynthesisEffectList) value, writer);
                    return;

                case 0x14f:
                    this.Write((Res_GetTeacherReward) value, writer);
                    return;

                case 0x150:
                    this.Write((Res_GetTimeLineList) value, writer);
                    return;

                case 0x151:
                    this.Write((Res_GetToolList) value, writer);
                    return;

                case 0x152:
                    this.Write((Res_GetTwitterInfo) value, writer);
                    return;

                case 0x153:
                    this.Write((Res_GetValidDistributeOnFoodList) value, writer);
                    return;

                case 340:
                    this.Write((Res_GetWaiterIntroList) value, writer);
                    return;

                case 0x155:
                    this.Write((Res_GiveFoodWaiter) value, writer);
                    return;

                case 0x156:
                    this.Write((Res_HeatUpFood) value, writer);
                    return;

                case 0x157:
                    this.Write((Res_HelpFriendChallenge) value, writer);
                    return;

                case 0x158:
                    this.Write((Res_ImmediatelyCompleteCooking) value, writer);
                    return;

                case 0x159:
                    this.Write((Res_ImmediatelyCompleteQuest) value, writer);
                    return;

                case 0x15a:
                    this.Write((RES_KEEPCOBJECT) value, writer);
                    return;

                case 0x15b:
                    this.Write((Res_KeepWaiter) value, writer);
                    return;

                case 0x15c:
                    this.Write((Res_LikeSocial) value, writer);
                    return;

                case 0x15d:
                    this.Write((Res_LoadMap) value, writer);
                    return;

                case 350:
                    this.Write((RES_LOADPLAYER_DATA) value, writer);
                    return;

                case 0x15f:
                    this.Write((RES_LOADTOWN_DATA) value, writer);
                    return;

                case 0x160:
                    this.Write((RES_LOGIN) value, writer);
                    return;

                case 0x161:
                    this.Write((RES_MOVECOBJECT) value, writer);
                    return;

                case 0x162:
                    this.Write((RES_MULTIDISPOSECOBJECT) value, writer);
                    return;

                case 0x163:
                    this.Write((Res_ObbemexGuide) value, writer);
                    return;

                case 0x164:
                    this.Write((Res_ObbemexGuideDownloadApp) value, writer);
                    return;

                case 0x165:
                    this.Write((Res_NoLoginTransferPhone) value, writer);
                    return;

                case 0x166:
                    this.Write((Res_Notice) value, writer);
                    return;

                case 0x167:
                    this.Write((Res_PeroriQuest) value, writer);
                    return;

                case 360:
                    this.Write((Res_RefreshServerSetting) value, writer);
                    return;

                case 0x169:
                    this.Write((Res_RegisterChallengeBoard) value, writer);
                    return;

                case 0x16a:
                    this.Write((Res_ResetChef) value, writer);
                    return;

                case 0x16b:
                    this.Write((Res_ResetWaiterFoodCount) value, writer);
                    return;

                case 0x16c:
                    this.Write((Res_ResetWaiterIntroList) value, writer);
                    return;

                case 0x16d:
                    this.Write((Res_RewardChallenge) value, writer);
                    return;

                case 0x16e:
                    this.Write((Res_RunChefFeverTime) value, writer);
                    return;

                case 0x16f:
                    this.Write((Res_SaleWaiter) value, writer);
                    return;

                case 0x170:
                    this.Write((Res_SaveMap) value, writer);
                    return;

                case 0x171:
                    this.Write((Res_SaveBribevelInfo) value, writer);
                    return;

                case 370:
                    this.Write((Res_SaveTutorial) value, writer);
                    return;

                case 0x173:
                    this.Write((RES_SELLCOBJECT) value, writer);
                    return;

                case 0x174:
                    this.Write((Res_ServingFood) value, writer);
                    return;

                case 0x175:
                    this.Write((Res_SetAllKick) value, writer);
                    return;

                case 0x176:
                    this.Write((Res_SetBuyTool) value, writer);
                    return;

                case 0x177:
                    this.Write((Res_SetFoodMailOpen) value, writer);
                    return;

                case 0x178:
                    this.Write((Res_SetFoodMailOpenAll) value, writer);
                    return;

                case 0x179:
                    this.Write((Res_SetGacha2Open) value, writer);
                    return;

                case 0x17a:
                    this.Write((Res_SetGachaOpen) value, writer);
                    return;

                case 0x17b:
                    this.Write((Res_SetMailDelete) value, writer);
                    return;

                case 380:
                    this.Write((Res_SetMailDeleteAll) value, writer);
                    return;

                case 0x17d:
                    this.Write((Res_SetMailOpen) value, writer);
                    return;

                case 0x17e:
                    this.Write((Res_SetMailOpenAll) value, writer);
                    return;

                case 0x17f:
                    this.Write((Res_SetMaxMaterialInventoryUpgrade) value, writer);
                    return;

                case 0x180:
                    this.Write((Res_SetOpenPlantation) value, writer);
                    return;

                case 0x181:
                    this.Write((Res_SetPlantingBegin) value, writer);
                    return;

                case 0x182:
                    this.Write((Res_SetPlantingImmediatelyComplete) value, writer);
                    return;

                case 0x183:
                    this.Write((Res_SetPlantingReward) value, writer);
                    return;

                case 0x184:
                    this.Write((Res_SetPlantingRewardCheck) value, writer);
                    return;

                case 0x185:
                    this.Write((Res_SetProtectionRecipe) value, writer);
                    return;

                case 390:
                    this.Write((Res_SetPushNotification) value, writer);
                    return;

                case 0x187:
                    this.Write((Res_SetRecipeMailOpen) value, writer);
                    return;

                case 0x188:
                    this.Write((Res_SetRecipeMailOpenAll) value, writer);
                    return;

                case 0x189:
                    this.Write((Res_SetSaleMaterial) value, writer);
                    return;

                case 0x18a:
                    this.Write((Res_SetSynthesisRecipeCreate) value, writer);
                    return;

                case 0x18b:
                    this.Write((Res_SetSynthesisRecipeLevelUp) value, writer);
                    return;

                case 0x18c:
                    this.Write((Res_SetSynthesisRecipeUpgrade) value, writer);
                    return;

                case 0x18d:
                    this.Write((Res_SNSQuest) value, writer);
                    return;

                case 0x18e:
                    this.Write((Res_StartChallenge) value, writer);
                    return;

                case 0x18f:
                    this.Write((Res_StrokeChef) value, writer);
                    return;

                case 400:
                    this.Write((Res_StrokeStick) value, writer);
                    return;

                case 0x191:
                    this.Write((Res_SupplyItemBySerialCode) value, writer);
                    return;

                case 0x192:
                    this.Write((Res_TermsOfServiceConfirm) value, writer);
                    return;

                case 0x193:
                    this.Write((Res_ThrowFood) value, writer);
                    return;

                case 0x194:
                    this.Write((Res_TransferPhone) value, writer);
                    return;

                case 0x195:
                    this.Write((Res_TreateChallengeEvent) value, writer);
                    return;

                case 0x196:
                    this.Write((Res_TreatHunter) value, writer);
                    return;

                case 0x197:
                    this.Write((Res_Tutorial13) value, writer);
                    return;

                case 0x198:
                    this.Write((Res_UpdateGameOption) value, writer);
                    return;

                case 0x199:
                    this.Write((Res_UpdatePlayerName) value, writer);
                    return;

                case 410:
                    this.Write((Res_UpdateRecipeLocation) value, writer);
                    return;

                case 0x19b:
                    this.Write((Res_UpdateSocialState) value, writer);
                    return;

                case 0x19c:
                    this.Write((Res_UpdateWaiterName) value, writer);
                    return;

                case 0x19d:
                    this.Write((Res_ValidateUser) value, writer);
                    return;

                case 0x19e:
                    this.Write((Res_VisitSocial) value, writer);
                    return;

                case 0x19f:
                    this.Write((Res_WaiterList) value, writer);
                    return;

                case 0x1a0:
                    this.Write((Res_WriteUserComment) value, writer);
                    return;

                case 0x1a1:
                    this.Write((Res_XMLVersion) value, writer);
                    return;

                case 0x1a2:
                    this.Write((ResponseRewardData) value, writer);
                    return;

                case 0x1a3:
                    this.Write((TenGachaNReward) value, writer);
                    return;

                case 420:
                    this.Write((TRankingData) value, writer);
                    return;

                case 0x1a5:
                    this.Write((TRankingDetailData) value, writer);
                    return;
            }
        }
    }
}
