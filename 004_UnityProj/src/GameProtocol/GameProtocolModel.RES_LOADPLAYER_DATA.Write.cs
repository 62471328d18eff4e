/*
 * Serializes a RES_LOADPLAYER_DATA response into protobuf wire format through protobuf-net's
 * ProtoWriter, as one partial piece of the GameProtocolModel type model. The single Write method
 * emits fields numbered 1 to 64, with 46 not among them, in ascending field-number order. Scalar
 * values are written unconditionally, while strings and lists are skipped when null. Each list
 * element becomes its own length-delimited field, and its body comes from the Write overload for
 * that element's type. One SubItemToken is reused across all nested elements, so each StartSubItem
 * must be closed by its EndSubItem before the next one opens. Any extension data stored on the
 * object is appended after every known field.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes every field of data to writer in a single forward pass and returns nothing. The
    /// caller supplies the writer and handles any framing around this message. data must not be
    /// null, because the first step calls GetType on it, which throws NullReferenceException for a
    /// null reference.
    /// </summary>
    private static void Write(GameProtocol.RES_LOADPLAYER_DATA data, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact RES_LOADPLAYER_DATA type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw before any byte is written, since the steps below handle
        // only the fields declared here. The same line then reads Result into a local for field 1.
        if(((object)data).GetType() != (object)typeof(GameProtocol.RES_LOADPLAYER_DATA)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.RES_LOADPLAYER_DATA), ((object)data).GetType()); }int num = data.Result;
        // Each scalar is a header followed by its value. The header is the varint of (field << 3)
        // | wire type, so Result at field 1 gets tag 8, and a Result of 300 encodes as bytes 08 AC
        // 02. Zero values are still written, so these fields always appear in the output.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num, writer);int num2 = data.ProtocolSeq;
        // ProtocolSeq is a plain int32 varint, not zigzag. A negative value is sign-extended to 64
        // bits and takes ten bytes on the wire, while values from 0 to 127 take a single byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num2, writer);string text = data.Name;
        // A null Name leaves field 3 out entirely, header included. A decoder therefore sees the
        // same bytes for a null Name as for a message that never had field 3.
        if(text == null)
        {
        }
        else
        {
            // WireType.String marks a length-delimited field: tag 26 ((3 << 3) | 2), then the
            // UTF-8 byte count as a varint, then the bytes. A two-character ASCII name therefore
            // costs four bytes in total.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        // SecurityCode follows the same null-skip rule at field 4, whose tag is 34 ((4 << 3) | 2).
        string text2 = data.SecurityCode;
        if(text2 == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);ProtoBuf.ProtoWriter.WriteString(text2, writer);
        }
        // From here through field 14 the int32 values are written back to back with no checks.
        // Field numbers up to 15 fit in a one-byte tag, so Level at field 5 is tag 40 followed by
        // its varint.
        int num3 = data.Level;
        // Exp is field 6 and Coin, read on the same line, is field 7. Both use the same
        // unconditional header-plus-varint pair as every int32 in this block.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num3, writer);int num4 = data.Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num4, writer);int num5 = data.Coin;
        // Ruby at field 8 and GachaPoint after it follow the same plain varint rule. A negative
        // balance is still encoded, at ten bytes, rather than rejected.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num5, writer);int num6 = data.Ruby;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num6, writer);int num7 = data.GachaPoint;
        // PekoriMedal is field 10 and PiyoStamp, read here, is field 11. Their order in the output
        // follows the field numbers, not anything in the data.
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num7, writer);int num8 = data.PekoriMedal;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num8, writer);int num9 = data.PiyoStamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num9, writer);int num10 = data.MagicPoint;
        // Vital is field 13. CookPoint, read on the same line, closes the scalar block at field
        // 14.
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num10, writer);int num11 = data.Vital;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num11, writer);int num12 = data.CookPoint;
        // CookPoint's write is followed by the first repeated list, m_pCobjectOption, which goes
        // out under field 15.
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num12, writer);System.Collections.Generic.List<GameProtocol.NCobjectOption> list = data.m_pCobjectOption;
        // One token is shared by every nested element below. StartSubItem returns it to mark where
        // the element's length prefix belongs, and EndSubItem must receive that same token to
        // finish the prefix. Interleaving two open sub-items through this single variable would
        // corrupt the framing.
        ProtoBuf.SubItemToken token;
        // A null list writes nothing. An empty list also writes nothing because the loop never
        // runs, so both produce identical bytes for field 15.
        if(list == null)
        {
        }
        else
        {
            // The enumerator is taken and disposed by hand, which is equivalent to a foreach over
            // the list. List<T>'s enumerator throws InvalidOperationException if the list changes
            // during the loop, so the list must not be mutated while it is being written.
            System.Collections.Generic.List<GameProtocol.NCobjectOption>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCobjectOption nCobjectOption = enumerator.Current;
                    // Repeated messages are not packed. Every element gets its own field-15 header
                    // (tag 122, one byte) and a length-delimited body, which the element's Write
                    // overload produces between StartSubItem and EndSubItem.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCobjectOption, writer);Write(nCobjectOption, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // From field 16 onward tags need two bytes: (16 << 3) | 2 = 130, which varint-encodes as
        // 82 01. This applies to every recipe category entry written here.
        System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeCategory> list2 = data.m_pCobjectRecipeCategory;
        if(list2 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeCategory>.Enumerator enumerator = list2.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCobjectOptionRecipeCategory nCobjectOptionRecipeCategory = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCobjectOptionRecipeCategory, writer);Write(nCobjectOptionRecipeCategory, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // Recipe food categories use the same null-skip and per-element framing under field 17.
        System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory> list3 = data.m_pCobjectRecipeFoodCategory;
        if(list3 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory>.Enumerator enumerator = list3.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCobjectOptionRecipeFoodCategory nCobjectOptionRecipeFoodCategory = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCobjectOptionRecipeFoodCategory, writer);Write(nCobjectOptionRecipeFoodCategory, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // Theme options follow the same pattern under field 18.
        System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme> list4 = data.m_pCobjectThemeOption;
        if(list4 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme>.Enumerator enumerator = list4.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCobjectOptionCobjectTheme nCobjectOptionCobjectTheme = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCobjectOptionCobjectTheme, writer);Write(nCobjectOptionCobjectTheme, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // ReputationPoint is written unconditionally at field 19. GuestVisitSec, read on the next
        // line, is a double and so uses Fixed64 rather than a varint.
        int num13 = data.ReputationPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num13, writer);double num14 = data.GuestVisitSec;
        // Fixed64 writes the value's IEEE 754 bits as eight little-endian bytes after tag 161,
        // encoded A1 01. Every value, 0.0 included, therefore costs ten bytes. MapInfoList is then
        // read for field 21.
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed64, writer);ProtoBuf.ProtoWriter.WriteDouble(num14, writer);System.Collections.Generic.List<GameProtocol.NMapInfo> list5 = data.MapInfoList;
        // Map entries go out under field 21 with the same null-skip and per-element sub-item
        // framing used above.
        if(list5 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NMapInfo>.Enumerator enumerator = list5.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NMapInfo nMapInfo = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nMapInfo, writer);Write(nMapInfo, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // LikePoint is field 22. PremiumItemTicks, read on the next line, is a long and goes
        // through WriteInt64.
        int num15 = data.LikePoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num15, writer);long num16 = data.PremiumItemTicks;
        // Fields 24 through 37 mix int32 and int64 locals, and each local's type picks WriteInt32
        // or WriteInt64. Both share the varint encoding, so any value within int32 range produces
        // identical bytes either way. Large 64-bit values take up to ten bytes, at seven payload
        // bits per byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt64(num16, writer);int num17 = data.MaxRecipeInventory;
        ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num17, writer);int num18 = data.MaxRecipeStore;
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num18, writer);int num19 = data.FriendMaxSlot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num19, writer);int num20 = data.RemainedWaiterFoodCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num20, writer);int num21 = data.MaxWaiterInventory;
        ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num21, writer);int num22 = data.MaxMaterialInventory;
        ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num22, writer);int num23 = data.FeverPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num23, writer);int num24 = data.RemainedFeverChargeCount;
        // MaxFeverPointTicks at field 32 and ChefFoodTicks at field 33 are both 64-bit varints
        // written whatever their value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num24, writer);long num25 = data.MaxFeverPointTicks;
        ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt64(num25, writer);long num26 = data.ChefFoodTicks;
        ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt64(num26, writer);int num27 = data.ChefInitCoin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num27, writer);long num28 = data.WaiterIntroResetTicks;
        // GameOption at field 36 is a plain int32 and is written even when zero.
        ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt64(num28, writer);int num29 = data.GameOption;
        ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num29, writer);long num30 = data.RemainedOneFeverCountTicks;
        ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt64(num30, writer);int num31 = data.TutorialChapter;
        // TutorialChapter is field 38. The UserComment string read next is optional.
        ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num31, writer);string text3 = data.UserComment;
        // A null UserComment omits field 39, while any other value is written length-prefixed.
        if(text3 == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, writer);ProtoBuf.ProtoWriter.WriteString(text3, writer);
        }
        // OffLineFoodCoin at field 40 and MonthPayTotal at field 41 are written unconditionally,
        // just before the next run of repeated lists.
        int num32 = data.OffLineFoodCoin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num32, writer);int num33 = data.MonthPayTotal;
        ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num33, writer);System.Collections.Generic.List<GameProtocol.NCollectionData> list6 = data.collectionDataList;
        // collectionDataList entries go out under field 42, and each one is framed as its own
        // sub-item.
        if(list6 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCollectionData>.Enumerator enumerator = list6.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCollectionData nCollectionData = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(42, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCollectionData, writer);Write(nCollectionData, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // CobjectList uses field 43, with one header and length prefix per NCOBJECT element.
        System.Collections.Generic.List<GameProtocol.NCOBJECT> list7 = data.CobjectList;
        if(list7 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCOBJECT>.Enumerator enumerator = list7.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCOBJECT nCOBJECT = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nCOBJECT, writer);Write(nCOBJECT, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // CharacterInfoList entries are written under field 44 in list order.
        System.Collections.Generic.List<GameProtocol.NCharacterInfo> list8 = data.CharacterInfoList;
        if(list8 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NCharacterInfo>.Enumerator enumerator = list8.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NCharacterInfo current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(44, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);Write(current, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // MapScreenShotList entries are written under field 45.
        System.Collections.Generic.List<GameProtocol.NMapScreenShot> list9 = data.MapScreenShotList;
        if(list9 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NMapScreenShot>.Enumerator enumerator = list9.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NMapScreenShot nMapScreenShot = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(45, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nMapScreenShot, writer);Write(nMapScreenShot, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // Field numbers jump from 45 to 47 here, and this method never emits field 46.
        // ExpertExpList entries therefore go out under field 47.
        System.Collections.Generic.List<GameProtocol.NExpertExpData> list10 = data.ExpertExpList;
        if(list10 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NExpertExpData>.Enumerator enumerator = list10.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NExpertExpData nExpertExpData = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nExpertExpData, writer);Write(nExpertExpData, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // ItemCountList uses field 48 with the same per-element framing.
        System.Collections.Generic.List<GameProtocol.NItemInfo> list11 = data.ItemCountList;
        if(list11 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NItemInfo>.Enumerator enumerator = list11.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NItemInfo nItemInfo = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(48, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nItemInfo, writer);Write(nItemInfo, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // LimitList entries are written under field 49.
        System.Collections.Generic.List<GameProtocol.NLimitInfo> list12 = data.LimitList;
        if(list12 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NLimitInfo>.Enumerator enumerator = list12.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NLimitInfo nLimitInfo = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(49, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(nLimitInfo, writer);Write(nLimitInfo, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // RankingDataList entries are written under field 50. A null list and an empty list again
        // produce no bytes.
        System.Collections.Generic.List<GameProtocol.TRankingData> list13 = data.RankingDataList;
        if(list13 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.TRankingData>.Enumerator enumerator = list13.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.TRankingData tRankingData = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(tRankingData, writer);Write(tRankingData, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // WaiterInfoList entries are written under field 51.
        System.Collections.Generic.List<GameProtocol.NWaiterInfo> list14 = data.WaiterInfoList;
        if(list14 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NWaiterInfo>.Enumerator enumerator = list14.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NWaiterInfo current2 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);Write(current2, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // SocialWaiterPlayerName is omitted when null. Otherwise it is written as a
        // length-delimited string at field 52.
        string text4 = data.SocialWaiterPlayerName;
        if(text4 == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.String, writer);ProtoBuf.ProtoWriter.WriteString(text4, writer);
        }
        // SocialWaiterPlayerLevel at field 53 is written whether or not the name above was
        // present.
        int num34 = data.SocialWaiterPlayerLevel;
        // FoodList entries follow under field 54.
        ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num34, writer);System.Collections.Generic.List<GameProtocol.NUserFoodInfo> list15 = data.FoodList;
        if(list15 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.NUserFoodInfo>.Enumerator enumerator = list15.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.NUserFoodInfo current3 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(current3, writer);Write(current3, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // WaiterSkillReputationPoint at field 55 is written unconditionally between two list
        // blocks, because output order follows field numbers.
        int num35 = data.WaiterSkillReputationPoint;
        // DailyQuestIdList, PeroriQuestIdList and GeneralQuestIdList all hold QuestStateByNew and
        // share one Write overload. Only their field numbers, 56, 58 and 59, keep them apart on
        // the wire, so swapping a number would move entries into another list when decoded.
        ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num35, writer);System.Collections.Generic.List<GameProtocol.QuestStateByNew> list16 = data.DailyQuestIdList;
        if(list16 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.QuestStateByNew>.Enumerator enumerator = list16.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.QuestStateByNew questStateByNew = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(questStateByNew, writer);Write(questStateByNew, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // FreeRuby at field 57 sits between the daily and the other quest lists, again because of
        // ascending field order.
        int num36 = data.FreeRuby;
        ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num36, writer);System.Collections.Generic.List<GameProtocol.QuestStateByNew> list17 = data.PeroriQuestIdList;
        if(list17 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.QuestStateByNew>.Enumerator enumerator = list17.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.QuestStateByNew questStateByNew2 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(questStateByNew2, writer);Write(questStateByNew2, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // GeneralQuestIdList entries are written under field 59.
        System.Collections.Generic.List<GameProtocol.QuestStateByNew> list18 = data.GeneralQuestIdList;
        if(list18 == null)
        {
        }
        else
        {
            System.Collections.Generic.List<GameProtocol.QuestStateByNew>.Enumerator enumerator = list18.GetEnumerator();
            try
            {
                for (; enumerator.MoveNext(); )
                {
                    GameProtocol.QuestStateByNew questStateByNew3 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.String, writer);token = ProtoBuf.ProtoWriter.StartSubItem(questStateByNew3, writer);Write(questStateByNew3, writer);ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                ((System.IDisposable)enumerator).Dispose();
            }
        }
        // Booleans are written as a varint 0 or 1, one byte after the header, and false is still
        // emitted.
        bool isEvent = data.IsEvent;
        // AddVital at field 61 and AddCookPoint at field 62 are plain int32 varints.
        ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteBoolean(isEvent, writer);int num37 = data.AddVital;
        ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num37, writer);int num38 = data.AddCookPoint;
        // IsPercentVital at field 63 and IsPercentCookPoint at field 64 are booleans. Field 64 has
        // a varint tag of 512 ((64 << 3) | 0), encoded as 80 04.
        ProtoBuf.ProtoWriter.WriteFieldHeader(62, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteInt32(num38, writer);bool isPercentVital = data.IsPercentVital;
        ProtoBuf.ProtoWriter.WriteFieldHeader(63, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteBoolean(isPercentVital, writer);bool isPercentCookPoint = data.IsPercentCookPoint;
        // After the last known field, AppendExtensionData writes any extension data stored on the
        // object. The cast requires RES_LOADPLAYER_DATA to implement IExtensible, or an
        // InvalidCastException is thrown after all other fields are already written.
        ProtoBuf.ProtoWriter.WriteFieldHeader(64, ProtoBuf.WireType.Variant, writer);ProtoBuf.ProtoWriter.WriteBoolean(isPercentCookPoint, writer);ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, writer);
    }
}
