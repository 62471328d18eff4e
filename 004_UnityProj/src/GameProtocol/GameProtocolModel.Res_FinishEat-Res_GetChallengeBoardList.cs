/*
 * Converts several game response messages between objects and protocol buffer wire data using the
 * protobuf-net reader and writer. Each Write checks the exact runtime type and emits its fields in
 * a fixed tag order. It writes each list element as its own length-delimited entry through the
 * matching nested Write, then appends stored unknown fields. Each Read loops over field headers in
 * whatever order they arrive, creates its object when first needed, dispatches on the tag number,
 * and keeps unrecognised tags as extension data. Nested messages sit between StartSubItem and
 * EndSubItem calls, which must pair through the returned token.
 */
namespace GameProtocol {
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    
    
    public sealed partial class GameProtocolModel : TypeModel {
        /// <summary>
        /// Builds or fills a Res_FinishEat from a reader positioned at the start of the message's
        /// fields. A non-null instance is filled in place, so fields absent from the data keep
        /// their current values. A null instance is replaced by a new object only once one is
        /// needed. The loop stops when ReadFieldHeader returns zero or less, which protobuf-net
        /// does at the end of the data or of the enclosing sub-item. The result is never null: an
        /// empty message still yields a fresh object with default values.
        /// </summary>
        private static global::GameProtocol.Res_FinishEat Read(global::GameProtocol.Res_FinishEat instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // Each pass consumes one field header and leaves num holding its tag. Every branch
            // ends in continue, so exactly one branch reads the field's value before the next
            // header. Tags may arrive in any order and may repeat. For a repeated scalar the last
            // value wins: tag 1 read as 3 and then 7 leaves Result at 7.
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    // The object is created lazily and registered with the reader through
                    // NoteObject before any property is set. This block recurs in every branch
                    // because any tag can be the first one seen.
                    if ((instance == null)) {
                        global::GameProtocol.Res_FinishEat localInstance;
                        localInstance = new global::GameProtocol.Res_FinishEat();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    // Tag 1 is a varint int32. For example, the bytes 08 96 01 are a header for
                    // tag 1 with wire type varint, followed by the value 150 in two varint bytes.
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_FinishEat localInstance;
                        localInstance = new global::GameProtocol.Res_FinishEat();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    string val;
                    val = source.ReadString();
                    // The string is assigned only when ReadString returns non-null, so a null
                    // result keeps whatever AuthToken already held.
                    if ((val != null)) {
                        instance.AuthToken = val;
                    }
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_FinishEat localInstance;
                        localInstance = new global::GameProtocol.Res_FinishEat();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    ulong val;
                    // Tag 3 is an unsigned 64-bit varint, so any ulong up to ulong.MaxValue fits,
                    // taking one to ten bytes on the wire.
                    val = source.ReadUInt64();
                    instance.FoodUniqueId = val;
                    continue;
                }
                if ((num == 4)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_FinishEat localInstance;
                        localInstance = new global::GameProtocol.Res_FinishEat();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    global::GameProtocol.NTotalGoods oldval;
                    SubItemToken token;
                    global::GameProtocol.NTotalGoods newval;
                    // The current TotalGoods is passed as the starting object to the NTotalGoods
                    // overload of Read. The returned value replaces the property only when it is
                    // non-null, so a null result keeps the prior value.
                    oldval = instance.TotalGoods;
                    // StartSubItem reads the embedded message's length prefix, limits the reader
                    // to those bytes and returns a token. EndSubItem with that token restores the
                    // outer limit. Leaving out EndSubItem, or mixing tokens between nesting
                    // levels, would make the outer loop read within the wrong bounds.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    newval = GameProtocolModel.Read(oldval, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if ((newval != null)) {
                        instance.TotalGoods = newval;
                    }
                    continue;
                }
                if ((num == 5)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_FinishEat localInstance;
                        localInstance = new global::GameProtocol.Res_FinishEat();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    // ProtocolSeq is tag 5 in this message but tag 2 in most others here, so tag
                    // numbers must be checked per type.
                    instance.ProtocolSeq = val;
                    continue;
                }
                // Any tag not matched above falls through to here. The instance is created if
                // needed so the unknown field has an owner, and AppendExtensionData stores the
                // field's data on the object. The Write methods in this class re-emit such data at
                // the end through ProtoWriter.AppendExtensionData.
                if ((instance == null)) {
                    global::GameProtocol.Res_FinishEat localInstance;
                    localInstance = new global::GameProtocol.Res_FinishEat();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            // Reached only when no field header was read at all, for example a zero-length
            // message, so callers always get an object rather than null.
            if ((instance == null)) {
                global::GameProtocol.Res_FinishEat localInstance;
                localInstance = new global::GameProtocol.Res_FinishEat();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
        
        /// <summary>
        /// Serialises Res_GetAbleBuyFishingTool as three varint fields in tag order 1, 2, 3. Each
        /// field is written even when it holds zero. With Result 0, ProtocolSeq 5 and
        /// AbleBuyEndTicks 0, the body is the six bytes 08 00 10 05 18 00, followed by any
        /// extension data.
        /// </summary>
        private static void Write(global::GameProtocol.Res_GetAbleBuyFishingTool instance, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted; an instance of a subclass is rejected through
            // ThrowUnexpectedSubtype. A null instance fails on the GetType call with a
            // NullReferenceException, so callers must pass an object.
            if ((instance.GetType() != typeof(global::GameProtocol.Res_GetAbleBuyFishingTool))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetAbleBuyFishingTool), instance.GetType());
            }
            int val;
            val = instance.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // WriteInt32 sign-extends negative values to 64 bits, so a Result of -1 takes ten
            // bytes on the wire, while 0 to 127 take one.
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val_0;
            val_0 = instance.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            long val_1;
            val_1 = instance.AbleBuyEndTicks;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // AbleBuyEndTicks is written as a plain int64 varint, not zigzag-encoded, so a
            // negative tick value costs ten bytes. The Read below uses ReadInt64 on tag 3 to match
            // this encoding.
            global::ProtoBuf.ProtoWriter.WriteInt64(val_1, dest);
            // Unknown fields that an earlier Read captured are written after the modelled ones. A
            // message read and then written again therefore keeps tags this class does not handle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Matches the Write above: tags 1 and 2 fill Result and ProtocolSeq, tag 3 fills
        /// AbleBuyEndTicks, and any other tag becomes extension data. Branches are chosen by tag
        /// rather than position, so data with the fields in a different order reads back the same.
        /// </summary>
        private static global::GameProtocol.Res_GetAbleBuyFishingTool Read(global::GameProtocol.Res_GetAbleBuyFishingTool instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAbleBuyFishingTool localInstance;
                        localInstance = new global::GameProtocol.Res_GetAbleBuyFishingTool();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAbleBuyFishingTool localInstance;
                        localInstance = new global::GameProtocol.Res_GetAbleBuyFishingTool();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ProtocolSeq = val;
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAbleBuyFishingTool localInstance;
                        localInstance = new global::GameProtocol.Res_GetAbleBuyFishingTool();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    long val;
                    // ReadInt64 pairs with the WriteInt64 used for tag 3. A tick count above
                    // int.MaxValue, such as 3,000,000,000, would not fit an int32 read.
                    val = source.ReadInt64();
                    instance.AbleBuyEndTicks = val;
                    continue;
                }
                if ((instance == null)) {
                    global::GameProtocol.Res_GetAbleBuyFishingTool localInstance;
                    localInstance = new global::GameProtocol.Res_GetAbleBuyFishingTool();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            if ((instance == null)) {
                global::GameProtocol.Res_GetAbleBuyFishingTool localInstance;
                localInstance = new global::GameProtocol.Res_GetAbleBuyFishingTool();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes Result and ProtocolSeq as varints, then four lists under tags 3 to 6 in that
        /// order. Each list element gets its own tag header followed by a length-delimited
        /// sub-message. Two options under tag 3 therefore produce two separate tag-3 entries, not
        /// one block. A null list and an empty list both write nothing, so the reader cannot tell
        /// them apart.
        /// </summary>
        private static void Write(global::GameProtocol.Res_GetAllCobjectOptionEffectList instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(global::GameProtocol.Res_GetAllCobjectOptionEffectList))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetAllCobjectOptionEffectList), instance.GetType());
            }
            int val;
            val = instance.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val_0;
            val_0 = instance.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            List<global::GameProtocol.NCobjectOption> listItemVal;
            listItemVal = instance.m_pCobjectOption;
            // A missing list is skipped without writing any header, giving the same bytes as an
            // empty list.
            if ((listItemVal != null)) {
                List<global::GameProtocol.NCobjectOption>.Enumerator enumerator;
                // The List struct enumerator is disposed in finally, as a foreach over the list
                // would do. If the list is changed while it is being written, MoveNext throws
                // InvalidOperationException.
                enumerator = listItemVal.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); ) {
                        global::GameProtocol.NCobjectOption item;
                        item = enumerator.Current;
                        // Wire type String is protobuf's length-delimited type. The header byte
                        // for tag 3 is (3 << 3) | 2 = 0x1A.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token;
                        // StartSubItem opens a length-prefixed block, and EndSubItem settles its
                        // length once the nested Write has produced the element's bytes. The two
                        // calls must pair through the token, and each element gets its own block.
                        token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        // The Write overload is chosen by the static type of item, here
                        // NCobjectOption. A different element type under this tag needs a matching
                        // overload.
                        GameProtocolModel.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            List<global::GameProtocol.NCobjectOptionRecipeCategory> listItemVal_0;
            listItemVal_0 = instance.m_pCobjectRecipeCategory;
            if ((listItemVal_0 != null)) {
                List<global::GameProtocol.NCobjectOptionRecipeCategory>.Enumerator enumerator_0;
                enumerator_0 = listItemVal_0.GetEnumerator();
                try {
                    for (
                    ; enumerator_0.MoveNext(); ) {
                        global::GameProtocol.NCobjectOptionRecipeCategory item_0;
                        item_0 = enumerator_0.Current;
                        // Same scheme as tag 3, with the recipe categories under tag 4. Its header
                        // byte is (4 << 3) | 2 = 0x22.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token_0;
                        token_0 = global::ProtoBuf.ProtoWriter.StartSubItem(item_0, dest);
                        GameProtocolModel.Write(item_0, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator_0)).Dispose();
                }
            }
            List<global::GameProtocol.NCobjectOptionRecipeFoodCategory> listItemVal_1;
            listItemVal_1 = instance.m_pCobjectRecipeFoodCategory;
            if ((listItemVal_1 != null)) {
                List<global::GameProtocol.NCobjectOptionRecipeFoodCategory>.Enumerator enumerator_1;
                enumerator_1 = listItemVal_1.GetEnumerator();
                try {
                    for (
                    ; enumerator_1.MoveNext(); ) {
                        global::GameProtocol.NCobjectOptionRecipeFoodCategory item_1;
                        item_1 = enumerator_1.Current;
                        // Food categories go under tag 5, header byte (5 << 3) | 2 = 0x2A, one
                        // length-delimited entry per element.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token_1;
                        token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(item_1, dest);
                        GameProtocolModel.Write(item_1, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token_1, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator_1)).Dispose();
                }
            }
            List<global::GameProtocol.NCobjectOptionCobjectTheme> listItemVal_2;
            listItemVal_2 = instance.m_pCobjectThemeOption;
            if ((listItemVal_2 != null)) {
                List<global::GameProtocol.NCobjectOptionCobjectTheme>.Enumerator enumerator_2;
                enumerator_2 = listItemVal_2.GetEnumerator();
                try {
                    for (
                    ; enumerator_2.MoveNext(); ) {
                        global::GameProtocol.NCobjectOptionCobjectTheme item_2;
                        item_2 = enumerator_2.Current;
                        // Theme options go under tag 6, header byte (6 << 3) | 2 = 0x32. This is
                        // the last modelled field before extension data.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token_2;
                        token_2 = global::ProtoBuf.ProtoWriter.StartSubItem(item_2, dest);
                        GameProtocolModel.Write(item_2, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token_2, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator_2)).Dispose();
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads the message written above. Tags 1 and 2 are scalars, and each of tags 3 to 6
        /// starts a run of list elements of its own type. The branches do not depend on the order
        /// in which the tags arrive.
        /// </summary>
        private static global::GameProtocol.Res_GetAllCobjectOptionEffectList Read(global::GameProtocol.Res_GetAllCobjectOptionEffectList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ProtocolSeq = val;
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    // When the instance already holds a list, elements read here are added after
                    // its existing entries rather than replacing them.
                    List<global::GameProtocol.NCobjectOption> listImplAddTo;
                    listImplAddTo = instance.m_pCobjectOption;
                    if ((listImplAddTo == null)) {
                        listImplAddTo = new List<global::GameProtocol.NCobjectOption>();
                    }
                    // num is set from FieldNumber so the loop condition below tests for this same
                    // tag. At this point it equals the header just read.
                    num = source.FieldNumber;
                    // Each pass reads one element: StartSubItem confines the reader to that
                    // element, the nested Read builds it, and EndSubItem returns to the outer
                    // message. TryReadFieldHeader(3) consumes the next header only if it also has
                    // tag 3, so consecutive tag-3 entries are read in one branch entry. Any other
                    // tag is left for ReadFieldHeader in the outer loop. With tags 3, 3, 2, 3,
                    // this branch is entered twice.
                    do {
                        List<global::GameProtocol.NCobjectOption> addTo;
                        SubItemToken token;
                        global::GameProtocol.NCobjectOption newItem;
                        addTo = listImplAddTo;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast on null selects the NCobjectOption overload of Read, because a
                        // bare null would not tell the compiler which overload to call.
                        newItem = GameProtocolModel.Read((global::GameProtocol.NCobjectOption)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        addTo.Add(newItem);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                if ((num == 4)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    List<global::GameProtocol.NCobjectOptionRecipeCategory> listImplAddTo_0;
                    listImplAddTo_0 = instance.m_pCobjectRecipeCategory;
                    if ((listImplAddTo_0 == null)) {
                        listImplAddTo_0 = new List<global::GameProtocol.NCobjectOptionRecipeCategory>();
                    }
                    // Tag 4 runs are read the same way, and TryReadFieldHeader(4) stops at the
                    // first header with another tag.
                    num = source.FieldNumber;
                    do {
                        List<global::GameProtocol.NCobjectOptionRecipeCategory> addTo;
                        SubItemToken token_0;
                        global::GameProtocol.NCobjectOptionRecipeCategory newItem_0;
                        addTo = listImplAddTo_0;
                        token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast chooses the NCobjectOptionRecipeCategory overload, so each
                        // tag-4 entry is read with its own element type.
                        newItem_0 = GameProtocolModel.Read((global::GameProtocol.NCobjectOptionRecipeCategory)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        addTo.Add(newItem_0);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                if ((num == 5)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    List<global::GameProtocol.NCobjectOptionRecipeFoodCategory> listImplAddTo_1;
                    listImplAddTo_1 = instance.m_pCobjectRecipeFoodCategory;
                    if ((listImplAddTo_1 == null)) {
                        listImplAddTo_1 = new List<global::GameProtocol.NCobjectOptionRecipeFoodCategory>();
                    }
                    // Tag 5 collects food category entries in runs, using the same
                    // one-element-per-pass loop.
                    num = source.FieldNumber;
                    do {
                        List<global::GameProtocol.NCobjectOptionRecipeFoodCategory> addTo;
                        SubItemToken token_1;
                        global::GameProtocol.NCobjectOptionRecipeFoodCategory newItem_1;
                        addTo = listImplAddTo_1;
                        token_1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        newItem_1 = GameProtocolModel.Read((global::GameProtocol.NCobjectOptionRecipeFoodCategory)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_1, source);
                        addTo.Add(newItem_1);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                if ((num == 6)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                        localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    List<global::GameProtocol.NCobjectOptionCobjectTheme> listImplAddTo_2;
                    listImplAddTo_2 = instance.m_pCobjectThemeOption;
                    if ((listImplAddTo_2 == null)) {
                        listImplAddTo_2 = new List<global::GameProtocol.NCobjectOptionCobjectTheme>();
                    }
                    // Tag 6 collects theme options. Any tag above 6 falls through to extension
                    // data below.
                    num = source.FieldNumber;
                    do {
                        List<global::GameProtocol.NCobjectOptionCobjectTheme> addTo;
                        SubItemToken token_2;
                        global::GameProtocol.NCobjectOptionCobjectTheme newItem_2;
                        addTo = listImplAddTo_2;
                        token_2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        newItem_2 = GameProtocolModel.Read((global::GameProtocol.NCobjectOptionCobjectTheme)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_2, source);
                        addTo.Add(newItem_2);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                // Unmatched tags, such as 7, are kept as extension data rather than dropped, so
                // Write can emit them again.
                if ((instance == null)) {
                    global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                    localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            // An empty message still produces an object with its default values.
            if ((instance == null)) {
                global::GameProtocol.Res_GetAllCobjectOptionEffectList localInstance;
                localInstance = new global::GameProtocol.Res_GetAllCobjectOptionEffectList();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes Result, Slot, each RecipeList element under tag 3, and then ProtocolSeq under tag
        /// 4, so ProtocolSeq comes after the list on the wire. The Read below accepts these fields
        /// in any order, so this ordering only affects the bytes produced.
        /// </summary>
        private static void Write(global::GameProtocol.Res_GetBookmarkRecipeList instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(global::GameProtocol.Res_GetBookmarkRecipeList))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetBookmarkRecipeList), instance.GetType());
            }
            int val;
            val = instance.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val_0;
            // Slot uses tag 2 here. In Res_GetAbleBuyFishingTool and the challenge board messages
            // tag 2 is ProtocolSeq, and in Res_FinishEat it is AuthToken.
            val_0 = instance.Slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            List<global::GameProtocol.NRecipeInfo> listItemVal;
            listItemVal = instance.RecipeList;
            if ((listItemVal != null)) {
                List<global::GameProtocol.NRecipeInfo>.Enumerator enumerator;
                enumerator = listItemVal.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); ) {
                        global::GameProtocol.NRecipeInfo item;
                        item = enumerator.Current;
                        // Each NRecipeInfo is a separate length-delimited tag-3 entry, so three
                        // recipes write three 0x1A headers, each with its own length.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token;
                        token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        GameProtocolModel.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            int val_1;
            val_1 = instance.ProtocolSeq;
            // Changing this tag number changes the wire format. The Read below would then find the
            // value under a tag it does not handle and keep it only as extension data.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_1, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads the bookmark list. Tags 1 and 2 fill Result and Slot, tag 3 collects NRecipeInfo
        /// entries in runs, and tag 4 fills ProtocolSeq.
        /// </summary>
        private static global::GameProtocol.Res_GetBookmarkRecipeList Read(global::GameProtocol.Res_GetBookmarkRecipeList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                        localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                        localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Slot = val;
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                        localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    List<global::GameProtocol.NRecipeInfo> listImplAddTo;
                    listImplAddTo = instance.RecipeList;
                    if ((listImplAddTo == null)) {
                        listImplAddTo = new List<global::GameProtocol.NRecipeInfo>();
                    }
                    // num is fixed at 3 for the run so TryReadFieldHeader matches only further
                    // recipe entries.
                    num = source.FieldNumber;
                    do {
                        List<global::GameProtocol.NRecipeInfo> addTo;
                        SubItemToken token;
                        global::GameProtocol.NRecipeInfo newItem;
                        addTo = listImplAddTo;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast selects the NRecipeInfo overload of Read for each element.
                        newItem = GameProtocolModel.Read((global::GameProtocol.NRecipeInfo)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        addTo.Add(newItem);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                if ((num == 4)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                        localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ProtocolSeq = val;
                    continue;
                }
                // A tag outside 1 to 4 is stored as extension data on the instance.
                if ((instance == null)) {
                    global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                    localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            if ((instance == null)) {
                global::GameProtocol.Res_GetBookmarkRecipeList localInstance;
                localInstance = new global::GameProtocol.Res_GetBookmarkRecipeList();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes nine varint fields in tag order 1 to 9. RewardCountResetTicks,
        /// JoinCountStartTicks and JoinCountEndTicks are int64 and go through WriteInt64; the
        /// others are int32. All nine are written unconditionally, so an object with every value at
        /// zero still produces 18 bytes before extension data. That is nine one-byte headers, each
        /// followed by a one-byte zero.
        /// </summary>
        private static void Write(global::GameProtocol.Res_GetChallengeBoardInfo instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(global::GameProtocol.Res_GetChallengeBoardInfo))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChallengeBoardInfo), instance.GetType());
            }
            int val;
            val = instance.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val_0;
            val_0 = instance.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            int val_1;
            val_1 = instance.RemainedRewardCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_1, dest);
            int val_2;
            val_2 = instance.MaxRewardCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_2, dest);
            long val_3;
            val_3 = instance.RewardCountResetTicks;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // Tag 5 carries a 64-bit tick value, and Read pairs it with ReadInt64.
            global::ProtoBuf.ProtoWriter.WriteInt64(val_3, dest);
            int val_4;
            val_4 = instance.ChallengeJoinCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_4, dest);
            long val_5;
            val_5 = instance.JoinCountStartTicks;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_5, dest);
            long val_6;
            val_6 = instance.JoinCountEndTicks;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(val_6, dest);
            int val_7;
            val_7 = instance.DailyJoinCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            // DailyJoinCount is the last modelled field. Tag 9 still fits a one-byte header, since
            // tags up to 15 need only one byte.
            global::ProtoBuf.ProtoWriter.WriteInt32(val_7, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads the challenge board info message. Each of tags 1 to 9 maps to one property, and
        /// the three tick fields use ReadInt64 to match the WriteInt64 calls. When either method is
        /// edited, the pairing of tag and integer width must be kept the same in both.
        /// </summary>
        private static global::GameProtocol.Res_GetChallengeBoardInfo Read(global::GameProtocol.Res_GetChallengeBoardInfo instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ProtocolSeq = val;
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.RemainedRewardCount = val;
                    continue;
                }
                if ((num == 4)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.MaxRewardCount = val;
                    continue;
                }
                if ((num == 5)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    long val;
                    // Tag 5 is read as int64 to match how Write encoded RewardCountResetTicks.
                    val = source.ReadInt64();
                    instance.RewardCountResetTicks = val;
                    continue;
                }
                if ((num == 6)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ChallengeJoinCount = val;
                    continue;
                }
                if ((num == 7)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    long val;
                    // Tags 7 and 8 are the two tick bounds, both read as int64.
                    val = source.ReadInt64();
                    instance.JoinCountStartTicks = val;
                    continue;
                }
                if ((num == 8)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    long val;
                    val = source.ReadInt64();
                    instance.JoinCountEndTicks = val;
                    continue;
                }
                if ((num == 9)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.DailyJoinCount = val;
                    continue;
                }
                // Tags outside 1 to 9, for example 10, become extension data.
                if ((instance == null)) {
                    global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                    localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            if ((instance == null)) {
                global::GameProtocol.Res_GetChallengeBoardInfo localInstance;
                localInstance = new global::GameProtocol.Res_GetChallengeBoardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes Result and ProtocolSeq, then each NChallengeData in ChallengeBoardList as its own
        /// tag-3 length-delimited entry. With two boards, the output holds the headers 08 and 10
        /// with their values, then two blocks prefixed by 1A, each carrying its own length.
        /// </summary>
        private static void Write(global::GameProtocol.Res_GetChallengeBoardList instance, global::ProtoBuf.ProtoWriter dest) {
            if ((instance.GetType() != typeof(global::GameProtocol.Res_GetChallengeBoardList))) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_GetChallengeBoardList), instance.GetType());
            }
            int val;
            val = instance.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val_0;
            val_0 = instance.ProtocolSeq;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val_0, dest);
            List<global::GameProtocol.NChallengeData> listItemVal;
            listItemVal = instance.ChallengeBoardList;
            if ((listItemVal != null)) {
                List<global::GameProtocol.NChallengeData>.Enumerator enumerator;
                enumerator = listItemVal.GetEnumerator();
                try {
                    for (
                    ; enumerator.MoveNext(); ) {
                        global::GameProtocol.NChallengeData item;
                        item = enumerator.Current;
                        // The header is written per element, so the reader sees a run of tag-3
                        // entries rather than a single packed field.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        SubItemToken token;
                        token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        GameProtocolModel.Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    ((System.IDisposable)(enumerator)).Dispose();
                }
            }
            // Unknown fields captured on an earlier Read follow the list.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads a challenge board list. Tags 1 and 2 are scalars, and tag 3 collects
        /// NChallengeData entries in runs. Data ending without any fields still returns a new
        /// object.
        /// </summary>
        private static global::GameProtocol.Res_GetChallengeBoardList Read(global::GameProtocol.Res_GetChallengeBoardList instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardList localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.Result = val;
                    continue;
                }
                if ((num == 2)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardList localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    int val;
                    val = source.ReadInt32();
                    instance.ProtocolSeq = val;
                    continue;
                }
                if ((num == 3)) {
                    if ((instance == null)) {
                        global::GameProtocol.Res_GetChallengeBoardList localInstance;
                        localInstance = new global::GameProtocol.Res_GetChallengeBoardList();
                        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                        instance = localInstance;
                    }
                    List<global::GameProtocol.NChallengeData> listImplAddTo;
                    listImplAddTo = instance.ChallengeBoardList;
                    if ((listImplAddTo == null)) {
                        listImplAddTo = new List<global::GameProtocol.NChallengeData>();
                    }
                    // num is reset to tag 3 for the run, so the loop below keeps reading boards
                    // while the next header also has tag 3.
                    num = source.FieldNumber;
                    do {
                        List<global::GameProtocol.NChallengeData> addTo;
                        SubItemToken token;
                        global::GameProtocol.NChallengeData newItem;
                        addTo = listImplAddTo;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast selects the NChallengeData overload of Read, and StartSubItem
                        // and EndSubItem around it keep the element bounded by its length prefix.
                        newItem = GameProtocolModel.Read((global::GameProtocol.NChallengeData)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        addTo.Add(newItem);
                    }
                    while (((source.TryReadFieldHeader(num) == true)));
                    continue;
                }
                // Any tag other than 1, 2 or 3 is kept as extension data.
                if ((instance == null)) {
                    global::GameProtocol.Res_GetChallengeBoardList localInstance;
                    localInstance = new global::GameProtocol.Res_GetChallengeBoardList();
                    global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                    instance = localInstance;
                }
                source.AppendExtensionData(instance);
            }
            // Reached when the message had no fields, so a Res_GetChallengeBoardList is returned
            // rather than null.
            if ((instance == null)) {
                global::GameProtocol.Res_GetChallengeBoardList localInstance;
                localInstance = new global::GameProtocol.Res_GetChallengeBoardList();
                global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
                instance = localInstance;
            }
            return instance;
        }
    }
}
