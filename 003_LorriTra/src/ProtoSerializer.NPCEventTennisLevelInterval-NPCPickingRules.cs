/*
 * Converts a set of data-model classes to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside a partial TypeModel subclass. Each Write emits
 * the object's non-default members in field-number order. It hands nested messages and list
 * entries to the Write overload for their static type, wrapped in StartSubItem/EndSubItem, and
 * finally appends any unknown fields kept from an earlier read. Each Read walks field headers
 * until the message ends and creates its target on the first field. It routes known field numbers
 * into members, parks unknown ones as extension data and returns an instance that is never null.
 * NPCGeneration, NPCPickingRule and NPCPickingRules are built from smaller messages, so their
 * methods call down into the other overloads.
 */
using System;
using System.Collections.Generic;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the three level floats of an interval as fixed 32-bit fields 1 to 3, each only when
    /// it is not zero. Callers must pass a non-null obj, since the first statement calls GetType on
    /// it.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCEventTennisLevelInterval obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The runtime type must equal the declared type exactly. A subclass is rejected because
        // the fields written below cover only this class's members, and any extra data a subclass
        // carries would not reach the wire.
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCEventTennisLevelInterval)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCEventTennisLevelInterval), ((object)obj).GetType());
        float tmp0 = obj.tennisLevelMin;
        // Zero values are omitted, and on read an absent field leaves whatever a new instance
        // holds. Because 0f == -0f, a negative zero is skipped too, while NaN compares unequal to
        // zero and is written.
        if (tmp0 != default(float))
        {
            // The header packs field number and wire type as (1 << 3) | 5, the single byte 0x0D,
            // and the four little-endian bytes of the float follow. By the same rule, field 2
            // below gets 0x15 and field 3 gets 0x1D.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp0, writer);
        }
        float tmp1 = obj.tennisLevelPlayer;
        if (tmp1 != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp1, writer);
        }
        float tmp2 = obj.tennisLevelMax;
        if (tmp2 != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp2, writer);
        }
        // Re-emits the unknown fields that Read stored on this object, so data under field numbers
        // this code does not handle survives a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges into obj when a caller passes one and otherwise builds a new interval. The result is
    /// never null.
    /// </summary>
    private static global::LorriTra.DataModel.NPCEventTennisLevelInterval Read(global::LorriTra.DataModel.NPCEventTennisLevelInterval obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-message is used up, which ends
        // the loop. Fields may arrive in any order.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers the new object with the reader before any member is filled.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelInterval(), reader);
                    // Last value wins: if field 1 appears twice, the later ReadSingle replaces the
                    // earlier one.
                    obj.tennisLevelMin = reader.ReadSingle();
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelInterval(), reader);
                    obj.tennisLevelPlayer = reader.ReadSingle();
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelInterval(), reader);
                    obj.tennisLevelMax = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelInterval(), reader);
                    // An unknown field number is not an error. The raw field is copied into obj's
                    // extension data, and the Write overload for this type puts it back on the
                    // wire through AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, for example one written when all three levels were zero, still yields
        // a fresh instance rather than null, so callers can use the result directly.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelInterval(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ranking as varint field 1 and weight as fixed 32-bit field 2, skipping each when it
    /// is zero.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCEventTennisLevelRepartition obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCEventTennisLevelRepartition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCEventTennisLevelRepartition), ((object)obj).GetType());
        int tmp0 = obj.ranking;
        if (tmp0 != default(int))
        {
            // Variant means a base-128 varint after the tag byte 0x08. A ranking of 5 takes one
            // byte, 300 takes two (0xAC 0x02), and a negative int32 is sign-extended to ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
        }
        float tmp1 = obj.weight;
        if (tmp1 != default(float))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads what the Write above produces: field 1 feeds ranking, field 2 feeds weight, and
    /// anything else is kept as extension data. Creation is lazy and the result is never null.
    /// </summary>
    private static global::LorriTra.DataModel.NPCEventTennisLevelRepartition Read(global::LorriTra.DataModel.NPCEventTennisLevelRepartition obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelRepartition(), reader);
                    // ReadInt32 decodes the varint, so a ten-byte negative value written by
                    // WriteInt32 comes back as the same negative int.
                    obj.ranking = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelRepartition(), reader);
                    obj.weight = reader.ReadSingle();
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelRepartition(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCEventTennisLevelRepartition(), reader);
        return obj;
    }
    /// <summary>
    /// Writes eight lists as repeated fields 1 to 8 and one nested characteristics message as field
    /// 9. A null list and an empty list both write nothing, so the two cannot be told apart on the
    /// wire.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCGeneration obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCGeneration)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCGeneration), ((object)obj).GetType());
        List<global::LorriTra.DataModel.RetirementAge> tmp0 = obj.retirementAges;
        // Each element becomes its own field-1 record with the length-delimited String wire type,
        // so a list of three entries yields three separate headers. Entries must be non-null,
        // since the nested Write calls GetType on each one.
        if (tmp0 != null) for (int i = 0; i < tmp0.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            var tmp0a = tmp0[i];
            // StartSubItem opens a length-prefixed region and returns a token. EndSubItem with
            // that token settles the length once the nested Write has finished, so the two calls
            // must stay paired around it.
            var tmp0t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0a, writer);
            Write(tmp0a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp0t, writer);
        }
        List<global::LorriTra.DataModel.RankingPotentialsNPC> tmp1 = obj.potentialRankTemplates;
        if (tmp1 != null) for (int i = 0; i < tmp1.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var tmp1a = tmp1[i];
            var tmp1t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1a, writer);
            Write(tmp1a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp1t, writer);
        }
        List<global::LorriTra.DataModel.ProfileCountry> tmp2 = obj.countries;
        if (tmp2 != null) for (int i = 0; i < tmp2.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            var tmp2a = tmp2[i];
            var tmp2t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2a, writer);
            Write(tmp2a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp2t, writer);
        }
        List<global::LorriTra.DataModel.ProfileEthnicGroupsPerCountry> tmp3 = obj.ethnicGroups;
        if (tmp3 != null) for (int i = 0; i < tmp3.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            var tmp3a = tmp3[i];
            var tmp3t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3a, writer);
            Write(tmp3a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp3t, writer);
        }
        List<global::LorriTra.DataModel.ProfileEthnicCharacteristic> tmp4 = obj.ethnicCharacteristics;
        if (tmp4 != null) for (int i = 0; i < tmp4.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            var tmp4a = tmp4[i];
            var tmp4t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4a, writer);
            Write(tmp4a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp4t, writer);
        }
        List<global::LorriTra.DataModel.ProfileNames> tmp5 = obj.names;
        if (tmp5 != null) for (int i = 0; i < tmp5.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            var tmp5a = tmp5[i];
            var tmp5t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5a, writer);
            Write(tmp5a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp5t, writer);
        }
        List<global::LorriTra.DataModel.ProfileHeight> tmp6 = obj.heights;
        if (tmp6 != null) for (int i = 0; i < tmp6.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            var tmp6a = tmp6[i];
            var tmp6t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp6a, writer);
            Write(tmp6a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp6t, writer);
        }
        List<global::LorriTra.DataModel.ProfileWeight> tmp7 = obj.weights;
        if (tmp7 != null) for (int i = 0; i < tmp7.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            var tmp7a = tmp7[i];
            var tmp7t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7a, writer);
            Write(tmp7a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp7t, writer);
        }
        // characteristics is a single nested message, written at most once as field 9 and skipped
        // entirely when null.
        global::LorriTra.DataModel.ProfileCharacteristics tmp8 = obj.characteristics;
        if (tmp8 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            var tmp8t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp8, writer);
            Write(tmp8, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp8t, writer);
        }
        // Unknown fields retained from an earlier read are written after all the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 8 into the matching lists and field 9 into characteristics, keeps unknown
    /// fields as extension data, and returns a non-null result.
    /// </summary>
    private static global::LorriTra.DataModel.NPCGeneration Read(global::LorriTra.DataModel.NPCGeneration obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        // When the object already holds a list, new elements are added after its
                        // current entries, so reading into an existing object extends that list
                        // rather than replacing it.
                        List<global::LorriTra.DataModel.RetirementAge> tmp0 = obj.retirementAges;
                        if (tmp0 == null) tmp0 = new List<global::LorriTra.DataModel.RetirementAge>();
                        // num records this field number so the do-while can keep taking
                        // consecutive entries. TryReadFieldHeader consumes the next header only if
                        // it carries num and otherwise leaves it for the outer while loop.
                        int num = reader.FieldNumber;
                        do
                        {
                            // Each element is its own length-delimited sub-message. StartSubItem
                            // limits reading to that length, so the element's Read stops when its
                            // header loop hits 0, and EndSubItem moves the reader past the region.
                            var tmp0t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A typed null gives every entry a fresh element instead of merging
                            // into an earlier one, and the cast selects the RetirementAge overload
                            // of Read.
                            var tmp0r = Read((global::LorriTra.DataModel.RetirementAge)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp0t, reader);
                            tmp0.Add(tmp0r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.RankingPotentialsNPC> tmp1 = obj.potentialRankTemplates;
                        if (tmp1 == null) tmp1 = new List<global::LorriTra.DataModel.RankingPotentialsNPC>();
                        // Same pattern as field 1. If field-2 entries are split on the wire by
                        // other fields, each run comes back through this case and its entries are
                        // read in wire order.
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp1t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp1r = Read((global::LorriTra.DataModel.RankingPotentialsNPC)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp1t, reader);
                            tmp1.Add(tmp1r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileCountry> tmp2 = obj.countries;
                        if (tmp2 == null) tmp2 = new List<global::LorriTra.DataModel.ProfileCountry>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp2t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp2r = Read((global::LorriTra.DataModel.ProfileCountry)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp2t, reader);
                            tmp2.Add(tmp2r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileEthnicGroupsPerCountry> tmp3 = obj.ethnicGroups;
                        if (tmp3 == null) tmp3 = new List<global::LorriTra.DataModel.ProfileEthnicGroupsPerCountry>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp3t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp3r = Read((global::LorriTra.DataModel.ProfileEthnicGroupsPerCountry)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp3t, reader);
                            tmp3.Add(tmp3r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileEthnicCharacteristic> tmp4 = obj.ethnicCharacteristics;
                        if (tmp4 == null) tmp4 = new List<global::LorriTra.DataModel.ProfileEthnicCharacteristic>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp4t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp4r = Read((global::LorriTra.DataModel.ProfileEthnicCharacteristic)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp4t, reader);
                            tmp4.Add(tmp4r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileNames> tmp5 = obj.names;
                        if (tmp5 == null) tmp5 = new List<global::LorriTra.DataModel.ProfileNames>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp5t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp5r = Read((global::LorriTra.DataModel.ProfileNames)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp5t, reader);
                            tmp5.Add(tmp5r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileHeight> tmp6 = obj.heights;
                        if (tmp6 == null) tmp6 = new List<global::LorriTra.DataModel.ProfileHeight>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp6t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp6r = Read((global::LorriTra.DataModel.ProfileHeight)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp6t, reader);
                            tmp6.Add(tmp6r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    {
                        List<global::LorriTra.DataModel.ProfileWeight> tmp7 = obj.weights;
                        if (tmp7 == null) tmp7 = new List<global::LorriTra.DataModel.ProfileWeight>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp7t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp7r = Read((global::LorriTra.DataModel.ProfileWeight)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp7t, reader);
                            tmp7.Add(tmp7r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                case 9:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    // Unlike the list fields, the current characteristics instance is passed in.
                    // Several field-9 occurrences therefore merge into one object, as protocol
                    // buffers specifies for a singular embedded message.
                    var tmp8a = obj.characteristics;
                    var tmp8t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp8r = Read(tmp8a, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmp8t, reader);
                    // Assigning the result lets a newly created instance replace a null member,
                    // while a null result leaves the current value as it was.
                    if (tmp8r != null) obj.characteristics = tmp8r;
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still returns a new NPCGeneration, not null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCGeneration(), reader);
        return obj;
    }
    /// <summary>
    /// Writes startDeck as varint field 1 and pickableTactics as varint field 2, omitting either
    /// one when it is zero.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCPickableTactics obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCPickableTactics)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCPickableTactics), ((object)obj).GetType());
        int tmp0 = obj.startDeck;
        if (tmp0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
        }
        int tmp1 = obj.pickableTactics;
        if (tmp1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each entry of an NPCPickingRule's items list arrives here, one call per length-delimited
    /// entry, with a null target.
    /// </summary>
    private static global::LorriTra.DataModel.NPCPickableTactics Read(global::LorriTra.DataModel.NPCPickableTactics obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickableTactics(), reader);
                    // A zero startDeck never appears on the wire, so after reading it holds
                    // whatever a new NPCPickableTactics starts with.
                    obj.startDeck = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickableTactics(), reader);
                    obj.pickableTactics = reader.ReadInt32();
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickableTactics(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickableTactics(), reader);
        return obj;
    }
    /// <summary>
    /// Writes numberWinningSets as varint field 1, then each items entry as its own
    /// length-delimited field 2 through the NPCPickableTactics Write above.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCPickingRule obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCPickingRule)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCPickingRule), ((object)obj).GetType());
        int tmp0 = obj.numberWinningSets;
        if (tmp0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, writer);
        }
        List<global::LorriTra.DataModel.NPCPickableTactics> tmp1 = obj.items;
        if (tmp1 != null) for (int i = 0; i < tmp1.Count; i++)
        {
            // Worked example: numberWinningSets 2 and one item with startDeck 3 and
            // pickableTactics 4 gives 08 02, then tag 12, length 04 and the inner bytes 08 03 10
            // 04.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            var tmp1a = tmp1[i];
            var tmp1t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1a, writer);
            Write(tmp1a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp1t, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::LorriTra.DataModel.NPCPickingRule Read(global::LorriTra.DataModel.NPCPickingRule obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // Field 1 may be repeated on the wire, and the later value replaces the earlier
                // numberWinningSets.
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickingRule(), reader);
                    obj.numberWinningSets = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickingRule(), reader);
                    {
                        // When items already exists, the entries read here are appended after it,
                        // in wire order.
                        List<global::LorriTra.DataModel.NPCPickableTactics> tmp0 = obj.items;
                        if (tmp0 == null) tmp0 = new List<global::LorriTra.DataModel.NPCPickableTactics>();
                        int num = reader.FieldNumber;
                        do
                        {
                            var tmp0t = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The typed null makes each entry a new NPCPickableTactics read by the
                            // overload above, which returns it even when its sub-message is empty.
                            var tmp0r = Read((global::LorriTra.DataModel.NPCPickableTactics)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp0t, reader);
                            tmp0.Add(tmp0r);
                        }
                        while (reader.TryReadFieldHeader(num));
                    }
                    break;
                default:
                    // Unknown fields are kept on the rule so its Write can re-emit them after
                    // field 2.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickingRule(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.NPCPickingRule(), reader);
        return obj;
    }
    /// <summary>
    /// Serializes the whole tree of rules: each NPCPickingRule in rules becomes a length-delimited
    /// field 1, which in turn carries its own numberWinningSets and tactic items.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.NPCPickingRules obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::LorriTra.DataModel.NPCPickingRules)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.NPCPickingRules), ((object)obj).GetType());
        List<global::LorriTra.DataModel.NPCPickingRule> tmp0 = obj.rules;
        // A null or empty rules list leaves only the extension data, so the message may be zero
        // bytes long.
        if (tmp0 != null) for (int i = 0; i < tmp0.Count; i++)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            var tmp0a = tmp0[i];
            var tmp0t = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0a, writer);
            // This nested call reaches the NPCPickingRule Write, which runs its own exact-type
            // check, so a subclass instance in rules makes serialization fail.
            Write(tmp0a, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tmp0t, writer);
        }
        // As in the other overloads, unknown fields kept on this object are written last, after
        // all the rule entries.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
