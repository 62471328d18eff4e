/*
 * Deserializes a RES_LOADPLAYER_DATA message from a protobuf-net ProtoReader by reading field
 * headers in a loop and routing each field number to the matching property or list. Scalar fields
 * (32- and 64-bit integers, one double, booleans and strings) are read straight into properties,
 * while repeated message fields are read one element at a time between StartSubItem and EndSubItem
 * using the per-type Read overloads of this partial class. Field numbers that match no branch are
 * handed to the reader's extension-data store on the instance. The target object is created the
 * first time a field arrives, or at the end if none did, and is registered with the reader before
 * any value is stored.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using GameProtocol;
namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
    /// <summary>
    /// Fills the given instance, or a new one when instance is null, from the reader's current
    /// message and returns it; every path out of the method returns a non-null object, so callers
    /// never need a null check on the result. A caller passing an existing object gets scalar
    /// fields overwritten only for the field numbers present in the stream, and fields absent from
    /// the stream keep their current values. The reader must already be positioned at the start of
    /// this message's fields, either at the root or just after StartSubItem when this type is
    /// nested.
    /// </summary>
    private static GameProtocol.RES_LOADPLAYER_DATA Read(GameProtocol.RES_LOADPLAYER_DATA instance, ProtoReader reader)
    {
		// Holds the number from the most recent header; it drives the chain of comparisons below
		// and is compared against each known number in ascending order.
		int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop; a positive value means a header was consumed and its value is still
        // waiting in the stream. For example, a stream holding field 1 and then field 5 runs the
        // loop twice, setting Result and then Level, and the third call returns 0.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            // Scratch local shared by every int branch; the repeated-field branches also reuse it
            // to hold the current field number for TryReadFieldHeader, which is safe because no
            // int value is pending there.
            int num;
            // Each test is written as an empty "not equal" block followed by an else; a mismatch
            // simply falls through to the next comparison, and a match handles the field and jumps
            // back to the header read with continue.
            if (fieldNumber != 1) {
            }
            else {
                // Lazy creation: the object only comes into existence once there is a field to
                // store, which lets a null instance argument mean "build a new one" without
                // allocating for callers that supply their own.
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    // NoteObject tells the reader about the newly created object before any field
                    // is stored into it, which protobuf-net uses for its object tracking during
                    // reads; each creation site in this method repeats the same three steps.
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // ReadInt32 decodes the value using the wire type recorded in the header just
                // read, so the header must be consumed first and the value read exactly once.
                num = reader.ReadInt32();
                instance.Result = num;
                // Returning to the loop head here is required; falling through would carry the
                // already-consumed field past every later test into the extension-data fallback,
                // which would try to read the value a second time from the stream.
                continue;
            }
            if (fieldNumber != 2) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.ProtocolSeq = num;
                continue;
            }
            // Shared string scratch for fields 3, 4, 39 and 52.
            string text;
            if (fieldNumber != 3) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // ReadString consumes the length-prefixed value for field 3; an empty string on
                // the wire arrives as an empty string, not null.
                text = reader.ReadString();
                // The property is assigned only when the reader produced a non-null string, so a
                // null result leaves whatever Name already held in place.
                if (text != null) {
                    instance.Name = text;
                }
                continue;
            }
            if (fieldNumber != 4) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Same null guard as Name: a null read leaves SecurityCode unchanged.
                text = reader.ReadString();
                if (text != null) {
                    instance.SecurityCode = text;
                }
                continue;
            }
            if (fieldNumber != 5) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 5 follows the same pattern as fields 1 and 2: create the instance if
                // needed, read one 32-bit value, store it, and go back for the next header.
                num = reader.ReadInt32();
                instance.Level = num;
                continue;
            }
            if (fieldNumber != 6) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.Exp = num;
                continue;
            }
            if (fieldNumber != 7) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.Coin = num;
                continue;
            }
            if (fieldNumber != 8) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.Ruby = num;
                continue;
            }
            if (fieldNumber != 9) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Fields 5 through 14 are plain 32-bit values; each one read overwrites the
                // property, so if a field number appears twice in the stream the later value wins.
                num = reader.ReadInt32();
                instance.GachaPoint = num;
                continue;
            }
            if (fieldNumber != 10) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.PekoriMedal = num;
                continue;
            }
            if (fieldNumber != 11) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.PiyoStamp = num;
                continue;
            }
            if (fieldNumber != 12) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.MagicPoint = num;
                continue;
            }
            if (fieldNumber != 13) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.Vital = num;
                continue;
            }
            if (fieldNumber != 14) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.CookPoint = num;
                continue;
            }
            // Shared scratch for field 15; every repeated-message branch below declares its own
            // typed list local but reuses token.
            List<GameProtocol.NCobjectOption> list;
            // Token returned by StartSubItem; it records the reader's state for the enclosing
            // message so EndSubItem can restore it after one element has been read.
            SubItemToken token;
            if (fieldNumber != 15) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Elements are added to the list object held in list; when the property already
                // holds a list, new elements extend it rather than replacing its contents.
                list = instance.m_pCobjectOption;
                if (list == null) {
                    list = new System.Collections.Generic.List<GameProtocol.NCobjectOption>();
                }
                // Remembers the number of the header that brought control here so the inner loop
                // can recognise further elements of the same repeated field.
                num = reader.FieldNumber;
				// Repeated message fields arrive as one header per element; the do/while reads the
				// element whose header was just consumed, then keeps going while the next header
				// carries the same number.
				do {
					List<GameProtocol.NCobjectOption> target = list;
					// StartSubItem limits the reader to this element's bytes, so the nested Read
					// call sees ReadFieldHeader return 0 at the element's end instead of running
					// on into the parent's fields.
					token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a fresh NCobjectOption for each
					// element, so elements never share an object.
					GameProtocol.NCobjectOption item = Read((GameProtocol.NCobjectOption)null, reader);
					// EndSubItem must be called with the token from the matching StartSubItem
					// before the next header is read; it restores the parent's limits so the outer
					// loop resumes at the right position.
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(num));
                // When TryReadFieldHeader returns false it has not consumed the next header, so
                // the outer ReadFieldHeader picks it up. Example: headers 15, 15, 3 read two
                // options in this loop, then field 3 is handled as Name on the next pass.
                continue;
            }
            // Field 16 repeats the field 15 pattern with NCobjectOptionRecipeCategory elements.
            List<GameProtocol.NCobjectOptionRecipeCategory> list2;
            if (fieldNumber != 16) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list2 = instance.m_pCobjectRecipeCategory;
                if (list2 == null) {
                    list2 = new List<NCobjectOptionRecipeCategory>();
                }
                // If field 16 elements are split by another field in the stream, this branch runs
                // once per run of consecutive headers, adding each run's elements to the list in
                // list2 in stream order.
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NCobjectOptionRecipeCategory> target = list2;
                    token = ProtoReader.StartSubItem(reader);
                    // Resolves to the NCobjectOptionRecipeCategory overload of Read elsewhere in
                    // this partial class, chosen by the cast on the null argument.
                    GameProtocol.NCobjectOptionRecipeCategory item2 = Read((GameProtocol.NCobjectOptionRecipeCategory)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item2);
                }
                while (reader.TryReadFieldHeader(num));
				continue;
			}
            // Field 17 carries NCobjectOptionRecipeFoodCategory elements, read the same way as
            // fields 15 and 16.
            List<GameProtocol.NCobjectOptionRecipeFoodCategory> list3;
            if (fieldNumber != 17) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list3 = instance.m_pCobjectRecipeFoodCategory;
                if (list3 == null) {
                    list3 = new System.Collections.Generic.List<GameProtocol.NCobjectOptionRecipeFoodCategory>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NCobjectOptionRecipeFoodCategory> target = list3;
					token = ProtoReader.StartSubItem(reader);
					// As in the earlier repeated fields, the typed null cast selects which Read
					// overload parses the element.
					GameProtocol.NCobjectOptionRecipeFoodCategory item3 = Read((GameProtocol.NCobjectOptionRecipeFoodCategory)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item3);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 18 carries NCobjectOptionCobjectTheme elements.
            List<GameProtocol.NCobjectOptionCobjectTheme> list4;
            if (fieldNumber != 18) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list4 = instance.m_pCobjectThemeOption;
                if (list4 == null) {
                    list4 = new System.Collections.Generic.List<GameProtocol.NCobjectOptionCobjectTheme>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NCobjectOptionCobjectTheme> target = list4;
					token = ProtoReader.StartSubItem(reader);
					// Each element gets its own new object from the nested Read because null is
					// passed in.
					GameProtocol.NCobjectOptionCobjectTheme item4 = Read((GameProtocol.NCobjectOptionCobjectTheme)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item4);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 19) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 19 is a 32-bit value stored in ReputationPoint.
                num = reader.ReadInt32();
                instance.ReputationPoint = num;
                continue;
            }
            // Only field 20 uses a double; the local is shared with nothing else.
            double num2;
            if (fieldNumber != 20) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // ReadDouble decodes a 64-bit floating value, so GuestVisitSec keeps fractional
                // seconds rather than being rounded to an integer.
                num2 = reader.ReadDouble();
                instance.GuestVisitSec = num2;
                continue;
            }
            // Field 21 carries NMapInfo elements into the list taken from MapInfoList.
            List<GameProtocol.NMapInfo> list5;
            if (fieldNumber != 21) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list5 = instance.MapInfoList;
                if (list5 == null) {
                    list5 = new System.Collections.Generic.List<GameProtocol.NMapInfo>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NMapInfo> target = list5;
					token = ProtoReader.StartSubItem(reader);
					// The nested NMapInfo read stops at the element boundary set by StartSubItem,
					// leaving the reader positioned for the next header.
					GameProtocol.NMapInfo item5 = Read((GameProtocol.NMapInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item5);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 22) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 22 is a 32-bit value stored in LikePoint.
                num = reader.ReadInt32();
                instance.LikePoint = num;
                continue;
            }
            // Shared 64-bit scratch for fields 23, 32, 33, 35 and 37, all of them tick counts.
            long num3;
            if (fieldNumber != 23) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // ReadInt64 keeps the full 64-bit range; reading these tick fields with ReadInt32
                // would not fit values above the 32-bit range.
                num3 = reader.ReadInt64();
                instance.PremiumItemTicks = num3;
                continue;
            }
            if (fieldNumber != 24) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Fields 24 through 31 are plain 32-bit values, each overwriting its property when
                // present.
                num = reader.ReadInt32();
                instance.MaxRecipeInventory = num;
                continue;
            }
            if (fieldNumber != 25) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.MaxRecipeStore = num;
                continue;
            }
            if (fieldNumber != 26) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.FriendMaxSlot = num;
                continue;
            }
            if (fieldNumber != 27) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.RemainedWaiterFoodCount = num;
                continue;
            }
            if (fieldNumber != 28) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.MaxWaiterInventory = num;
                continue;
            }
            if (fieldNumber != 29) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.MaxMaterialInventory = num;
                continue;
            }
            if (fieldNumber != 30) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.FeverPoint = num;
                continue;
            }
            if (fieldNumber != 31) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.RemainedFeverChargeCount = num;
                continue;
            }
            if (fieldNumber != 32) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 32 is read as 64-bit like field 23 and stored in MaxFeverPointTicks.
                num3 = reader.ReadInt64();
                instance.MaxFeverPointTicks = num3;
                continue;
            }
            if (fieldNumber != 33) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 33, another 64-bit tick value, goes to ChefFoodTicks.
                num3 = reader.ReadInt64();
                instance.ChefFoodTicks = num3;
                continue;
            }
            if (fieldNumber != 34) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 34 sits between two tick fields but is a 32-bit value, so it uses num
                // rather than num3.
                num = reader.ReadInt32();
                instance.ChefInitCoin = num;
                continue;
            }
            if (fieldNumber != 35) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 35 is a 64-bit tick value stored in WaiterIntroResetTicks.
                num3 = reader.ReadInt64();
                instance.WaiterIntroResetTicks = num3;
                continue;
            }
            if (fieldNumber != 36) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 36 is stored in GameOption as a single 32-bit value.
                num = reader.ReadInt32();
                instance.GameOption = num;
                continue;
            }
            if (fieldNumber != 37) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 37 is the last 64-bit field handled here.
                num3 = reader.ReadInt64();
                instance.RemainedOneFeverCountTicks = num3;
                continue;
            }
            if (fieldNumber != 38) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 38 is a 32-bit value stored in TutorialChapter.
                num = reader.ReadInt32();
                instance.TutorialChapter = num;
                continue;
            }
            if (fieldNumber != 39) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 39 reuses the string local; as with fields 3 and 4, a null read leaves
                // UserComment untouched.
                text = reader.ReadString();
                if (text != null) {
                    instance.UserComment = text;
                }
                continue;
            }
            if (fieldNumber != 40) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Fields 40 and 41 are 32-bit values.
                num = reader.ReadInt32();
                instance.OffLineFoodCoin = num;
                continue;
            }
            if (fieldNumber != 41) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.MonthPayTotal = num;
                continue;
            }
            // Field 42 carries NCollectionData elements into the list taken from
            // collectionDataList.
            List<GameProtocol.NCollectionData> list6;
            if (fieldNumber != 42) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list6 = instance.collectionDataList;
                if (list6 == null) {
                    list6 = new System.Collections.Generic.List<GameProtocol.NCollectionData>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NCollectionData> target = list6;
                    token = ProtoReader.StartSubItem(reader);
                    // The typed null cast selects the NCollectionData overload, which builds a new
                    // element each time.
                    GameProtocol.NCollectionData item6 = Read((GameProtocol.NCollectionData)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item6);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 43 carries NCOBJECT elements into the list taken from CobjectList.
            List<GameProtocol.NCOBJECT> list7;
            if (fieldNumber != 43) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list7 = instance.CobjectList;
                if (list7 == null) {
                    list7 = new System.Collections.Generic.List<GameProtocol.NCOBJECT>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NCOBJECT> target = list7;
                    token = ProtoReader.StartSubItem(reader);
                    // Each NCOBJECT is read between StartSubItem and EndSubItem, so a malformed
                    // element cannot consume bytes belonging to the parent message.
                    GameProtocol.NCOBJECT item7 = Read((GameProtocol.NCOBJECT)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item7);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 44 carries NCharacterInfo elements into the list taken from CharacterInfoList.
            List<GameProtocol.NCharacterInfo> list8;
            if (fieldNumber != 44) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list8 = instance.CharacterInfoList;
                if (list8 == null) {
                    list8 = new System.Collections.Generic.List<GameProtocol.NCharacterInfo>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NCharacterInfo> target = list8;
                    token = ProtoReader.StartSubItem(reader);
                    // Same element pattern as the other repeated fields, using the NCharacterInfo
                    // overload.
                    GameProtocol.NCharacterInfo item8 = Read((GameProtocol.NCharacterInfo)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item8);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 45 carries NMapScreenShot elements.
            List<GameProtocol.NMapScreenShot> list9;
            if (fieldNumber != 45) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list9 = instance.MapScreenShotList;
                if (list9 == null) {
                    list9 = new System.Collections.Generic.List<GameProtocol.NMapScreenShot>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NMapScreenShot> target = list9;
					token = ProtoReader.StartSubItem(reader);
					// The element reader returns once the sub-item is exhausted; EndSubItem then
					// restores the parent's position.
					GameProtocol.NMapScreenShot item9 = Read((GameProtocol.NMapScreenShot)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item9);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // The numbering jumps from 45 to 47, so a header numbered 46 matches no test here and
            // reaches the extension-data fallback, as does any number above 64.
            List<GameProtocol.NExpertExpData> list10;
            if (fieldNumber != 47) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 47 carries NExpertExpData elements into the list taken from ExpertExpList.
                list10 = instance.ExpertExpList;
                if (list10 == null) {
                    list10 = new System.Collections.Generic.List<GameProtocol.NExpertExpData>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NExpertExpData> target = list10;
					token = ProtoReader.StartSubItem(reader);
					GameProtocol.NExpertExpData item10 = Read((GameProtocol.NExpertExpData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item10);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 48 carries NItemInfo elements into the list taken from ItemCountList.
            List<GameProtocol.NItemInfo> list11;
            if (fieldNumber != 48) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list11 = instance.ItemCountList;
                if (list11 == null) {
                    list11 = new System.Collections.Generic.List<GameProtocol.NItemInfo>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NItemInfo> target = list11;
					token = ProtoReader.StartSubItem(reader);
					// Each NItemInfo element is a fresh object from the nested Read.
					GameProtocol.NItemInfo item11 = Read((GameProtocol.NItemInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item11);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 49 carries NLimitInfo elements into the list taken from LimitList.
            List<GameProtocol.NLimitInfo> list12;
            if (fieldNumber != 49) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list12 = instance.LimitList;
                if (list12 == null) {
                    list12 = new System.Collections.Generic.List<GameProtocol.NLimitInfo>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.NLimitInfo> target = list12;
					token = ProtoReader.StartSubItem(reader);
					GameProtocol.NLimitInfo item12 = Read((GameProtocol.NLimitInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item12);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 50 carries TRankingData elements into the list taken from RankingDataList.
            List<GameProtocol.TRankingData> list13;
            if (fieldNumber != 50) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list13 = instance.RankingDataList;
                if (list13 == null) {
                    list13 = new System.Collections.Generic.List<GameProtocol.TRankingData>();
                }
                num = reader.FieldNumber;
				do {
					List<GameProtocol.TRankingData> target = list13;
					token = ProtoReader.StartSubItem(reader);
					GameProtocol.TRankingData item13 = Read((GameProtocol.TRankingData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item13);
				}
				while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Field 51 carries NWaiterInfo elements into the list taken from WaiterInfoList.
            List<GameProtocol.NWaiterInfo> list14;
            if (fieldNumber != 51) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list14 = instance.WaiterInfoList;
                if (list14 == null) {
                    list14 = new System.Collections.Generic.List<GameProtocol.NWaiterInfo>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NWaiterInfo> target = list14;
                    token = ProtoReader.StartSubItem(reader);
                    GameProtocol.NWaiterInfo item14 = Read((GameProtocol.NWaiterInfo)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item14);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 52) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 52 follows the same null-guarded string rule as fields 3, 4 and 39.
                text = reader.ReadString();
                if (text != null) {
                    instance.SocialWaiterPlayerName = text;
                }
                continue;
            }
            if (fieldNumber != 53) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 53 is a 32-bit value stored in SocialWaiterPlayerLevel.
                num = reader.ReadInt32();
                instance.SocialWaiterPlayerLevel = num;
                continue;
            }
            // Field 54 carries NUserFoodInfo elements into the list taken from FoodList.
            List<GameProtocol.NUserFoodInfo> list15;
            if (fieldNumber != 54) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                list15 = instance.FoodList;
                if (list15 == null) {
                    list15 = new System.Collections.Generic.List<GameProtocol.NUserFoodInfo>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.NUserFoodInfo> target = list15;
                    token = ProtoReader.StartSubItem(reader);
                    GameProtocol.NUserFoodInfo item15 = Read((GameProtocol.NUserFoodInfo)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item15);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 55) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 55 is a 32-bit value stored in WaiterSkillReputationPoint.
                num = reader.ReadInt32();
                instance.WaiterSkillReputationPoint = num;
                continue;
            }
            // One list local serves three fields, 56, 58 and 59, because all three hold
            // QuestStateByNew elements; each branch reloads it from its own property before
            // reading.
            List<GameProtocol.QuestStateByNew> questIdList;
            if (fieldNumber != 56) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 56 takes its list from DailyQuestIdList.
                questIdList = instance.DailyQuestIdList;
                if (questIdList == null) {
                    questIdList = new System.Collections.Generic.List<GameProtocol.QuestStateByNew>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.QuestStateByNew> target = questIdList;
                    token = ProtoReader.StartSubItem(reader);
                    GameProtocol.QuestStateByNew item16 = Read((GameProtocol.QuestStateByNew)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item16);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 57) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 57 is a 32-bit value stored in FreeRuby, handled between two quest-list
                // fields.
                num = reader.ReadInt32();
                instance.FreeRuby = num;
                continue;
            }
            if (fieldNumber != 58) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 58 reuses questIdList but reloads it from PeroriQuestIdList first, so
                // elements from field 56 and field 58 are never mixed in one list.
                questIdList = instance.PeroriQuestIdList;
                if (questIdList == null) {
                    questIdList = new System.Collections.Generic.List<GameProtocol.QuestStateByNew>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.QuestStateByNew> target = questIdList;
                    token = ProtoReader.StartSubItem(reader);
                    GameProtocol.QuestStateByNew item17 = Read((GameProtocol.QuestStateByNew)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item17);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            if (fieldNumber != 59) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 59 reloads questIdList from GeneralQuestIdList in the same way.
                questIdList = instance.GeneralQuestIdList;
                if (questIdList == null) {
                    questIdList = new System.Collections.Generic.List<GameProtocol.QuestStateByNew>();
                }
                num = reader.FieldNumber;
                do {
                    List<GameProtocol.QuestStateByNew> target = questIdList;
                    token = ProtoReader.StartSubItem(reader);
                    GameProtocol.QuestStateByNew item18 = Read((GameProtocol.QuestStateByNew)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item18);
                }
                while (reader.TryReadFieldHeader(num));
                continue;
            }
            // Shared boolean scratch for fields 60, 63 and 64 despite its name.
            bool isEvent;
            if (fieldNumber != 60) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // ReadBoolean decodes a varint value, treating any non-zero value as true.
                isEvent = reader.ReadBoolean();
                instance.IsEvent = isEvent;
                continue;
            }
            if (fieldNumber != 61) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Fields 61 and 62 are 32-bit values that sit between the boolean fields.
                num = reader.ReadInt32();
                instance.AddVital = num;
                continue;
            }
            if (fieldNumber != 62) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                num = reader.ReadInt32();
                instance.AddCookPoint = num;
                continue;
            }
            if (fieldNumber != 63) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 63 reuses isEvent purely as a holder; the value read here goes only to
                // IsPercentVital.
                isEvent = reader.ReadBoolean();
                instance.IsPercentVital = isEvent;
                continue;
            }
            if (fieldNumber != 64) {
            }
            else {
                if (instance == null) {
                    GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                    ProtoReader.NoteObject((object)created, reader);
                    instance = created;
                }
                // Field 64 is the highest number handled explicitly; it goes to
                // IsPercentCookPoint.
                isEvent = reader.ReadBoolean();
                instance.IsPercentCookPoint = isEvent;
                continue;
            }
            // Fallback for any field number not matched above; the instance must exist before the
            // unknown field can be attached to it.
            if (instance == null) {
                GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
                ProtoReader.NoteObject((object)created, reader);
                instance = created;
            }
            // AppendExtensionData consumes the unknown field's value and keeps it on the object
            // through IExtensible, so the stream stays aligned for the next header and the data is
            // not lost.
            reader.AppendExtensionData((ProtoBuf.IExtensible)instance);
        }
        // Reached after the loop ends; when the stream held no fields at all and no instance was
        // passed in, this still produces an empty registered object rather than returning null.
        if (instance == null) {
            GameProtocol.RES_LOADPLAYER_DATA created = new GameProtocol.RES_LOADPLAYER_DATA();
            ProtoReader.NoteObject((object)created, reader);
            instance = created;
        }
        // Returns the same reference that was passed in when one was given, otherwise the object
        // created during the read.
        return instance;
    }
}
