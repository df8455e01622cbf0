/*
 * Reads and writes protocol-buffer messages for several LorriTra data-model types and their enums,
 * as static Read and Write overloads on the serializer model. Each message Read loops over field
 * headers until the reader reports none left, creates the target object on the first field if the
 * caller passed null, and keeps unrecognised field numbers in the object's extension data. Each
 * message Write rejects subclasses, emits only members holding non-default values in ascending
 * field-number order, then appends stored extension data so unknown fields survive a read-write
 * round trip. Enum members travel as explicit integers, and unlisted values throw on either side.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;
public sealed partial class ProtoSerializer : TypeModel {
/// <summary>
/// Merges wire fields into value, or into a new EventLog made when the first field arrives;
/// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
/// Members whose fields are absent keep their current values, so passing an existing object
/// performs a merge rather than a reset.
/// </summary>
private static EventLog Read(EventLog value, ProtoReader source){
	EventLog.EventType tmp;
	int num;
	while((num = source.ReadFieldHeader()) > 0) {
		switch(num) {
			case 1:
				// NoteObject registers the new instance with the reader before any member is set,
				// so references to it within the stream can resolve. The same block repeats in
				// every case because any field may be the first to arrive.
				if(value == null) {
					EventLog newItem = new EventLog();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				// Wire numbers map to members through an explicit switch rather than a cast: 2
				// becomes Ace, while 7 reaches the default branch and ThrowEnumException aborts
				// the read.
				int enumValue = source.ReadInt32();
				switch(enumValue) {
					case 0: tmp = EventLog.EventType.ChangeSide; break;
					case 1: tmp = EventLog.EventType.PauseBetweenPoints; break;
					case 2: tmp = EventLog.EventType.Ace; break;
					case 3: tmp = EventLog.EventType.DoubleFault; break;
					case 4: tmp = EventLog.EventType.ClassicRally; break;
					default:
						// The default assignment only keeps tmp definitely assigned under C#
						// rules; ThrowEnumException throws, so that value is never stored.
						source.ThrowEnumException(typeof(EventLog.EventType), enumValue); tmp = default(EventLog.EventType); break;
				}
				value.eventType = tmp;
				break;
			case 2:
				if(value == null) {
					EventLog newItem = new EventLog();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				// simulatedDuration arrives as a 32-bit float in a Fixed32 field, four bytes
				// regardless of value.
				value.simulatedDuration = source.ReadSingle();
				break;
			case 3:
				if(value == null) {
					EventLog newItem = new EventLog();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					// The current pointLog is handed to the nested Read so that incoming fields
					// can merge into an existing PointLog instead of replacing it.
					PointLog newItem = value.pointLog;
					// StartSubItem confines the reader to the length-prefixed nested message, so
					// the inner field loop stops at its end; EndSubItem must receive the same
					// token before the next outer field is read.
					SubItemToken token = ProtoReader.StartSubItem(source);
					PointLog innerValue = Read(newItem, source);
					ProtoReader.EndSubItem(token, source);
					PointLog tmp2 = innerValue;
					// Only a non-null result replaces pointLog, so this step never clears an
					// existing instance.
					if(tmp2 != null) {
						value.pointLog = tmp2;
					}
				}
				break;
			default:
				if(value == null) {
					EventLog newItem = new EventLog();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				// An unknown field number, for example a field 4 here, is stored in the object's
				// extension data instead of being skipped, so it can be written back out later.
				source.AppendExtensionData(value);
				break;
		}
	}
	// A message with no fields still yields a new EventLog, so this Read never returns null.
	if(value == null) {
		EventLog newItem = new EventLog();
		ProtoReader.NoteObject(newItem, source);
		value = newItem;
	}
	return value;
}
/// <summary>
/// Writes an EventType as field 1 with varint wire type, mapping each member to its fixed number,
/// for example ClassicRally to 4; any other value throws instead of writing.
/// </summary>
private static void Write(EventLog.EventType value, ProtoWriter dest){
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
	switch (value) {
		case EventLog.EventType.ChangeSide:
			ProtoWriter.WriteInt32((int)0, dest);
			break;
		case EventLog.EventType.PauseBetweenPoints:
			ProtoWriter.WriteInt32((int)1, dest);
			break;
		case EventLog.EventType.Ace:
			ProtoWriter.WriteInt32((int)2, dest);
			break;
		case EventLog.EventType.DoubleFault:
			ProtoWriter.WriteInt32((int)3, dest);
			break;
		case EventLog.EventType.ClassicRally:
			ProtoWriter.WriteInt32((int)4, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value); break;
	}
}

/// <summary>
/// No field header is read here, so the reader must already sit on the integer; numbers outside 0
/// to 4 throw.
/// </summary>
private static EventLog.EventType Read(EventLog.EventType value, ProtoReader source){
	EventLog.EventType result;
	int enumValue = source.ReadInt32();
	switch (enumValue) {
		case 0: result = EventLog.EventType.ChangeSide; break;
		case 1: result = EventLog.EventType.PauseBetweenPoints; break;
		case 2: result = EventLog.EventType.Ace; break;
		case 3: result = EventLog.EventType.DoubleFault; break;
		case 4: result = EventLog.EventType.ClassicRally; break;
		default:
			source.ThrowEnumException(typeof(EventLog.EventType), enumValue); result = default(EventLog.EventType); break;
	}
	return result;
}
private static void Write(FacebookLikeConfigurationDefinition value, ProtoWriter dest){
	// Only the exact type is accepted: a subclass could carry members this writer does not know,
	// so ThrowUnexpectedSubtype aborts rather than writing a partial message.
	if(value.GetType() != typeof (FacebookLikeConfigurationDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof (FacebookLikeConfigurationDefinition), value.GetType());
	{
		string tmp1 = value.facebookLikeConfigurationId;
		// Null and empty strings are both omitted, so an empty id is not sent and reading back
		// leaves the target's current facebookLikeConfigurationId in place.
		if(tmp1 != null && tmp1 != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tmp1, dest);
		}
	}
	// Extension data gathered by Read is emitted after the known fields, so fields this model does
	// not recognise are preserved.
	ProtoWriter.AppendExtensionData(value, dest);
}

/// <summary>
/// Follows the same lazy-create and merge loop as the EventLog reader, with a single string field.
/// </summary>
private static FacebookLikeConfigurationDefinition Read(FacebookLikeConfigurationDefinition value, ProtoReader source){
	int num;
	while((num = source.ReadFieldHeader()) > 0) {
		switch(num) {
			case 1:
				if(value == null) {
					FacebookLikeConfigurationDefinition newItem = new FacebookLikeConfigurationDefinition();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 string tmp = source.ReadString();
					// A null string from the reader never overwrites the current value.
					if(tmp != null) {
						value.facebookLikeConfigurationId = tmp;
					}
				}
				break;
			default:
				if(value == null) {
					FacebookLikeConfigurationDefinition newItem = new FacebookLikeConfigurationDefinition();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) {
		FacebookLikeConfigurationDefinition newItem = new FacebookLikeConfigurationDefinition();
		ProtoReader.NoteObject(newItem, source);
		value = newItem;
	}
	return value;
}
private static void Write(FastestServeComputationVariable value, ProtoWriter dest){
	if(value.GetType() != typeof (FastestServeComputationVariable)) TypeModel.ThrowUnexpectedSubtype(typeof (FastestServeComputationVariable), value.GetType());
	{
		// Zero is the default and is skipped: minServe = 0 puts no bytes on the wire, and a later
		// Read leaves minServe as the target already holds it. Ints go as varints, so a negative
		// value such as -1 takes ten bytes.
		int tmp = value.minServe;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		int tmp = value.maxServe;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		int tmp = value.serveWeight;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		int tmp = value.powerWeight;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		int tmp = value.randomRange;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

/// <summary>
/// Fields 1 to 5 fill the five int members in the same order the matching Write emits them.
/// </summary>
private static FastestServeComputationVariable Read(FastestServeComputationVariable value, ProtoReader source){
	int num;
	while((num = source.ReadFieldHeader()) > 0) {
		switch(num) {
			case 1:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 // Each case assigns unconditionally, so if a field number repeats in the
					 // stream the last value wins.
					 int tmp = source.ReadInt32();
					value.minServe = tmp;
				}
				break;
			case 2:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 int tmp = source.ReadInt32();
					value.maxServe = tmp;
				}
				break;
			case 3:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 int tmp = source.ReadInt32();
					value.serveWeight = tmp;
				}
				break;
			case 4:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 int tmp = source.ReadInt32();
					value.powerWeight = tmp;
				}
				break;
			case 5:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 int tmp = source.ReadInt32();
					value.randomRange = tmp;
				}
				break;
			default:
				if(value == null) {
					FastestServeComputationVariable newItem = new FastestServeComputationVariable();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) {
		FastestServeComputationVariable newItem = new FastestServeComputationVariable();
		ProtoReader.NoteObject(newItem, source);
		value = newItem;
	}
	return value;
}
private static void Write(FirstOpponent value, ProtoWriter dest){
	// Same exact-type guard and skip-if-default rule as the other writers, applied to two string
	// fields.
	if(value.GetType() != typeof (FirstOpponent)) TypeModel.ThrowUnexpectedSubtype(typeof (FirstOpponent), value.GetType());
	{
		string tmp1 = value.id;
		if(tmp1 != null && tmp1 != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(tmp1, dest);
		}
	}
	{
		string tmp2 = value.iconId;
		if(tmp2 != null && tmp2 != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(tmp2, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

/// <summary>
/// Fields 1 and 2 fill id and iconId; absent or null strings leave the current values untouched.
/// </summary>
private static FirstOpponent Read(FirstOpponent value, ProtoReader source){
	int num;
	while((num = source.ReadFieldHeader()) > 0) {
		switch(num) {
			case 1:
				if(value == null) {
					FirstOpponent newItem = new FirstOpponent();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 string tmp = source.ReadString();
					if(tmp != null) {
						value.id = tmp;
					}
				}
				break;
			case 2:
				if(value == null) {
					FirstOpponent newItem = new FirstOpponent();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				{
					 string tmp = source.ReadString();
					if(tmp != null) {
						value.iconId = tmp;
					}
				}
				break;
			default:
				if(value == null) {
					FirstOpponent newItem = new FirstOpponent();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) {
		FirstOpponent newItem = new FirstOpponent();
		ProtoReader.NoteObject(newItem, source);
		value = newItem;
	}
	return value;
}
private static void Write(Float2FloatConfiguration value, ProtoWriter dest){
	if(value.GetType() != typeof (Float2FloatConfiguration)) TypeModel.ThrowUnexpectedSubtype(typeof (Float2FloatConfiguration), value.GetType());
	{
		 Float2FloatConfigurationType tmp1 = value.type;
		// The check compares the enum's underlying value with 0, so a member whose underlying
		// value is 0 is not written at all; when the field is written, EnergyLossPerSimulatedPoint
		// goes out as 0 and EnergyRecoveryPerSecond as 1.
		if(tmp1 != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (tmp1) {
				case Float2FloatConfigurationType.EnergyLossPerSimulatedPoint:
					ProtoWriter.WriteInt32((int)0, dest);
					break;
				case Float2FloatConfigurationType.EnergyRecoveryPerSecond:
					ProtoWriter.WriteInt32((int)1, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, tmp1); break;
			}
		}
	}
	{
		float tmp = value.threshold;
		if(tmp != 0f) {
			// Floats use Fixed32, always four bytes; because -0f == 0f in C#, negative zero is
			// skipped along with 0f.
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp, dest);
		}
	}
	{
		float tmp = value.amount;
		if(tmp != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp, dest);
		}
	}
	ProtoWriter.AppendExtensionData(value, dest);
}

private static Float2FloatConfiguration Read(Float2FloatConfiguration value, ProtoReader source){
	Float2FloatConfigurationType tmp;
	int num;
	while((num = source.ReadFieldHeader()) > 0) {
		switch(num) {
			case 1:
				if(value == null) {
					Float2FloatConfiguration newItem = new Float2FloatConfiguration();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				// Numbers other than 0 and 1 throw, leaving the object partly filled with any
				// fields read before this one.
				int enumValue = source.ReadInt32();
				switch(enumValue) {
					case 0: tmp = Float2FloatConfigurationType.EnergyLossPerSimulatedPoint; break;
					case 1: tmp = Float2FloatConfigurationType.EnergyRecoveryPerSecond; break;
					default:
						source.ThrowEnumException(typeof(Float2FloatConfigurationType), enumValue); tmp = default(Float2FloatConfigurationType); break;
				}
				value.type = tmp;
				break;
			case 2:
				if(value == null) {
					Float2FloatConfiguration newItem = new Float2FloatConfiguration();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				// threshold and amount are read with ReadSingle, matching the Fixed32 wire type
				// that the Write for this type uses.
				value.threshold = source.ReadSingle();
				break;
			case 3:
				if(value == null) {
					Float2FloatConfiguration newItem = new Float2FloatConfiguration();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				value.amount = source.ReadSingle();
				break;
			default:
				if(value == null) {
					Float2FloatConfiguration newItem = new Float2FloatConfiguration();
					ProtoReader.NoteObject(newItem, source);
					value = newItem;
				}
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) {
		Float2FloatConfiguration newItem = new Float2FloatConfiguration();
		ProtoReader.NoteObject(newItem, source);
		value = newItem;
	}
	return value;
}
/// <summary>
/// Standalone enum writer: emits its own field 1 header, then 0 or 1, and throws for any other
/// member.
/// </summary>
private static void Write(Float2FloatConfigurationType value, ProtoWriter dest){
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
	switch (value) {
		case Float2FloatConfigurationType.EnergyLossPerSimulatedPoint:
			ProtoWriter.WriteInt32((int)0, dest);
			break;
		case Float2FloatConfigurationType.EnergyRecoveryPerSecond:
			ProtoWriter.WriteInt32((int)1, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value); break;
	}
}

/// <summary>
/// Reads the bare integer without a field header; 0 and 1 map to members and anything else throws.
/// </summary>
private static Float2FloatConfigurationType Read(Float2FloatConfigurationType value, ProtoReader source){
	Float2FloatConfigurationType result;
	int enumValue = source.ReadInt32();
	switch (enumValue) {
		case 0: result = Float2FloatConfigurationType.EnergyLossPerSimulatedPoint; break;
		case 1: result = Float2FloatConfigurationType.EnergyRecoveryPerSecond; break;
		default:
			source.ThrowEnumException(typeof(Float2FloatConfigurationType), enumValue); result = default(Float2FloatConfigurationType); break;
	}
	return result;
}
/// <summary>
/// Writes a script step's 26 members as fields 1 to 26: bools go as varints only when true, strings
/// only when non-empty, ints and floats only when non-zero. Field numbers are the wire contract
/// with the reader, so renumbering one would make previously written data land in the wrong member.
/// </summary>
private static void Write(FTUEMatchScriptStep value, ProtoWriter dest){
	if(value.GetType() != typeof (FTUEMatchScriptStep)) TypeModel.ThrowUnexpectedSubtype(typeof (FTUEMatchScriptStep), value.GetType());
	{
		int tmp = value.simulatedStep;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		// A false playerScored writes nothing; a true one writes field 2 as varint 1.
		bool tmp = value.playerScored;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		string tmp = value.playerTacticToPlay;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcTacticPlayed;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.playerTLIndicator;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcTLIndicator;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.playerMessage;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcMessage;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.tacticIcon;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.playerTapToResumeMessage;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcTapToResumeMessage;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		bool tmp = value.playerTLHighlighted;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		bool tmp = value.npcTLHighlighted;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		bool tmp = value.playerTacticsHighlighted;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		bool tmp = value.npcTacticsHighlighted;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		bool tmp = value.playerScoresHighlighted;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		// TLIndicatorDuration is a varint int, so zero is omitted like the other numeric members.
		int tmp = value.TLIndicatorDuration;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		// stepId uses field 18 even though it reads like an identifier; its number, not its
		// position among the members, decides where it lands on read.
		string tmp = value.stepId;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		bool tmp = value.mustPause;
		if(tmp != false) {
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(tmp, dest);
		}
	}
	{
		string tmp = value.playerMessageMiddle;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcMessageMiddle;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.playerTapToResumeMessageMiddle;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		string tmp = value.npcTapToResumeMessageMiddle;
		if(tmp != null && tmp != "") {
			ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
			ProtoWriter.WriteString(tmp, dest);
		}
	}
	{
		// simulatedDuration and simulationSpeed are floats on Fixed32, while staffCommentOffset
		// between them is a varint int.
		float tmp = value.simulatedDuration;
		if(tmp != 0f) {
			ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp, dest);
		}
	}
	{
		int tmp = value.staffCommentOffset;
		if(tmp != 0) {
			ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tmp, dest);
		}
	}
	{
		float tmp = value.simulationSpeed;
		if(tmp != 0f) {
			ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(tmp, dest);
		}
	}
	// Extension data goes after field 26, so any unknown fields kept from an earlier Read follow
	// all known ones in the output.
	ProtoWriter.AppendExtensionData(value, dest);
}
}
