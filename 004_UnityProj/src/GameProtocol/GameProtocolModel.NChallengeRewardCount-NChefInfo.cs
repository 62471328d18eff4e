/*
 * Converts several game message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, using static Write and Read overloads that are picked by the
 * compile-time type of their first argument. Each Write first rejects subclasses, then emits the
 * fields in ascending field-number order, and finally appends any unknown fields that an earlier
 * read stored as extension data. Each Read loops over field headers until the reader reports the
 * end of the current message, creates the target object when it meets the first field, and stores
 * unrecognised field numbers as extension data. Nested messages and list elements are framed with
 * StartSubItem/EndSubItem and handed to the matching overload on the same reader or writer, so
 * these methods form one recursive set that shares a single stream position.
 */
using System.Collections.Generic;
using System;
using GameProtocol;
using ProtoBuf;

namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Fills instance from the current message, or creates a new object when instance is null. When
    /// an existing object is passed in, the read merges into it: fields present in the stream
    /// overwrite the matching properties, and absent fields keep their old values. The method
    /// returns a non-null object even for an empty message, because of the fallback creation after
    /// the loop.
    /// </summary>
    private static global::GameProtocol.NChallengeRewardCount Read(global::GameProtocol.NChallengeRewardCount instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or of the
        // enclosing sub-item's length, and 0 ends the loop. For example, a body of 08 05 10 01
        // gives field 1 (RewardCount 5), then field 2 (IsLastOrder true), then 0.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // Each case creates the object lazily, so a message whose only fields are
                    // unknown still produces an object. NoteObject registers the new object with
                    // the reader before any property is assigned.
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardCount(), source);
                    }
                    global::System.Int32 value;
                    // Field 1 is decoded as a varint. If the field appears more than once, the
                    // later value wins: 7 followed by 9 leaves RewardCount at 9.
                    value = source.ReadInt32();
                    instance.RewardCount = value;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardCount(), source);
                    }
                    global::System.Boolean value;
                    // The flag is decoded from the varint that follows the field-2 header. As with
                    // the other scalars, a repeated field 2 overwrites the earlier value.
                    value = source.ReadBoolean();
                    instance.IsLastOrder = value;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardCount(), source);
                    }
                    global::System.Boolean value;
                    // Field 3 is read the same way as field 2, so the two flags are independent
                    // and may arrive in either order.
                    value = source.ReadBoolean();
                    instance.IsExp = value;
                    continue;
                }
                // Any field number other than 1, 2 or 3 is not discarded. It is kept as raw
                // extension data on the instance, so a later write can emit it again unchanged.
                default: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardCount(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // This branch is reached only when the message contained no fields at all. In that case
        // the caller gets a default-valued object rather than null.
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardCount(), source);
        }
        return instance;
    }

    /// <summary>
    /// Emits NChallengeRewardData as sixteen field numbers. The seven scalars (1, 2, 3, 5, 9, 10,
    /// 11) are written even when they are zero. Each of the nine list fields is skipped when its
    /// list is null; otherwise it is written as one length-prefixed record per element. instance
    /// must be non-null, because the first step calls GetType on it.
    /// </summary>
    private static void Write(global::GameProtocol.NChallengeRewardData instance, global::ProtoBuf.ProtoWriter dest) {
        // This is an exact-type check. An instance of a subclass throws through
        // ThrowUnexpectedSubtype instead of being written with only the base-type fields.
        if ((instance.GetType() != typeof(global::GameProtocol.NChallengeRewardData))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NChallengeRewardData), instance.GetType());
        }
        global::System.Int32 value_Result = instance.Result;
        // Variant wire type: the tag is (1<<3)|0 = 0x08, followed by the value as a varint. For
        // example, Result 300 becomes 08 AC 02. A negative Int32 is sign-extended and always takes
        // ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_Result, dest);
        global::System.UInt64 value_ChallengeUniqueId = instance.ChallengeUniqueId;
        // Fixed64 means the id always occupies eight little-endian bytes after the tag (2<<3)|1 =
        // 0x11, however small the value is. Even an id of 1 costs nine bytes in total.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value_ChallengeUniqueId, dest);
        global::System.Int32 value_Rank = instance.Rank;
        // Rank is written as a varint under tag 0x18 and, like Result, is emitted even when it is
        // 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_Rank, dest);
        // A null list writes nothing, and an empty list also writes nothing. A reader therefore
        // sees the same bytes for both cases.
        if (((instance.NewGoodsList != null))) {
            global::System.Collections.IEnumerator enumerator;
            // The list is walked through the non-generic IEnumerator, so each element comes back
            // typed as object and is cast to its element type inside the loop.
            enumerator = instance.NewGoodsList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NTotalGoods _ToWrite_ = ((global::GameProtocol.NTotalGoods)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Length-delimited wire type with tag (4<<3)|2 = 0x22. A header is written for
                    // every element, so a list of three goods produces three separate field-4
                    // records rather than one combined block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed frame for the nested message. The
                    // returned token must be passed to EndSubItem so the writer can close that
                    // frame and record its length.
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        // Dispatches to the NTotalGoods overload of Write on the same writer. The
                        // element is passed as it is, with no null check at this level.
                        Write(((global::GameProtocol.NTotalGoods)(_ToWrite_)), dest);
                    }
                    // Closing the frame here, after the nested write, fixes the element's length
                    // prefix before the next element's header is written.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                // A List enumerator is a disposable struct boxed into IEnumerator. Disposing it in
                // the finally block releases it even if a nested write throws.
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        // Field 5 is written between list fields 4 and 6 so that all field numbers go out in
        // ascending order.
        global::System.Int32 value_NewPlayerExp = instance.NewPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_NewPlayerExp, dest);
        if (((instance.NewItemList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewItemList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NItemInfo _ToWrite_ = ((global::GameProtocol.NItemInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 6 uses tag 0x32. NItemInfo elements are framed exactly like the goods
                    // list, one sub-item per element.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NItemInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewCobjectList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewCobjectList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NCobjectInfo _ToWrite_ = ((global::GameProtocol.NCobjectInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 7 uses tag 0x3A. Each NCobjectInfo element gets its own header and
                    // length prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NCobjectInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewRecipeList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewRecipeList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NRecipeInfo _ToWrite_ = ((global::GameProtocol.NRecipeInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 8 uses tag 0x42, with the same per-element framing as the lists above.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NRecipeInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        // Ticks are written as a plain varint, not zigzag-encoded. A negative value therefore
        // costs ten bytes, and a value just above 2^56 needs nine.
        global::System.Int64 value_PremiumEndTimeTicks = instance.PremiumEndTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(value_PremiumEndTimeTicks, dest);
        // TotalPlayerLevel (tag 0x50) and TotalPlayerExp (tag 0x58) are written unconditionally,
        // even when they are zero.
        global::System.Int32 value_TotalPlayerLevel = instance.TotalPlayerLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_TotalPlayerLevel, dest);
        global::System.Int32 value_TotalPlayerExp = instance.TotalPlayerExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_TotalPlayerExp, dest);
        // TotalGoodsList has the same element type as NewGoodsList but its own field number, 12.
        // The two lists stay separate on the wire and are read back into different properties.
        if (((instance.TotalGoodsList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.TotalGoodsList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NTotalGoods _ToWrite_ = ((global::GameProtocol.NTotalGoods)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 12 uses tag (12<<3)|2 = 0x62.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NTotalGoods)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewMaterialList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewMaterialList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NMaterialInfo _ToWrite_ = ((global::GameProtocol.NMaterialInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 13 uses tag 0x6A. Each NMaterialInfo element is framed as its own
                    // sub-item.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NMaterialInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewToolList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewToolList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NToolInfo _ToWrite_ = ((global::GameProtocol.NToolInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 14 uses tag 0x72.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NToolInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewChefList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewChefList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NChefInfo _ToWrite_ = ((global::GameProtocol.NChefInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 15 uses tag 0x7A, which is the last tag that still fits in a single
                    // byte.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NChefInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        if (((instance.NewWaiterList != null))) {
            global::System.Collections.IEnumerator enumerator;
            enumerator = instance.NewWaiterList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::GameProtocol.NWaiterInfo _ToWrite_ = ((global::GameProtocol.NWaiterInfo)(enumerator.Current));
                    global::ProtoBuf.SubItemToken token;
                    // Field 16 is the first field whose tag needs two bytes: (16<<3)|2 = 130,
                    // written as the varint 82 01.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(_ToWrite_, dest);
                    {
                        Write(((global::GameProtocol.NWaiterInfo)(_ToWrite_)), dest);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                if (((enumerator as global::System.IDisposable) != null)) {
                    ((global::System.IDisposable)(enumerator)).Dispose();
                }
            }
        }
        // Writes any fields this object picked up as extension data during a Read (unrecognised
        // numbers) after all known fields. This keeps unknown data when an object is read and then
        // written again.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 to 16 back into NChallengeRewardData, using the same lazy creation,
    /// last-value-wins rule for scalars, and extension-data fallback as the other Read overloads.
    /// Each visit to a list case consumes one run of consecutive elements that share the same field
    /// number.
    /// </summary>
    private static global::GameProtocol.NChallengeRewardData Read(global::GameProtocol.NChallengeRewardData instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int32 value;
                    // Result is decoded as a varint. A ten-byte negative encoding from the writer
                    // comes back as the same negative Int32.
                    value = source.ReadInt32();
                    instance.Result = value;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.UInt64 value;
                    // The header's wire type tells the reader to take eight fixed bytes here,
                    // which matches the Fixed64 encoding used by Write.
                    value = source.ReadUInt64();
                    instance.ChallengeUniqueId = value;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.Rank = value;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods> list = instance.NewGoodsList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods>();
                    }
                    global::System.Int32 num1;
                    // FieldNumber still holds 4 from the header that was just read. It is saved so
                    // the loop can keep consuming elements while the following headers repeat that
                    // number.
                    num1 = source.FieldNumber;
                    // This is a do-while because ReadFieldHeader already consumed the first
                    // element's header. TryReadFieldHeader then takes the next header only when it
                    // carries the same number. For example, tags 4, 4, 6, 4 read two goods here,
                    // then field 6, then come back to this case for the last good.
                    do {
                        global::ProtoBuf.SubItemToken subItemToken1;
                        // Restricts the reader to this element's length prefix, so the nested Read
                        // sees end-of-message at the element boundary and stops there.
                        subItemToken1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NTotalGoods value;
                        // default(NTotalGoods) is null, so the nested Read builds a new object for
                        // each element instead of merging into an existing one.
                        value = Read(default(global::GameProtocol.NTotalGoods), source);
                        {
                            list.Add(value);
                        }
                        // Closes the frame opened by StartSubItem and returns the reader to the
                        // outer message before the next header is examined.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken1, source);
                    }
                    while (source.TryReadFieldHeader(num1));
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int32 value;
                    // Field 5 is a single varint and overwrites any earlier value of NewPlayerExp.
                    value = source.ReadInt32();
                    instance.NewPlayerExp = value;
                    continue;
                }
                case 6: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NItemInfo> list = instance.NewItemList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NItemInfo>();
                    }
                    global::System.Int32 num2;
                    // This uses the same run-reading pattern as field 4, here for NItemInfo
                    // elements under field number 6.
                    num2 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NItemInfo value;
                        // Each NItemInfo is decoded by its own Read overload inside its
                        // length-limited frame.
                        value = Read(default(global::GameProtocol.NItemInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                case 7: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> list = instance.NewCobjectList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo>();
                    }
                    global::System.Int32 num3;
                    // Field 7 follows the same pattern, collecting consecutive NCobjectInfo
                    // elements into a single run.
                    num3 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NCobjectInfo value;
                        value = Read(default(global::GameProtocol.NCobjectInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num3));
                    continue;
                }
                case 8: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NRecipeInfo> list = instance.NewRecipeList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NRecipeInfo>();
                    }
                    global::System.Int32 num4;
                    // Field 8 collects consecutive NRecipeInfo elements in the same way.
                    num4 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NRecipeInfo value;
                        value = Read(default(global::GameProtocol.NRecipeInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num4));
                    continue;
                }
                case 9: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int64 value;
                    // The ticks are decoded from the varint written by Write, so any Int64,
                    // including a negative one, round-trips unchanged.
                    value = source.ReadInt64();
                    instance.PremiumEndTimeTicks = value;
                    continue;
                }
                case 10: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int32 value;
                    // Fields 10 and 11 are plain varints that are read independently. Either one
                    // may be absent, in which case the existing value is kept.
                    value = source.ReadInt32();
                    instance.TotalPlayerLevel = value;
                    continue;
                }
                case 11: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.TotalPlayerExp = value;
                    continue;
                }
                case 12: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods> list = instance.TotalGoodsList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods>();
                    }
                    global::System.Int32 num5;
                    // Field 12 is read separately from field 4 even though both carry NTotalGoods,
                    // because the case is selected by field number.
                    num5 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NTotalGoods value;
                        value = Read(default(global::GameProtocol.NTotalGoods), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num5));
                    continue;
                }
                case 13: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> list = instance.NewMaterialList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo>();
                    }
                    global::System.Int32 num6;
                    // Field 13 reads NMaterialInfo elements with the same framing as the other
                    // list fields.
                    num6 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NMaterialInfo value;
                        value = Read(default(global::GameProtocol.NMaterialInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num6));
                    continue;
                }
                case 14: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NToolInfo> list = instance.NewToolList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NToolInfo>();
                    }
                    global::System.Int32 num7;
                    // Field 14 reads NToolInfo elements in runs of equal headers.
                    num7 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NToolInfo value;
                        value = Read(default(global::GameProtocol.NToolInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num7));
                    continue;
                }
                case 15: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NChefInfo> list = instance.NewChefList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NChefInfo>();
                    }
                    global::System.Int32 num8;
                    // Field 15 reads NChefInfo elements. Each element is parsed by the NChefInfo
                    // Read overload within its own frame.
                    num8 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NChefInfo value;
                        value = Read(default(global::GameProtocol.NChefInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num8));
                    continue;
                }
                case 16: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> list = instance.NewWaiterList;
                    if (((list == null))) {
                        list = new global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo>();
                    }
                    global::System.Int32 num9;
                    // Field 16 reads NWaiterInfo elements. Its two-byte tag is handled by
                    // ReadFieldHeader like any other header.
                    num9 = source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken subItemToken;
                        subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NWaiterInfo value;
                        value = Read(default(global::GameProtocol.NWaiterInfo), source);
                        {
                            list.Add(value);
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }
                    while (source.TryReadFieldHeader(num9));
                    continue;
                }
                // Field numbers outside 1 to 16 (for example 17) are stored as extension data on
                // the object rather than rejected.
                default: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty NChallengeRewardData message still produces a default object.
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeRewardData(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes ranking, supporterUserId and supporterPoint unconditionally, and supporterName only
    /// when it is non-null. A null name leaves field 3 out entirely, while an empty string still
    /// writes tag 0x1A followed by length 0.
    /// </summary>
    private static void Write(global::GameProtocol.NChallengeSupporter instance, global::ProtoBuf.ProtoWriter dest) {
        // As in the other Write overloads, a subclass instance is refused instead of being written
        // as the base type.
        if ((instance.GetType() != typeof(global::GameProtocol.NChallengeSupporter))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NChallengeSupporter), instance.GetType());
        }
        global::System.Int32 value_ranking = instance.ranking;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_ranking, dest);
        global::System.Int32 value_supporterUserId = instance.supporterUserId;
        // supporterUserId is a varint under tag 0x10, so a negative id costs ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_supporterUserId, dest);
        global::System.String value_supporterName = instance.supporterName;
        // This check is the only field-level condition in this method, which makes the name the
        // only optional field on the wire.
        if (((value_supporterName != null))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value_supporterName, dest);
        }
        global::System.Int64 value_supporterPoint = instance.supporterPoint;
        // supporterPoint is written as an Int64 varint under tag 0x20. Values below 128 take a
        // single byte.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(value_supporterPoint, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads NChallengeSupporter fields 1 to 4, merging into instance when one is passed in and
    /// otherwise creating a new object on the first field.
    /// </summary>
    private static global::GameProtocol.NChallengeSupporter Read(global::GameProtocol.NChallengeSupporter instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.ranking = value;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.supporterUserId = value;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
                    }
                    global::System.String value;
                    // A string field is length-prefixed, and an empty string arrives as length 0.
                    value = source.ReadString();
                    // Assigning only non-null values means a merged instance keeps its existing
                    // name unless the stream supplies a new one.
                    if (((value != null))) {
                        instance.supporterName = value;
                    }
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
                    }
                    global::System.Int64 value;
                    // The Int64 point is decoded from the varint written by Write.
                    value = source.ReadInt64();
                    instance.supporterPoint = value;
                    continue;
                }
                // Unknown fields such as number 5 are kept as extension data, and the Write above
                // appends them again.
                default: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NChallengeSupporter(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes all five NCharacterInfo fields, even when they are zero. CharacterId is fixed32 (tag
    /// 0x15 plus four bytes), CharacterUniqueId is fixed64 (tag 0x19 plus eight bytes), and
    /// Location, level and exp are varints.
    /// </summary>
    private static void Write(global::GameProtocol.NCharacterInfo instance, global::ProtoBuf.ProtoWriter dest) {
        if ((instance.GetType() != typeof(global::GameProtocol.NCharacterInfo))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NCharacterInfo), instance.GetType());
        }
        global::System.Int32 value_Location = instance.Location;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_Location, dest);
        global::System.UInt32 value_CharacterId = instance.CharacterId;
        // Fixed32 keeps CharacterId at four bytes, whatever the magnitude of the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value_CharacterId, dest);
        global::System.UInt64 value_CharacterUniqueId = instance.CharacterUniqueId;
        // Field 3 here holds the unique id. In NChefInfo the same property name uses field 1,
        // because field numbers are defined separately for each type.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value_CharacterUniqueId, dest);
        global::System.Int32 value_level = instance.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_level, dest);
        global::System.Int32 value_exp = instance.exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_exp, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads NCharacterInfo fields 1 to 5, applying the last-value-wins rule for repeated fields
    /// and storing unknown numbers as extension data.
    /// </summary>
    private static global::GameProtocol.NCharacterInfo Read(global::GameProtocol.NCharacterInfo instance, global::ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.Location = value;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    global::System.UInt32 value;
                    // The four fixed bytes are decoded as UInt32, so values above Int32.MaxValue
                    // are preserved.
                    value = source.ReadUInt32();
                    instance.CharacterId = value;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    global::System.UInt64 value;
                    // The eight fixed bytes give the full UInt64 range back unchanged.
                    value = source.ReadUInt64();
                    instance.CharacterUniqueId = value;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.level = value;
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    global::System.Int32 value;
                    value = source.ReadInt32();
                    instance.exp = value;
                    continue;
                }
                // Field numbers above 5 are kept as extension data on the instance.
                default: {
                    if (instance == null) {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
        }
        // An empty message yields a default NCharacterInfo rather than null.
        if (instance == null) {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::GameProtocol.NCharacterInfo(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes all nine NChefInfo fields, with none of them optional. For example, a chef whose
    /// fields are all zero still produces 9 bytes for field 1 (fixed64), 15 bytes for fields 2, 3
    /// and 6 (fixed32), and 10 bytes for varint fields 4, 5, 7, 8 and 9. That totals 34 bytes
    /// before any extension data.
    /// </summary>
    private static void Write(global::GameProtocol.NChefInfo instance, global::ProtoBuf.ProtoWriter dest) {
        // A subclass of NChefInfo is rejected here, so list elements written from
        // NChallengeRewardData must be exactly NChefInfo.
        if ((instance.GetType() != typeof(global::GameProtocol.NChefInfo))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NChefInfo), instance.GetType());
        }
        global::System.UInt64 value_CharacterUniqueId = instance.CharacterUniqueId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(value_CharacterUniqueId, dest);
        global::System.UInt32 value_CharacterId = instance.CharacterId;
        // CharacterId and ChefId both use Fixed32, so each always takes five bytes including its
        // tag.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value_CharacterId, dest);
        global::System.UInt32 value_ChefId = instance.ChefId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value_ChefId, dest);
        global::System.Int32 value_ChefLevel = instance.ChefLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_ChefLevel, dest);
        global::System.Int32 value_ChefExp = instance.ChefExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_ChefExp, dest);
        global::System.UInt32 value_ChefExtendTalent = instance.ChefExtendTalent;
        // ChefExtendTalent is also fixed-width, under tag (6<<3)|5 = 0x35.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value_ChefExtendTalent, dest);
        global::System.Int32 value_ChefLocation = instance.ChefLocation;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_ChefLocation, dest);
        global::System.Int64 value_PlantingEndTimeTicks = instance.PlantingEndTimeTicks;
        // PlantingEndTimeTicks is a varint, like the premium ticks in NChallengeRewardData, so a
        // negative value takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(value_PlantingEndTimeTicks, dest);
        global::System.Int32 value_Exception = instance.Exception;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(value_Exception, dest);
        // Any extension data kept from an earlier read of this chef is appended after field 9.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
