/*
 * Converts five purchase-response messages to and from the protobuf wire format, with one Write
 * and one Read per type as part of a partial TypeModel (Res_BuyShopItem has only a Write here).
 * Each Write emits fields in ascending field-number order, skips null references and list entries'
 * containers, hands nested messages to the Write overload for their type inside a length-prefixed
 * sub-item, and ends by appending retained unknown fields. Each Read loops over field headers
 * until the reader reports zero, creates the target object the first time any field arrives, and
 * merges nested messages into any object already present. The same field number means different
 * things in different types, such as ProtocolSeq being field 4 in RES_BUYCOBJECT but field 2
 * elsewhere, so bytes must be read with the overload for the type that wrote them.
 */
namespace GameProtocol {
using System;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes RES_BUYCOBJECT as fields 1 to 4 in order. Result and ProtocolSeq are written even
    /// when zero, so a message with Result 0, no ids, no goods and ProtocolSeq 7 still encodes as
    /// 08 00 20 07: header byte (field &lt;&lt; 3 | wire type) followed by the varint value.
    /// </summary>
    private static void Write(global::GameProtocol.RES_BUYCOBJECT instance, global::ProtoBuf.ProtoWriter dest) {
        // Rejects any runtime type other than exactly RES_BUYCOBJECT by throwing, so a derived
        // object is never written with only the base layout and its extra data silently dropped.
        if(instance.GetType() != typeof(global::GameProtocol.RES_BUYCOBJECT)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.RES_BUYCOBJECT), instance.GetType());
        int num_Result = instance.Result;
        // Int32 as a varint: small non-negative values take one byte, but a negative Result is
        // sign-extended to 64 bits and takes ten bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Result, dest);
        // Each id is written with its own field-2 header, not as one packed block; a null list
        // writes nothing, and an empty list also writes nothing, so the reader cannot tell the two
        // apart.
        global::System.Collections.Generic.List<ulong> lstValues_CobjectUniqueIdList = instance.CobjectUniqueIdList;
        if (lstValues_CobjectUniqueIdList != null) {
            foreach(ulong val in (global::System.Collections.Generic.List<ulong>)lstValues_CobjectUniqueIdList) {
                // Fixed64 header byte is (2 << 3) | 1 = 0x11, followed by exactly eight
                // little-endian bytes, whatever the size of the id.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt64(val, dest);
            }
        }
        global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
        // A null TotalGoods is omitted entirely rather than written as an empty sub-message.
        if (var_TotalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested message so the writer can emit its
            // length prefix; the token must be passed back to the matching EndSubItem, and the
            // nested Write call must sit between them.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var_TotalGoods, dest);
            Write(var_TotalGoods, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        int num_ProtocolSeq = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_ProtocolSeq, dest);
        // Unknown fields kept on the instance by an earlier Read are appended after the known
        // ones, so data from newer senders survives a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Fills the passed instance, or builds a new one if it is null, from the fields of one message
    /// or sub-message; returns a non-null object even for an empty input.
    /// </summary>
    private static global::GameProtocol.RES_BUYCOBJECT Read(global::GameProtocol.RES_BUYCOBJECT instance, global::ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader returns zero at the end of the stream or of the current sub-item, which
        // ends the loop; fields may arrive in any order and a repeated scalar field simply
        // overwrites the earlier value.
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The object is created lazily on the first field of any kind; NoteObject
                    // registers it with the reader before any of its fields are filled in.
                    if(instance == null) {
                        global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_Result = (int)source.ReadInt32();
                    instance.Result = num_Result;
                    break;
                }
                case 2: {
                    if(instance == null) {
                        global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::System.Collections.Generic.List<ulong> lstValues_CobjectUniqueIdList = instance.CobjectUniqueIdList;
                    if (lstValues_CobjectUniqueIdList == null) {
                        lstValues_CobjectUniqueIdList = new global::System.Collections.Generic.List<ulong>();
                    }
                    // Accepts both encodings of a repeated fixed64: a length-delimited packed
                    // block (wire type String) whose values are read until the block is exhausted,
                    // or separate field-2 entries as Write produces.
                    if (source.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue reports whether another Fixed64 value remains inside the
                        // packed block; a 24-byte block therefore yields three ids.
                        while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source)) {
                            lstValues_CobjectUniqueIdList.Add(source.ReadUInt64());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    } else {
                        // The unpacked path reads the current value, then TryReadFieldHeader
                        // consumes the next header only if it is again field 2, so adjacent
                        // entries are gathered in one pass and any other field is left for the
                        // outer loop.
                        do {
                            lstValues_CobjectUniqueIdList.Add(source.ReadUInt64());
                        } while(source.TryReadFieldHeader(field));
                    }
                    break;
                }
                case 3: {
                    if(instance == null) {
                        global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    // The existing TotalGoods, if any, is passed to its Read so the incoming data
                    // merges into it instead of replacing it field by field.
                    global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var_TotalGoods = (global::GameProtocol.NTotalGoods)Read(var_TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The property is only assigned when the nested Read returns an object, so an
                    // existing value is never overwritten with null.
                    if(var_TotalGoods != null) {
                        instance.TotalGoods = var_TotalGoods;
                    }
                    break;
                }
                case 4: {
                    if(instance == null) {
                        global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_ProtocolSeq = (int)source.ReadInt32();
                    instance.ProtocolSeq = num_ProtocolSeq;
                    break;
                }
                // Any field number not listed above is stored as extension data on the instance
                // instead of being discarded, which is what the matching Write appends later.
                default: {
                    if(instance == null) {
                        global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // Reached when the message had no fields at all; a fresh default RES_BUYCOBJECT is
        // returned rather than null.
        if(instance == null) {
            global::GameProtocol.RES_BUYCOBJECT ctorObj = new global::GameProtocol.RES_BUYCOBJECT();
            global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
            instance = ctorObj;
        }
        return instance;
    }
    /// <summary>
    /// Serializes Res_BuyMapSlot as fields 1 to 6; Result, ProtocolSeq, Slot and PlayerMapSlotCount
    /// are always written, while TotalGoods and SaveDate are written only when non-null.
    /// </summary>
    private static void Write(global::GameProtocol.Res_BuyMapSlot instance, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check: a subclass of Res_BuyMapSlot is rejected with an exception instead of
        // being serialized as its base.
        if(instance.GetType() != typeof(global::GameProtocol.Res_BuyMapSlot)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_BuyMapSlot), instance.GetType());
        int num_Result = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Result, dest);
        int num_ProtocolSeq = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_ProtocolSeq, dest);
        int num_Slot = instance.Slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Slot, dest);
        global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
        if (var_TotalGoods != null) {
            // Header byte for field 4 as a length-delimited value is (4 << 3) | 2 = 0x22; the
            // nested NTotalGoods bytes follow behind a length prefix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var_TotalGoods, dest);
            Write(var_TotalGoods, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        int num_PlayerMapSlotCount = instance.PlayerMapSlotCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_PlayerMapSlotCount, dest);
        string str_SaveDate = instance.SaveDate;
        // A null SaveDate is skipped, but an empty string is still written as header 0x32 followed
        // by a zero length.
        if (str_SaveDate != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            // WriteString encodes the text as a length-prefixed byte sequence under the field-6
            // header.
            global::ProtoBuf.ProtoWriter.WriteString(str_SaveDate, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads Res_BuyMapSlot fields 1 to 6 in any order into the given or a lazily created instance,
    /// keeping unknown fields as extension data.
    /// </summary>
    private static global::GameProtocol.Res_BuyMapSlot Read(global::GameProtocol.Res_BuyMapSlot instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_Result = (int)source.ReadInt32();
                    instance.Result = num_Result;
                    break;
                }
                case 2: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    // ProtocolSeq is field 2 in this type, not field 4 as in RES_BUYCOBJECT.
                    int num_ProtocolSeq = (int)source.ReadInt32();
                    instance.ProtocolSeq = num_ProtocolSeq;
                    break;
                }
                case 3: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_Slot = (int)source.ReadInt32();
                    instance.Slot = num_Slot;
                    break;
                }
                case 4: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Merges the incoming TotalGoods into the object already on the instance, if
                    // there is one.
                    var_TotalGoods = (global::GameProtocol.NTotalGoods)Read(var_TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(var_TotalGoods != null) {
                        instance.TotalGoods = var_TotalGoods;
                    }
                    break;
                }
                case 5: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_PlayerMapSlotCount = (int)source.ReadInt32();
                    instance.PlayerMapSlotCount = num_PlayerMapSlotCount;
                    break;
                }
                case 6: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    string str_SaveDate = source.ReadString();
                    // SaveDate is assigned only for a non-null result, leaving any previous value
                    // in place otherwise.
                    if(str_SaveDate != null) {
                        instance.SaveDate = str_SaveDate;
                    }
                    break;
                }
                default: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // An empty message still yields a new default Res_BuyMapSlot, never null.
        if(instance == null) {
            global::GameProtocol.Res_BuyMapSlot ctorObj = new global::GameProtocol.Res_BuyMapSlot();
            global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
            instance = ctorObj;
        }
        return instance;
    }
    /// <summary>
    /// Serializes Res_BuyPiyopiCobject: two always-present int fields, then every NCOBJECT as its
    /// own field-3 sub-message, then TotalGoods as field 4 when present.
    /// </summary>
    private static void Write(global::GameProtocol.Res_BuyPiyopiCobject instance, global::ProtoBuf.ProtoWriter dest) {
        if(instance.GetType() != typeof(global::GameProtocol.Res_BuyPiyopiCobject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_BuyPiyopiCobject), instance.GetType());
        int num_Result = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Result, dest);
        int num_ProtocolSeq = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_ProtocolSeq, dest);
        // A null CobjectList writes nothing; otherwise each element gets its own header and
        // length-prefixed body, so three objects produce three field-3 entries.
        global::System.Collections.Generic.List<global::GameProtocol.NCOBJECT> lstValues_CobjectList = instance.CobjectList;
        if (lstValues_CobjectList != null) {
            foreach(global::GameProtocol.NCOBJECT val in (global::System.Collections.Generic.List<global::GameProtocol.NCOBJECT>)lstValues_CobjectList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Dispatches to the NCOBJECT Write overload, which writes the element's own fields
                // inside the sub-item opened just above.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
        if (var_TotalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var_TotalGoods, dest);
            Write(var_TotalGoods, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads Res_BuyPiyopiCobject fields into the given or a lazily created instance; unknown field
    /// numbers are kept as extension data.
    /// </summary>
    private static global::GameProtocol.Res_BuyPiyopiCobject Read(global::GameProtocol.Res_BuyPiyopiCobject instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_Result = (int)source.ReadInt32();
                    instance.Result = num_Result;
                    break;
                }
                case 2: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_ProtocolSeq = (int)source.ReadInt32();
                    instance.ProtocolSeq = num_ProtocolSeq;
                    break;
                }
                case 3: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.NCOBJECT> lstValues_CobjectList = instance.CobjectList;
                    if (lstValues_CobjectList == null) {
                        lstValues_CobjectList = new global::System.Collections.Generic.List<global::GameProtocol.NCOBJECT>();
                    }
                    // Every field-3 entry is a length-delimited NCOBJECT; each is read into a new
                    // object, since default(NCOBJECT) is passed rather than an existing element.
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::GameProtocol.NCOBJECT item = (global::GameProtocol.NCOBJECT)Read(default(global::GameProtocol.NCOBJECT), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        lstValues_CobjectList.Add(item);
                    } while(source.TryReadFieldHeader(field));
                    break;
                }
                case 4: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Merges field 4 into the existing TotalGoods when one is already set.
                    var_TotalGoods = (global::GameProtocol.NTotalGoods)Read(var_TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(var_TotalGoods != null) {
                        instance.TotalGoods = var_TotalGoods;
                    }
                    break;
                }
                default: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // Guarantees a non-null return when the input held no fields.
        if(instance == null) {
            global::GameProtocol.Res_BuyPiyopiCobject ctorObj = new global::GameProtocol.Res_BuyPiyopiCobject();
            global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
            instance = ctorObj;
        }
        return instance;
    }
    /// <summary>
    /// Serializes Res_BuyRecipe: Result and ProtocolSeq always, then RecipeInfo (field 3) and
    /// TotalGoods (field 4) as sub-messages, each only when non-null.
    /// </summary>
    private static void Write(global::GameProtocol.Res_BuyRecipe instance, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check; any subclass instance causes an exception before anything is written.
        if(instance.GetType() != typeof(global::GameProtocol.Res_BuyRecipe)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_BuyRecipe), instance.GetType());
        int num_Result = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Result, dest);
        int num_ProtocolSeq = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_ProtocolSeq, dest);
        global::GameProtocol.NRecipeInfo var_RecipeInfo = instance.RecipeInfo;
        if (var_RecipeInfo != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // Field 3 is length-delimited (header 0x1A); the NRecipeInfo overload writes the body
            // between the start and end calls.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var_RecipeInfo, dest);
            Write(var_RecipeInfo, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
        if (var_TotalGoods != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(var_TotalGoods, dest);
            Write(var_TotalGoods, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads Res_BuyRecipe fields in any order into the given or a new instance, merging nested
    /// messages into existing ones.
    /// </summary>
    private static global::GameProtocol.Res_BuyRecipe Read(global::GameProtocol.Res_BuyRecipe instance, global::ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_Result = (int)source.ReadInt32();
                    instance.Result = num_Result;
                    break;
                }
                case 2: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    int num_ProtocolSeq = (int)source.ReadInt32();
                    instance.ProtocolSeq = num_ProtocolSeq;
                    break;
                }
                case 3: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::GameProtocol.NRecipeInfo var_RecipeInfo = instance.RecipeInfo;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing RecipeInfo is handed to its Read, so a second field-3 entry in
                    // the same message updates the same object rather than starting over.
                    var_RecipeInfo = (global::GameProtocol.NRecipeInfo)Read(var_RecipeInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // RecipeInfo is assigned only when the nested Read produced an object.
                    if(var_RecipeInfo != null) {
                        instance.RecipeInfo = var_RecipeInfo;
                    }
                    break;
                }
                case 4: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    global::GameProtocol.NTotalGoods var_TotalGoods = instance.TotalGoods;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var_TotalGoods = (global::GameProtocol.NTotalGoods)Read(var_TotalGoods, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if(var_TotalGoods != null) {
                        instance.TotalGoods = var_TotalGoods;
                    }
                    break;
                }
                // Field numbers other than 1 to 4 are preserved as extension data for later
                // re-serialization.
                default: {
                    if(instance == null) {
                        global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
                        global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
                        instance = ctorObj;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
        }
        // Returns a new default Res_BuyRecipe when no fields were present.
        if(instance == null) {
            global::GameProtocol.Res_BuyRecipe ctorObj = new global::GameProtocol.Res_BuyRecipe();
            global::ProtoBuf.ProtoReader.NoteObject(ctorObj, source);
            instance = ctorObj;
        }
        return instance;
    }
    /// <summary>
    /// Serializes Res_BuyShopItem as three always-written numbers followed by eight repeated
    /// sub-message lists, fields 4 to 11, each in list order; null lists write nothing and unknown
    /// fields are appended last.
    /// </summary>
    private static void Write(global::GameProtocol.Res_BuyShopItem instance, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check: an instance of a derived type triggers an exception instead of a
        // partial write.
        if(instance.GetType() != typeof(global::GameProtocol.Res_BuyShopItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_BuyShopItem), instance.GetType());
        int num_Result = instance.Result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_Result, dest);
        int num_ProtocolSeq = instance.ProtocolSeq;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num_ProtocolSeq, dest);
        // The 64-bit tick count is written as a varint, so its size grows with magnitude: 0 takes
        // one byte, and a negative value takes ten.
        long num_RemainedPremiumTimeTicks = instance.RemainedPremiumTimeTicks;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(num_RemainedPremiumTimeTicks, dest);
        // Items, objects, recipes, chefs, waiters, materials, tools and goods follow as fields 4
        // to 11; every element of every list gets its own header and length-prefixed body.
        global::System.Collections.Generic.List<global::GameProtocol.NItemInfo> lstValues_ItemList = instance.ItemList;
        if (lstValues_ItemList != null) {
            foreach(global::GameProtocol.NItemInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NItemInfo>)lstValues_ItemList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // Each list element is written by the Write overload for its element type, nested
                // inside the sub-item opened for it.
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> lstValues_CobjectList = instance.CobjectList;
        if (lstValues_CobjectList != null) {
            foreach(global::GameProtocol.NCobjectInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NCobjectInfo>)lstValues_CobjectList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NRecipeInfo> lstValues_RecipeList = instance.RecipeList;
        if (lstValues_RecipeList != null) {
            foreach(global::GameProtocol.NRecipeInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NRecipeInfo>)lstValues_RecipeList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NChefInfo> lstValues_ChefList = instance.ChefList;
        if (lstValues_ChefList != null) {
            foreach(global::GameProtocol.NChefInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NChefInfo>)lstValues_ChefList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> lstValues_WaiterList = instance.WaiterList;
        if (lstValues_WaiterList != null) {
            foreach(global::GameProtocol.NWaiterInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NWaiterInfo>)lstValues_WaiterList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> lstValues_MaterialList = instance.MaterialList;
        if (lstValues_MaterialList != null) {
            foreach(global::GameProtocol.NMaterialInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NMaterialInfo>)lstValues_MaterialList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        global::System.Collections.Generic.List<global::GameProtocol.NToolInfo> lstValues_ToolList = instance.ToolList;
        if (lstValues_ToolList != null) {
            foreach(global::GameProtocol.NToolInfo val in (global::System.Collections.Generic.List<global::GameProtocol.NToolInfo>)lstValues_ToolList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // TotalGoodsList is field 11, whose header byte is (11 << 3) | 2 = 0x5A; it still fits in
        // one byte because field numbers up to 15 do.
        global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods> lstValues_TotalGoodsList = instance.TotalGoodsList;
        if (lstValues_TotalGoodsList != null) {
            foreach(global::GameProtocol.NTotalGoods val in (global::System.Collections.Generic.List<global::GameProtocol.NTotalGoods>)lstValues_TotalGoodsList) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Retained unknown fields go after field 11, completing the message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

}
