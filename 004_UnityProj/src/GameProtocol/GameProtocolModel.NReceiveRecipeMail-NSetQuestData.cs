/*
 * Serializes and deserializes a set of recipe, reward, item, serving-food and quest message types
 * in the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each Write
 * overload first rejects any object whose runtime type is not exactly the declared type. It then
 * emits every scalar field in ascending tag order with a fixed field number and wire type, and
 * finally re-emits any unknown fields kept as extension data. Each Read overload loops over
 * incoming field headers, creates its target object lazily, assigns known fields by tag and keeps
 * unknown ones as extension data, so fields may arrive in any order. Nested NUseWaiterSkill
 * entries are handed to that type's own Read and Write overloads, and only the tag numbers link a
 * writer to its reader.
 */
using System;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {
    /// <summary>
    /// Rebuilds an NReceiveRecipeMail from the reader's current message, with tags 1 to 5 feeding
    /// MailUniqueId, ExpireTimeTicks, TitleType, TitleParameter and RecipeId. When obj is non-null
    /// its members are overwritten in place. Otherwise a new instance is made on demand, and input
    /// with no fields still returns a fresh instance, never null.
    /// </summary>
    private static GameProtocol.NReceiveRecipeMail Read(GameProtocol.NReceiveRecipeMail obj, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader yields the next tag number and returns 0 once the current message or
        // sub-item has no more fields, which ends the loop. A tag that appears twice is simply
        // assigned again, so the last occurrence wins.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // The instance is created only when the first field arrives, and it is noted
                    // with the reader before any value is read into it so the reader's object
                    // tracking sees it from the start. Every case repeats this guard because any
                    // tag may come first.
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // ReadUInt64 decodes according to the wire type of the header just read, so
                    // the id is accepted whether it was sent as fixed 64-bit or as varint.
                    ulong value = reader.ReadUInt64();
                    obj.MailUniqueId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // ExpireTimeTicks is signed 64-bit; ReadInt64 takes the varint as-is without
                    // zigzag decoding, matching a value written by WriteInt64 under
                    // WireType.Variant.
                    long value = reader.ReadInt64();
                    obj.ExpireTimeTicks = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.TitleType = value;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.TitleParameter = value;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.RecipeId = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NReceiveRecipeMail instance = new GameProtocol.NReceiveRecipeMail();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // Any tag not handled above is copied into obj's extension data instead of
                    // being discarded, which is why obj must exist first. The Write overloads
                    // below re-emit such data through AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // This is reached when the message held no fields at all, for example a zero-length
        // sub-item, so the caller still receives a registered default instance.
        if (obj == null) {
            GameProtocol.NReceiveRecipeMail result = new GameProtocol.NReceiveRecipeMail();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes an NRecipeCookPointData as two fields. Worked example: RecipeId 7 and CookPoint 300
    /// produce 0D 07 00 00 00 (tag 1, fixed32, little-endian) followed by 10 AC 02 (tag 2, varint
    /// 300). That is eight bytes before any extension data.
    /// </summary>
    private static void Write(GameProtocol.NRecipeCookPointData obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact runtime type passes. An instance of a subclass makes
        // ThrowUnexpectedSubtype throw before any byte is written, since this overload encodes no
        // subtype information.
        if (((object)(obj)).GetType() != typeof(GameProtocol.NRecipeCookPointData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRecipeCookPointData), (obj).GetType());
        }
        uint recipeId = obj.RecipeId;
        // Fields are written unconditionally, so zero values still cost bytes: a RecipeId of 0
        // still emits the header and four zero bytes. Fixed32 always takes four bytes whatever the
        // magnitude.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, writer);
        int cookPoint = obj.CookPoint;
        // A signed int under Variant is plain varint, not zigzag, so a negative CookPoint such as
        // -1 is sign-extended and takes ten bytes after the header.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(cookPoint, writer);
        // Extension data goes last, after the known fields, so unknown tags captured by Read are
        // sent on unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Tag 1 is RecipeId and tag 2 is CookPoint, matching the Write overload above. Renumbering
    /// either on one side only would route its value into extension data on the other.
    /// </summary>
    private static GameProtocol.NRecipeCookPointData Read(GameProtocol.NRecipeCookPointData obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NRecipeCookPointData instance = new GameProtocol.NRecipeCookPointData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.RecipeId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NRecipeCookPointData instance = new GameProtocol.NRecipeCookPointData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.CookPoint = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NRecipeCookPointData instance = new GameProtocol.NRecipeCookPointData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NRecipeCookPointData result = new GameProtocol.NRecipeCookPointData();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes all fourteen NRecipeInfo members as tags 1 to 14 in order. The two identifiers use
    /// fixed widths (Fixed64 for RecipeUniqueId, Fixed32 for RecipeId), while every count, level,
    /// time and flag uses varint. Because nothing is skipped, even an all-zero NRecipeInfo produces
    /// fourteen headers, and the smallest encoding is 9 + 5 + 12 × 2 = 38 bytes.
    /// </summary>
    private static void Write(GameProtocol.NRecipeInfo obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NRecipeInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRecipeInfo), (obj).GetType());
        }
        ulong recipeUniqueId = obj.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        uint recipeId = obj.RecipeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, writer);
        int rareStar = obj.RareStar;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rareStar, writer);
        int level = obj.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(level, writer);
        int exp = obj.Exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
        int cookPoint = obj.CookPoint;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(cookPoint, writer);
        long coolTimeTicks = obj.CoolTimeTicks;
        // CoolTimeTicks is a long written as varint, so a large positive tick count takes up to
        // nine bytes and any negative value takes ten.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(coolTimeTicks, writer);
        int deepFlavor = obj.DeepFlavor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(deepFlavor, writer);
        int addQuantity = obj.AddQuantity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(addQuantity, writer);
        int maxLevel = obj.MaxLevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(maxLevel, writer);
        bool isProtection = obj.IsProtection;
        // WriteBoolean writes the varint 1 for true and 0 for false, so IsProtection always costs
        // two bytes including its one-byte header.
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isProtection, writer);
        int improvedDefault = obj.ImprovedDefault;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(improvedDefault, writer);
        int exception = obj.Exception;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(exception, writer);
        int location = obj.Location;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(location, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads tags 1 to 14 into the matching NRecipeInfo members. Each case assigns directly, so
    /// members whose tags are absent keep the value obj already had, or the constructor's value for
    /// a new instance.
    /// </summary>
    private static GameProtocol.NRecipeInfo Read(GameProtocol.NRecipeInfo obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    ulong value = reader.ReadUInt64();
                    obj.RecipeUniqueId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.RecipeId = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.RareStar = value;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Level = value;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Exp = value;
                    break;
                }
                case 6: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.CookPoint = value;
                    break;
                }
                case 7: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // CoolTimeTicks reads back as a long, so the ten-byte varint written for a
                    // negative value decodes to the same negative number.
                    long value = reader.ReadInt64();
                    obj.CoolTimeTicks = value;
                    break;
                }
                case 8: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.DeepFlavor = value;
                    break;
                }
                case 9: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.AddQuantity = value;
                    break;
                }
                case 10: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.MaxLevel = value;
                    break;
                }
                case 11: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    bool value = reader.ReadBoolean();
                    obj.IsProtection = value;
                    break;
                }
                case 12: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.ImprovedDefault = value;
                    break;
                }
                case 13: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Exception = value;
                    break;
                }
                case 14: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Location = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NRecipeInfo instance = new GameProtocol.NRecipeInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NRecipeInfo result = new GameProtocol.NRecipeInfo();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Pairs a 64-bit RecipeUniqueId (tag 1, eight fixed bytes) with an int RecipeLocation (tag 2,
    /// varint). For example, id 5 and location 3 encode as 09 05 00 00 00 00 00 00 00 10 03.
    /// </summary>
    private static void Write(GameProtocol.NRecipeLocationInfo obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NRecipeLocationInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRecipeLocationInfo), (obj).GetType());
        }
        ulong recipeUniqueId = obj.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        int recipeLocation = obj.RecipeLocation;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(recipeLocation, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above: tag 1 goes to RecipeUniqueId and tag 2 to RecipeLocation, with any
    /// other tag kept as extension data.
    /// </summary>
    private static GameProtocol.NRecipeLocationInfo Read(GameProtocol.NRecipeLocationInfo obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NRecipeLocationInfo instance = new GameProtocol.NRecipeLocationInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    ulong value = reader.ReadUInt64();
                    obj.RecipeUniqueId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NRecipeLocationInfo instance = new GameProtocol.NRecipeLocationInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.RecipeLocation = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NRecipeLocationInfo instance = new GameProtocol.NRecipeLocationInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NRecipeLocationInfo result = new GameProtocol.NRecipeLocationInfo();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Same layout as NRecipeLocationInfo except that tag 2 carries a bool. A protected recipe with
    /// id 5 ends in 10 01 and an unprotected one in 10 00, since false is still written.
    /// </summary>
    private static void Write(GameProtocol.NRecipeProtection obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NRecipeProtection)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRecipeProtection), (obj).GetType());
        }
        ulong recipeUniqueId = obj.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        bool isProtection = obj.IsProtection;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isProtection, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// A missing tag 2 leaves IsProtection as it was before the read, so an omitted flag and a flag
    /// explicitly sent can only be told apart by comparing with the starting value.
    /// </summary>
    private static GameProtocol.NRecipeProtection Read(GameProtocol.NRecipeProtection obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NRecipeProtection instance = new GameProtocol.NRecipeProtection();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    ulong value = reader.ReadUInt64();
                    obj.RecipeUniqueId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NRecipeProtection instance = new GameProtocol.NRecipeProtection();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // The Write above only ever sends 0 for false and 1 for true, and ReadBoolean
                    // turns those back into the same bool.
                    bool value = reader.ReadBoolean();
                    obj.IsProtection = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NRecipeProtection instance = new GameProtocol.NRecipeProtection();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NRecipeProtection result = new GameProtocol.NRecipeProtection();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes one NRewardLoginBonusItem: Day, RewardUnitType and RewardItemCount as varints on tags
    /// 1, 2 and 4, and RewardItemId as a fixed four-byte value on tag 3.
    /// </summary>
    private static void Write(GameProtocol.NRewardLoginBonusItem obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NRewardLoginBonusItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NRewardLoginBonusItem), (obj).GetType());
        }
        int day = obj.Day;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(day, writer);
        int rewardUnitType = obj.RewardUnitType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rewardUnitType, writer);
        uint rewardItemId = obj.RewardItemId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(rewardItemId, writer);
        int rewardItemCount = obj.RewardItemCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(rewardItemCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Tag 3 is read with ReadUInt32, which follows whatever wire type its header carries, so the
    /// fixed32 written above decodes to the same unsigned id.
    /// </summary>
    private static GameProtocol.NRewardLoginBonusItem Read(GameProtocol.NRewardLoginBonusItem obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NRewardLoginBonusItem instance = new GameProtocol.NRewardLoginBonusItem();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Day = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NRewardLoginBonusItem instance = new GameProtocol.NRewardLoginBonusItem();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.RewardUnitType = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        GameProtocol.NRewardLoginBonusItem instance = new GameProtocol.NRewardLoginBonusItem();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.RewardItemId = value;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        GameProtocol.NRewardLoginBonusItem instance = new GameProtocol.NRewardLoginBonusItem();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.RewardItemCount = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NRewardLoginBonusItem instance = new GameProtocol.NRewardLoginBonusItem();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NRewardLoginBonusItem result = new GameProtocol.NRewardLoginBonusItem();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes an NSerialItemData with the same shape as the login-bonus item minus the day:
    /// UnitType (tag 1, varint), ReferenceId (tag 2, fixed32) and ItemCount (tag 3, varint).
    /// </summary>
    private static void Write(GameProtocol.NSerialItemData obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NSerialItemData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NSerialItemData), (obj).GetType());
        }
        int unitType = obj.UnitType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(unitType, writer);
        uint referenceId = obj.ReferenceId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(referenceId, writer);
        int itemCount = obj.ItemCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(itemCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills UnitType, ReferenceId and ItemCount from tags 1 to 3. An empty sub-message yields a
    /// new instance whose three members keep their initial values.
    /// </summary>
    private static GameProtocol.NSerialItemData Read(GameProtocol.NSerialItemData obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NSerialItemData instance = new GameProtocol.NSerialItemData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.UnitType = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NSerialItemData instance = new GameProtocol.NSerialItemData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.ReferenceId = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        GameProtocol.NSerialItemData instance = new GameProtocol.NSerialItemData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.ItemCount = value;
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NSerialItemData instance = new GameProtocol.NSerialItemData();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NSerialItemData result = new GameProtocol.NSerialItemData();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes the four scalar fields of an NServingFood on tags 1 to 4, then each entry of
    /// UseWaiterSkillList as its own tag 5 record. The list is repeated, not packed, so every
    /// element carries its own header.
    /// </summary>
    private static void Write(GameProtocol.NServingFood obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NServingFood)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NServingFood), (obj).GetType());
        }
        ulong foodUniqueId = obj.FoodUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(foodUniqueId, writer);
        ulong recipeUniqueId = obj.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(recipeUniqueId, writer);
        uint recipeId = obj.RecipeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(recipeId, writer);
        int count = obj.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        // A null list writes nothing for tag 5, and so does an empty list, so a reader cannot tell
        // the two apart.
        if (obj.UseWaiterSkillList != null) {
            var skills = ((System.Collections.Generic.List<GameProtocol.NUseWaiterSkill>)(obj.UseWaiterSkillList));
            foreach (GameProtocol.NUseWaiterSkill skill in skills) {
                // WireType.String here marks a length-prefixed block. The element's length is not
                // known before its body is written, which is why the body is bracketed by
                // StartSubItem and EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                // The token from StartSubItem must be handed to EndSubItem after the nested Write
                // finishes so the writer can settle the element's length. The two calls must pair
                // up for every element.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
                // Delegates the element's own fields to the NUseWaiterSkill overload of Write.
                Write(skill, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows the list, so any unknown tags re-emitted here come after every
        // tag 5 entry.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads tags 1 to 4 as scalars and gathers tag 5 records as NUseWaiterSkill elements; any
    /// other tag becomes extension data.
    /// </summary>
    private static GameProtocol.NServingFood Read(GameProtocol.NServingFood obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    ulong value = reader.ReadUInt64();
                    obj.FoodUniqueId = value;
                    break;
                }
                case 2: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    ulong value = reader.ReadUInt64();
                    obj.RecipeUniqueId = value;
                    break;
                }
                case 3: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    uint value = reader.ReadUInt32();
                    obj.RecipeId = value;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    int value = reader.ReadInt32();
                    obj.Count = value;
                    break;
                }
                case 5: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // When obj already holds a list, new elements are appended after the entries
                    // it had rather than replacing them.
                    var skipList = obj.UseWaiterSkillList;
                    if (skipList == null) {
                        skipList = (new System.Collections.Generic.List<GameProtocol.NUseWaiterSkill>());
                    }
                    System.Collections.Generic.List<GameProtocol.NUseWaiterSkill> items = (System.Collections.Generic.List<GameProtocol.NUseWaiterSkill>)(skipList);
                    // Keeps the tag just read (5) so the loop below goes on consuming elements
                    // only while the next header repeats that same tag.
                    int fieldNumber = reader.FieldNumber;
                    // The do-while handles the first element, whose header the outer loop already
                    // consumed, then calls TryReadFieldHeader. That call consumes the next header
                    // only if it is tag 5 and otherwise leaves it for the outer loop. Three
                    // consecutive tag 5 records are read in one pass, and a tag 5 record arriving
                    // after another tag re-enters this case and appends more.
                    do {
                        // StartSubItem limits the reader to this element's length-prefixed bytes,
                        // so the nested Read's header loop stops at the element's end. EndSubItem
                        // then moves the reader past the element.
                        var ProtoSubtoken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a new NUseWaiterSkill for every
                        // element instead of reusing one.
                        GameProtocol.NUseWaiterSkill skill = Read(((GameProtocol.NUseWaiterSkill)(null)), ((ProtoBuf.ProtoReader)(reader)));
                        ProtoBuf.ProtoReader.EndSubItem(ProtoSubtoken, reader);
                        items.Add(skill);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default: {
                    if (obj == null) {
                        GameProtocol.NServingFood instance = new GameProtocol.NServingFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            GameProtocol.NServingFood result = new GameProtocol.NServingFood();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    /// <summary>
    /// Writes an NSetQuestData on tags 5 and 6 rather than starting at 1. Any reader for this type
    /// must dispatch on those same numbers, and tags 1 to 4 never appear in its output.
    /// </summary>
    private static void Write(GameProtocol.NSetQuestData obj, ProtoBuf.ProtoWriter writer) {
        if (((object)(obj)).GetType() != typeof(GameProtocol.NSetQuestData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GameProtocol.NSetQuestData), (obj).GetType());
        }
        int questType = obj.QuestType;
        // The varint header for tag 5 is (5 << 3) | 0 = 0x28, and for tag 6 it is 0x30. A
        // QuestType of 2 and a ReferenceId of 100 therefore encode as 28 02 30 64.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(questType, writer);
        // ReferenceId here is an int sent as varint, unlike the uint fixed32 ReferenceId of
        // NSerialItemData, so the same number produces different bytes in the two messages.
        int referenceId = obj.ReferenceId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(referenceId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
