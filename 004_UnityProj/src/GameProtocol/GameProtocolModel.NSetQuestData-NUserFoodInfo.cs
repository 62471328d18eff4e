/*
 * Converts game message objects to and from the protocol buffer wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as one part of a TypeModel partial class. Each Write method here
 * rejects subclasses, emits its fields in ascending field-number order with a fixed wire type per
 * field, skips only null strings, and ends by writing back any stored unknown fields. Each Read
 * method loops over field headers until the reader reports the end of the message. Along the way
 * it creates and registers the target object on first need, assigns each known field, and stores
 * unknown ones as extension data. Read merges into an instance passed in rather than replacing it,
 * and returns a non-null object even when the message is empty.
 */
using System;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel
{
	/// <summary>
	/// Decodes an NSetQuestData, mapping only field numbers 5 and 6 to properties; fields 1 to 4 or
	/// any other number fall to the default branch and are kept as extension data instead of being
	/// dropped.
	/// </summary>
	private static NSetQuestData Read(NSetQuestData NSetQuestData_, ProtoReader protoReader)
	{
		int fieldHeader;
		// ReadFieldHeader yields the next field number, and a result of 0 or less means this
		// message has ended, which stops the loop.
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 5:
			{
				// The object is created lazily: when the caller passed null, the first field read
				// creates it; when the caller passed an instance, fields are written into it, so
				// the call merges rather than replaces.
				if (NSetQuestData_ == null)
				{
					NSetQuestData nsetQuestData = new NSetQuestData();
					// The new instance is registered with the reader through NoteObject before any
					// field is assigned to it, and the same order is kept in every branch below.
					ProtoReader.NoteObject(nsetQuestData, protoReader);
					NSetQuestData_ = nsetQuestData;
				}
				// If field 5 occurs more than once, each occurrence overwrites the previous one,
				// so the last value in the stream wins.
				int num = protoReader.ReadInt32();
				NSetQuestData_.QuestType = num;
				break;
			}
			case 6:
			{
				if (NSetQuestData_ == null)
				{
					NSetQuestData nsetQuestData2 = new NSetQuestData();
					ProtoReader.NoteObject(nsetQuestData2, protoReader);
					NSetQuestData_ = nsetQuestData2;
				}
				int num = protoReader.ReadInt32();
				NSetQuestData_.ReferenceId = num;
				break;
			}
			default:
			{
				if (NSetQuestData_ == null)
				{
					NSetQuestData nsetQuestData3 = new NSetQuestData();
					ProtoReader.NoteObject(nsetQuestData3, protoReader);
					NSetQuestData_ = nsetQuestData3;
				}
				// Unrecognised fields are stored on the object here so that the matching Write can
				// emit them again through ProtoWriter.AppendExtensionData.
				protoReader.AppendExtensionData(NSetQuestData_);
				break;
			}
			}
		}
		// Reached with null only when no instance was supplied and the message carried no fields;
		// the caller then still gets an empty, registered object instead of null.
		if (NSetQuestData_ == null)
		{
			NSetQuestData nsetQuestData4 = new NSetQuestData();
			ProtoReader.NoteObject(nsetQuestData4, protoReader);
			NSetQuestData_ = nsetQuestData4;
		}
		return NSetQuestData_;
	}

	/// <summary>
	/// Serializes an NSocialInfo as fields 1 to 14 in order. Numeric and boolean fields are written
	/// even when zero or false, while the four string fields are left out when null, so a reader
	/// sees a missing string differently from a zero number.
	/// </summary>
	private static void Write(NSocialInfo NSocialInfo_, ProtoWriter protoWriter)
	{
		// Only the exact NSocialInfo type is accepted; a derived instance makes
		// ThrowUnexpectedSubtype throw, because this method has no layout for members a subclass
		// adds.
		if (NSocialInfo_.GetType() != typeof(NSocialInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NSocialInfo), NSocialInfo_.GetType());
		}
		int userId = NSocialInfo_.UserId;
		// Variant encodes the int as a varint with header byte (1 << 3) | 0 = 8; a UserId of 300
		// takes two payload bytes, while a negative id is sign-extended to ten bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(userId, protoWriter);
		string userName = NSocialInfo_.UserName;
		if (userName != null)
		{
			// Strings use the length-delimited wire type: for field 2 the header byte is (2 << 3)
			// | 2 = 18, followed by the UTF-8 byte length and then the bytes.
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteString(userName, protoWriter);
		}
		int level = NSocialInfo_.Level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(level, protoWriter);
		int like = NSocialInfo_.Like;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(like, protoWriter);
		int socialState = NSocialInfo_.SocialState;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(socialState, protoWriter);
		int socialType = NSocialInfo_.SocialType;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(socialType, protoWriter);
		string registTime = NSocialInfo_.RegistTime;
		if (registTime != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, protoWriter);
			ProtoWriter.WriteString(registTime, protoWriter);
		}
		int lastLoginTime = NSocialInfo_.LastLoginTime;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(lastLoginTime, protoWriter);
		int eattingCount = NSocialInfo_.EattingCount;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(eattingCount, protoWriter);
		int strokeCount = NSocialInfo_.StrokeCount;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(strokeCount, protoWriter);
		string securityCode = NSocialInfo_.SecurityCode;
		if (securityCode != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, protoWriter);
			ProtoWriter.WriteString(securityCode, protoWriter);
		}
		bool isGM = NSocialInfo_.IsGM;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, protoWriter);
		// The boolean goes out as a varint 0 or 1 under field 12.
		ProtoWriter.WriteBoolean(isGM, protoWriter);
		uint characterId = NSocialInfo_.CharacterId;
		// CharacterId is written as Fixed32, always four little-endian bytes after header byte (13
		// << 3) | 5 = 109, so even an id of 5 costs four bytes instead of one.
		ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteUInt32(characterId, protoWriter);
		string userComment = NSocialInfo_.UserComment;
		if (userComment != null)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, protoWriter);
			ProtoWriter.WriteString(userComment, protoWriter);
		}
		// Unknown fields that Read stored on this object are written last, so data this class does
		// not map survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData(NSocialInfo_, protoWriter);
	}

	/// <summary>
	/// Mirrors the NSocialInfo Write, mapping field numbers 1 to 14 onto the same properties, with
	/// the same lazy creation and merge-into-existing behaviour as the other Read methods.
	/// </summary>
	private static NSocialInfo Read(NSocialInfo NSocialInfo_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo, protoReader);
					NSocialInfo_ = nsocialInfo;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.UserId = num;
				break;
			}
			case 2:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo2 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo2, protoReader);
					NSocialInfo_ = nsocialInfo2;
				}
				// A string replaces the property only when ReadString yields non-null; otherwise a
				// value already on a supplied instance is kept.
				string text = protoReader.ReadString();
				if (text != null)
				{
					NSocialInfo_.UserName = text;
				}
				break;
			}
			case 3:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo3 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo3, protoReader);
					NSocialInfo_ = nsocialInfo3;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.Level = num;
				break;
			}
			case 4:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo4 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo4, protoReader);
					NSocialInfo_ = nsocialInfo4;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.Like = num;
				break;
			}
			case 5:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo5 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo5, protoReader);
					NSocialInfo_ = nsocialInfo5;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.SocialState = num;
				break;
			}
			case 6:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo6 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo6, protoReader);
					NSocialInfo_ = nsocialInfo6;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.SocialType = num;
				break;
			}
			case 7:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo7 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo7, protoReader);
					NSocialInfo_ = nsocialInfo7;
				}
				string text = protoReader.ReadString();
				if (text != null)
				{
					NSocialInfo_.RegistTime = text;
				}
				break;
			}
			case 8:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo8 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo8, protoReader);
					NSocialInfo_ = nsocialInfo8;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.LastLoginTime = num;
				break;
			}
			case 9:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo9 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo9, protoReader);
					NSocialInfo_ = nsocialInfo9;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.EattingCount = num;
				break;
			}
			case 10:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo10 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo10, protoReader);
					NSocialInfo_ = nsocialInfo10;
				}
				int num = protoReader.ReadInt32();
				NSocialInfo_.StrokeCount = num;
				break;
			}
			case 11:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo11 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo11, protoReader);
					NSocialInfo_ = nsocialInfo11;
				}
				string text = protoReader.ReadString();
				if (text != null)
				{
					NSocialInfo_.SecurityCode = text;
				}
				break;
			}
			case 12:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo12 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo12, protoReader);
					NSocialInfo_ = nsocialInfo12;
				}
				// Field 12 is decoded as a boolean, matching the 0 or 1 varint that Write emits.
				bool flag = protoReader.ReadBoolean();
				NSocialInfo_.IsGM = flag;
				break;
			}
			case 13:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo13 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo13, protoReader);
					NSocialInfo_ = nsocialInfo13;
				}
				// CharacterId is read into an unsigned 32-bit value, matching the unsigned Fixed32
				// form Write uses, so an id such as 3000000000, above int.MaxValue, keeps its
				// value.
				uint num2 = protoReader.ReadUInt32();
				NSocialInfo_.CharacterId = num2;
				break;
			}
			case 14:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo14 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo14, protoReader);
					NSocialInfo_ = nsocialInfo14;
				}
				string text = protoReader.ReadString();
				if (text != null)
				{
					NSocialInfo_.UserComment = text;
				}
				break;
			}
			default:
			{
				if (NSocialInfo_ == null)
				{
					NSocialInfo nsocialInfo15 = new NSocialInfo();
					ProtoReader.NoteObject(nsocialInfo15, protoReader);
					NSocialInfo_ = nsocialInfo15;
				}
				// Any field number outside 1 to 14 lands here and is kept as extension data for a
				// later Write.
				protoReader.AppendExtensionData(NSocialInfo_);
				break;
			}
			}
		}
		// With null input and no fields in the stream, a fresh NSocialInfo is still created,
		// registered and returned.
		if (NSocialInfo_ == null)
		{
			NSocialInfo nsocialInfo16 = new NSocialInfo();
			ProtoReader.NoteObject(nsocialInfo16, protoReader);
			NSocialInfo_ = nsocialInfo16;
		}
		return NSocialInfo_;
	}

	/// <summary>
	/// Writes NSocialStateData as two varint ints, SocialUserId under field 1 and SocialType under
	/// field 2, both emitted even when zero, then any stored unknown fields.
	/// </summary>
	private static void Write(NSocialStateData NSocialStateData_, ProtoWriter protoWriter)
	{
		if (NSocialStateData_.GetType() != typeof(NSocialStateData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NSocialStateData), NSocialStateData_.GetType());
		}
		int socialUserId = NSocialStateData_.SocialUserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(socialUserId, protoWriter);
		int socialType = NSocialStateData_.SocialType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(socialType, protoWriter);
		ProtoWriter.AppendExtensionData(NSocialStateData_, protoWriter);
	}

	/// <summary>
	/// Decodes the two fields written above; if field 1 repeats, the last SocialUserId wins, and
	/// any other field number becomes extension data.
	/// </summary>
	private static NSocialStateData Read(NSocialStateData NSocialStateData_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NSocialStateData_ == null)
				{
					NSocialStateData nsocialStateData = new NSocialStateData();
					ProtoReader.NoteObject(nsocialStateData, protoReader);
					NSocialStateData_ = nsocialStateData;
				}
				int num = protoReader.ReadInt32();
				NSocialStateData_.SocialUserId = num;
				break;
			}
			case 2:
			{
				if (NSocialStateData_ == null)
				{
					NSocialStateData nsocialStateData2 = new NSocialStateData();
					ProtoReader.NoteObject(nsocialStateData2, protoReader);
					NSocialStateData_ = nsocialStateData2;
				}
				int num = protoReader.ReadInt32();
				NSocialStateData_.SocialType = num;
				break;
			}
			default:
			{
				if (NSocialStateData_ == null)
				{
					NSocialStateData nsocialStateData3 = new NSocialStateData();
					ProtoReader.NoteObject(nsocialStateData3, protoReader);
					NSocialStateData_ = nsocialStateData3;
				}
				protoReader.AppendExtensionData(NSocialStateData_);
				break;
			}
			}
		}
		// Gives back an empty registered instance when the message held no fields and no object
		// was supplied.
		if (NSocialStateData_ == null)
		{
			NSocialStateData nsocialStateData4 = new NSocialStateData();
			ProtoReader.NoteObject(nsocialStateData4, protoReader);
			NSocialStateData_ = nsocialStateData4;
		}
		return NSocialStateData_;
	}

	/// <summary>
	/// Serializes NSynthesisEffect: SynthesisId as an unsigned Fixed32 in field 1, four float
	/// ratios as Fixed32 singles in fields 2 to 5, and Exception as an int varint in field 6.
	/// </summary>
	private static void Write(NSynthesisEffect NSynthesisEffect_, ProtoWriter protoWriter)
	{
		if (NSynthesisEffect_.GetType() != typeof(NSynthesisEffect))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NSynthesisEffect), NSynthesisEffect_.GetType());
		}
		uint synthesisId = NSynthesisEffect_.SynthesisId;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteUInt32(synthesisId, protoWriter);
		float addJackpotRatio = NSynthesisEffect_.AddJackpotRatio;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, protoWriter);
		// A float always occupies four bytes; a ratio of 0.5f is the IEEE 754 bit pattern
		// 0x3F000000, written little-endian.
		ProtoWriter.WriteSingle(addJackpotRatio, protoWriter);
		float addSuccessRatio = NSynthesisEffect_.AddSuccessRatio;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteSingle(addSuccessRatio, protoWriter);
		float addEventRatio = NSynthesisEffect_.AddEventRatio;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteSingle(addEventRatio, protoWriter);
		float subFailRatio = NSynthesisEffect_.SubFailRatio;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteSingle(subFailRatio, protoWriter);
		int exception = NSynthesisEffect_.Exception;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
		// Exception is a plain int field written as a varint even when it is 0; it is not a thrown
		// exception.
		ProtoWriter.WriteInt32(exception, protoWriter);
		ProtoWriter.AppendExtensionData(NSynthesisEffect_, protoWriter);
	}

	/// <summary>
	/// Reads the six fields written by the NSynthesisEffect Write back into their properties,
	/// keeping their numeric types: one unsigned int, four floats and one int.
	/// </summary>
	private static NSynthesisEffect Read(NSynthesisEffect NSynthesisEffect_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect, protoReader);
					NSynthesisEffect_ = nsynthesisEffect;
				}
				uint num = protoReader.ReadUInt32();
				NSynthesisEffect_.SynthesisId = num;
				break;
			}
			case 2:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect2 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect2, protoReader);
					NSynthesisEffect_ = nsynthesisEffect2;
				}
				// ReadSingle decodes the four raw bytes, so a ratio comes back with exactly the
				// bits that were written, without conversion through another type.
				float num2 = protoReader.ReadSingle();
				NSynthesisEffect_.AddJackpotRatio = num2;
				break;
			}
			case 3:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect3 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect3, protoReader);
					NSynthesisEffect_ = nsynthesisEffect3;
				}
				float num2 = protoReader.ReadSingle();
				NSynthesisEffect_.AddSuccessRatio = num2;
				break;
			}
			case 4:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect4 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect4, protoReader);
					NSynthesisEffect_ = nsynthesisEffect4;
				}
				float num2 = protoReader.ReadSingle();
				NSynthesisEffect_.AddEventRatio = num2;
				break;
			}
			case 5:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect5 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect5, protoReader);
					NSynthesisEffect_ = nsynthesisEffect5;
				}
				float num2 = protoReader.ReadSingle();
				NSynthesisEffect_.SubFailRatio = num2;
				break;
			}
			case 6:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect6 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect6, protoReader);
					NSynthesisEffect_ = nsynthesisEffect6;
				}
				int num = protoReader.ReadInt32();
				NSynthesisEffect_.Exception = num;
				break;
			}
			default:
			{
				if (NSynthesisEffect_ == null)
				{
					NSynthesisEffect nsynthesisEffect7 = new NSynthesisEffect();
					ProtoReader.NoteObject(nsynthesisEffect7, protoReader);
					NSynthesisEffect_ = nsynthesisEffect7;
				}
				// Field numbers other than 1 to 6 are preserved as extension data.
				protoReader.AppendExtensionData(NSynthesisEffect_);
				break;
			}
			}
		}
		// Empty input still yields a registered NSynthesisEffect rather than null.
		if (NSynthesisEffect_ == null)
		{
			NSynthesisEffect nsynthesisEffect8 = new NSynthesisEffect();
			ProtoReader.NoteObject(nsynthesisEffect8, protoReader);
			NSynthesisEffect_ = nsynthesisEffect8;
		}
		return NSynthesisEffect_;
	}

	/// <summary>
	/// Serializes NTimeLineInfo as seven fields: user id, name, level, an unsigned Fixed32
	/// CharacterId, a type id, a 64-bit tick count and a social type. Only a null UserName is
	/// skipped.
	/// </summary>
	private static void Write(NTimeLineInfo NTimeLineInfo_, ProtoWriter protoWriter)
	{
		if (NTimeLineInfo_.GetType() != typeof(NTimeLineInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NTimeLineInfo), NTimeLineInfo_.GetType());
		}
		int userId = NTimeLineInfo_.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(userId, protoWriter);
		string userName = NTimeLineInfo_.UserName;
		if (userName != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteString(userName, protoWriter);
		}
		int level = NTimeLineInfo_.Level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(level, protoWriter);
		uint characterId = NTimeLineInfo_.CharacterId;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteUInt32(characterId, protoWriter);
		int timeLineTypeId = NTimeLineInfo_.TimeLineTypeId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(timeLineTypeId, protoWriter);
		long actionDateTicks = NTimeLineInfo_.ActionDateTicks;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
		// ActionDateTicks is written as a 64-bit varint, so a positive value such as
		// 637000000000000000 needs 60 bits and takes nine bytes, and a negative value takes ten.
		ProtoWriter.WriteInt64(actionDateTicks, protoWriter);
		int socialType = NTimeLineInfo_.SocialType;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(socialType, protoWriter);
		ProtoWriter.AppendExtensionData(NTimeLineInfo_, protoWriter);
	}

	/// <summary>
	/// Decodes the seven NTimeLineInfo fields written above, with the same lazy creation and merge
	/// behaviour, and stores unknown numbers as extension data.
	/// </summary>
	private static NTimeLineInfo Read(NTimeLineInfo NTimeLineInfo_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo, protoReader);
					NTimeLineInfo_ = ntimeLineInfo;
				}
				int num = protoReader.ReadInt32();
				NTimeLineInfo_.UserId = num;
				break;
			}
			case 2:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo2 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo2, protoReader);
					NTimeLineInfo_ = ntimeLineInfo2;
				}
				// UserName is assigned only for a non-null string, so a supplied instance keeps
				// its existing name otherwise.
				string text = protoReader.ReadString();
				if (text != null)
				{
					NTimeLineInfo_.UserName = text;
				}
				break;
			}
			case 3:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo3 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo3, protoReader);
					NTimeLineInfo_ = ntimeLineInfo3;
				}
				int num = protoReader.ReadInt32();
				NTimeLineInfo_.Level = num;
				break;
			}
			case 4:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo4 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo4, protoReader);
					NTimeLineInfo_ = ntimeLineInfo4;
				}
				// CharacterId is read as unsigned here as well, matching its Fixed32 form in
				// Write.
				uint num2 = protoReader.ReadUInt32();
				NTimeLineInfo_.CharacterId = num2;
				break;
			}
			case 5:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo5 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo5, protoReader);
					NTimeLineInfo_ = ntimeLineInfo5;
				}
				int num = protoReader.ReadInt32();
				NTimeLineInfo_.TimeLineTypeId = num;
				break;
			}
			case 6:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo6 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo6, protoReader);
					NTimeLineInfo_ = ntimeLineInfo6;
				}
				// Field 6 is read as a 64-bit value, matching the Int64 Write, so tick counts past
				// int.MaxValue are carried intact.
				long num3 = protoReader.ReadInt64();
				NTimeLineInfo_.ActionDateTicks = num3;
				break;
			}
			case 7:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo7 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo7, protoReader);
					NTimeLineInfo_ = ntimeLineInfo7;
				}
				int num = protoReader.ReadInt32();
				NTimeLineInfo_.SocialType = num;
				break;
			}
			default:
			{
				if (NTimeLineInfo_ == null)
				{
					NTimeLineInfo ntimeLineInfo8 = new NTimeLineInfo();
					ProtoReader.NoteObject(ntimeLineInfo8, protoReader);
					NTimeLineInfo_ = ntimeLineInfo8;
				}
				protoReader.AppendExtensionData(NTimeLineInfo_);
				break;
			}
			}
		}
		// With no fields and no supplied instance, a new empty NTimeLineInfo is returned.
		if (NTimeLineInfo_ == null)
		{
			NTimeLineInfo ntimeLineInfo9 = new NTimeLineInfo();
			ProtoReader.NoteObject(ntimeLineInfo9, protoReader);
			NTimeLineInfo_ = ntimeLineInfo9;
		}
		return NTimeLineInfo_;
	}

	/// <summary>
	/// Serializes NToolInfo as ToolId in unsigned Fixed32 form under field 1, then Qty and
	/// Exception as int varints under fields 2 and 3, all written even when zero.
	/// </summary>
	private static void Write(NToolInfo NToolInfo_, ProtoWriter protoWriter)
	{
		if (NToolInfo_.GetType() != typeof(NToolInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NToolInfo), NToolInfo_.GetType());
		}
		uint toolId = NToolInfo_.ToolId;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteUInt32(toolId, protoWriter);
		int qty = NToolInfo_.Qty;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
		// Qty is a signed varint, so a negative quantity such as -1 costs ten bytes instead of
		// one.
		ProtoWriter.WriteInt32(qty, protoWriter);
		int exception = NToolInfo_.Exception;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(exception, protoWriter);
		ProtoWriter.AppendExtensionData(NToolInfo_, protoWriter);
	}

	/// <summary>
	/// Reads NToolInfo back: ToolId into an unsigned int, and Qty and Exception into ints; other
	/// field numbers become extension data.
	/// </summary>
	private static NToolInfo Read(NToolInfo NToolInfo_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NToolInfo_ == null)
				{
					NToolInfo ntoolInfo = new NToolInfo();
					ProtoReader.NoteObject(ntoolInfo, protoReader);
					NToolInfo_ = ntoolInfo;
				}
				uint num = protoReader.ReadUInt32();
				NToolInfo_.ToolId = num;
				break;
			}
			case 2:
			{
				if (NToolInfo_ == null)
				{
					NToolInfo ntoolInfo2 = new NToolInfo();
					ProtoReader.NoteObject(ntoolInfo2, protoReader);
					NToolInfo_ = ntoolInfo2;
				}
				int num2 = protoReader.ReadInt32();
				NToolInfo_.Qty = num2;
				break;
			}
			case 3:
			{
				if (NToolInfo_ == null)
				{
					NToolInfo ntoolInfo3 = new NToolInfo();
					ProtoReader.NoteObject(ntoolInfo3, protoReader);
					NToolInfo_ = ntoolInfo3;
				}
				int num2 = protoReader.ReadInt32();
				NToolInfo_.Exception = num2;
				break;
			}
			default:
			{
				if (NToolInfo_ == null)
				{
					NToolInfo ntoolInfo4 = new NToolInfo();
					ProtoReader.NoteObject(ntoolInfo4, protoReader);
					NToolInfo_ = ntoolInfo4;
				}
				protoReader.AppendExtensionData(NToolInfo_);
				break;
			}
			}
		}
		// Ensures the caller gets a registered NToolInfo even when the message had no fields.
		if (NToolInfo_ == null)
		{
			NToolInfo ntoolInfo5 = new NToolInfo();
			ProtoReader.NoteObject(ntoolInfo5, protoReader);
			NToolInfo_ = ntoolInfo5;
		}
		return NToolInfo_;
	}

	/// <summary>
	/// Writes NTotalGoods as GoodsType under field 1 and Resource under field 2, both int varints,
	/// followed by any stored unknown fields.
	/// </summary>
	private static void Write(NTotalGoods NTotalGoods_, ProtoWriter protoWriter)
	{
		if (NTotalGoods_.GetType() != typeof(NTotalGoods))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NTotalGoods), NTotalGoods_.GetType());
		}
		int goodsType = NTotalGoods_.GoodsType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(goodsType, protoWriter);
		int resource = NTotalGoods_.Resource;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(resource, protoWriter);
		ProtoWriter.AppendExtensionData(NTotalGoods_, protoWriter);
	}

	/// <summary>
	/// Decodes the two NTotalGoods fields; a repeated field overwrites the earlier value, and
	/// unknown numbers are kept as extension data.
	/// </summary>
	private static NTotalGoods Read(NTotalGoods NTotalGoods_, ProtoReader protoReader)
	{
		int fieldHeader;
		while ((fieldHeader = protoReader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (NTotalGoods_ == null)
				{
					NTotalGoods ntotalGoods = new NTotalGoods();
					ProtoReader.NoteObject(ntotalGoods, protoReader);
					NTotalGoods_ = ntotalGoods;
				}
				int num = protoReader.ReadInt32();
				NTotalGoods_.GoodsType = num;
				break;
			}
			case 2:
			{
				if (NTotalGoods_ == null)
				{
					NTotalGoods ntotalGoods2 = new NTotalGoods();
					ProtoReader.NoteObject(ntotalGoods2, protoReader);
					NTotalGoods_ = ntotalGoods2;
				}
				int num = protoReader.ReadInt32();
				NTotalGoods_.Resource = num;
				break;
			}
			default:
			{
				if (NTotalGoods_ == null)
				{
					NTotalGoods ntotalGoods3 = new NTotalGoods();
					ProtoReader.NoteObject(ntotalGoods3, protoReader);
					NTotalGoods_ = ntotalGoods3;
				}
				protoReader.AppendExtensionData(NTotalGoods_);
				break;
			}
			}
		}
		// Returns a fresh registered NTotalGoods when the stream carried nothing and no instance
		// was supplied.
		if (NTotalGoods_ == null)
		{
			NTotalGoods ntotalGoods4 = new NTotalGoods();
			ProtoReader.NoteObject(ntotalGoods4, protoReader);
			NTotalGoods_ = ntotalGoods4;
		}
		return NTotalGoods_;
	}

	/// <summary>
	/// Serializes NUserFoodInfo as eight fields: three 64-bit unique ids as unsigned Fixed64,
	/// RecipeID as unsigned Fixed32, State and Amount as int varints, and two end-time tick counts
	/// as Int64 varints.
	/// </summary>
	private static void Write(NUserFoodInfo NUserFoodInfo_, ProtoWriter protoWriter)
	{
		if (NUserFoodInfo_.GetType() != typeof(NUserFoodInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NUserFoodInfo), NUserFoodInfo_.GetType());
		}
		ulong foodUniqueID = NUserFoodInfo_.FoodUniqueID;
		// Fixed64 always writes eight payload bytes after header byte (1 << 3) | 1 = 9, whatever
		// the value of the id.
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, protoWriter);
		ProtoWriter.WriteUInt64(foodUniqueID, protoWriter);
		uint recipeID = NUserFoodInfo_.RecipeID;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, protoWriter);
		ProtoWriter.WriteUInt32(recipeID, protoWriter);
		ulong cobjectUniqueID = NUserFoodInfo_.CobjectUniqueID;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, protoWriter);
		ProtoWriter.WriteUInt64(cobjectUniqueID, protoWriter);
		int state = NUserFoodInfo_.State;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(state, protoWriter);
		int amount = NUserFoodInfo_.Amount;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt32(amount, protoWriter);
		long foodEndTimeTicks = NUserFoodInfo_.FoodEndTimeTicks;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt64(foodEndTimeTicks, protoWriter);
		// FreshEndTimeTicks, like FoodEndTimeTicks above it, is a signed 64-bit varint, so its
		// encoded size grows with its magnitude, and any negative value takes ten bytes.
		long freshEndTimeTicks = NUserFoodInfo_.FreshEndTimeTicks;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, protoWriter);
		ProtoWriter.WriteInt64(freshEndTimeTicks, protoWriter);
		ulong recipeUniqueId = NUserFoodInfo_.RecipeUniqueId;
		ProtoWriter.WriteFieldHeader(8, WireType.Fixed64, protoWriter);
		ProtoWriter.WriteUInt64(recipeUniqueId, protoWriter);
		// Appends any unknown fields stored on the object after field 8, as every Write in this
		// class does.
		ProtoWriter.AppendExtensionData(NUserFoodInfo_, protoWriter);
	}
}
