/*
 * Converts a set of request messages to and from the protobuf wire format through hand-written
 * static Write and Read pairs on the partial TypeModel class. Each Write rejects subclasses, then
 * emits its fields in ascending tag order. It skips a null string field but writes every numeric
 * field even when it is zero, and finally appends any stored extension data. Each Read loops over
 * field headers, creates the instance on the first field, routes known tags to properties and
 * keeps unknown tags as extension data. The tag number and wire type for each field must match
 * between the Write and Read of a type, or values land in the wrong property or fail to decode.
 */
using System;
using GameProtocol;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol;
public sealed partial class GameProtocolModel : TypeModel {
	/// <summary>
	/// Writes Req_Notice as UserId (tag 1, varint), AuthToken (tag 2, length-delimited, only when
	/// not null) and ProtocolSeq (tag 3, varint), then any extension fields.
	/// </summary>
	private static void Write(Req_Notice obj, ProtoWriter writer) {
		// Requires the exact runtime type, because this method writes only the fields declared
		// here. A derived instance throws through ThrowUnexpectedSubtype instead of being written
		// without its extra members.
		if(obj.GetType() != typeof(Req_Notice))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_Notice), obj.GetType());
		int num = obj.UserId;
		// The header is (tag << 3) | wire type, so field 1 as varint is the byte 0x08. A UserId of
		// 150 then follows as the two varint bytes 0x96 0x01.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		// A null AuthToken produces no tag 2 at all, so a reader keeps whatever AuthToken its
		// target object already had.
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// Re-emits fields that an earlier Read stored because their tags were unknown. This lets a
		// message pass through unchanged even if it carries newer fields, and placing it last
		// keeps those fields after the known ones.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_Notice fields into obj, or into a new instance when obj is null, and returns it.
	/// Passing an existing object merges into it: each field that arrives overwrites the property,
	/// and a repeated tag keeps the last value read.
	/// </summary>
	private static Req_Notice Read(Req_Notice obj, ProtoReader reader) {
		int tag;
		// ReadFieldHeader returns the next field's tag, or zero or less when the message ends,
		// which stops the loop. Fields may arrive in any order, since each one is dispatched by
		// tag alone.
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						// The instance is created lazily in every branch, so an object passed in
						// is never replaced and a new one is made only once.
						if(obj == null) {
							Req_Notice req_Notice = new Req_Notice();
							// Registers the freshly created object with the reader before any data
							// is stored in it, as protobuf-net expects for each root or nested
							// instance it builds.
							ProtoReader.NoteObject(req_Notice, reader);
							obj = req_Notice;
						}
						// An unknown tag has its payload consumed into obj's extension store. This
						// moves the reader to the next header and lets Write send the field out
						// again.
						reader.AppendExtensionData(obj);
					} else {
						if(obj == null) {
							Req_Notice req_Notice2 = new Req_Notice();
							ProtoReader.NoteObject(req_Notice2, reader);
							obj = req_Notice2;
						}
						int num = reader.ReadInt32();
						obj.ProtocolSeq = num;
					}
				} else {
					if(obj == null) {
						Req_Notice req_Notice3 = new Req_Notice();
						ProtoReader.NoteObject(req_Notice3, reader);
						obj = req_Notice3;
					}
					// A null result leaves AuthToken unchanged rather than clearing it.
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_Notice req_Notice5 = new Req_Notice();
					ProtoReader.NoteObject(req_Notice5, reader);
					obj = req_Notice5;
				}
				int num2 = reader.ReadInt32();
				obj.UserId = num2;
			}
		}
		// A message with no fields still returns a fresh instance rather than null, with every
		// property at its default.
		if(obj == null) {
			Req_Notice req_Notice4 = new Req_Notice();
			ProtoReader.NoteObject(req_Notice4, reader);
			obj = req_Notice4;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_PeroriQuest with the same first three fields as Req_Notice, plus RecipeId (tag 4)
	/// and SocialUserId (tag 5).
	/// </summary>
	private static void Write(Req_PeroriQuest obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_PeroriQuest))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_PeroriQuest), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		uint num2 = obj.RecipeId;
		// RecipeId uses Fixed32, so it always takes four little-endian bytes whatever its size.
		// Its header is (4 << 3) | 5 = 0x25.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
		ProtoWriter.WriteUInt32(num2, writer);
		// SocialUserId is a varint like UserId. A negative value is sign-extended and takes ten
		// bytes on the wire.
		num = obj.SocialUserId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_PeroriQuest by the five tags that Write emits, and stores any other tag as
	/// extension data.
	/// </summary>
	private static Req_PeroriQuest Read(Req_PeroriQuest obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(tag != 5) {
								if(obj == null) {
									Req_PeroriQuest req_PeroriQuest = new Req_PeroriQuest();
									ProtoReader.NoteObject(req_PeroriQuest, reader);
									obj = req_PeroriQuest;
								}
								reader.AppendExtensionData(obj);
							} else {
								if(obj == null) {
									Req_PeroriQuest req_PeroriQuest2 = new Req_PeroriQuest();
									ProtoReader.NoteObject(req_PeroriQuest2, reader);
									obj = req_PeroriQuest2;
								}
								int num = reader.ReadInt32();
								obj.SocialUserId = num;
							}
						} else {
							if(obj == null) {
								Req_PeroriQuest req_PeroriQuest3 = new Req_PeroriQuest();
								ProtoReader.NoteObject(req_PeroriQuest3, reader);
								obj = req_PeroriQuest3;
							}
							// ReadUInt32 decodes according to the wire type in the header just
							// read. Here that is the four-byte Fixed32 form that Write produces
							// for tag 4.
							uint recipeId = reader.ReadUInt32();
							obj.RecipeId = recipeId;
						}
					} else {
						if(obj == null) {
							Req_PeroriQuest req_PeroriQuest4 = new Req_PeroriQuest();
							ProtoReader.NoteObject(req_PeroriQuest4, reader);
							obj = req_PeroriQuest4;
						}
						int num2 = reader.ReadInt32();
						obj.ProtocolSeq = num2;
					}
				} else {
					if(obj == null) {
						Req_PeroriQuest req_PeroriQuest5 = new Req_PeroriQuest();
						ProtoReader.NoteObject(req_PeroriQuest5, reader);
						obj = req_PeroriQuest5;
					}
					string text = reader.ReadString();
					// As in the other readers, a null string is ignored so that an existing
					// AuthToken survives.
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_PeroriQuest req_PeroriQuest6 = new Req_PeroriQuest();
					ProtoReader.NoteObject(req_PeroriQuest6, reader);
					obj = req_PeroriQuest6;
				}
				int num3 = reader.ReadInt32();
				obj.UserId = num3;
			}
		}
		if(obj == null) {
			Req_PeroriQuest req_PeroriQuest7 = new Req_PeroriQuest();
			ProtoReader.NoteObject(req_PeroriQuest7, reader);
			obj = req_PeroriQuest7;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_RefreshServerSetting, which does not follow the other requests' layout: key is
	/// tag 1 (written only when not null) and SettingType is tag 2. There are no UserId, AuthToken
	/// or ProtocolSeq fields.
	/// </summary>
	private static void Write(Req_RefreshServerSetting obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_RefreshServerSetting))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_RefreshServerSetting), obj.GetType());
		string text = obj.key;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		int num = obj.SettingType;
		// SettingType is written even when zero, so the reader always sees tag 2 unless the
		// message was produced elsewhere.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_RefreshServerSetting. Tag 1 holds the string key and tag 2 the integer
	/// SettingType, so these numbers must not be taken to mean UserId and AuthToken here.
	/// </summary>
	private static Req_RefreshServerSetting Read(Req_RefreshServerSetting obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(obj == null) {
						Req_RefreshServerSetting req_RefreshServerSetting = new Req_RefreshServerSetting();
						ProtoReader.NoteObject(req_RefreshServerSetting, reader);
						obj = req_RefreshServerSetting;
					}
					reader.AppendExtensionData(obj);
				} else {
					if(obj == null) {
						Req_RefreshServerSetting req_RefreshServerSetting2 = new Req_RefreshServerSetting();
						ProtoReader.NoteObject(req_RefreshServerSetting2, reader);
						obj = req_RefreshServerSetting2;
					}
					int num = reader.ReadInt32();
					obj.SettingType = num;
				}
			} else {
				if(obj == null) {
					Req_RefreshServerSetting req_RefreshServerSetting3 = new Req_RefreshServerSetting();
					ProtoReader.NoteObject(req_RefreshServerSetting3, reader);
					obj = req_RefreshServerSetting3;
				}
				string text = reader.ReadString();
				// Skipping a null keeps the current key when merging into an existing object.
				if(text != null)
					obj.key = text;
			}
		}
		if(obj == null) {
			Req_RefreshServerSetting req_RefreshServerSetting4 = new Req_RefreshServerSetting();
			ProtoReader.NoteObject(req_RefreshServerSetting4, reader);
			obj = req_RefreshServerSetting4;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_RegisterChallengeBoard with the shared three fields and ChallengeUniqueId as tag
	/// 4.
	/// </summary>
	private static void Write(Req_RegisterChallengeBoard obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_RegisterChallengeBoard))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_RegisterChallengeBoard), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ulong num2 = obj.ChallengeUniqueId;
		// ChallengeUniqueId is written as Fixed64, always eight little-endian bytes, after the
		// header (4 << 3) | 1 = 0x21. Large identifiers therefore cost no more than small ones.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(num2, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_RegisterChallengeBoard. Tags 1 to 3 are the shared fields, tag 4 is the 64-bit
	/// identifier and anything else is kept as extension data.
	/// </summary>
	private static Req_RegisterChallengeBoard Read(Req_RegisterChallengeBoard obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(obj == null) {
								Req_RegisterChallengeBoard req_RegisterChallengeBoard = new Req_RegisterChallengeBoard();
								ProtoReader.NoteObject(req_RegisterChallengeBoard, reader);
								obj = req_RegisterChallengeBoard;
							}
							reader.AppendExtensionData(obj);
						} else {
							if(obj == null) {
								Req_RegisterChallengeBoard req_RegisterChallengeBoard2 = new Req_RegisterChallengeBoard();
								ProtoReader.NoteObject(req_RegisterChallengeBoard2, reader);
								obj = req_RegisterChallengeBoard2;
							}
							// ReadUInt64 honours the Fixed64 wire type from the header, matching
							// what Write sends for tag 4.
							ulong challengeUniqueId = reader.ReadUInt64();
							obj.ChallengeUniqueId = challengeUniqueId;
						}
					} else {
						if(obj == null) {
							Req_RegisterChallengeBoard req_RegisterChallengeBoard3 = new Req_RegisterChallengeBoard();
							ProtoReader.NoteObject(req_RegisterChallengeBoard3, reader);
							obj = req_RegisterChallengeBoard3;
						}
						int num = reader.ReadInt32();
						obj.ProtocolSeq = num;
					}
				} else {
					if(obj == null) {
						Req_RegisterChallengeBoard req_RegisterChallengeBoard4 = new Req_RegisterChallengeBoard();
						ProtoReader.NoteObject(req_RegisterChallengeBoard4, reader);
						obj = req_RegisterChallengeBoard4;
					}
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_RegisterChallengeBoard req_RegisterChallengeBoard5 = new Req_RegisterChallengeBoard();
					ProtoReader.NoteObject(req_RegisterChallengeBoard5, reader);
					obj = req_RegisterChallengeBoard5;
				}
				int num2 = reader.ReadInt32();
				obj.UserId = num2;
			}
		}
		if(obj == null) {
			Req_RegisterChallengeBoard req_RegisterChallengeBoard6 = new Req_RegisterChallengeBoard();
			ProtoReader.NoteObject(req_RegisterChallengeBoard6, reader);
			obj = req_RegisterChallengeBoard6;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_ResetChef with six fields: the shared three, then CharacterUniqueId (tag 4,
	/// Fixed64), GoodsType (tag 5) and Price (tag 6) as varints.
	/// </summary>
	private static void Write(Req_ResetChef obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_ResetChef))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_ResetChef), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ulong num2 = obj.CharacterUniqueId;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(num2, writer);
		// GoodsType and Price reuse the int local. Each value is read from the object right before
		// it is written, so the reuse carries no value between fields.
		num = obj.GoodsType;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		num = obj.Price;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_ResetChef. Tag 4 is decoded as an unsigned 64-bit value and tags 5 and 6 as 32-bit
	/// integers, matching the Write above.
	/// </summary>
	private static Req_ResetChef Read(Req_ResetChef obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(tag != 5) {
								if(tag != 6) {
									if(obj == null) {
										Req_ResetChef req_ResetChef = new Req_ResetChef();
										ProtoReader.NoteObject(req_ResetChef, reader);
										obj = req_ResetChef;
									}
									reader.AppendExtensionData(obj);
								} else {
									if(obj == null) {
										Req_ResetChef req_ResetChef2 = new Req_ResetChef();
										ProtoReader.NoteObject(req_ResetChef2, reader);
										obj = req_ResetChef2;
									}
									int num = reader.ReadInt32();
									obj.Price = num;
								}
							} else {
								if(obj == null) {
									Req_ResetChef req_ResetChef3 = new Req_ResetChef();
									ProtoReader.NoteObject(req_ResetChef3, reader);
									obj = req_ResetChef3;
								}
								int num2 = reader.ReadInt32();
								obj.GoodsType = num2;
							}
						} else {
							if(obj == null) {
								Req_ResetChef req_ResetChef4 = new Req_ResetChef();
								ProtoReader.NoteObject(req_ResetChef4, reader);
								obj = req_ResetChef4;
							}
							// CharacterUniqueId is read as Fixed64, eight bytes, to match the
							// Fixed64 header that Write emits.
							ulong characterUniqueId = reader.ReadUInt64();
							obj.CharacterUniqueId = characterUniqueId;
						}
					} else {
						if(obj == null) {
							Req_ResetChef req_ResetChef5 = new Req_ResetChef();
							ProtoReader.NoteObject(req_ResetChef5, reader);
							obj = req_ResetChef5;
						}
						int num3 = reader.ReadInt32();
						obj.ProtocolSeq = num3;
					}
				} else {
					if(obj == null) {
						Req_ResetChef req_ResetChef6 = new Req_ResetChef();
						ProtoReader.NoteObject(req_ResetChef6, reader);
						obj = req_ResetChef6;
					}
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_ResetChef req_ResetChef7 = new Req_ResetChef();
					ProtoReader.NoteObject(req_ResetChef7, reader);
					obj = req_ResetChef7;
				}
				int num4 = reader.ReadInt32();
				obj.UserId = num4;
			}
		}
		if(obj == null) {
			Req_ResetChef req_ResetChef8 = new Req_ResetChef();
			ProtoReader.NoteObject(req_ResetChef8, reader);
			obj = req_ResetChef8;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_ResetWaiterFoodCount with Price as tag 4 and GoodsType as tag 5. This is the
	/// reverse of Req_ResetWaiterIntroList, so the two numberings must not be copied between the
	/// types.
	/// </summary>
	private static void Write(Req_ResetWaiterFoodCount obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_ResetWaiterFoodCount))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_ResetWaiterFoodCount), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// Price goes out before GoodsType here because Write keeps ascending tag order, and Price
		// is tag 4 in this message.
		num = obj.Price;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		num = obj.GoodsType;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_ResetWaiterFoodCount, with tag 4 into Price and tag 5 into GoodsType. Both are
	/// varints, so data swapped between them would decode without error and simply land in the
	/// wrong property.
	/// </summary>
	private static Req_ResetWaiterFoodCount Read(Req_ResetWaiterFoodCount obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(tag != 5) {
								if(obj == null) {
									Req_ResetWaiterFoodCount req_ResetWaiterFoodCount = new Req_ResetWaiterFoodCount();
									ProtoReader.NoteObject(req_ResetWaiterFoodCount, reader);
									obj = req_ResetWaiterFoodCount;
								}
								reader.AppendExtensionData(obj);
							} else {
								if(obj == null) {
									Req_ResetWaiterFoodCount req_ResetWaiterFoodCount2 = new Req_ResetWaiterFoodCount();
									ProtoReader.NoteObject(req_ResetWaiterFoodCount2, reader);
									obj = req_ResetWaiterFoodCount2;
								}
								int num = reader.ReadInt32();
								obj.GoodsType = num;
							}
						} else {
							if(obj == null) {
								Req_ResetWaiterFoodCount req_ResetWaiterFoodCount3 = new Req_ResetWaiterFoodCount();
								ProtoReader.NoteObject(req_ResetWaiterFoodCount3, reader);
								obj = req_ResetWaiterFoodCount3;
							}
							int num2 = reader.ReadInt32();
							obj.Price = num2;
						}
					} else {
						if(obj == null) {
							Req_ResetWaiterFoodCount req_ResetWaiterFoodCount4 = new Req_ResetWaiterFoodCount();
							ProtoReader.NoteObject(req_ResetWaiterFoodCount4, reader);
							obj = req_ResetWaiterFoodCount4;
						}
						int num3 = reader.ReadInt32();
						obj.ProtocolSeq = num3;
					}
				} else {
					if(obj == null) {
						Req_ResetWaiterFoodCount req_ResetWaiterFoodCount5 = new Req_ResetWaiterFoodCount();
						ProtoReader.NoteObject(req_ResetWaiterFoodCount5, reader);
						obj = req_ResetWaiterFoodCount5;
					}
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_ResetWaiterFoodCount req_ResetWaiterFoodCount6 = new Req_ResetWaiterFoodCount();
					ProtoReader.NoteObject(req_ResetWaiterFoodCount6, reader);
					obj = req_ResetWaiterFoodCount6;
				}
				int num4 = reader.ReadInt32();
				obj.UserId = num4;
			}
		}
		if(obj == null) {
			Req_ResetWaiterFoodCount req_ResetWaiterFoodCount7 = new Req_ResetWaiterFoodCount();
			ProtoReader.NoteObject(req_ResetWaiterFoodCount7, reader);
			obj = req_ResetWaiterFoodCount7;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_ResetWaiterIntroList with GoodsType as tag 4 and Price as tag 5, after the shared
	/// fields.
	/// </summary>
	private static void Write(Req_ResetWaiterIntroList obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_ResetWaiterIntroList))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_ResetWaiterIntroList), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		num = obj.GoodsType;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		num = obj.Price;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_ResetWaiterIntroList. For example, header byte 0x20 ((4 &lt;&lt; 3) | 0) sets
	/// GoodsType and 0x28 ((5 &lt;&lt; 3) | 0) sets Price.
	/// </summary>
	private static Req_ResetWaiterIntroList Read(Req_ResetWaiterIntroList obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(tag != 5) {
								if(obj == null) {
									Req_ResetWaiterIntroList req_ResetWaiterIntroList = new Req_ResetWaiterIntroList();
									ProtoReader.NoteObject(req_ResetWaiterIntroList, reader);
									obj = req_ResetWaiterIntroList;
								}
								reader.AppendExtensionData(obj);
							} else {
								if(obj == null) {
									Req_ResetWaiterIntroList req_ResetWaiterIntroList2 = new Req_ResetWaiterIntroList();
									ProtoReader.NoteObject(req_ResetWaiterIntroList2, reader);
									obj = req_ResetWaiterIntroList2;
								}
								int num = reader.ReadInt32();
								// Tag 5 is Price in this message, unlike Req_ResetWaiterFoodCount
								// where tag 5 is GoodsType.
								obj.Price = num;
							}
						} else {
							if(obj == null) {
								Req_ResetWaiterIntroList req_ResetWaiterIntroList3 = new Req_ResetWaiterIntroList();
								ProtoReader.NoteObject(req_ResetWaiterIntroList3, reader);
								obj = req_ResetWaiterIntroList3;
							}
							int num2 = reader.ReadInt32();
							obj.GoodsType = num2;
						}
					} else {
						if(obj == null) {
							Req_ResetWaiterIntroList req_ResetWaiterIntroList4 = new Req_ResetWaiterIntroList();
							ProtoReader.NoteObject(req_ResetWaiterIntroList4, reader);
							obj = req_ResetWaiterIntroList4;
						}
						int num3 = reader.ReadInt32();
						obj.ProtocolSeq = num3;
					}
				} else {
					if(obj == null) {
						Req_ResetWaiterIntroList req_ResetWaiterIntroList5 = new Req_ResetWaiterIntroList();
						ProtoReader.NoteObject(req_ResetWaiterIntroList5, reader);
						obj = req_ResetWaiterIntroList5;
					}
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_ResetWaiterIntroList req_ResetWaiterIntroList6 = new Req_ResetWaiterIntroList();
					ProtoReader.NoteObject(req_ResetWaiterIntroList6, reader);
					obj = req_ResetWaiterIntroList6;
				}
				int num4 = reader.ReadInt32();
				obj.UserId = num4;
			}
		}
		if(obj == null) {
			Req_ResetWaiterIntroList req_ResetWaiterIntroList7 = new Req_ResetWaiterIntroList();
			ProtoReader.NoteObject(req_ResetWaiterIntroList7, reader);
			obj = req_ResetWaiterIntroList7;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_RewardChallenge with the shared fields, ChallengeUniqueId (tag 4, Fixed64) and
	/// OwnerUserId (tag 5, varint).
	/// </summary>
	private static void Write(Req_RewardChallenge obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_RewardChallenge))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_RewardChallenge), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ulong num2 = obj.ChallengeUniqueId;
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
		ProtoWriter.WriteUInt64(num2, writer);
		// OwnerUserId is a separate field from UserId (tag 1). Both are plain 32-bit varints,
		// written even when zero.
		num = obj.OwnerUserId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}

	/// <summary>
	/// Reads Req_RewardChallenge using the same tags and wire types as its Write. An unknown tag
	/// goes to the extension store and is emitted again by Write.
	/// </summary>
	private static Req_RewardChallenge Read(Req_RewardChallenge obj, ProtoReader reader) {
		int tag;
		while((tag = reader.ReadFieldHeader()) > 0) {
			if(tag != 1) {
				if(tag != 2) {
					if(tag != 3) {
						if(tag != 4) {
							if(tag != 5) {
								if(obj == null) {
									Req_RewardChallenge req_RewardChallenge = new Req_RewardChallenge();
									ProtoReader.NoteObject(req_RewardChallenge, reader);
									obj = req_RewardChallenge;
								}
								reader.AppendExtensionData(obj);
							} else {
								if(obj == null) {
									Req_RewardChallenge req_RewardChallenge2 = new Req_RewardChallenge();
									ProtoReader.NoteObject(req_RewardChallenge2, reader);
									obj = req_RewardChallenge2;
								}
								int num = reader.ReadInt32();
								obj.OwnerUserId = num;
							}
						} else {
							if(obj == null) {
								Req_RewardChallenge req_RewardChallenge3 = new Req_RewardChallenge();
								ProtoReader.NoteObject(req_RewardChallenge3, reader);
								obj = req_RewardChallenge3;
							}
							// The 64-bit challenge identifier is read unsigned, matching
							// WriteUInt64, so values above long.MaxValue keep their bit pattern.
							ulong challengeUniqueId = reader.ReadUInt64();
							obj.ChallengeUniqueId = challengeUniqueId;
						}
					} else {
						if(obj == null) {
							Req_RewardChallenge req_RewardChallenge4 = new Req_RewardChallenge();
							ProtoReader.NoteObject(req_RewardChallenge4, reader);
							obj = req_RewardChallenge4;
						}
						int num2 = reader.ReadInt32();
						obj.ProtocolSeq = num2;
					}
				} else {
					if(obj == null) {
						Req_RewardChallenge req_RewardChallenge5 = new Req_RewardChallenge();
						ProtoReader.NoteObject(req_RewardChallenge5, reader);
						obj = req_RewardChallenge5;
					}
					string text = reader.ReadString();
					if(text != null)
						obj.AuthToken = text;
				}
			} else {
				if(obj == null) {
					Req_RewardChallenge req_RewardChallenge6 = new Req_RewardChallenge();
					ProtoReader.NoteObject(req_RewardChallenge6, reader);
					obj = req_RewardChallenge6;
				}
				int num3 = reader.ReadInt32();
				obj.UserId = num3;
			}
		}
		if(obj == null) {
			Req_RewardChallenge req_RewardChallenge7 = new Req_RewardChallenge();
			ProtoReader.NoteObject(req_RewardChallenge7, reader);
			obj = req_RewardChallenge7;
		}
		return obj;
	}

	/// <summary>
	/// Writes Req_RunChefFeverTime with exactly the three shared request fields, in the same layout
	/// as Req_Notice.
	/// </summary>
	private static void Write(Req_RunChefFeverTime obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Req_RunChefFeverTime))
			TypeModel.ThrowUnexpectedSubtype(typeof(Req_RunChefFeverTime), obj.GetType());
		int num = obj.UserId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		string text = obj.AuthToken;
		// Only a non-null AuthToken is written. UserId and ProtocolSeq around it are written
		// unconditionally.
		if(text != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		}
		num = obj.ProtocolSeq;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// Extension fields captured on this object are appended after the three known fields.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
}
