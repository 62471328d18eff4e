/*
 * Encodes and decodes five protobuf-net response messages by hand: Res_ResetWaiterIntroList,
 * Res_RewardChallenge, Res_RunChefFeverTime, Res_SaleWaiter and Res_SaveMap. Each Write method
 * emits fields in ascending field-number order. It recurses into the model's other Write overloads
 * for nested messages, each wrapped in a StartSubItem/EndSubItem pair. Each Read method loops over
 * field headers until the reader reports the end of the current message, builds the target object
 * only when it is first needed, and dispatches on the field number. Fields that no case matches
 * are kept as extension data, so they can be written back out unchanged.
 */
namespace GameProtocol {
public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Decodes a Res_ResetWaiterIntroList from the reader's current message. A non-null data argument
  /// is filled in place, which merges the incoming fields into an existing object; a null argument
  /// makes the method create the instance. The result is never null.
  /// </summary>
  private static global::GameProtocol.Res_ResetWaiterIntroList Read(global::GameProtocol.Res_ResetWaiterIntroList data, global::ProtoBuf.ProtoReader reader) {
    int num;
    // ReadFieldHeader returns the next field number, or zero once the current message or sub-item
    // is exhausted. That zero ends the loop, so fields may arrive in any order and any number of
    // times; a scalar seen twice keeps its last value.
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          // Every case repeats this lazy creation, because the first field to arrive may be any of
          // them. NoteObject registers the new instance with the reader straight after
          // construction, before any of its fields are read, so reference tracking sees the object
          // first.
          if (data == null) {
            global::GameProtocol.Res_ResetWaiterIntroList val = new global::GameProtocol.Res_ResetWaiterIntroList();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Field 1 is read as a varint int32. A negative value arrives as a ten-byte varint,
          // because protobuf sign-extends int32 to 64 bits. ReadInt32 folds it back to the
          // original int.
          data.Result = reader.ReadInt32();
          continue;
        case 2:
          if (data == null) {
            global::GameProtocol.Res_ResetWaiterIntroList val = new global::GameProtocol.Res_ResetWaiterIntroList();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.ProtocolSeq = reader.ReadInt32();
          continue;
        case 3:
          if (data == null) {
            global::GameProtocol.Res_ResetWaiterIntroList val = new global::GameProtocol.Res_ResetWaiterIntroList();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // The current TotalGoods, possibly null, is handed to the nested Read, so a second
          // field-3 occurrence merges into the object the first one built rather than replacing
          // it.
          global::GameProtocol.NTotalGoods x1 = data.TotalGoods;
          // StartSubItem reads the length prefix and confines the nested Read to that many bytes.
          // When the nested loop sees its end-of-message zero, EndSubItem checks that exactly that
          // span was consumed and returns the reader to the outer message.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::GameProtocol.NTotalGoods x4 = global::GameProtocol.GameProtocolModel.Read(x1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::GameProtocol.NTotalGoods x2 = x4;
          // The nested Read never returns null, so this test always passes here; the assignment
          // stores the instance that Read created or filled.
          if (x2 != null)
            data.TotalGoods = x2;
          continue;
        case 4:
          if (data == null) {
            global::GameProtocol.Res_ResetWaiterIntroList val = new global::GameProtocol.Res_ResetWaiterIntroList();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Field 4 is a repeated nested message. If the property already holds a list, the new
          // elements are added after its existing entries.
          global::System.Collections.Generic.List<global::GameProtocol.NWaiterIntro> characterList = data.CharacterList;
          if (characterList == null)
            characterList = new global::System.Collections.Generic.List<global::GameProtocol.NWaiterIntro>();
          // Each list element arrives as its own length-delimited field with the same number. Each
          // pass reads one element. TryReadFieldHeader(num) then consumes the next header only
          // when it carries the same number. Three field-4 entries in a row are read in one visit
          // to this case, and any other header is left for the outer loop.
          do {
            global::System.Collections.Generic.List<global::GameProtocol.NWaiterIntro> x3 = characterList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Null is passed instead of an existing element, so every entry is decoded into a
            // fresh NWaiterIntro instead of merging into an earlier one.
            global::GameProtocol.NWaiterIntro local2 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NWaiterIntro) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x3.Add(local2);
          } while (reader.TryReadFieldHeader(num));
          continue;
        default:
          if (data == null) {
            global::GameProtocol.Res_ResetWaiterIntroList val = new global::GameProtocol.Res_ResetWaiterIntroList();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Any field number without a case, for example one added to the message later, is copied
          // raw into the object's extension store. The matching Write replays it through
          // AppendExtensionData, so these bytes survive a read-then-write round trip.
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) data);
          continue;
      }
    // A message with no fields at all, a zero-length body, never enters the switch. This block
    // still produces an instance, so callers always receive an object whose fields hold their
    // constructor values.
    if (data == null) {
      global::GameProtocol.Res_ResetWaiterIntroList local0 = new global::GameProtocol.Res_ResetWaiterIntroList();
      global::ProtoBuf.ProtoReader.NoteObject((object) local0, reader);
      data = local0;
    }
    return data;
  }

  /// <summary>
  /// Serialises a Res_RewardChallenge as fields 1 to 18 in ascending order. Scalars are written
  /// unconditionally, so even zero values cost a header and a value. Each list is written only when
  /// it is non-null, with one header per element.
  /// </summary>
  private static void Write(global::GameProtocol.Res_RewardChallenge data, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted. Writing an instance of a derived class would silently drop
    // that class's extra members, so the base model reports it as an unexpected subtype instead.
    if (data.GetType() != typeof (global::GameProtocol.Res_RewardChallenge)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Res_RewardChallenge), ((object) data).GetType());
    }
    int result = data.Result;
    // The header is (field << 3) | wire type. For field 1 as a varint that is (1 << 3) | 0 = 8, so
    // a Result of 0 costs two bytes, 0x08 then 0x00.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
    int protocolSeq = data.ProtocolSeq;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
    ulong challengeUniqueId = data.ChallengeUniqueId;
    // The unique id uses Fixed64, so it always takes eight bytes after the one-byte tag (3 << 3) |
    // 1 = 25, whatever its magnitude. ReadUInt64 on the Read side must decode the same wire type.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt64(challengeUniqueId, writer);
    int rank = data.Rank;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
    System.Collections.Generic.List<global::GameProtocol.NTotalGoods> newGoodsList = data.NewGoodsList;
    // A null list writes nothing. An empty list also writes nothing, because the loop body never
    // runs. A reader therefore cannot tell the two apart, and the Read side sees no field 5 in
    // either case.
    if (newGoodsList != null) {
      System.Collections.Generic.List<global::GameProtocol.NTotalGoods>.Enumerator enumerator = newGoodsList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NTotalGoods current = enumerator.Current;
        // Each element gets its own field-5 header with the length-delimited wire type (5 << 3) |
        // 2 = 42, rather than one packed block. This per-element layout is what the do/while loops
        // in Read consume.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        // StartSubItem reserves room for the length prefix. EndSubItem back-fills it once the
        // nested Write has produced the element's bytes, so each element is framed by its own byte
        // count.
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    int newPlayerExp = data.NewPlayerExp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(newPlayerExp, writer);
    System.Collections.Generic.List<global::GameProtocol.NItemInfo> newItemList = data.NewItemList;
    if (newItemList != null) {
      System.Collections.Generic.List<global::GameProtocol.NItemInfo>.Enumerator enumerator = newItemList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NItemInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> newCobjectList = data.NewCobjectList;
    if (newCobjectList != null) {
      System.Collections.Generic.List<global::GameProtocol.NCobjectInfo>.Enumerator enumerator = newCobjectList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NCobjectInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NRecipeInfo> newRecipeList = data.NewRecipeList;
    if (newRecipeList != null) {
      System.Collections.Generic.List<global::GameProtocol.NRecipeInfo>.Enumerator enumerator = newRecipeList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NRecipeInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    long premiumEndTimeTicks = data.PremiumEndTimeTicks;
    // A 64-bit signed value goes out as a varint. Small non-negative values stay short, while any
    // negative value takes ten bytes.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(premiumEndTimeTicks, writer);
    int totalPlayerLevel = data.TotalPlayerLevel;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(totalPlayerLevel, writer);
    int totalPlayerExp = data.TotalPlayerExp;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(totalPlayerExp, writer);
    // Field 13 carries NTotalGoods, the same element type as field 5, but as a separate field. The
    // two lists never mix on the wire, and each is decoded into its own property.
    System.Collections.Generic.List<global::GameProtocol.NTotalGoods> totalGoodsList = data.TotalGoodsList;
    if (totalGoodsList != null) {
      System.Collections.Generic.List<global::GameProtocol.NTotalGoods>.Enumerator enumerator = totalGoodsList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NTotalGoods current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> newMaterialList = data.NewMaterialList;
    if (newMaterialList != null) {
      System.Collections.Generic.List<global::GameProtocol.NMaterialInfo>.Enumerator enumerator = newMaterialList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NMaterialInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NToolInfo> newToolList = data.NewToolList;
    if (newToolList != null) {
      System.Collections.Generic.List<global::GameProtocol.NToolInfo>.Enumerator enumerator = newToolList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NToolInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NChefInfo> newChefList = data.NewChefList;
    if (newChefList != null) {
      System.Collections.Generic.List<global::GameProtocol.NChefInfo>.Enumerator enumerator = newChefList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NChefInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> newWaiterList = data.NewWaiterList;
    if (newWaiterList != null) {
      System.Collections.Generic.List<global::GameProtocol.NWaiterInfo>.Enumerator enumerator = newWaiterList.GetEnumerator();
      global::ProtoBuf.SubItemToken token;
      while (enumerator.MoveNext()) {
        global::GameProtocol.NWaiterInfo current = enumerator.Current;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
        token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, writer);
        global::GameProtocol.GameProtocolModel.Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    int boardRewardCount = data.RemainedBoardRewardCount;
    // Field numbers of 16 and above need a two-byte tag. Field 18 as a varint gives (18 << 3) | 0
    // = 144, encoded as 0x90 0x01.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(boardRewardCount, writer);
    // Unknown fields captured by an earlier Read are appended after every known field. This keeps
    // the known fields in ascending order and still preserves data this model does not understand.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) data, writer);
  }

  /// <summary>
  /// Decodes a Res_RewardChallenge using the same lazy-creation loop as the other Read methods.
  /// Scalar fields overwrite the existing value, nested-message lists grow, and unknown numbers go
  /// to extension data.
  /// </summary>
  private static global::GameProtocol.Res_RewardChallenge Read(global::GameProtocol.Res_RewardChallenge data, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.Result = reader.ReadInt32();
          continue;
        case 2:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.ProtocolSeq = reader.ReadInt32();
          continue;
        case 3:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // This case reads a fixed eight-byte value, matching the Fixed64 header that Write emits
          // for field 3. The wire type on both sides must stay in step for this field.
          ulong uint64 = reader.ReadUInt64();
          data.ChallengeUniqueId = uint64;
          continue;
        case 4:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.Rank = reader.ReadInt32();
          continue;
        case 5:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Repeated NTotalGoods for field 5. As with every list case below, an existing list is
          // extended rather than cleared, so reading into a populated object adds entries after
          // the ones already there.
          System.Collections.Generic.List<global::GameProtocol.NTotalGoods> newGoodsList = data.NewGoodsList;
          if (newGoodsList == null)
            newGoodsList = new System.Collections.Generic.List<global::GameProtocol.NTotalGoods>();
          // One token variable is declared once and shared by all the list cases below. Each
          // StartSubItem/EndSubItem pair completes before the next begins, so the shared variable
          // never holds two open sub-items.
          global::ProtoBuf.SubItemToken token;
          // Consecutive field-5 entries are gathered here in one pass. If field-5 entries are
          // split by another field, the case is entered again for the later run.
          do {
            System.Collections.Generic.List<global::GameProtocol.NTotalGoods> x1 = newGoodsList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NTotalGoods local2 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NTotalGoods) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x1.Add(local2);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 6:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.NewPlayerExp = reader.ReadInt32();
          continue;
        case 7:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NItemInfo> newItemList = data.NewItemList;
          if (newItemList == null)
            newItemList = new System.Collections.Generic.List<global::GameProtocol.NItemInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NItemInfo> x2 = newItemList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NItemInfo local4 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NItemInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x2.Add(local4);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 8:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> newCobjectList = data.NewCobjectList;
          if (newCobjectList == null)
            newCobjectList = new System.Collections.Generic.List<global::GameProtocol.NCobjectInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NCobjectInfo> x3 = newCobjectList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NCobjectInfo local6 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NCobjectInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x3.Add(local6);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 9:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NRecipeInfo> newRecipeList = data.NewRecipeList;
          if (newRecipeList == null)
            newRecipeList = new System.Collections.Generic.List<global::GameProtocol.NRecipeInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NRecipeInfo> x4 = newRecipeList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NRecipeInfo local8 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NRecipeInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x4.Add(local8);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 10:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Field 10 is read back as a signed 64-bit varint, the counterpart of the WriteInt64 for
          // PremiumEndTimeTicks.
          long int64 = reader.ReadInt64();
          data.PremiumEndTimeTicks = int64;
          continue;
        case 11:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.TotalPlayerLevel = reader.ReadInt32();
          continue;
        case 12:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.TotalPlayerExp = reader.ReadInt32();
          continue;
        case 13:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Field 13 uses the same NTotalGoods reader as field 5, but it is kept apart by its
          // field number and appended to a separate list.
          System.Collections.Generic.List<global::GameProtocol.NTotalGoods> totalGoodsList = data.TotalGoodsList;
          if (totalGoodsList == null)
            totalGoodsList = new System.Collections.Generic.List<global::GameProtocol.NTotalGoods>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NTotalGoods> x5 = totalGoodsList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NTotalGoods local10 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NTotalGoods) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x5.Add(local10);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 14:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> newMaterialList = data.NewMaterialList;
          if (newMaterialList == null)
            newMaterialList = new System.Collections.Generic.List<global::GameProtocol.NMaterialInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NMaterialInfo> x6 = newMaterialList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NMaterialInfo local12 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NMaterialInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x6.Add(local12);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 15:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NToolInfo> newToolList = data.NewToolList;
          if (newToolList == null)
            newToolList = new System.Collections.Generic.List<global::GameProtocol.NToolInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NToolInfo> x7 = newToolList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NToolInfo local14 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NToolInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x7.Add(local14);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 16:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NChefInfo> newChefList = data.NewChefList;
          if (newChefList == null)
            newChefList = new System.Collections.Generic.List<global::GameProtocol.NChefInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NChefInfo> x8 = newChefList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NChefInfo local16 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NChefInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x8.Add(local16);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 17:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> newWaiterList = data.NewWaiterList;
          if (newWaiterList == null)
            newWaiterList = new System.Collections.Generic.List<global::GameProtocol.NWaiterInfo>();
          do {
            System.Collections.Generic.List<global::GameProtocol.NWaiterInfo> x9 = newWaiterList;
            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::GameProtocol.NWaiterInfo local18 = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NWaiterInfo) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            x9.Add(local18);
          } while (reader.TryReadFieldHeader(num));
          continue;
        case 18:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.RemainedBoardRewardCount = reader.ReadInt32();
          continue;
        // Unmatched field numbers are kept as extension data here, just as in every other Read
        // method in the model.
        default:
          if (data == null) {
            global::GameProtocol.Res_RewardChallenge val = new global::GameProtocol.Res_RewardChallenge();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) data);
          continue;
      }
    // This guarantees a non-null result for an empty payload, so a caller never has to null-check
    // the decoded Res_RewardChallenge.
    if (data == null) {
      global::GameProtocol.Res_RewardChallenge local0 = new global::GameProtocol.Res_RewardChallenge();
      global::ProtoBuf.ProtoReader.NoteObject((object) local0, reader);
      data = local0;
    }
    return data;
  }

  /// <summary>
  /// Serialises Res_RunChefFeverTime as three unconditional fields plus any retained extension
  /// data. A default-valued message still produces three headers and values.
  /// </summary>
  private static void Write(global::GameProtocol.Res_RunChefFeverTime data, global::ProtoBuf.ProtoWriter writer) {
    if (data.GetType() != typeof (global::GameProtocol.Res_RunChefFeverTime)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Res_RunChefFeverTime), ((object) data).GetType());
    }
    int result = data.Result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
    int protocolSeq = data.ProtocolSeq;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
    long maxFeverPointTicks = data.MaxFeverPointTicks;
    // MaxFeverPointTicks is a signed 64-bit varint. A value of 0 costs two bytes, tag (3 << 3) | 0
    // = 24 then 0x00.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(maxFeverPointTicks, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) data, writer);
  }

  /// <summary>
  /// Decodes Res_RunChefFeverTime. Fields 1 to 3 are scalars that overwrite the current value, and
  /// anything else becomes extension data.
  /// </summary>
  private static global::GameProtocol.Res_RunChefFeverTime Read(global::GameProtocol.Res_RunChefFeverTime data, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (data == null) {
            global::GameProtocol.Res_RunChefFeverTime val = new global::GameProtocol.Res_RunChefFeverTime();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.Result = reader.ReadInt32();
          continue;
        case 2:
          if (data == null) {
            global::GameProtocol.Res_RunChefFeverTime val = new global::GameProtocol.Res_RunChefFeverTime();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.ProtocolSeq = reader.ReadInt32();
          continue;
        case 3:
          if (data == null) {
            global::GameProtocol.Res_RunChefFeverTime val = new global::GameProtocol.Res_RunChefFeverTime();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // ReadInt64 matches the Variant wire type that Write uses for field 3.
          long int64 = reader.ReadInt64();
          data.MaxFeverPointTicks = int64;
          continue;
        default:
          if (data == null) {
            global::GameProtocol.Res_RunChefFeverTime val = new global::GameProtocol.Res_RunChefFeverTime();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) data);
          continue;
      }
    if (data == null) {
      global::GameProtocol.Res_RunChefFeverTime local0 = new global::GameProtocol.Res_RunChefFeverTime();
      global::ProtoBuf.ProtoReader.NoteObject((object) local0, reader);
      data = local0;
    }
    return data;
  }

  /// <summary>
  /// Serialises Res_SaleWaiter. The id goes out as eight fixed bytes, and the nested TotalGoods is
  /// written only when it is present.
  /// </summary>
  private static void Write(global::GameProtocol.Res_SaleWaiter data, global::ProtoBuf.ProtoWriter writer) {
    if (data.GetType() != typeof (global::GameProtocol.Res_SaleWaiter)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Res_SaleWaiter), ((object) data).GetType());
    }
    int result = data.Result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
    int protocolSeq = data.ProtocolSeq;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
    ulong characterUniqueId = data.CharacterUniqueId;
    // CharacterUniqueId uses Fixed64, like ChallengeUniqueId above, so the Read side decodes it
    // with ReadUInt64 as an eight-byte value.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, writer);
    global::ProtoBuf.ProtoWriter.WriteUInt64(characterUniqueId, writer);
    global::GameProtocol.NTotalGoods totalGoods = data.TotalGoods;
    // A null TotalGoods omits field 4 entirely. When that field is missing, the Read side leaves
    // the property with whatever value the instance already had.
    if (totalGoods != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) totalGoods, writer);
      global::GameProtocol.GameProtocolModel.Write(totalGoods, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) data, writer);
  }

  /// <summary>
  /// Decodes Res_SaleWaiter. The nested TotalGoods is merged into any existing instance, so
  /// repeated field-4 occurrences combine instead of replacing each other.
  /// </summary>
  private static global::GameProtocol.Res_SaleWaiter Read(global::GameProtocol.Res_SaleWaiter data, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
      switch (num) {
        case 1:
          if (data == null) {
            global::GameProtocol.Res_SaleWaiter val = new global::GameProtocol.Res_SaleWaiter();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.Result = reader.ReadInt32();
          continue;
        case 2:
          if (data == null) {
            global::GameProtocol.Res_SaleWaiter val = new global::GameProtocol.Res_SaleWaiter();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          data.ProtocolSeq = reader.ReadInt32();
          continue;
        case 3:
          if (data == null) {
            global::GameProtocol.Res_SaleWaiter val = new global::GameProtocol.Res_SaleWaiter();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          ulong uint64 = reader.ReadUInt64();
          data.CharacterUniqueId = uint64;
          continue;
        case 4:
          if (data == null) {
            global::GameProtocol.Res_SaleWaiter val = new global::GameProtocol.Res_SaleWaiter();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          // Passing the current TotalGoods lets the nested Read update its fields in place. The
          // property is reassigned only with the non-null instance that Read returns.
          global::GameProtocol.NTotalGoods x1 = data.TotalGoods;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::GameProtocol.NTotalGoods x4 = global::GameProtocol.GameProtocolModel.Read(x1, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          global::GameProtocol.NTotalGoods x2 = x4;
          if (x2 != null)
            data.TotalGoods = x2;
          continue;
        default:
          if (data == null) {
            global::GameProtocol.Res_SaleWaiter val = new global::GameProtocol.Res_SaleWaiter();
            global::ProtoBuf.ProtoReader.NoteObject((object) val, reader);
            data = val;
          }
          reader.AppendExtensionData((global::ProtoBuf.IExtensible) data);
          continue;
      }
    // A zero-length Res_SaleWaiter body still yields a new object, so the method's result is never
    // null.
    if (data == null) {
      global::GameProtocol.Res_SaleWaiter local0 = new global::GameProtocol.Res_SaleWaiter();
      global::ProtoBuf.ProtoReader.NoteObject((object) local0, reader);
      data = local0;
    }
    return data;
  }

  /// <summary>
  /// Serialises Res_SaveMap. Result, ProtocolSeq and Slot are always written as varints, and
  /// SaveDate is written only when it is non-null.
  /// </summary>
  private static void Write(global::GameProtocol.Res_SaveMap data, global::ProtoBuf.ProtoWriter writer) {
    if (data.GetType() != typeof (global::GameProtocol.Res_SaveMap)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::GameProtocol.Res_SaveMap), ((object) data).GetType());
    }
    int result = data.Result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
    int protocolSeq = data.ProtocolSeq;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(protocolSeq, writer);
    // Slot is written even when it is 0, so the reader always receives field 3 from this Write.
    int slot = data.Slot;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
    // A null SaveDate omits field 4. An empty string is still written, as a header followed by a
    // zero length, so null and empty stay distinct on the wire.
    string str = data.SaveDate;
    if (str != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(str, writer);
    }
    // Extension data is appended last, after field 4, as in every other Write in this model.
    global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) data, writer);
  }
}
}
