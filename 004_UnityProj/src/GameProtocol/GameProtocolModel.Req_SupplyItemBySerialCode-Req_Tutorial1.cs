/*
 * Converts seven request message types to and from the protobuf wire format through paired static
 * Write and Read methods on the shared type model. Each Write checks the object's exact runtime
 * type, emits its known fields in ascending field-number order, and finishes by re-emitting any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the reader
 * reports the end of the message, creates the target object on the first field it meets, and
 * routes field numbers it does not handle into extension data. For an empty message, Read still
 * returns a new object. Calls to other serializers occur only for the NSerialItemData list, whose
 * elements go through the model's Write and Read overloads for that type as nested,
 * length-prefixed sub-messages.
 */
namespace GameProtocol;
public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits SerialCode, FriendCode, ItemDataList, MailTitleId, IsMultiSerialCode, Timestamp and
    /// Sign as fields 1 to 7. Null strings and a null list are skipped, so the reading side leaves
    /// those properties as the new object holds them. The three numeric fields are written even
    /// when they are zero.
    /// </summary>
    private static void Write(global::GameProtocol.Req_SupplyItemBySerialCode a, ProtoBuf.ProtoWriter b) {
        // Only an object whose runtime type is exactly Req_SupplyItemBySerialCode passes. A
        // subclass instance is rejected through ThrowUnexpectedSubtype before any bytes are
        // written.
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_SupplyItemBySerialCode)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_SupplyItemBySerialCode), ((object) a).GetType());
        }
        string f = a.SerialCode;
        if (f != null) {
            // The header packs field number and wire type as (field << 3) | type. For field 1 with
            // String this is (1 << 3) | 2 = 10, followed by a length prefix and the UTF-8 bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(f, b);
        }
        string g = a.FriendCode;
        if (g != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(g, b);
        }
        global::System.Collections.Generic.List<global::GameProtocol.NSerialItemData> h = a.ItemDataList;
        if (h != null) {
            // Each element gets its own field-3 header rather than one packed block. An empty list
            // therefore writes nothing, which looks the same on the wire as a null list.
            global::System.Collections.Generic.List<global::GameProtocol.NSerialItemData> c = h;
            foreach (global::GameProtocol.NSerialItemData i in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem bracket the nested write so the element's length
                // prefix can be settled once its size is known. Each token must be handed back to
                // EndSubItem in the same nesting order.
                ProtoBuf.SubItemToken e = ProtoBuf.ProtoWriter.StartSubItem(i, b);
                global::GameProtocol.GameProtocolModel.Write(i, b);
                ProtoBuf.ProtoWriter.EndSubItem(e, b);
            }
        }
        uint j = a.MailTitleId;
        // Fixed32 always takes four bytes after the header (4 << 3) | 5 = 37. A MailTitleId of 1
        // still costs five bytes in total.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteUInt32(j, b);
        int k = a.IsMultiSerialCode;
        // Varint encoding keeps small non-negative values to one byte. A negative int32 such as -1
        // is sign-extended to ten bytes under the protobuf int32 rule.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(k, b);
        long l = a.Timestamp;
        // The field-6 varint header is (6 << 3) | 0 = 48. Timestamp is written even when it is 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(l, b);
        string m = a.Sign;
        if (m != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(m, b);
        }
        // Unknown fields captured on an earlier read are re-emitted after the known ones. A
        // message passed through this model therefore keeps fields it does not handle.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads fields into a, which may be an existing object to merge into, or null. For a repeated
    /// scalar or string field, the last occurrence wins. For example, two field-6 entries holding 5
    /// and then 9 leave Timestamp at 9.
    /// </summary>
    private static global::GameProtocol.Req_SupplyItemBySerialCode Read(global::GameProtocol.Req_SupplyItemBySerialCode a, ProtoBuf.ProtoReader b) {
        int c;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Any positive number is a field to dispatch.
        while ((c = b.ReadFieldHeader()) > 0) {
            string d;
            if (c != 1) {
                if (c != 2) {
                    global::System.Collections.Generic.List<global::GameProtocol.NSerialItemData> e;
                    int f;
                    if (c != 3) {
                        if (c != 4) {
                            if (c != 5) {
                                if (c != 6) {
                                    if (c != 7) {
                                        // Field numbers outside 1 to 7 fall through to here. Their
                                        // raw bytes are stored on the object as extension data
                                        // instead of being dropped, so Write can emit them again.
                                        if ((object)a == null) {
                                            global::GameProtocol.Req_SupplyItemBySerialCode s = new global::GameProtocol.Req_SupplyItemBySerialCode();
                                            // Every branch creates the object only when a is still
                                            // null, and registers it with the reader before any
                                            // field is applied to it. Later fields then reuse that
                                            // same instance.
                                            ProtoBuf.ProtoReader.NoteObject(s, b);
                                            a = s;
                                        }
                                        b.AppendExtensionData(a);
                                    } else {
                                        if ((object)a == null) {
                                            global::GameProtocol.Req_SupplyItemBySerialCode r = new global::GameProtocol.Req_SupplyItemBySerialCode();
                                            ProtoBuf.ProtoReader.NoteObject(r, b);
                                            a = r;
                                        }
                                        // The value is assigned only when it is not null, so a
                                        // null read never overwrites a SerialCode, FriendCode or
                                        // Sign already on the object. The same guard appears in
                                        // each string branch below.
                                        d = b.ReadString();
                                        if (d != null) {
                                            a.Sign = d;
                                        }
                                    }
                                } else {
                                    if ((object)a == null) {
                                        global::GameProtocol.Req_SupplyItemBySerialCode q = new global::GameProtocol.Req_SupplyItemBySerialCode();
                                        ProtoBuf.ProtoReader.NoteObject(q, b);
                                        a = q;
                                    }
                                    // The reader decodes according to the wire type in the header
                                    // just read. The varint written as field 6 comes back as a
                                    // long.
                                    long i = b.ReadInt64();
                                    a.Timestamp = i;
                                }
                            } else {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_SupplyItemBySerialCode p = new global::GameProtocol.Req_SupplyItemBySerialCode();
                                    ProtoBuf.ProtoReader.NoteObject(p, b);
                                    a = p;
                                }
                                // The local f is shared between this branch and the list branch.
                                // Here it holds the decoded IsMultiSerialCode value.
                                f = b.ReadInt32();
                                a.IsMultiSerialCode = f;
                            }
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_SupplyItemBySerialCode o = new global::GameProtocol.Req_SupplyItemBySerialCode();
                                ProtoBuf.ProtoReader.NoteObject(o, b);
                                a = o;
                            }
                            // MailTitleId arrives as four fixed bytes under wire type 5, and
                            // ReadUInt32 decodes it from that header's wire type.
                            uint h = b.ReadUInt32();
                            a.MailTitleId = h;
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_SupplyItemBySerialCode l = new global::GameProtocol.Req_SupplyItemBySerialCode();
                            ProtoBuf.ProtoReader.NoteObject(l, b);
                            a = l;
                        }
                        // Elements are added to the list held in the local e, starting from the
                        // object's current ItemDataList.
                        e = a.ItemDataList;
                        if (e == null) {
                            e = new global::System.Collections.Generic.List<global::GameProtocol.NSerialItemData>();
                        }
                        // f now keeps the current field number (3) so that the loop below can
                        // recognise further entries for the same list.
                        f = b.FieldNumber;
                        // Consecutive field-3 entries are consumed in one pass.
                        // TryReadFieldHeader(f) moves on only when the next header carries field
                        // 3. Any other header is left for the outer loop to read.
                        do {
                            global::System.Collections.Generic.List<global::GameProtocol.NSerialItemData> m = e;
                            ProtoBuf.SubItemToken g = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Passing null makes the element reader build a new NSerialItemData
                            // for every entry. Each wire entry therefore becomes its own list
                            // element, and duplicates are kept.
                            global::GameProtocol.NSerialItemData n = global::GameProtocol.GameProtocolModel.Read((global::GameProtocol.NSerialItemData)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(g, b);
                            m.Add(n);
                        } while (b.TryReadFieldHeader(f));
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_SupplyItemBySerialCode k = new global::GameProtocol.Req_SupplyItemBySerialCode();
                        ProtoBuf.ProtoReader.NoteObject(k, b);
                        a = k;
                    }
                    d = b.ReadString();
                    if (d != null) {
                        a.FriendCode = d;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_SupplyItemBySerialCode j = new global::GameProtocol.Req_SupplyItemBySerialCode();
                    ProtoBuf.ProtoReader.NoteObject(j, b);
                    a = j;
                }
                d = b.ReadString();
                if (d != null) {
                    a.SerialCode = d;
                }
            }
        }
        // When the message has no fields at all, the loop never runs and a is still null here. A
        // new object is created and registered, so the method never returns null.
        if ((object)a == null) {
            global::GameProtocol.Req_SupplyItemBySerialCode t = new global::GameProtocol.Req_SupplyItemBySerialCode();
            ProtoBuf.ProtoReader.NoteObject(t, b);
            a = t;
        }
        return a;
    }
    /// <summary>
    /// Emits UserId, ProtocolSeq, AuthToken and IsAgree as fields 1 to 4. Only AuthToken is skipped
    /// when null. The three value fields are always written.
    /// </summary>
    private static void Write(global::GameProtocol.Req_TermsOfServiceConfirm a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_TermsOfServiceConfirm)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_TermsOfServiceConfirm), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        int d = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(d, b);
        string e = a.AuthToken;
        if (e != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(e, b);
        }
        bool f = a.IsAgree;
        // A bool travels as a one-byte varint under header (4 << 3) | 0 = 32. False is still
        // written, as 32 followed by 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(f, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 4 into a, or into a new object created on the first field. Other field
    /// numbers are kept as extension data, and an empty message yields a new default object.
    /// </summary>
    private static global::GameProtocol.Req_TermsOfServiceConfirm Read(global::GameProtocol.Req_TermsOfServiceConfirm a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            // The nested checks test field numbers in ascending order. Each branch only matches
            // one number, so the order does not change the result.
            if (c != 1) {
                if (c != 2) {
                    string e;
                    if (c != 3) {
                        if (c != 4) {
                            if ((object)a == null) {
                                global::GameProtocol.Req_TermsOfServiceConfirm k = new global::GameProtocol.Req_TermsOfServiceConfirm();
                                ProtoBuf.ProtoReader.NoteObject(k, b);
                                a = k;
                            }
                            b.AppendExtensionData(a);
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_TermsOfServiceConfirm j = new global::GameProtocol.Req_TermsOfServiceConfirm();
                                ProtoBuf.ProtoReader.NoteObject(j, b);
                                a = j;
                            }
                            // Any varint decodes here. A nonzero value gives true, and 0 gives
                            // false.
                            bool f = b.ReadBoolean();
                            a.IsAgree = f;
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_TermsOfServiceConfirm i = new global::GameProtocol.Req_TermsOfServiceConfirm();
                            ProtoBuf.ProtoReader.NoteObject(i, b);
                            a = i;
                        }
                        e = b.ReadString();
                        if (e != null) {
                            a.AuthToken = e;
                        }
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_TermsOfServiceConfirm h = new global::GameProtocol.Req_TermsOfServiceConfirm();
                        ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    // ProtocolSeq and UserId share the local d. Each is read as a signed varint,
                    // matching the writer's WriteInt32.
                    d = b.ReadInt32();
                    a.ProtocolSeq = d;
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_TermsOfServiceConfirm g = new global::GameProtocol.Req_TermsOfServiceConfirm();
                    ProtoBuf.ProtoReader.NoteObject(g, b);
                    a = g;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        if ((object)a == null) {
            global::GameProtocol.Req_TermsOfServiceConfirm l = new global::GameProtocol.Req_TermsOfServiceConfirm();
            ProtoBuf.ProtoReader.NoteObject(l, b);
            a = l;
        }
        return a;
    }
    /// <summary>
    /// Emits UserId, AuthToken, FoodUniqueId and ProtocolSeq as fields 1 to 4. AuthToken is skipped
    /// when null, and the numeric fields are always written.
    /// </summary>
    private static void Write(global::GameProtocol.Req_ThrowFood a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_ThrowFood)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_ThrowFood), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.AuthToken;
        if (d != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        ulong e = a.FoodUniqueId;
        // Fixed64 always uses eight bytes after the header (3 << 3) | 1 = 25. A FoodUniqueId of 1
        // costs nine bytes, the same as the largest ulong.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(e, b);
        int f = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(f, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 4 into a, or into an object created on the first field. Unknown field
    /// numbers are kept as extension data, and an empty message yields a new default object.
    /// </summary>
    private static global::GameProtocol.Req_ThrowFood Read(global::GameProtocol.Req_ThrowFood a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if ((object)a == null) {
                                global::GameProtocol.Req_ThrowFood k = new global::GameProtocol.Req_ThrowFood();
                                ProtoBuf.ProtoReader.NoteObject(k, b);
                                a = k;
                            }
                            b.AppendExtensionData(a);
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_ThrowFood j = new global::GameProtocol.Req_ThrowFood();
                                ProtoBuf.ProtoReader.NoteObject(j, b);
                                a = j;
                            }
                            d = b.ReadInt32();
                            a.ProtocolSeq = d;
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_ThrowFood i = new global::GameProtocol.Req_ThrowFood();
                            ProtoBuf.ProtoReader.NoteObject(i, b);
                            a = i;
                        }
                        // The eight fixed bytes written under wire type 1 are decoded back into
                        // the full unsigned range. No sign conversion takes place.
                        ulong f = b.ReadUInt64();
                        a.FoodUniqueId = f;
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_ThrowFood h = new global::GameProtocol.Req_ThrowFood();
                        ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    string e = b.ReadString();
                    if (e != null) {
                        a.AuthToken = e;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_ThrowFood g = new global::GameProtocol.Req_ThrowFood();
                    ProtoBuf.ProtoReader.NoteObject(g, b);
                    a = g;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        if ((object)a == null) {
            global::GameProtocol.Req_ThrowFood l = new global::GameProtocol.Req_ThrowFood();
            ProtoBuf.ProtoReader.NoteObject(l, b);
            a = l;
        }
        return a;
    }
    /// <summary>
    /// Emits UserId, AuthToken, ProtocolSeq, SecurityCode and Password as fields 1 to 5. Each of
    /// the three strings is skipped when null, while UserId and ProtocolSeq are always written as
    /// varints.
    /// </summary>
    private static void Write(global::GameProtocol.Req_TransferPhone a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_TransferPhone)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_TransferPhone), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.AuthToken;
        if (d != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        int e = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(e, b);
        string f = a.SecurityCode;
        if (f != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(f, b);
        }
        string g = a.Password;
        if (g != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(g, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 5 into a, or into an object created on the first field. Any other field
    /// number is kept as extension data, and an empty message yields a new default object.
    /// </summary>
    private static global::GameProtocol.Req_TransferPhone Read(global::GameProtocol.Req_TransferPhone a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            if (c != 1) {
                string e;
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if (c != 5) {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_TransferPhone k = new global::GameProtocol.Req_TransferPhone();
                                    ProtoBuf.ProtoReader.NoteObject(k, b);
                                    a = k;
                                }
                                b.AppendExtensionData(a);
                            } else {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_TransferPhone j = new global::GameProtocol.Req_TransferPhone();
                                    ProtoBuf.ProtoReader.NoteObject(j, b);
                                    a = j;
                                }
                                // The local e is shared by the AuthToken, SecurityCode and
                                // Password branches. Each branch assigns it only when the read
                                // result is not null.
                                e = b.ReadString();
                                if (e != null) {
                                    a.Password = e;
                                }
                            }
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_TransferPhone i = new global::GameProtocol.Req_TransferPhone();
                                ProtoBuf.ProtoReader.NoteObject(i, b);
                                a = i;
                            }
                            e = b.ReadString();
                            if (e != null) {
                                a.SecurityCode = e;
                            }
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_TransferPhone h = new global::GameProtocol.Req_TransferPhone();
                            ProtoBuf.ProtoReader.NoteObject(h, b);
                            a = h;
                        }
                        // ProtocolSeq is field 3 in this message but field 4 in Req_ThrowFood.
                        // Field numbers belong to each message and must not be copied across
                        // types.
                        d = b.ReadInt32();
                        a.ProtocolSeq = d;
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_TransferPhone g = new global::GameProtocol.Req_TransferPhone();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    e = b.ReadString();
                    if (e != null) {
                        a.AuthToken = e;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_TransferPhone f = new global::GameProtocol.Req_TransferPhone();
                    ProtoBuf.ProtoReader.NoteObject(f, b);
                    a = f;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        if ((object)a == null) {
            global::GameProtocol.Req_TransferPhone l = new global::GameProtocol.Req_TransferPhone();
            ProtoBuf.ProtoReader.NoteObject(l, b);
            a = l;
        }
        return a;
    }
    /// <summary>
    /// Emits UserId, AuthToken, ProtocolSeq, RankingUniqueId and RecipeUniqueId as fields 1 to 5.
    /// Both unique ids use Fixed64, so each costs nine bytes including its header, whatever its
    /// value.
    /// </summary>
    private static void Write(global::GameProtocol.Req_TreateChallengeEvent a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_TreateChallengeEvent)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_TreateChallengeEvent), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.AuthToken;
        if (d != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        int e = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(e, b);
        ulong f = a.RankingUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(f, b);
        ulong g = a.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(g, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 5 into a, or into an object created on the first field. Other numbers go
    /// to extension data, and an empty message still returns a new object.
    /// </summary>
    private static global::GameProtocol.Req_TreateChallengeEvent Read(global::GameProtocol.Req_TreateChallengeEvent a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if (c != 5) {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_TreateChallengeEvent k = new global::GameProtocol.Req_TreateChallengeEvent();
                                    ProtoBuf.ProtoReader.NoteObject(k, b);
                                    a = k;
                                }
                                b.AppendExtensionData(a);
                            } else {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_TreateChallengeEvent j = new global::GameProtocol.Req_TreateChallengeEvent();
                                    ProtoBuf.ProtoReader.NoteObject(j, b);
                                    a = j;
                                }
                                // Field 5 fills RecipeUniqueId and field 4 fills RankingUniqueId.
                                // Swapping these numbers on either side would exchange the two ids
                                // without any error being raised.
                                ulong g = b.ReadUInt64();
                                a.RecipeUniqueId = g;
                            }
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_TreateChallengeEvent i = new global::GameProtocol.Req_TreateChallengeEvent();
                                ProtoBuf.ProtoReader.NoteObject(i, b);
                                a = i;
                            }
                            ulong f = b.ReadUInt64();
                            a.RankingUniqueId = f;
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_TreateChallengeEvent h = new global::GameProtocol.Req_TreateChallengeEvent();
                            ProtoBuf.ProtoReader.NoteObject(h, b);
                            a = h;
                        }
                        d = b.ReadInt32();
                        a.ProtocolSeq = d;
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_TreateChallengeEvent g = new global::GameProtocol.Req_TreateChallengeEvent();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    string e = b.ReadString();
                    if (e != null) {
                        a.AuthToken = e;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_TreateChallengeEvent f = new global::GameProtocol.Req_TreateChallengeEvent();
                    ProtoBuf.ProtoReader.NoteObject(f, b);
                    a = f;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        if ((object)a == null) {
            global::GameProtocol.Req_TreateChallengeEvent l = new global::GameProtocol.Req_TreateChallengeEvent();
            ProtoBuf.ProtoReader.NoteObject(l, b);
            a = l;
        }
        return a;
    }
    /// <summary>
    /// Emits seven fields in order: UserId, AuthToken, ProtocolSeq, ChallengeUniqueId,
    /// RecipeUniqueId, OwnerUserId and FromRegistBoard. Only AuthToken is skipped when null. The
    /// two ids use Fixed64, and OwnerUserId and the bool use varints.
    /// </summary>
    private static void Write(global::GameProtocol.Req_TreatHunter a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_TreatHunter)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_TreatHunter), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.AuthToken;
        if (d != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        int e = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(e, b);
        ulong f = a.ChallengeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(f, b);
        ulong g = a.RecipeUniqueId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, b);
        ProtoBuf.ProtoWriter.WriteUInt64(g, b);
        int h = a.OwnerUserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(h, b);
        bool i = a.FromRegistBoard;
        // The field-7 header is (7 << 3) | 0 = 56. A false FromRegistBoard still writes 56 and
        // then 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(i, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 7 into a, or into an object created on the first field. Numbers above 7
    /// go to extension data, and an empty message returns a new object.
    /// </summary>
    private static global::GameProtocol.Req_TreatHunter Read(global::GameProtocol.Req_TreatHunter a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if (c != 5) {
                                if (c != 6) {
                                    if (c != 7) {
                                        if ((object)a == null) {
                                            global::GameProtocol.Req_TreatHunter m = new global::GameProtocol.Req_TreatHunter();
                                            ProtoBuf.ProtoReader.NoteObject(m, b);
                                            a = m;
                                        }
                                        b.AppendExtensionData(a);
                                    } else {
                                        if ((object)a == null) {
                                            global::GameProtocol.Req_TreatHunter l = new global::GameProtocol.Req_TreatHunter();
                                            ProtoBuf.ProtoReader.NoteObject(l, b);
                                            a = l;
                                        }
                                        bool g = b.ReadBoolean();
                                        a.FromRegistBoard = g;
                                    }
                                } else {
                                    if ((object)a == null) {
                                        global::GameProtocol.Req_TreatHunter k = new global::GameProtocol.Req_TreatHunter();
                                        ProtoBuf.ProtoReader.NoteObject(k, b);
                                        a = k;
                                    }
                                    // OwnerUserId reuses d, the same local as UserId and
                                    // ProtocolSeq, since all three are int32 varints.
                                    d = b.ReadInt32();
                                    a.OwnerUserId = d;
                                }
                            } else {
                                if ((object)a == null) {
                                    global::GameProtocol.Req_TreatHunter j = new global::GameProtocol.Req_TreatHunter();
                                    ProtoBuf.ProtoReader.NoteObject(j, b);
                                    a = j;
                                }
                                ulong f = b.ReadUInt64();
                                a.RecipeUniqueId = f;
                            }
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_TreatHunter i = new global::GameProtocol.Req_TreatHunter();
                                ProtoBuf.ProtoReader.NoteObject(i, b);
                                a = i;
                            }
                            ulong e = b.ReadUInt64();
                            a.ChallengeUniqueId = e;
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_TreatHunter h = new global::GameProtocol.Req_TreatHunter();
                            ProtoBuf.ProtoReader.NoteObject(h, b);
                            a = h;
                        }
                        d = b.ReadInt32();
                        a.ProtocolSeq = d;
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_TreatHunter g = new global::GameProtocol.Req_TreatHunter();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    string e = b.ReadString();
                    if (e != null) {
                        a.AuthToken = e;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_TreatHunter f = new global::GameProtocol.Req_TreatHunter();
                    ProtoBuf.ProtoReader.NoteObject(f, b);
                    a = f;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        if ((object)a == null) {
            global::GameProtocol.Req_TreatHunter n = new global::GameProtocol.Req_TreatHunter();
            ProtoBuf.ProtoReader.NoteObject(n, b);
            a = n;
        }
        return a;
    }
    /// <summary>
    /// Emits UserId, AuthToken, ProtocolSeq and Name as fields 1 to 4. AuthToken and Name are
    /// skipped when null, and the two ints are always written.
    /// </summary>
    private static void Write(global::GameProtocol.Req_Tutorial1 a, ProtoBuf.ProtoWriter b) {
        if ((object)((object) a).GetType() != (object)typeof(global::GameProtocol.Req_Tutorial1)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Req_Tutorial1), ((object) a).GetType());
        }
        int c = a.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(c, b);
        string d = a.AuthToken;
        if (d != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        int e = a.ProtocolSeq;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(e, b);
        string f = a.Name;
        if (f != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(f, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Merges fields 1 to 4 into a, or into an object created on the first field. Unknown numbers
    /// are kept as extension data, so a field added later survives a read-then-write cycle here.
    /// </summary>
    private static global::GameProtocol.Req_Tutorial1 Read(global::GameProtocol.Req_Tutorial1 a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if ((object)a == null) {
                                global::GameProtocol.Req_Tutorial1 j = new global::GameProtocol.Req_Tutorial1();
                                ProtoBuf.ProtoReader.NoteObject(j, b);
                                a = j;
                            }
                            b.AppendExtensionData(a);
                        } else {
                            if ((object)a == null) {
                                global::GameProtocol.Req_Tutorial1 i = new global::GameProtocol.Req_Tutorial1();
                                ProtoBuf.ProtoReader.NoteObject(i, b);
                                a = i;
                            }
                            // A Name read as a null result is ignored, so an existing Name on a
                            // merged object stays. An empty string is a value and replaces it.
                            string e = b.ReadString();
                            if (e != null) {
                                a.Name = e;
                            }
                        }
                    } else {
                        if ((object)a == null) {
                            global::GameProtocol.Req_Tutorial1 h = new global::GameProtocol.Req_Tutorial1();
                            ProtoBuf.ProtoReader.NoteObject(h, b);
                            a = h;
                        }
                        d = b.ReadInt32();
                        a.ProtocolSeq = d;
                    }
                } else {
                    if ((object)a == null) {
                        global::GameProtocol.Req_Tutorial1 g = new global::GameProtocol.Req_Tutorial1();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    string e = b.ReadString();
                    if (e != null) {
                        a.AuthToken = e;
                    }
                }
            } else {
                if ((object)a == null) {
                    global::GameProtocol.Req_Tutorial1 f = new global::GameProtocol.Req_Tutorial1();
                    ProtoBuf.ProtoReader.NoteObject(f, b);
                    a = f;
                }
                d = b.ReadInt32();
                a.UserId = d;
            }
        }
        // The method returns a non-null object even when no header was read, which callers can
        // rely on for an empty payload.
        if ((object)a == null) {
            global::GameProtocol.Req_Tutorial1 k = new global::GameProtocol.Req_Tutorial1();
            ProtoBuf.ProtoReader.NoteObject(k, b);
            a = k;
        }
        return a;
    }
}
