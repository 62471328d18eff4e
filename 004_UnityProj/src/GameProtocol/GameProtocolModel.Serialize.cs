/*
 * Sends each protobuf-net serialization request to the Write overload for the object's type, using
 * the integer key that protobuf-net's TypeModel passes in for that type. The one method is a
 * single switch with a label for every key from 0 to 421. Each label casts the boxed value to one
 * type and passes it, together with the same ProtoWriter, to that type's Write method. The keys
 * fall into four unbroken runs: un-prefixed data types, Req_ request types, Res_ response types,
 * and four trailing un-prefixed types. The method keeps no state between calls; the writer is the
 * only object it shares with the overloads it calls.
 */
namespace GameProtocol
{
    using ProtoBuf;
    using ProtoBuf.Meta;

    public sealed partial class GameProtocolModel : TypeModel
    {
        /// <summary>
        /// protobuf-net calls this override after it has mapped the value's runtime type to a key.
        /// The method never checks value's type itself, so key and value must agree. If the key
        /// names one type and value holds another, the cast in that label throws
        /// InvalidCastException before this method hands anything to the writer. The key only
        /// selects a label and is not written to the writer here. Any output comes from the chosen
        /// Write overload.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter writer)
        {
            // There is no default section. A key below 0 or above 421 matches no label, so the
            // switch ends and the method returns normally, with nothing written and no exception
            // raised. Each label is an exact constant, and C# rejects two sections with the same
            // value at compile time, so every type added here needs a key that no other label
            // already uses.
            switch (key)
            {
                // Keys 0 through 65 form the first run. It holds 66 types with neither a Req_ nor
                // a Res_ prefix, from DeliveryEventPart here to QuestStateByNew at 0x41. The
                // switch treats every key alike, so a key's place in a run changes nothing in this
                // method. It only has to match the key the model reports for that type.
                case 0:
                    // The cast sets the static type of the argument, and C# overload resolution
                    // uses that static type at compile time to pick Write(DeliveryEventPart,
                    // ProtoWriter). Without the cast, the call could only bind to an overload
                    // taking object. Every section follows this pattern, so pointing a key at a
                    // different type means editing the cast in that one line.
                    Write((DeliveryEventPart) value, writer);
                    // Returning right after the write ends the call. C# does not allow control to
                    // fall from one switch section into the next, so each section needs a jump
                    // statement. Because nothing follows the switch, return and break would have
                    // the same effect here.
                    return;

                case 1:
                    Write((LoginData) value, writer);
                    return;

                case 2:
                    Write((NAcquireChef) value, writer);
                    return;

                case 3:
                    Write((NAlramData) value, writer);
                    return;

                case 4:
                    Write((NChallengeData) value, writer);
                    return;

                case 5:
                    Write((NChallengeRewardCount) value, writer);
                    return;

                case 6:
                    Write((NChallengeRewardData) value, writer);
                    return;

                case 7:
                    Write((NChallengeSupporter) value, writer);
                    return;

                case 8:
                    Write((NCharacterInfo) value, writer);
                    return;

                case 9:
                    Write((NChefInfo) value, writer);
                    return;

                case 10:
                    Write((NClearCountReward) value, writer);
                    return;

                // NCOBJECT at 11 and NCobjectInfo at 12 are different type names. C# names are
                // case-sensitive, so NCOBJECT, NCobjectInfo, NCobjectLocation and the
                // NCobjectOption types after them each need their own key. A cast must spell the
                // type exactly, including letter case.
                case 11:
                    Write((NCOBJECT) value, writer);
                    return;

                case 12:
                    Write((NCobjectInfo) value, writer);
                    return;

                case 13:
                    Write((NCobjectLocation) value, writer);
                    return;

                case 14:
                    Write((NCobjectOption) value, writer);
                    return;

                case 15:
                    Write((NCobjectOptionCobjectTheme) value, writer);
                    return;

                // 0x10 is 16, the first label written as a two-digit hex number. The labels mix
                // hexadecimal and decimal, but the compiler reads both as plain int constants, so
                // 15 above and 0x10 here are consecutive keys. To read the sequence, convert each
                // hex label: for example, 0x1f is 31 and 0x20 is 32.
                case 0x10:
                    Write((NCobjectOptionRecipeCategory) value, writer);
                    return;

                case 0x11:
                    Write((NCobjectOptionRecipeFoodCategory) value, writer);
                    return;

                case 0x12:
                    Write((NCollectionData) value, writer);
                    return;

                case 0x13:
                    Write((NDistributeFood) value, writer);
                    return;

                // 20 is written in decimal while its neighbours 0x13 (19) and 0x15 (21) are hex.
                // Many multiples of ten, such as 30, 40 and 50, also appear in decimal. This is
                // only a difference in notation and leaves the run of keys unbroken.
                case 20:
                    Write((NExpertExpData) value, writer);
                    return;

                case 0x15:
                    Write((NFoodDistributeResult) value, writer);
                    return;

                case 0x16:
                    Write((NGacha2Info) value, writer);
                    return;

                case 0x17:
                    Write((NGachaInfo) value, writer);
                    return;

                case 0x18:
                    Write((NGuestBook) value, writer);
                    return;

                case 0x19:
                    Write((NItemData) value, writer);
                    return;

                case 0x1a:
                    Write((NItemInfo) value, writer);
                    return;

                case 0x1b:
                    Write((NLikeFoodCategoryData) value, writer);
                    return;

                case 0x1c:
                    Write((NLikeMainCategoryData) value, writer);
                    return;

                case 0x1d:
                    Write((NLikeRecipeData) value, writer);
                    return;

                case 30:
                    Write((NLikeThemeData) value, writer);
                    return;

                case 0x1f:
                    Write((NLimitInfo) value, writer);
                    return;

                case 0x20:
                    Write((NMapInfo) value, writer);
                    return;

                case 0x21:
                    Write((NMapScreenShot) value, writer);
                    return;

                case 0x22:
                    Write((NMapSize) value, writer);
                    return;

                case 0x23:
                    Write((NMaterialInfo) value, writer);
                    return;

                case 0x24:
                    Write((NMaterialQtyInfo) value, writer);
                    return;

                case 0x25:
                    Write((NObbemexGuideInfo) value, writer);
                    return;

                case 0x26:
                    Write((NPlantationInfo) value, writer);
                    return;

                case 0x27:
                    Write((NQuestData) value, writer);
                    return;

                case 40:
                    Write((NRandomUserInfo) value, writer);
                    return;

                case 0x29:
                    Write((NRankingData) value, writer);
                    return;

                case 0x2a:
                    Write((NReceiveFoodMail) value, writer);
                    return;

                case 0x2b:
                    Write((NReceiveMail) value, writer);
                    return;

                case 0x2c:
                    Write((NReceiveRecipeMail) value, writer);
                    return;

                case 0x2d:
                    Write((NRecipeCookPointData) value, writer);
                    return;

                case 0x2e:
                    Write((NRecipeInfo) value, writer);
                    return;

                case 0x2f:
                    Write((NRecipeLocationInfo) value, writer);
                    return;

                case 0x30:
                    Write((NRecipeProtection) value, writer);
                    return;

                case 0x31:
                    Write((NRewardLoginBonusItem) value, writer);
                    return;

                case 50:
                    Write((NSerialItemData) value, writer);
                    return;

                case 0x33:
                    Write((NServingFood) value, writer);
                    return;

                case 0x34:
                    Write((NSetQuestData) value, writer);
                    return;

                case 0x35:
                    Write((NSocialInfo) value, writer);
                    return;

                case 0x36:
                    Write((NSocialStateData) value, writer);
                    return;

                case 0x37:
                    Write((NSynthesisEffect) value, writer);
                    return;

                case 0x38:
                    Write((NTimeLineInfo) value, writer);
                    return;

                case 0x39:
                    Write((NToolInfo) value, writer);
                    return;

                case 0x3a:
                    Write((NTotalGoods) value, writer);
                    return;

                case 0x3b:
                    Write((NUserFoodInfo) value, writer);
                    return;

                case 60:
                    Write((NUseWaiterSkill) value, writer);
                    return;

                case 0x3d:
                    Write((NWaiterInfo) value, writer);
                    return;

                case 0x3e:
                    Write((NWaiterIntro) value, writer);
                    return;

                case 0x3f:
                    Write((NWaiterSkillInfo) value, writer);
                    return;

                case 0x40:
                    Write((NXMLVersionInfo) value, writer);
                    return;

                // 0x41 is 65, the last key of the un-prefixed run. The next label, 0x42 (66),
                // starts the request run with no unused key between them, and the same holds at
                // every boundary between runs.
                case 0x41:
                    Write((QuestStateByNew) value, writer);
                    return;

                // 0x42 is 66, the first of 184 request keys that run to 249 (0xf9). A request and
                // its like-named response are not linked by one fixed offset. Req_AcquireChef is
                // 66 and Res_AcquireChef is 250, a difference of 184, but that difference changes
                // further down, so a response key has to be found by its type name, not computed
                // from the request key.
                case 0x42:
                    Write((Req_AcquireChef) value, writer);
                    return;

                case 0x43:
                    Write((Req_AcquireGachaPoint) value, writer);
                    return;

                case 0x44:
                    Write((Req_AddBookmarkRecipe) value, writer);
                    return;

                // REQ_ALLKEEPCOBJECT is written in capitals while its neighbours use Req_. The
                // request run mixes both spellings, and each label repeats the type name exactly
                // as declared. A case-sensitive search for Req_ therefore misses keys such as 69
                // here, 71, 89 and 117, which all belong to REQ_ names.
                case 0x45:
                    Write((REQ_ALLKEEPCOBJECT) value, writer);
                    return;

                case 70:
                    Write((Req_AllRewardChallenge) value, writer);
                    return;

                // REQ_BUYCOBJECT is 71 and RES_BUYCOBJECT is 256 (0x100), a difference of 185.
                // That is one more than the 184 between the AcquireChef pair. The step comes from
                // Res_AllRewardExam at 255, which sits in the response run with no request of that
                // name anywhere in this switch.
                case 0x47:
                    Write((REQ_BUYCOBJECT) value, writer);
                    return;

                case 0x48:
                    Write((Req_BuyMapSlot) value, writer);
                    return;

                case 0x49:
                    Write((Req_BuyPiyopiCobject) value, writer);
                    return;

                case 0x4a:
                    Write((Req_BuyRecipe) value, writer);
                    return;

                case 0x4b:
                    Write((Req_BuyShopItem) value, writer);
                    return;

                case 0x4c:
                    Write((Req_BuySocialSlot) value, writer);
                    return;

                case 0x4d:
                    Write((Req_BuyWaiter) value, writer);
                    return;

                case 0x4e:
                    Write((Req_CalculationFoodInSleepMode) value, writer);
                    return;

                case 0x4f:
                    Write((Req_ChangePassword) value, writer);
                    return;

                case 80:
                    Write((Req_ChangeScript) value, writer);
                    return;

                case 0x51:
                    Write((Req_CharacterInfoList) value, writer);
                    return;

                case 0x52:
                    Write((Req_ChargeCookPointAndVitalByBathTicket) value, writer);
                    return;

                case 0x53:
                    Write((Req_ChargeCookPointByDrink) value, writer);
                    return;

                case 0x54:
                    Write((Req_ChargeVitalByMealTicket) value, writer);
                    return;

                // Req_CheckReceipt is 85 (0x55) and Res_CheckReceipt is 270, a difference of 185,
                // the same as the BUYCOBJECT pair. Both runs advance by exactly 14 labels between
                // those two pairs, so the difference holds.
                case 0x55:
                    Write((Req_CheckReceipt) value, writer);
                    return;

                case 0x56:
                    Write((Req_CheckScript) value, writer);
                    return;

                case 0x57:
                    Write((Req_DecreaseReputationPoint) value, writer);
                    return;

                case 0x58:
                    Write((Req_DeliveryEvent) value, writer);
                    return;

                case 0x59:
                    Write((REQ_DISPOSECOBJECT) value, writer);
                    return;

                case 90:
                    Write((Req_DisposeFood) value, writer);
                    return;

                case 0x5b:
                    Write((Req_DisposeRestaurantChef) value, writer);
                    return;

                case 0x5c:
                    Write((Req_DisposeWaiter) value, writer);
                    return;

                case 0x5d:
                    Write((Req_DistributeFood) value, writer);
                    return;

                case 0x5e:
                    Write((Req_DistributionAPI) value, writer);
                    return;

                case 0x5f:
                    Write((Req_DoCooking) value, writer);
                    return;

                case 0x60:
                    Write((Req_EattingFoodBySocial) value, writer);
                    return;

                case 0x61:
                    Write((Req_EattingFoodStick) value, writer);
                    return;

                case 0x62:
                    Write((Req_ExpandMap) value, writer);
                    return;

                case 0x63:
                    Write((Req_ExpandRecipeStoreSlot) value, writer);
                    return;

                case 100:
                    Write((Req_ExpandWaiterSlot) value, writer);
                    return;

                // Req_ExternalRewardAPI at 101 (0x65) has no Res_ExternalRewardAPI label, so the
                // request-to-response difference drops by one. Req_FilterPlayerName at 102 (0x66)
                // and Res_FilterPlayerName at 286 (0x11e) differ by 184 again.
                case 0x65:
                    Write((Req_ExternalRewardAPI) value, writer);
                    return;

                case 0x66:
                    Write((Req_FilterPlayerName) value, writer);
                    return;

                case 0x67:
                    Write((Req_FinishEat) value, writer);
                    return;

                case 0x68:
                    Write((Req_GetAbleBuyFishingTool) value, writer);
                    return;

                case 0x69:
                    Write((Req_GetAllCobjectOptionEffectList) value, writer);
                    return;

                case 0x6a:
                    Write((Req_GetBookmarkRecipeList) value, writer);
                    return;

                case 0x6b:
                    Write((Req_GetChallengeBoardInfo) value, writer);
                    return;

                case 0x6c:
                    Write((Req_GetChallengeBoardList) value, writer);
                    return;

                case 0x6d:
                    Write((Req_GetChallengeClearCountRewardList) value, writer);
                    return;

                case 110:
                    Write((Req_GetChallengeList) value, writer);
                    return;

                case 0x6f:
                    Write((Req_GetChargeTime) value, writer);
                    return;

                case 0x70:
                    Write((Req_GetChefList) value, writer);
                    return;

                case 0x71:
                    Write((Req_GetCollection) value, writer);
                    return;

                case 0x72:
                    Write((Req_GetCollectionSlotRward) value, writer);
                    return;

                case 0x73:
                    Write((Req_GetCompleteChallengeList) value, writer);
                    return;

                case 0x74:
                    Write((Req_GetDetailChallenge) value, writer);
                    return;

                case 0x75:
                    Write((REQ_GETDISPOSELIST) value, writer);
                    return;

                case 0x76:
                    Write((Req_GetExpertExpList) value, writer);
                    return;

                case 0x77:
                    Write((Req_GetFeverPoint) value, writer);
                    return;

                case 120:
                    Write((Req_GetFoodList) value, writer);
                    return;

                case 0x79:
                    Write((Req_GetGacha2List) value, writer);
                    return;

                case 0x7a:
                    Write((Req_GetGachaList) value, writer);
                    return;

                case 0x7b:
                    Write((Req_GetGachaVersion) value, writer);
                    return;

                case 0x7c:
                    Write((Req_GetHelpFriendChallengeList) value, writer);
                    return;

                case 0x7d:
                    Write((REQ_GETINVENTORYLIST) value, writer);
                    return;

                case 0x7e:
                    Write((Req_GetItemCountList) value, writer);
                    return;

                case 0x7f:
                    Write((Req_GetLimitList) value, writer);
                    return;

                case 0x80:
                    Write((Req_GetLoginBonusList) value, writer);
                    return;

                case 0x81:
                    Write((Req_GetMailboxList) value, writer);
                    return;

                case 130:
                    Write((Req_GetMailStatus) value, writer);
                    return;

                case 0x83:
                    Write((Req_GetMapScreenShot) value, writer);
                    return;

                case 0x84:
                    Write((Req_GetMaterialList) value, writer);
                    return;

                case 0x85:
                    Write((Req_GetPlantationList) value, writer);
                    return;

                case 0x86:
                    Write((Req_GetPlayerName) value, writer);
                    return;

                case 0x87:
                    Write((Req_GetPremiumRemainedTime) value, writer);
                    return;

                case 0x88:
                    Write((Req_GetQuestCompleteList) value, writer);
                    return;

                case 0x89:
                    Write((Req_GetQuestList) value, writer);
                    return;

                case 0x8a:
                    Write((Req_GetRandomUserList) value, writer);
                    return;

                case 0x8b:
                    Write((Req_GetRankingDetail) value, writer);
                    return;

                case 140:
                    Write((Req_GetRankingList) value, writer);
                    return;

                case 0x8d:
                    Write((Req_GetRankingReward) value, writer);
                    return;

                case 0x8e:
                    Write((Req_GetRecipeCookPointList) value, writer);
                    return;

                case 0x8f:
                    Write((Req_GetRecipeList) value, writer);
                    return;

                case 0x90:
                    Write((Req_GetRewardChallengeClearCount) value, writer);
                    return;

                case 0x91:
                    Write((Req_GetRewardQuest) value, writer);
                    return;

                case 0x92:
                    Write((Req_GetRubyInfo) value, writer);
                    return;

                case 0x93:
                    Write((Req_GetSocialList) value, writer);
                    return;

                case 0x94:
                    Write((Req_GetSocialSlotReward) value, writer);
                    return;

                case 0x95:
                    Write((Req_GetSocialUserDisposeList) value, writer);
                    return;

                case 150:
                    Write((Req_GetSynthesisEffectList) value, writer);
                    return;

                case 0x97:
                    Write((Req_GetTeacherReward) value, writer);
                    return;

                case 0x98:
                    Write((Req_GetTimeLineList) value, writer);
                    return;

                case 0x99:
                    Write((Req_GetToolList) value, writer);
                    return;

                case 0x9a:
                    Write((Req_GetTwitterInfo) value, writer);
                    return;

                case 0x9b:
                    Write((Req_GetValidDistributeOnFoodList) value, writer);
                    return;

                case 0x9c:
                    Write((Req_GetWaiterIntroList) value, writer);
                    return;

                case 0x9d:
                    Write((Req_GiveFoodWaiter) value, writer);
                    return;

                case 0x9e:
                    Write((Req_HeatUpFood) value, writer);
                    return;

                case 0x9f:
                    Write((Req_HelpFriendChallenge) value, writer);
                    return;

                case 160:
                    Write((Req_ImmediatelyCompleteCooking) value, writer);
                    return;

                case 0xa1:
                    Write((Req_ImmediatelyCompleteQuest) value, writer);
                    return;

                case 0xa2:
                    Write((REQ_KEEPCOBJECT) value, writer);
                    return;

                case 0xa3:
                    Write((Req_KeepWaiter) value, writer);
                    return;

                case 0xa4:
                    Write((Req_LikeSocial) value, writer);
                    return;

                case 0xa5:
                    Write((Req_LoadMap) value, writer);
                    return;

                case 0xa6:
                    Write((REQ_LOADPLAYER_DATA) value, writer);
                    return;

                case 0xa7:
                    Write((REQ_LOADTOWN_DATA) value, writer);
                    return;

                // REQ_LOGIN is 168 (0xa8) and RES_LOGIN is 352 (0x160), a difference of 184. The
                // decimal label 170 two sections below is simply the integer after 0xa9, which is
                // 169.
                case 0xa8:
                    Write((REQ_LOGIN) value, writer);
                    return;

                case 0xa9:
                    Write((REQ_MOVECOBJECT) value, writer);
                    return;

                case 170:
                    Write((REQ_MULTIDISPOSECOBJECT) value, writer);
                    return;

                // Req_NikuzumeGuide at 171 (0xab) and Req_NikuzumeGuideDownloadApp at 172 have no
                // like-named responses in this switch. The response run instead has
                // Res_ObbemexGuide at 355 and Res_ObbemexGuideDownloadApp at 356, so matching by
                // name and matching by position give different answers here. The next pair,
                // Req_NoLoginTransferPhone at 173 and its response at 357, differs by 184.
                case 0xab:
                    Write((Req_NikuzumeGuide) value, writer);
                    return;

                case 0xac:
                    Write((Req_NikuzumeGuideDownloadApp) value, writer);
                    return;

                case 0xad:
                    Write((Req_NoLoginTransferPhone) value, writer);
                    return;

                case 0xae:
                    Write((Req_Notice) value, writer);
                    return;

                case 0xaf:
                    Write((Req_PeroriQuest) value, writer);
                    return;

                case 0xb0:
                    Write((Req_RefreshServerSetting) value, writer);
                    return;

                case 0xb1:
                    Write((Req_RegisterChallengeBoard) value, writer);
                    return;

                case 0xb2:
                    Write((Req_ResetChef) value, writer);
                    return;

                case 0xb3:
                    Write((Req_ResetWaiterFoodCount) value, writer);
                    return;

                case 180:
                    Write((Req_ResetWaiterIntroList) value, writer);
                    return;

                case 0xb5:
                    Write((Req_RewardChallenge) value, writer);
                    return;

                case 0xb6:
                    Write((Req_RunChefFeverTime) value, writer);
                    return;

                case 0xb7:
                    Write((Req_SaleWaiter) value, writer);
                    return;

                case 0xb8:
                    Write((Req_SaveMap) value, writer);
                    return;

                case 0xb9:
                    Write((Req_SaveBribevelInfo) value, writer);
                    return;

                case 0xba:
                    Write((Req_SaveTutorial) value, writer);
                    return;

                case 0xbb:
                    Write((REQ_SELLCOBJECT) value, writer);
                    return;

                case 0xbc:
                    Write((Req_ServingFood) value, writer);
                    return;

                case 0xbd:
                    Write((Req_SetAllKick) value, writer);
                    return;

                case 190:
                    Write((Req_SetBuyTool) value, writer);
                    return;

                case 0xbf:
                    Write((Req_SetFoodMailOpen) value, writer);
                    return;

                case 0xc0:
                    Write((Req_SetFoodMailOpenAll) value, writer);
                    return;

                // Req_SetGacha2OneOpen (193, 0xc1) and Req_SetGacha2TenOpen (194, 0xc2) are two
                // request keys, while the response run has a single Res_SetGacha2Open at 377
                // (0x179). After this point, Req_SetGachaOpen at 195 and Res_SetGachaOpen at 378
                // differ by 183.
                case 0xc1:
                    Write((Req_SetGacha2OneOpen) value, writer);
                    return;

                case 0xc2:
                    Write((Req_SetGacha2TenOpen) value, writer);
                    return;

                case 0xc3:
                    Write((Req_SetGachaOpen) value, writer);
                    return;

                case 0xc4:
                    Write((Req_SetMailDelete) value, writer);
                    return;

                case 0xc5:
                    Write((Req_SetMailDeleteAll) value, writer);
                    return;

                case 0xc6:
                    Write((Req_SetMailOpen) value, writer);
                    return;

                case 0xc7:
                    Write((Req_SetMailOpenAll) value, writer);
                    return;

                case 200:
                    Write((Req_SetMaxMaterialInventoryUpgrade) value, writer);
                    return;

                case 0xc9:
                    Write((Req_SetOpenPlantation) value, writer);
                    return;

                case 0xca:
                    Write((Req_SetPlantingBegin) value, writer);
                    return;

                case 0xcb:
                    Write((Req_SetPlantingImmediatelyComplete) value, writer);
                    return;

                case 0xcc:
                    Write((Req_SetPlantingReward) value, writer);
                    return;

                case 0xcd:
                    Write((Req_SetPlantingRewardCheck) value, writer);
                    return;

                case 0xce:
                    Write((Req_SetProtectionRecipe) value, writer);
                    return;

                case 0xcf:
                    Write((Req_SetPushNotification) value, writer);
                    return;

                case 0xd0:
                    Write((Req_SetRecipeMailOpen) value, writer);
                    return;

                case 0xd1:
                    Write((Req_SetRecipeMailOpenAll) value, writer);
                    return;

                case 210:
                    Write((Req_SetSaleMaterial) value, writer);
                    return;

                case 0xd3:
                    Write((Req_SetSynthesisRecipeCreate) value, writer);
                    return;

                case 0xd4:
                    Write((Req_SetSynthesisRecipeLevelUp) value, writer);
                    return;

                case 0xd5:
                    Write((Req_SetSynthesisRecipeUpgrade) value, writer);
                    return;

                // Req_SNSQuest is 214 (0xd6) and Res_SNSQuest is 397 (0x18d), still a difference
                // of 183. Every Set request between the Gacha pair and this one has a like-named
                // response in the same order.
                case 0xd6:
                    Write((Req_SNSQuest) value, writer);
                    return;

                case 0xd7:
                    Write((Req_StartChallenge) value, writer);
                    return;

                case 0xd8:
                    Write((Req_StrokeChef) value, writer);
                    return;

                case 0xd9:
                    Write((Req_StrokeStick) value, writer);
                    return;

                case 0xda:
                    Write((Req_SupplyItemBySerialCode) value, writer);
                    return;

                case 0xdb:
                    Write((Req_TermsOfServiceConfirm) value, writer);
                    return;

                case 220:
                    Write((Req_ThrowFood) value, writer);
                    return;

                case 0xdd:
                    Write((Req_TransferPhone) value, writer);
                    return;

                case 0xde:
                    Write((Req_TreateChallengeEvent) value, writer);
                    return;

                case 0xdf:
                    Write((Req_TreatHunter) value, writer);
                    return;

                // Req_Tutorial1 at 224 (0xe0) begins fourteen tutorial request keys that end with
                // Req_Tutorial9 at 237 (0xed). The labels run Tutorial1, Tutorial11_1 to
                // Tutorial11_3, Tutorial12, Tutorial13, then Tutorial2 to Tutorial9, so key order
                // does not follow the numbers in the names. Only Req_Tutorial13 at 229 has a
                // like-named response, Res_Tutorial13 at 407.
                case 0xe0:
                    Write((Req_Tutorial1) value, writer);
                    return;

                case 0xe1:
                    Write((Req_Tutorial11_1) value, writer);
                    return;

                case 0xe2:
                    Write((Req_Tutorial11_2) value, writer);
                    return;

                case 0xe3:
                    Write((Req_Tutorial11_3) value, writer);
                    return;

                case 0xe4:
                    Write((Req_Tutorial12) value, writer);
                    return;

                case 0xe5:
                    Write((Req_Tutorial13) value, writer);
                    return;

                case 230:
                    Write((Req_Tutorial2) value, writer);
                    return;

                case 0xe7:
                    Write((Req_Tutorial3) value, writer);
                    return;

                case 0xe8:
                    Write((Req_Tutorial4) value, writer);
                    return;

                case 0xe9:
                    Write((Req_Tutorial5) value, writer);
                    return;

                case 0xea:
                    Write((Req_Tutorial6) value, writer);
                    return;

                case 0xeb:
                    Write((Req_Tutorial7) value, writer);
                    return;

                case 0xec:
                    Write((Req_Tutorial8) value, writer);
                    return;

                case 0xed:
                    Write((Req_Tutorial9) value, writer);
                    return;

                // Req_UpdateGameOption is 238 (0xee) and Res_UpdateGameOption is 408 (0x198), a
                // difference of 170. The thirteen tutorial requests with no response lowered it
                // from the 183 seen at the Gacha and SNSQuest pairs.
                case 0xee:
                    Write((Req_UpdateGameOption) value, writer);
                    return;

                case 0xef:
                    Write((Req_UpdatePlayerName) value, writer);
                    return;

                case 240:
                    Write((Req_UpdateRecipeLocation) value, writer);
                    return;

                case 0xf1:
                    Write((Req_UpdateSocialState) value, writer);
                    return;

                case 0xf2:
                    Write((Req_UpdateWaiterName) value, writer);
                    return;

                case 0xf3:
                    Write((Req_ValidateUser) value, writer);
                    return;

                // Req_VisitSequenceSocial at 244 and Req_VisitSocialByFriendCode at 246 sit on
                // either side of Req_VisitSocial at 245. Only the middle one has a like-named
                // response, Res_VisitSocial at 414, a difference of 169.
                case 0xf4:
                    Write((Req_VisitSequenceSocial) value, writer);
                    return;

                case 0xf5:
                    Write((Req_VisitSocial) value, writer);
                    return;

                case 0xf6:
                    Write((Req_VisitSocialByFriendCode) value, writer);
                    return;

                case 0xf7:
                    Write((Req_WaiterList) value, writer);
                    return;

                case 0xf8:
                    Write((Req_WriteUserComment) value, writer);
                    return;

                // Req_XMLVersion at 249 (0xf9) is the last request key. Res_XMLVersion at 417
                // differs from it by 168, which is sixteen less than the 184 at the start of the
                // two runs, so no single offset works across them.
                case 0xf9:
                    Write((Req_XMLVersion) value, writer);
                    return;

                // 250 (0xfa) opens the response run, which has 168 keys and ends at 417 (0x1a1).
                // The request run has 184 keys, sixteen more, so the two runs cannot be matched
                // one to one by position.
                case 250:
                    Write((Res_AcquireChef) value, writer);
                    return;

                case 0xfb:
                    Write((Res_AcquireGachaPoint) value, writer);
                    return;

                case 0xfc:
                    Write((Res_AddBookmarkRecipe) value, writer);
                    return;

                case 0xfd:
                    Write((RES_ALLKEEPCOBJECT) value, writer);
                    return;

                case 0xfe:
                    Write((Res_AllRewardChallenge) value, writer);
                    return;

                // Res_AllRewardExam at 255 (0xff) is a response key with no Req_AllRewardExam
                // label in this switch. It sits between Res_AllRewardChallenge at 254 and
                // RES_BUYCOBJECT at 256.
                case 0xff:
                    Write((Res_AllRewardExam) value, writer);
                    return;

                // 0x100 is 256, the first key that does not fit in one byte. The key parameter is
                // an int, so the labels continue past this point in the same way up to 421.
                case 0x100:
                    Write((RES_BUYCOBJECT) value, writer);
                    return;

                case 0x101:
                    Write((Res_BuyMapSlot) value, writer);
                    return;

                case 0x102:
                    Write((Res_BuyPiyopiCobject) value, writer);
                    return;

                case 0x103:
                    Write((Res_BuyRecipe) value, writer);
                    return;

                case 260:
                    Write((Res_BuyShopItem) value, writer);
                    return;

                case 0x105:
                    Write((Res_BuySocialSlot) value, writer);
                    return;

                case 0x106:
                    Write((Res_BuyWaiter) value, writer);
                    return;

                case 0x107:
                    Write((Res_CalculationFoodInSleepMode) value, writer);
                    return;

                case 0x108:
                    Write((Res_ChangePassword) value, writer);
                    return;

                case 0x109:
                    Write((Res_ChangeScript) value, writer);
                    return;

                case 0x10a:
                    Write((Res_CharacterInfoList) value, writer);
                    return;

                case 0x10b:
                    Write((Res_ChargeCookPointAndVitalByBathTicket) value, writer);
                    return;

                case 0x10c:
                    Write((Res_ChargeCookPointByDrink) value, writer);
                    return;

                case 0x10d:
                    Write((Res_ChargeVitalByMealTicket) value, writer);
                    return;

                case 270:
                    Write((Res_CheckReceipt) value, writer);
                    return;

                case 0x10f:
                    Write((Res_CheckScript) value, writer);
                    return;

                case 0x110:
                    Write((Res_DecreaseReputationPoint) value, writer);
                    return;

                case 0x111:
                    Write((Res_DeliveryEvent) value, writer);
                    return;

                case 0x112:
                    Write((RES_DISPOSECOBJECT) value, writer);
                    return;

                case 0x113:
                    Write((Res_DisposeFood) value, writer);
                    return;

                case 0x114:
                    Write((Res_DisposeRestaurantChef) value, writer);
                    return;

                case 0x115:
                    Write((Res_DisposeWaiter) value, writer);
                    return;

                case 0x116:
                    Write((Res_DistributeFood) value, writer);
                    return;

                case 0x117:
                    Write((Res_DistributionAPI) value, writer);
                    return;

                case 280:
                    Write((Res_DoCooking) value, writer);
                    return;

                case 0x119:
                    Write((Res_EattingFoodBySocial) value, writer);
                    return;

                case 0x11a:
                    Write((Res_EattingFoodStick) value, writer);
                    return;

                case 0x11b:
                    Write((Res_ExpandMap) value, writer);
                    return;

                case 0x11c:
                    Write((Res_ExpandRecipeStoreSlot) value, writer);
                    return;

                case 0x11d:
                    Write((Res_ExpandWaiterSlot) value, writer);
                    return;

                case 0x11e:
                    Write((Res_FilterPlayerName) value, writer);
                    return;

                case 0x11f:
                    Write((Res_FinishEat) value, writer);
                    return;

                case 0x120:
                    Write((Res_GetAbleBuyFishingTool) value, writer);
                    return;

                case 0x121:
                    Write((Res_GetAllCobjectOptionEffectList) value, writer);
                    return;

                // 0x122 is 290, written in hex even though the nearby 280 and 300 are decimal.
                // Whether a label is written in hex or decimal makes no difference to its value.
                case 0x122:
                    Write((Res_GetBookmarkRecipeList) value, writer);
                    return;

                case 0x123:
                    Write((Res_GetChallengeBoardInfo) value, writer);
                    return;

                case 0x124:
                    Write((Res_GetChallengeBoardList) value, writer);
                    return;

                case 0x125:
                    Write((Res_GetChallengeClearCountRewardList) value, writer);
                    return;

                case 0x126:
                    Write((Res_GetChallengeList) value, writer);
                    return;

                case 0x127:
                    Write((Res_GetChargeTime) value, writer);
                    return;

                case 0x128:
                    Write((Res_GetChefList) value, writer);
                    return;

                case 0x129:
                    Write((Res_GetCollection) value, writer);
                    return;

                case 0x12a:
                    Write((Res_GetCollectionSlotRward) value, writer);
                    return;

                case 0x12b:
                    Write((Res_GetCompleteChallengeList) value, writer);
                    return;

                case 300:
                    Write((Res_GetDetailChallenge) value, writer);
                    return;

                case 0x12d:
                    Write((RES_GETDISPOSELIST) value, writer);
                    return;

                case 0x12e:
                    Write((Res_GetExpertExpList) value, writer);
                    return;

                case 0x12f:
                    Write((Res_GetFeverPoint) value, writer);
                    return;

                case 0x130:
                    Write((Res_GetFoodList) value, writer);
                    return;

                case 0x131:
                    Write((Res_GetGacha2List) value, writer);
                    return;

                case 0x132:
                    Write((Res_GetGachaList) value, writer);
                    return;

                case 0x133:
                    Write((Res_GetGachaVersion) value, writer);
                    return;

                case 0x134:
                    Write((Res_GetHelpFriendChallengeList) value, writer);
                    return;

                case 0x135:
                    Write((RES_GETINVENTORYLIST) value, writer);
                    return;

                case 310:
                    Write((Res_GetItemCountList) value, writer);
                    return;

                case 0x137:
                    Write((Res_GetLimitList) value, writer);
                    return;

                case 0x138:
                    Write((Res_GetLoginBonusList) value, writer);
                    return;

                case 0x139:
                    Write((Res_GetMailboxList) value, writer);
                    return;

                case 0x13a:
                    Write((Res_GetMailStatus) value, writer);
                    return;

                case 0x13b:
                    Write((Res_GetMapScreenShot) value, writer);
                    return;

                case 0x13c:
                    Write((Res_GetMaterialList) value, writer);
                    return;

                case 0x13d:
                    Write((Res_GetPlantationList) value, writer);
                    return;

                case 0x13e:
                    Write((Res_GetPlayerName) value, writer);
                    return;

                case 0x13f:
                    Write((Res_GetPremiumRemainedTime) value, writer);
                    return;

                case 320:
                    Write((Res_GetQuestCompleteList) value, writer);
                    return;

                case 0x141:
                    Write((Res_GetQuestList) value, writer);
                    return;

                case 0x142:
                    Write((Res_GetRandomUserList) value, writer);
                    return;

                case 0x143:
                    Write((Res_GetRankingDetail) value, writer);
                    return;

                case 0x144:
                    Write((Res_GetRankingList) value, writer);
                    return;

                case 0x145:
                    Write((Res_GetRankingReward) value, writer);
                    return;

                case 0x146:
                    Write((Res_GetRecipeCookPointList) value, writer);
                    return;

                case 0x147:
                    Write((Res_GetRecipeList) value, writer);
                    return;

                case 0x148:
                    Write((Res_GetRewardChallengeClearCount) value, writer);
                    return;

                case 0x149:
                    Write((Res_GetRewardQuest) value, writer);
                    return;

                case 330:
                    Write((Res_GetRubyInfo) value, writer);
                    return;

                case 0x14b:
                    Write((Res_GetSocialList) value, writer);
                    return;

                case 0x14c:
                    Write((Res_GetSocialSlotReward) value, writer);
                    return;

                case 0x14d:
                    Write((Res_GetSocialUserDisposeList) value, writer);
                    return;

                case 0x14e:
                    Write((Res_GetSynthesisEffectList) value, writer);
                    return;

                case 0x14f:
                    Write((Res_GetTeacherReward) value, writer);
                    return;

                case 0x150:
                    Write((Res_GetTimeLineList) value, writer);
                    return;

                case 0x151:
                    Write((Res_GetToolList) value, writer);
                    return;

                case 0x152:
                    Write((Res_GetTwitterInfo) value, writer);
                    return;

                case 0x153:
                    Write((Res_GetValidDistributeOnFoodList) value, writer);
                    return;

                case 340:
                    Write((Res_GetWaiterIntroList) value, writer);
                    return;

                case 0x155:
                    Write((Res_GiveFoodWaiter) value, writer);
                    return;

                case 0x156:
                    Write((Res_HeatUpFood) value, writer);
                    return;

                case 0x157:
                    Write((Res_HelpFriendChallenge) value, writer);
                    return;

                case 0x158:
                    Write((Res_ImmediatelyCompleteCooking) value, writer);
                    return;

                case 0x159:
                    Write((Res_ImmediatelyCompleteQuest) value, writer);
                    return;

                case 0x15a:
                    Write((RES_KEEPCOBJECT) value, writer);
                    return;

                case 0x15b:
                    Write((Res_KeepWaiter) value, writer);
                    return;

                case 0x15c:
                    Write((Res_LikeSocial) value, writer);
                    return;

                case 0x15d:
                    Write((Res_LoadMap) value, writer);
                    return;

                // The decimal 350 here is RES_LOADPLAYER_DATA. The capitalised REQ_ and RES_ names
                // pair up the same way as the others: REQ_LOADPLAYER_DATA at 166 (0xa6) gives a
                // difference of 184.
                case 350:
                    Write((RES_LOADPLAYER_DATA) value, writer);
                    return;

                case 0x15f:
                    Write((RES_LOADTOWN_DATA) value, writer);
                    return;

                case 0x160:
                    Write((RES_LOGIN) value, writer);
                    return;

                case 0x161:
                    Write((RES_MOVECOBJECT) value, writer);
                    return;

                case 0x162:
                    Write((RES_MULTIDISPOSECOBJECT) value, writer);
                    return;

                // Res_ObbemexGuide at 355 (0x163) and the DownloadApp response at 356 are the
                // response keys at the same positions as Req_NikuzumeGuide and its DownloadApp
                // request at 171 and 172. Their names differ, so looking up a response by the
                // request's name finds no label here.
                case 0x163:
                    Write((Res_ObbemexGuide) value, writer);
                    return;

                case 0x164:
                    Write((Res_ObbemexGuideDownloadApp) value, writer);
                    return;

                case 0x165:
                    Write((Res_NoLoginTransferPhone) value, writer);
                    return;

                case 0x166:
                    Write((Res_Notice) value, writer);
                    return;

                case 0x167:
                    Write((Res_PeroriQuest) value, writer);
                    return;

                case 360:
                    Write((Res_RefreshServerSetting) value, writer);
                    return;

                case 0x169:
                    Write((Res_RegisterChallengeBoard) value, writer);
                    return;

                case 0x16a:
                    Write((Res_ResetChef) value, writer);
                    return;

                case 0x16b:
                    Write((Res_ResetWaiterFoodCount) value, writer);
                    return;

                case 0x16c:
                    Write((Res_ResetWaiterIntroList) value, writer);
                    return;

                case 0x16d:
                    Write((Res_RewardChallenge) value, writer);
                    return;

                case 0x16e:
                    Write((Res_RunChefFeverTime) value, writer);
                    return;

                case 0x16f:
                    Write((Res_SaleWaiter) value, writer);
                    return;

                case 0x170:
                    Write((Res_SaveMap) value, writer);
                    return;

                case 0x171:
                    Write((Res_SaveBribevelInfo) value, writer);
                    return;

                case 370:
                    Write((Res_SaveTutorial) value, writer);
                    return;

                case 0x173:
                    Write((RES_SELLCOBJECT) value, writer);
                    return;

                case 0x174:
                    Write((Res_ServingFood) value, writer);
                    return;

                case 0x175:
                    Write((Res_SetAllKick) value, writer);
                    return;

                case 0x176:
                    Write((Res_SetBuyTool) value, writer);
                    return;

                case 0x177:
                    Write((Res_SetFoodMailOpen) value, writer);
                    return;

                case 0x178:
                    Write((Res_SetFoodMailOpenAll) value, writer);
                    return;

                case 0x179:
                    Write((Res_SetGacha2Open) value, writer);
                    return;

                case 0x17a:
                    Write((Res_SetGachaOpen) value, writer);
                    return;

                case 0x17b:
                    Write((Res_SetMailDelete) value, writer);
                    return;

                case 380:
                    Write((Res_SetMailDeleteAll) value, writer);
                    return;

                case 0x17d:
                    Write((Res_SetMailOpen) value, writer);
                    return;

                case 0x17e:
                    Write((Res_SetMailOpenAll) value, writer);
                    return;

                case 0x17f:
                    Write((Res_SetMaxMaterialInventoryUpgrade) value, writer);
                    return;

                case 0x180:
                    Write((Res_SetOpenPlantation) value, writer);
                    return;

                case 0x181:
                    Write((Res_SetPlantingBegin) value, writer);
                    return;

                case 0x182:
                    Write((Res_SetPlantingImmediatelyComplete) value, writer);
                    return;

                case 0x183:
                    Write((Res_SetPlantingReward) value, writer);
                    return;

                case 0x184:
                    Write((Res_SetPlantingRewardCheck) value, writer);
                    return;

                case 0x185:
                    Write((Res_SetProtectionRecipe) value, writer);
                    return;

                case 390:
                    Write((Res_SetPushNotification) value, writer);
                    return;

                case 0x187:
                    Write((Res_SetRecipeMailOpen) value, writer);
                    return;

                case 0x188:
                    Write((Res_SetRecipeMailOpenAll) value, writer);
                    return;

                case 0x189:
                    Write((Res_SetSaleMaterial) value, writer);
                    return;

                case 0x18a:
                    Write((Res_SetSynthesisRecipeCreate) value, writer);
                    return;

                case 0x18b:
                    Write((Res_SetSynthesisRecipeLevelUp) value, writer);
                    return;

                case 0x18c:
                    Write((Res_SetSynthesisRecipeUpgrade) value, writer);
                    return;

                case 0x18d:
                    Write((Res_SNSQuest) value, writer);
                    return;

                case 0x18e:
                    Write((Res_StartChallenge) value, writer);
                    return;

                case 0x18f:
                    Write((Res_StrokeChef) value, writer);
                    return;

                case 400:
                    Write((Res_StrokeStick) value, writer);
                    return;

                case 0x191:
                    Write((Res_SupplyItemBySerialCode) value, writer);
                    return;

                case 0x192:
                    Write((Res_TermsOfServiceConfirm) value, writer);
                    return;

                case 0x193:
                    Write((Res_ThrowFood) value, writer);
                    return;

                case 0x194:
                    Write((Res_TransferPhone) value, writer);
                    return;

                case 0x195:
                    Write((Res_TreateChallengeEvent) value, writer);
                    return;

                case 0x196:
                    Write((Res_TreatHunter) value, writer);
                    return;

                // Res_Tutorial13 at 407 (0x197) is the only tutorial response key, and it matches
                // Req_Tutorial13 at 229 by name. Res_UpdateGameOption follows at 408 with no gap.
                case 0x197:
                    Write((Res_Tutorial13) value, writer);
                    return;

                case 0x198:
                    Write((Res_UpdateGameOption) value, writer);
                    return;

                case 0x199:
                    Write((Res_UpdatePlayerName) value, writer);
                    return;

                case 410:
                    Write((Res_UpdateRecipeLocation) value, writer);
                    return;

                case 0x19b:
                    Write((Res_UpdateSocialState) value, writer);
                    return;

                case 0x19c:
                    Write((Res_UpdateWaiterName) value, writer);
                    return;

                case 0x19d:
                    Write((Res_ValidateUser) value, writer);
                    return;

                case 0x19e:
                    Write((Res_VisitSocial) value, writer);
                    return;

                case 0x19f:
                    Write((Res_WaiterList) value, writer);
                    return;

                case 0x1a0:
                    Write((Res_WriteUserComment) value, writer);
                    return;

                // Res_XMLVersion at 417 (0x1a1) is the last response key, and its request
                // counterpart is 249.
                case 0x1a1:
                    Write((Res_XMLVersion) value, writer);
                    return;

                // 0x1a2 is 418, the first of four trailing keys for ResponseRewardData,
                // TenGachaNReward, TRankingData and TRankingDetailData. These types carry neither
                // prefix, so un-prefixed types appear after the response run as well as in keys 0
                // to 65.
                case 0x1a2:
                    Write((ResponseRewardData) value, writer);
                    return;

                case 0x1a3:
                    Write((TenGachaNReward) value, writer);
                    return;

                case 420:
                    Write((TRankingData) value, writer);
                    return;

                // 0x1a5 is 421, the highest label, giving 422 keys from 0 to 421 with none
                // skipped. This section returns like all the others. Any key of 422 or above
                // reaches the end of the switch, and the method writes nothing.
                case 0x1a5:
                    Write((TRankingDetailData) value, writer);
                    return;
            }
        }
    }
}
