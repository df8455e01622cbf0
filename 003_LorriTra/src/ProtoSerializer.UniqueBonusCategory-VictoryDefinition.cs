/*
 * Serializes three data-model types to and from the protobuf wire format, as part of a partial
 * TypeModel class: an enum, a victory configuration with one string and seven integer fields, and
 * a victory definition with a string, an integer and a repeated string list. Each Write emits only
 * non-default fields under fixed field numbers, then re-emits any unknown fields that were
 * captured earlier. Each Read loops over field headers, creates the target object only when needed
 * and merges into an existing object when one is passed in. Unknown fields are kept as extension
 * data, so a Read followed by a Write keeps them. The enum reader accepts only a fixed set of
 * integers, and two small members look up type keys and return a constant flag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CS0162 // unreachable code
#pragma warning disable CS0219 // assigned but not used
#pragma warning disable CS1591 // missing XML comment
#pragma warning disable CS1573 // param missing
#pragma warning disable CS1712 // type param missing
#pragma warning disable IDE1006 // naming styles
#pragma warning disable IDE0060 // unused arguments
public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes the enum from a single varint; the obj argument plays no part in the result.
    /// </summary>
    private static LorriTra.DataModel.UniqueBonusCategory Read(LorriTra.DataModel.UniqueBonusCategory obj, ProtoReader reader)
    {
        LorriTra.DataModel.UniqueBonusCategory result = default;
        int value = reader.ReadInt32();
        // Only the listed integers are accepted: 5 or 17 casts straight to the enum, while 0, 10
        // or 21 falls to the default branch.
        switch (value)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
                result = (LorriTra.DataModel.UniqueBonusCategory)value;
                break;
            default:
                // An out-of-range value ends decoding here with an exception rather than producing
                // an undefined enum value.
                reader.ThrowEnumException(typeof(LorriTra.DataModel.UniqueBonusCategory), value);
                break;
        }
        return result;
    }
    /// <summary>
    /// Fields holding their default value are omitted. For example, numberSets = 0 writes nothing
    /// for field 2, while numberSets = 3 writes the header for field 2 followed by the varint 3.
    /// </summary>
    private static void Write(LorriTra.DataModel.VictoryConfiguration obj, ProtoWriter dest)
    {
        // A derived instance would need its own field layout, so any object whose runtime type is
        // not exactly this class is rejected before anything is written.
        if (obj.GetType() != typeof(LorriTra.DataModel.VictoryConfiguration)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.VictoryConfiguration), obj.GetType());
        { string idConfiguration = obj.idConfiguration; if (idConfiguration != null) { if (idConfiguration != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(idConfiguration, dest); } } }
        { int numberSets = obj.numberSets; if (numberSets != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(numberSets, dest); } }
        { int loserMaxGamesPerSets = obj.loserMaxGamesPerSets; if (loserMaxGamesPerSets != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(loserMaxGamesPerSets, dest); } }
        { int loserMaxGamesInAll = obj.loserMaxGamesInAll; if (loserMaxGamesInAll != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(loserMaxGamesInAll, dest); } }
        { int loserMinGamesInAll = obj.loserMinGamesInAll; if (loserMinGamesInAll != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(loserMinGamesInAll, dest); } }
        { int finalSet = obj.finalSet; if (finalSet != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(finalSet, dest); } }
        { int loserMinGamesFinalSet = obj.loserMinGamesFinalSet; if (loserMinGamesFinalSet != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(loserMinGamesFinalSet, dest); } }
        { int tieBreakAtNthSet = obj.tieBreakAtNthSet; if (tieBreakAtNthSet != 0) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(tieBreakAtNthSet, dest); } }
        // Unknown fields stored by a previous Read are written after the known ones, so data from
        // a newer schema survives a round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// When obj is non-null, fields present in the stream overwrite its values and absent fields
    /// keep theirs. When obj is null, a new instance is created on the first field.
    /// </summary>
    private static LorriTra.DataModel.VictoryConfiguration Read(LorriTra.DataModel.VictoryConfiguration obj, ProtoReader source)
    {
        int num;
        // Reading stops when ReadFieldHeader returns zero or less, which marks the end of this
        // message.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Each case creates the object before assigning and registers it with NoteObject,
                // so the reader can track the instance it produced.
                case 1:
                    global::System.String idConfiguration;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } idConfiguration = source.ReadString(); if (idConfiguration != null) obj.idConfiguration = idConfiguration; }
                    break;
                case 2:
                    int numberSets;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } numberSets = source.ReadInt32(); obj.numberSets = numberSets; }
                    break;
                case 3:
                    int loserMaxGamesPerSets;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } loserMaxGamesPerSets = source.ReadInt32(); obj.loserMaxGamesPerSets = loserMaxGamesPerSets; }
                    break;
                case 4:
                    int loserMaxGamesInAll;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } loserMaxGamesInAll = source.ReadInt32(); obj.loserMaxGamesInAll = loserMaxGamesInAll; }
                    break;
                case 5:
                    int loserMinGamesInAll;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } loserMinGamesInAll = source.ReadInt32(); obj.loserMinGamesInAll = loserMinGamesInAll; }
                    break;
                case 6:
                    int finalSet;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } finalSet = source.ReadInt32(); obj.finalSet = finalSet; }
                    break;
                case 7:
                    int loserMinGamesFinalSet;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } loserMinGamesFinalSet = source.ReadInt32(); obj.loserMinGamesFinalSet = loserMinGamesFinalSet; }
                    break;
                case 8:
                    int tieBreakAtNthSet;
                    { if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } tieBreakAtNthSet = source.ReadInt32(); obj.tieBreakAtNthSet = tieBreakAtNthSet; }
                    break;
                // Unrecognised field numbers are not discarded; they are appended to the object's
                // extension data for a later Write to replay.
                default:
                    if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; } source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a fresh instance with default values, so callers never
        // receive null from this method.
        if (obj == null) { LorriTra.DataModel.VictoryConfiguration _obj = new LorriTra.DataModel.VictoryConfiguration(); ProtoReader.NoteObject(_obj, source); obj = _obj; }
        return obj;
    }
    /// <summary>
    /// The string and integer follow the same default-skipping rule as the configuration writer.
    /// For the list, each element gets its own field-3 header, so ["a","b","c"] becomes three
    /// separate length-delimited entries, and a null list writes nothing.
    /// </summary>
    private static void Write(LorriTra.DataModel.VictoryDefinition obj, ProtoWriter dest)
    {
        // As in the configuration writer, subclasses are refused because only this exact type's
        // layout is encoded below.
        if (obj.GetType() != typeof(LorriTra.DataModel.VictoryDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.VictoryDefinition), obj.GetType());
        { string type = obj.type; if (type != null) { if (type != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(type, dest); } } }
        { int numberOfWinningSets = obj.numberOfWinningSets; if (numberOfWinningSets != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(numberOfWinningSets, dest); } }
        { System.Collections.Generic.List<global::System.String> _list = obj.idConfs; if (_list != null) for (int i = 0, l = _list.Count; i < l; i++) { { string idConf = _list[i]; ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(idConf, dest); } } }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Merge semantics match the configuration reader; in addition, repeated field 3 appends to any
    /// list the object already holds instead of replacing it.
    /// </summary>
    private static LorriTra.DataModel.VictoryDefinition Read(LorriTra.DataModel.VictoryDefinition obj, ProtoReader source)
    {
        int num;
        // The loop ends at the end of the message, and anything after the last field header is
        // left for the caller.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    global::System.String type;
                    { if (obj == null) { LorriTra.DataModel.VictoryDefinition _obj = new LorriTra.DataModel.VictoryDefinition(); ProtoReader.NoteObject(_obj, source); obj = _obj; } type = source.ReadString(); if (type != null) obj.type = type; }
                    break;
                case 2:
                    int numberOfWinningSets;
                    { if (obj == null) { LorriTra.DataModel.VictoryDefinition _obj = new LorriTra.DataModel.VictoryDefinition(); ProtoReader.NoteObject(_obj, source); obj = _obj; } numberOfWinningSets = source.ReadInt32(); obj.numberOfWinningSets = numberOfWinningSets; }
                    break;
                case 3:
                    // The list is created only if the object has none, so reading into a populated
                    // object adds to its existing ids.
                    if (obj == null) { LorriTra.DataModel.VictoryDefinition _obj = new LorriTra.DataModel.VictoryDefinition(); ProtoReader.NoteObject(_obj, source); obj = _obj; }
                    System.Collections.Generic.List<global::System.String> _list = obj.idConfs;
                    if (_list == null) obj.idConfs = _list = new System.Collections.Generic.List<global::System.String>();
                    // The current field number is captured so the loop below can keep consuming
                    // entries for as long as the next header repeats it.
                    int fieldNum = source.FieldNumber;
                    do
                    {
                        // Adjacent entries are read in one pass: three consecutive field-3 strings
                        // are added here without returning to the switch. An entry that arrives
                        // later, after other fields, re-enters this case and is appended to the
                        // same list.
                        _list.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(fieldNum));
                    break;
                default:
                    if (obj == null) { LorriTra.DataModel.VictoryDefinition _obj = new LorriTra.DataModel.VictoryDefinition(); ProtoReader.NoteObject(_obj, source); obj = _obj; } source.AppendExtensionData(obj);
                    break;
            }
        }
        // This is the same empty-message guard as in the configuration reader, returning a
        // default-initialised definition.
        if (obj == null) { LorriTra.DataModel.VictoryDefinition _obj = new LorriTra.DataModel.VictoryDefinition(); ProtoReader.NoteObject(_obj, source); obj = _obj; }
        return obj;
    }
    /// <summary>
    /// Maps a type to its key through the knownTypes dictionary and reports -1 for any type without
    /// an entry.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        return knownTypes.TryGetValue(type, out var key) ? key : -1;
    }
    /// <summary>
    /// Returns a constant false, so every caller gets the same answer regardless of model state.
    /// </summary>
    protected internal bool SerializeDateTimeKind()
    {
        return false;
    }
}
#pragma warning restore CS0108 // hides inherited member
#pragma warning restore CS0162 // unreachable code
#pragma warning restore CS0219 // assigned but not used
#pragma warning restore CS1591 // missing XML comment
#pragma warning restore CS1573 // param missing
#pragma warning restore CS1712 // type param missing
#pragma warning restore IDE1006 // naming styles
#pragma warning restore IDE0060 // unused arguments
