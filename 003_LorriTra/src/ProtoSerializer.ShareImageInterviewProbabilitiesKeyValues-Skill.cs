/*
 * Converts six data-model types to and from the protocol-buffer wire format through ProtoWriter
 * and ProtoReader, with one Write and one Read overload for each type. Each Write emits fields in
 * ascending field-number order and skips fields that still hold their default value. It then
 * appends any unknown fields that were kept from an earlier read. Each Read loops over field
 * headers and creates the target instance only when it is first needed, so it either fills a
 * caller-supplied object or builds a new one. SimulatePositionNPCTournament nests
 * SimulatePositionNPC messages by calling that type's Write and Read overloads inside
 * length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
#pragma warning disable CS0612, CS0618, CS1591, CS3021

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a ShareImageInterviewProbabilitiesKeyValues as field 1 (key) and field 2
    /// (valueProbabilities), both as Int32 varints. The caller must have already written this
    /// message's own header and opened any sub-item, because this method writes only the fields of
    /// the message.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact declared type is accepted, and a derived instance throws here. This check
        // runs before any bytes are written, so a rejected object leaves dest untouched by this
        // call.
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues), obj.GetType());
        int num = obj.key;
        // Zero is the field's default and is left off the wire entirely. A reader that never sees
        // field 1 keeps whatever key the instance already had, so an object with key 0 writes no
        // bytes for this field. A negative key such as -1 is not skipped and becomes a ten-byte
        // varint under the plain Int32 encoding.
        if(num != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else {
        }
        int valueProbabilities = obj.valueProbabilities;
        if(valueProbabilities != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(valueProbabilities, dest);
        }
        else {
        }
        // Writes back any unknown fields that Read stored on this object, so data carrying field
        // numbers this code does not handle survives a read-then-write cycle. It goes last, after
        // the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Deserializes a ShareImageInterviewProbabilitiesKeyValues from the current message or
    /// sub-item of source. A non-null obj is updated in place and returned. A null obj is replaced
    /// by a new instance, so the result is never null.
    /// </summary>
    private static global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues Read(global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues obj, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
        // field number that appears twice is simply assigned twice, so the last value on the wire
        // wins.
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    // The instance is created on the first field rather than before the loop.
                    // NoteObject then registers it with the reader, which ProtoReader uses for its
                    // object tracking, before any field is stored into it.
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues __newInstance = new global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    // This overwrites key unconditionally, so a value of 0 that is explicitly
                    // present on the wire does reset the field.
                    int __value = source.ReadInt32();
                    obj.@key = __value;
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues __newInstance = new global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    obj.@valueProbabilities = __value;
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues __newInstance = new global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    // Any field number other than 1 or 2 is read according to its wire type and
                    // kept as extension data on obj rather than discarded. The matching Write
                    // replays it through AppendExtensionData.
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // This covers an empty message, where the loop body never runs. For example, a zero-length
        // sub-item still yields a fresh default instance instead of null.
        if((object)obj == null) {
            global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues __newInstance = new global::LorriTra.DataModel.ShareImageInterviewProbabilitiesKeyValues();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a ShareImageProbabilitiesBonusByInterviewDone as field 1 (numberInterviewsDone)
    /// and field 2 (probabilitiesPercentNextInterview), both as Int32 varints with zero omitted. It
    /// uses the same exact-type check and extension replay as the other Write overloads.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone obj, global::ProtoBuf.ProtoWriter dest) {
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone), obj.GetType());
        int num = obj.numberInterviewsDone;
        if(num != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else {
        }
        int probabilitiesPercent = obj.probabilitiesPercentNextInterview;
        // The percent value is not range-checked here. Any int other than 0, including values
        // above 100 or negative ones, is written as it stands.
        if(probabilitiesPercent != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(probabilitiesPercent, dest);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the two Int32 fields of ShareImageProbabilitiesBonusByInterviewDone into obj, creating
    /// it on demand. Unknown fields are kept as extension data, and an empty message still returns
    /// a new instance.
    /// </summary>
    private static global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone Read(global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone __newInstance = new global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    // The value is stored without validation, so the object holds whatever was
                    // encoded, including negatives.
                    obj.@numberInterviewsDone = __value;
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone __newInstance = new global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    obj.@probabilitiesPercentNextInterview = __value;
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone __newInstance = new global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if((object)obj == null) {
            global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone __newInstance = new global::LorriTra.DataModel.ShareImageProbabilitiesBonusByInterviewDone();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a ShareImageQuotePlayer with two length-delimited strings (fields 1 and 2)
    /// followed by two Int32 varints (fields 3 and 4). Empty strings and zero ints are omitted.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.ShareImageQuotePlayer obj, global::ProtoBuf.ProtoWriter dest) {
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.ShareImageQuotePlayer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ShareImageQuotePlayer), obj.GetType());
        string str = obj.quoteId;
        // Both null and "" produce no bytes for this field. On read neither is distinguishable
        // from a missing field, so quoteId keeps the new instance's initial value.
        if(str == null) {
        }
        else {
            if(str != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            else {
            }
        }
        string quoteValue = obj.quoteValue;
        if(quoteValue == null) {
        }
        else {
            if(quoteValue != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(quoteValue, dest);
            }
            else {
            }
        }
        // Fields 3 and 4 are written independently. The pair is not checked for min being at most
        // max, so for example min 5 with max 2 is written as given.
        int num = obj.quoteRankMin;
        if(num != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else {
        }
        int quoteRankMax = obj.quoteRankMax;
        if(quoteRankMax != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(quoteRankMax, dest);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the ShareImageQuotePlayer fields by number into obj, creating it lazily. Each string
    /// field is assigned only when ReadString returns non-null.
    /// </summary>
    private static global::LorriTra.DataModel.ShareImageQuotePlayer Read(global::LorriTra.DataModel.ShareImageQuotePlayer obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    string __value = source.ReadString();
                    // Guarding against null means an existing quoteId is never replaced with null
                    // by this path. An empty string that is present on the wire is still assigned.
                    if(__value != null) {
                        obj.@quoteId = __value;
                    }
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    string __value = source.ReadString();
                    if(__value != null) {
                        obj.@quoteValue = __value;
                    }
                    continue;
                }
                case 3: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    // Assigned as read, so an explicit 0 on the wire overwrites a previous rank
                    // value.
                    obj.@quoteRankMin = __value;
                    continue;
                }
                case 4: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    obj.@quoteRankMax = __value;
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if((object)obj == null) {
            global::LorriTra.DataModel.ShareImageQuotePlayer __newInstance = new global::LorriTra.DataModel.ShareImageQuotePlayer();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a SimulatePositionNPC as rank (field 1, omitted when 0) followed by each entry of
    /// results as repeated field 2.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.SimulatePositionNPC obj, global::ProtoBuf.ProtoWriter dest) {
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.SimulatePositionNPC)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.SimulatePositionNPC), obj.GetType());
        int num = obj.rank;
        if(num != (default(int))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        else {
        }
        List<int> results = obj.results;
        // A null list and an empty list both write nothing for field 2, so a reader cannot tell
        // them apart.
        if(results == null) {
        }
        else {
            List<int> items = results;
            // Each element gets its own header rather than one packed block. For example, results
            // [3, 0, 7] writes three field-2 headers, and the 0 is kept because zero-skipping does
            // not apply inside a list.
            foreach (int item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a SimulatePositionNPC by filling rank from field 1 and adding each field-2 integer to
    /// a results list. It accepts both the repeated-header layout that Write produces and the
    /// packed layout.
    /// </summary>
    private static global::LorriTra.DataModel.SimulatePositionNPC Read(global::LorriTra.DataModel.SimulatePositionNPC obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPC __newInstance = new global::LorriTra.DataModel.SimulatePositionNPC();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int __value = source.ReadInt32();
                    obj.@rank = __value;
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPC __newInstance = new global::LorriTra.DataModel.SimulatePositionNPC();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    List<int> list = obj.@results;
                    if((object)list == null) {
                        list = new List<int>();
                    }
                    // The wire type tells the two encodings apart. A varint header means one
                    // element per header, while a String (length-delimited) header means a packed
                    // block of varints.
                    if(source.WireType != global::ProtoBuf.WireType.String) {
                        int fieldNumber = source.FieldNumber;
                        // The first element's header has already been consumed. TryReadFieldHeader
                        // then takes the next header only if it repeats the same field number, so
                        // a run such as [3, 0, 7] is read in one pass. If another field interrupts
                        // the run, a later field-2 header re-enters this case.
                        do {
                            int newItem = source.ReadInt32();
                            list.Add(newItem);
                        } while(source.TryReadFieldHeader(fieldNumber));
                    }
                    else {
                        // In packed form, HasSubValue keeps reading varints until the sub-item's
                        // length is used up. EndSubItem must pair with StartSubItem so the reader
                        // resumes after the block.
                        global::ProtoBuf.SubItemToken _sub = ProtoBuf.ProtoReader.StartSubItem(source);
                        while(ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                            int newItem = source.ReadInt32();
                            list.Add(newItem);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(_sub, source);
                    }
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPC __newInstance = new global::LorriTra.DataModel.SimulatePositionNPC();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if((object)obj == null) {
            global::LorriTra.DataModel.SimulatePositionNPC __newInstance = new global::LorriTra.DataModel.SimulatePositionNPC();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a SimulatePositionNPCTournament as tournamentCategoryId (field 1, skipped when
    /// null or empty) and each entry of item as a nested SimulatePositionNPC message under repeated
    /// field 2.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.SimulatePositionNPCTournament obj, global::ProtoBuf.ProtoWriter dest) {
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.SimulatePositionNPCTournament)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.SimulatePositionNPCTournament), obj.GetType());
        string str = obj.tournamentCategoryId;
        if(str == null) {
        }
        else {
            if(str != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str, dest);
            }
            else {
            }
        }
        List<global::LorriTra.DataModel.SimulatePositionNPC> list = obj.item;
        if(list == null) {
        }
        else {
            List<global::LorriTra.DataModel.SimulatePositionNPC> items = list;
            foreach (global::LorriTra.DataModel.SimulatePositionNPC i in items) {
                // Nested messages use the String wire type, which means length-delimited.
                // StartSubItem opens the length-prefixed region that the inner Write fills, and
                // EndSubItem closes it, so these three calls must stay in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
                // This is overload resolution to the SimulatePositionNPC Write, which performs its
                // own exact-type check on each element. A null element in the list is passed to
                // that overload.
                Write(i, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a SimulatePositionNPCTournament by filling tournamentCategoryId from field 1 and
    /// appending nested SimulatePositionNPC messages from field 2.
    /// </summary>
    private static global::LorriTra.DataModel.SimulatePositionNPCTournament Read(global::LorriTra.DataModel.SimulatePositionNPCTournament obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPCTournament __newInstance = new global::LorriTra.DataModel.SimulatePositionNPCTournament();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    string __value = source.ReadString();
                    if(__value != null) {
                        obj.@tournamentCategoryId = __value;
                    }
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPCTournament __newInstance = new global::LorriTra.DataModel.SimulatePositionNPCTournament();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    var list = obj.@item ?? new List<global::LorriTra.DataModel.SimulatePositionNPC>();
                    // The field number is saved so that the do/while loop consumes only
                    // consecutive field-2 headers. Each pass reads one nested message.
                    int fieldNumber = source.FieldNumber;
                    do {
                        List<global::LorriTra.DataModel.SimulatePositionNPC> targetList = list;
                        // StartSubItem limits the reader to this one nested message. Because of
                        // that limit, the inner Read loop sees ReadFieldHeader return 0 at its end
                        // instead of running on into the parent's fields.
                        global::ProtoBuf.SubItemToken __sub = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the inner Read build a new SimulatePositionNPC for
                        // each element instead of merging into an existing one.
                        global::LorriTra.DataModel.SimulatePositionNPC newItem = Read((global::LorriTra.DataModel.SimulatePositionNPC)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(__sub, source);
                        targetList.Add(newItem);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.SimulatePositionNPCTournament __newInstance = new global::LorriTra.DataModel.SimulatePositionNPCTournament();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        if((object)obj == null) {
            global::LorriTra.DataModel.SimulatePositionNPCTournament __newInstance = new global::LorriTra.DataModel.SimulatePositionNPCTournament();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a Skill as name (field 1, an enum written as an explicit integer) and value
    /// (field 2, a 32-bit float).
    /// </summary>
    private static void Write(global::LorriTra.DataModel.Skill obj, global::ProtoBuf.ProtoWriter dest) {
        if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.Skill)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.Skill), obj.GetType());
        global::LorriTra.DataModel.SkillType skillName = obj.name;
        // Serve is the value that is left off the wire here. When name is Serve no field 1 is
        // written, and a reader then leaves name as the new Skill instance holds it.
        if(skillName != global::LorriTra.DataModel.SkillType.Serve) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::LorriTra.DataModel.SkillType skillType = skillName;
            // Each enum member maps to a fixed wire integer that does not depend on its position
            // in the enum. For example, Volley is written as 9 and Focus as 26. This table must
            // stay in step with the one in Read.
            switch(skillType) {
                case global::LorriTra.DataModel.SkillType.Serve: {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Return: {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Forehand: {
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Backhand: {
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Technique: {
                    ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Volley: {
                    ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Power: {
                    ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Speed: {
                    ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Endurance: {
                    ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Footwork: {
                    ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Recovery: {
                    ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Explosiveness: {
                    ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Focus: {
                    ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.FightingSpirit: {
                    ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.Momentum: {
                    ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.PressureControl: {
                    ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.HardWorker: {
                    ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType.EagerForPlaying: {
                    ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType._NEGATIVE_STATES: {
                    ProtoBuf.ProtoWriter.WriteInt32(50, dest);
                    break;
                }
                case global::LorriTra.DataModel.SkillType._POSITIVE_STATES: {
                    ProtoBuf.ProtoWriter.WriteInt32(51, dest);
                    break;
                }
                // A SkillType value that is not in the table, such as a number cast to the enum,
                // throws instead of being written as a raw integer.
                default: {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, skillType);
                    break;
                }
            }
        }
        else {
        }
        // The comparison is a float equality test, so both 0.0f and -0.0f are omitted because they
        // compare equal. NaN is not equal to 0 and is therefore written.
        float num = obj.value;
        if(num != (default(float))) {
            // Fixed32 means the value always takes four bytes, whatever its magnitude.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(num, dest);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a Skill from source by translating the field-1 integer back into a SkillType and
    /// reading field 2 as a float. The instance is created lazily, as in the other Read overloads.
    /// </summary>
    private static global::LorriTra.DataModel.Skill Read(global::LorriTra.DataModel.Skill obj, global::ProtoBuf.ProtoReader source) {
        // This holds the decoded enum and is declared outside the loop, so it is overwritten each
        // time field 1 appears. Only its latest value is stored in name.
        global::LorriTra.DataModel.SkillType __value = default(global::LorriTra.DataModel.SkillType);
        int num;
        while(((num = source.ReadFieldHeader()) > 0)) {
            switch(num) {
                case 1: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.Skill __newInstance = new global::LorriTra.DataModel.Skill();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    int tmp = source.ReadInt32();
                    // This is the reverse of the Write table. A wire integer maps back to its
                    // member, for example 9 to Volley and 51 to _POSITIVE_STATES.
                    switch(tmp) {
                        case 1: {
                            __value = global::LorriTra.DataModel.SkillType.Serve;
                            break;
                        }
                        case 2: {
                            __value = global::LorriTra.DataModel.SkillType.Return;
                            break;
                        }
                        case 3: {
                            __value = global::LorriTra.DataModel.SkillType.Forehand;
                            break;
                        }
                        case 4: {
                            __value = global::LorriTra.DataModel.SkillType.Backhand;
                            break;
                        }
                        case 5: {
                            __value = global::LorriTra.DataModel.SkillType.Technique;
                            break;
                        }
                        case 9: {
                            __value = global::LorriTra.DataModel.SkillType.Volley;
                            break;
                        }
                        case 12: {
                            __value = global::LorriTra.DataModel.SkillType.Power;
                            break;
                        }
                        case 13: {
                            __value = global::LorriTra.DataModel.SkillType.Speed;
                            break;
                        }
                        case 14: {
                            __value = global::LorriTra.DataModel.SkillType.Endurance;
                            break;
                        }
                        case 15: {
                            __value = global::LorriTra.DataModel.SkillType.Footwork;
                            break;
                        }
                        case 17: {
                            __value = global::LorriTra.DataModel.SkillType.Recovery;
                            break;
                        }
                        case 18: {
                            __value = global::LorriTra.DataModel.SkillType.Explosiveness;
                            break;
                        }
                        case 26: {
                            __value = global::LorriTra.DataModel.SkillType.Focus;
                            break;
                        }
                        case 22: {
                            __value = global::LorriTra.DataModel.SkillType.FightingSpirit;
                            break;
                        }
                        case 23: {
                            __value = global::LorriTra.DataModel.SkillType.Momentum;
                            break;
                        }
                        case 27: {
                            __value = global::LorriTra.DataModel.SkillType.PressureControl;
                            break;
                        }
                        case 25: {
                            __value = global::LorriTra.DataModel.SkillType.HardWorker;
                            break;
                        }
                        case 28: {
                            __value = global::LorriTra.DataModel.SkillType.EagerForPlaying;
                            break;
                        }
                        case 50: {
                            __value = global::LorriTra.DataModel.SkillType._NEGATIVE_STATES;
                            break;
                        }
                        case 51: {
                            __value = global::LorriTra.DataModel.SkillType._POSITIVE_STATES;
                            break;
                        }
                        // An integer with no mapping, such as 6 or 0, goes to ThrowEnumException
                        // on the reader. This case exits the switch only through that call.
                        default: {
                            source.ThrowEnumException(typeof(global::LorriTra.DataModel.SkillType), tmp);
                            break;
                        }
                    }
                    // The assignment happens only after a successful mapping, so name is updated
                    // only when field 1 held a known code.
                    obj.@name = __value;
                    continue;
                }
                case 2: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.Skill __newInstance = new global::LorriTra.DataModel.Skill();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    // ReadSingle reads the four-byte Fixed32 payload written by WriteSingle. A
                    // present 0.0f still overwrites the existing value.
                    float __floatValue = source.ReadSingle();
                    obj.@value = __floatValue;
                    continue;
                }
                default: {
                    if((object)obj == null) {
                        global::LorriTra.DataModel.Skill __newInstance = new global::LorriTra.DataModel.Skill();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
                        obj = __newInstance;
                    }
                    source.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // An empty Skill message still returns a new Skill, so callers never receive null.
        if((object)obj == null) {
            global::LorriTra.DataModel.Skill __newInstance = new global::LorriTra.DataModel.Skill();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, source);
            obj = __newInstance;
        }
        return obj;
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS3021
