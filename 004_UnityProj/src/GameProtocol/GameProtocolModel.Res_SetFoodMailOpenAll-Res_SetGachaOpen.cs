/*
 * Serializes three game response messages to and from the protobuf wire format using
 * protobuf-net's low-level ProtoReader and ProtoWriter, as static handlers on the partial
 * TypeModel. Each Read overload loops over field headers and switches on the field number. It
 * creates its target only when the first field arrives and registers it with the reader. Repeated
 * message fields are read as length-prefixed sub-items through the Read overload for the element
 * type. Each Write overload first rejects subclasses, then emits fields in ascending field-number
 * order: scalars always, lists and nested messages only when non-null. Both directions carry
 * unknown fields through the message's extension data.
 */
using scg = global::System.Collections.Generic;
namespace GameProtocol;
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {

  #region sub-message handlers
  #region Read
  /// <summary>
  /// Fills the caller's instance when one is passed, which merges the incoming fields into it;
  /// otherwise it builds a new one. Field 1 and field 2 are plain ints, field 3 is a repeated
  /// sub-message, field 4 is a repeated ulong, and any other field number is kept as extension
  /// data.
  /// </summary>
  private static global::GameProtocol.Res_SetFoodMailOpenAll Read(global::GameProtocol.Res_SetFoodMailOpenAll a, global::ProtoBuf.ProtoReader b) {
    // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item is
    // used up, so the loop stops at the end of this message and never reads into a parent's bytes.
    for (int tag; (tag = b.ReadFieldHeader()) > 0;) {
      switch (tag) {
        case 1: {
          // The instance is created lazily in every case, and at the end, so that a non-null
          // caller instance is reused as is. NoteObject tells the reader about the new object
          // before any of its fields are read.
          if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          // A repeated scalar field overwrites the earlier value, so if field 1 appears twice the
          // last value wins.
          a.Result = b.ReadInt32();
          break;
        }
        case 2: {
          if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          a.ProtocolSeq = b.ReadInt32();
          break;
        }
        case 3: {
          if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NFoodDistributeResult> lst = a.FoodResultList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NFoodDistributeResult>();
          // The field number is captured so the do-while below can keep consuming repeated
          // occurrences of this same field without returning to the outer switch.
          int fn = b.FieldNumber;
          do {
            // StartSubItem reads the length prefix and limits the reader to that many bytes.
            // EndSubItem then checks that the element consumed exactly its bytes and restores the
            // outer limit, so each pair must stay balanced around the nested Read.
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // Passing null makes the element reader build a fresh element for each occurrence
            // instead of merging into a previous one.
            global::GameProtocol.NFoodDistributeResult item = Read((global::GameProtocol.NFoodDistributeResult)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 4: {
          if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<ulong> lst = a.DeleteUniqueList;
          if (lst == null) lst = new scg::List<ulong>();
          // A length-delimited header on a scalar field means the packed encoding, where all
          // values share one byte block. A Fixed64 header means one value per header. Both layouts
          // are accepted, so either form from the sender decodes to the same list.
          if (b.WireType == global::ProtoBuf.WireType.String) { //packed
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, b)) lst.Add(b.ReadUInt64());
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
          } else {
             int fn = b.FieldNumber;
             // In the unpacked layout each ulong has its own header. The loop keeps reading while
             // the next header repeats field 4, matching the message-list handling above.
             do lst.Add(b.ReadUInt64()); while (b.TryReadFieldHeader(fn));
          }
          break;
        }
        default: {
          if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          // Unrecognized field numbers are stored as raw extension data on the message rather than
          // dropped, so a Write of the same object can emit them again.
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    // With empty input no case runs, yet the method still returns a new registered instance. A
    // caller therefore never receives null, even for a zero-length message.
    if (a == null) { a = new global::GameProtocol.Res_SetFoodMailOpenAll(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
    return a;
  }
  /// <summary>
  /// Decodes fields 1 to 15. Fields 1, 2, 3, 8 and 9 are scalars, fields 4 to 7 and 10 to 14 are
  /// repeated sub-messages read one element per occurrence, and field 15 is a single nested
  /// message. The lazy-creation and extension-data handling are the same as in the reader above.
  /// </summary>
  private static global::GameProtocol.Res_SetGacha2Open Read(global::GameProtocol.Res_SetGacha2Open a, global::ProtoBuf.ProtoReader b) {
    for (int tag; (tag = b.ReadFieldHeader()) > 0;) {
      switch (tag) {
        case 1: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          a.Result = b.ReadInt32();
          break;
        }
        case 2: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          a.ProtocolSeq = b.ReadInt32();
          break;
        }
        case 3: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          // ReadUInt32 decodes according to the header's wire type. This lets it accept the
          // Fixed32 form that the writer below emits for field 3.
          a.GachaId = b.ReadUInt32();
          break;
        }
        case 4: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NItemInfo> lst = a.NewItemList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NItemInfo>();
          // The repeated-message cases for fields 4 to 7 and 10 to 14 differ only in element type
          // and target list. Each uses the same capture, sub-item, and do-while pattern as field 3
          // of the previous reader.
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NItemInfo item = Read((global::GameProtocol.NItemInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 5: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NCobjectInfo> lst = a.NewCobjectList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NCobjectInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NCobjectInfo item = Read((global::GameProtocol.NCobjectInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 6: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NRecipeInfo> lst = a.NewRecipeList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NRecipeInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NRecipeInfo item = Read((global::GameProtocol.NRecipeInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 7: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NTotalGoods> lst = a.RefreshGoodsList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NTotalGoods>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NTotalGoods item = Read((global::GameProtocol.NTotalGoods)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 8: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          // Field 8 is read as a signed int here. In the Res_SetGachaOpen writer below, field 8 is
          // a nested message, so the two message types cannot share payloads.
          a.RefreshPlayerLevel = b.ReadInt32();
          break;
        }
        case 9: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          a.RefreshPlayerExp = b.ReadInt32();
          break;
        }
        case 10: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NGacha2Info> lst = a.RefreshGachaList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NGacha2Info>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NGacha2Info item = Read((global::GameProtocol.NGacha2Info)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 11: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NMaterialInfo> lst = a.NewMaterialList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NMaterialInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NMaterialInfo item = Read((global::GameProtocol.NMaterialInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 12: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NToolInfo> lst = a.NewToolList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NToolInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NToolInfo item = Read((global::GameProtocol.NToolInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 13: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NChefInfo> lst = a.NewChefList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NChefInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NChefInfo item = Read((global::GameProtocol.NChefInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 14: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          scg::List<global::GameProtocol.NWaiterInfo> lst = a.NewWaiterList;
          if (lst == null) lst = new scg::List<global::GameProtocol.NWaiterInfo>();
          int fn = b.FieldNumber;
          do {
            global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
            global::GameProtocol.NWaiterInfo item = Read((global::GameProtocol.NWaiterInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
            lst.Add(item);
          } while (b.TryReadFieldHeader(fn));
          break;
        }
        case 15: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          // The existing nested value is handed to the element reader so that its fields merge
          // into it. A second occurrence of field 15 therefore updates the same object instead of
          // replacing it.
          global::GameProtocol.TenGachaNReward subItem = a.tenNReward;
          global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoReader.StartSubItem(b);
          global::GameProtocol.TenGachaNReward readItem = Read(subItem, b);
          global::ProtoBuf.ProtoReader.EndSubItem(_subToken_, b);
          // The result is assigned back because the nested reader creates a new object when
          // tenNReward was null.
          if (readItem != null) a.tenNReward = readItem;
          break;
        }
        default: {
          if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
          b.AppendExtensionData(a);
          break;
        }
      }
    }
    if (a == null) { a = new global::GameProtocol.Res_SetGacha2Open(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
    return a;
  }
  #endregion
  #region Write
  /// <summary>
  /// Writes fields in order 1 to 15, then extension data. Field numbers and wire types here must
  /// match what the Read overload above expects, or a round trip would mis-decode.
  /// </summary>
  private static void Write(global::GameProtocol.Res_SetGacha2Open a, global::ProtoBuf.ProtoWriter b) {
    // Only the exact type is accepted. A subclass instance throws instead of silently losing
    // fields this method does not know about.
    if (a.GetType() != typeof(global::GameProtocol.Res_SetGacha2Open))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetGacha2Open), a.GetType());
    {int f = a.Result;
      // Scalar fields are written even when they hold zero, so fields 1, 2, 3, 8 and 9 are always
      // on the wire.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {int f = a.ProtocolSeq;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {uint f = a.GachaId;
      // Fixed32 always spends 4 bytes on GachaId after the header, whatever its value, for example
      // 4 bytes even for an id of 1.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, b);
      global::ProtoBuf.ProtoWriter.WriteUInt32(f, b);}
    {scg::List<global::GameProtocol.NItemInfo> lst = a.NewItemList;
     // A null list writes nothing, and so does an empty one, because the loop body never runs. The
     // reader cannot tell these two cases apart and does not touch the list in either case.
     if (lst != null) { scg::List<global::GameProtocol.NItemInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      // Each element gets its own field header with the length-delimited wire type. Message lists
      // are not packed, which is the layout the reader's do-while expects.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
      // StartSubItem opens a length-prefixed region for the element, and EndSubItem fills in the
      // length once Write has emitted the element's bytes. The two calls must enclose exactly one
      // element.
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NCobjectInfo> lst = a.NewCobjectList;
     if (lst != null) { scg::List<global::GameProtocol.NCobjectInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NRecipeInfo> lst = a.NewRecipeList;
     if (lst != null) { scg::List<global::GameProtocol.NRecipeInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NTotalGoods> lst = a.RefreshGoodsList;
     if (lst != null) { scg::List<global::GameProtocol.NTotalGoods>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {int f = a.RefreshPlayerLevel;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {int f = a.RefreshPlayerExp;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {scg::List<global::GameProtocol.NGacha2Info> lst = a.RefreshGachaList;
     if (lst != null) { scg::List<global::GameProtocol.NGacha2Info>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NMaterialInfo> lst = a.NewMaterialList;
     if (lst != null) { scg::List<global::GameProtocol.NMaterialInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NToolInfo> lst = a.NewToolList;
     if (lst != null) { scg::List<global::GameProtocol.NToolInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NChefInfo> lst = a.NewChefList;
     if (lst != null) { scg::List<global::GameProtocol.NChefInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NWaiterInfo> lst = a.NewWaiterList;
     if (lst != null) { scg::List<global::GameProtocol.NWaiterInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {global::GameProtocol.TenGachaNReward f = a.tenNReward;
     // The nested reward is written only when present. When it is absent, field 15 is omitted, and
     // reading leaves tenNReward as it was.
     if (f != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, b);
        global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(f, b);
        Write(f, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}
    // Extension data is appended after all known fields, which preserves unrecognized fields that
    // a previous Read captured on this object.
    if (a is global::ProtoBuf.IExtensible) global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Shares field numbers 1 to 6 and 11 to 12 with the message above, with the same types. Field 7
  /// comes from TotalGoods, field 8 is a single nested message, and fields 9 and 10 carry player
  /// level and experience with different types from Res_SetGacha2Open.
  /// </summary>
  private static void Write(global::GameProtocol.Res_SetGachaOpen a, global::ProtoBuf.ProtoWriter b) {
    // The exact-type check matches the writer above, so passing a derived instance throws instead
    // of dropping its extra members.
    if (a.GetType() != typeof(global::GameProtocol.Res_SetGachaOpen))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Res_SetGachaOpen), a.GetType());
    {int f = a.Result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {int f = a.ProtocolSeq;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {uint f = a.GachaId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, b);
      global::ProtoBuf.ProtoWriter.WriteUInt32(f, b);}
    {scg::List<global::GameProtocol.NItemInfo> lst = a.NewItemList;
     if (lst != null) { scg::List<global::GameProtocol.NItemInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NCobjectInfo> lst = a.NewCobjectList;
     if (lst != null) { scg::List<global::GameProtocol.NCobjectInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NRecipeInfo> lst = a.NewRecipeList;
     if (lst != null) { scg::List<global::GameProtocol.NRecipeInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NTotalGoods> lst = a.TotalGoods;
     if (lst != null) { scg::List<global::GameProtocol.NTotalGoods>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {global::GameProtocol.NGachaInfo f = a.GachaInfo;
     // GachaInfo is written as one length-delimited sub-message when non-null and skipped when
     // null. Skipping it leaves field 8 absent instead of encoding an empty message.
     if (f != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
        global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(f, b);
        Write(f, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}
    {int f = a.TotalPlayerLevel;
      // TotalPlayerLevel uses the varint encoding, so small levels take one or two bytes. A
      // negative int32 would take the full ten-byte varint.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
      global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
    {ulong f = a.TotalPlayerExp;
      // TotalPlayerExp is an unsigned 64-bit value written as Fixed64. It always occupies 8 bytes
      // after the header, for example 8 bytes for an experience of 5, unlike the varint int32 that
      // the other message uses for field 9.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed64, b);
      global::ProtoBuf.ProtoWriter.WriteUInt64(f, b);}
    {scg::List<global::GameProtocol.NMaterialInfo> lst = a.NewMaterialList;
     // Fields 11 and 12 match the same-numbered fields in the Res_SetGacha2Open writer, with the
     // same element types and one header per element.
     if (lst != null) { scg::List<global::GameProtocol.NMaterialInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    {scg::List<global::GameProtocol.NToolInfo> lst = a.NewToolList;
     if (lst != null) { scg::List<global::GameProtocol.NToolInfo>.Enumerator en = lst.GetEnumerator(); while (en.MoveNext()) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, b);
      global::ProtoBuf.SubItemToken _subToken_ = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, b);
      Write(en.Current, b);
      global::ProtoBuf.ProtoWriter.EndSubItem(_subToken_, b); }}}
    // Unknown fields that a previous Read kept on this object are emitted last, after field 12, as
    // in the writer above.
    if (a is global::ProtoBuf.IExtensible) global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
  }
  #endregion
  #endregion
}
