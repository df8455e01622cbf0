/*
 * Converts a comparison-operator enum and four data-model classes to and from the protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader. Each type has a Write overload that
 * emits its fields in ascending field-number order and a Read overload that fills an instance from
 * a stream of field headers. The overloads differ only by parameter type. Scalar fields holding a
 * default (a null or empty string, or a zero int) are left off the wire, while list fields emit
 * one header per element. Unknown fields met while reading go into the object's extension data,
 * and Write emits them again after the known fields, so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Writes the enum as field 1 with varint wire type. Only the six named members are
        /// accepted; any other integer cast to the enum type reaches ThrowEnumException instead of
        /// being written as a raw number.
        /// </summary>
        private static void Write(global::LorriTra.DataModel.ComparisonOperator obj, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each branch writes the matching member's own underlying integer, so the numbers on
            // the wire are exactly the enum's declared values, and Read below maps them back
            // through the same constants.
            if (obj == global::LorriTra.DataModel.ComparisonOperator.Equal) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.Equal, dest);
            else if (obj == global::LorriTra.DataModel.ComparisonOperator.None) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.None, dest);
            else if (obj == global::LorriTra.DataModel.ComparisonOperator.GreaterOrEqual) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.GreaterOrEqual, dest);
            else if (obj == global::LorriTra.DataModel.ComparisonOperator.GreaterThan) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.GreaterThan, dest);
            else if (obj == global::LorriTra.DataModel.ComparisonOperator.LesserOrEqual) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.LesserOrEqual, dest);
            else if (obj == global::LorriTra.DataModel.ComparisonOperator.LesserThan) global::ProtoBuf.ProtoWriter.WriteInt32((int)global::LorriTra.DataModel.ComparisonOperator.LesserThan, dest);
            else ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
        }
        /// <summary>
        /// The incoming value argument is never used; the result depends only on the next varint in
        /// the source. No field header is read here, so the caller must already have positioned the
        /// reader on the value itself.
        /// </summary>
        private static global::LorriTra.DataModel.ComparisonOperator Read(global::LorriTra.DataModel.ComparisonOperator value, global::ProtoBuf.ProtoReader source)
        {
            // The decoded number is kept in num so the error path below can report which value was
            // not recognised.
            int num;	switch (num = source.ReadInt32())
            {
        // Each case compares against the member's integer constant and returns that member, which
        // keeps the read mapping in step with the write mapping above whatever numbers the enum
        // declares.
        case (int)global::LorriTra.DataModel.ComparisonOperator.Equal: return global::LorriTra.DataModel.ComparisonOperator.Equal;
        case (int)global::LorriTra.DataModel.ComparisonOperator.None: return global::LorriTra.DataModel.ComparisonOperator.None;
        case (int)global::LorriTra.DataModel.ComparisonOperator.GreaterOrEqual: return global::LorriTra.DataModel.ComparisonOperator.GreaterOrEqual;
        case (int)global::LorriTra.DataModel.ComparisonOperator.GreaterThan: return global::LorriTra.DataModel.ComparisonOperator.GreaterThan;
        case (int)global::LorriTra.DataModel.ComparisonOperator.LesserOrEqual: return global::LorriTra.DataModel.ComparisonOperator.LesserOrEqual;
        case (int)global::LorriTra.DataModel.ComparisonOperator.LesserThan: return global::LorriTra.DataModel.ComparisonOperator.LesserThan;
            }
            // Any number that matches none of the six cases ends up here, and ThrowEnumException
            // reports the enum type together with the offending number.
            source.ThrowEnumException(typeof(global::LorriTra.DataModel.ComparisonOperator), num);
            // C# requires a value on every path out of the method, so this default is reached only
            // if the call above were to return instead of throwing.
            return default(global::LorriTra.DataModel.ComparisonOperator);
        }
        /// <summary>
        /// Writes a ConfigurationVersion as one optional string in field 1 followed by any stored
        /// unknown fields.
        /// </summary>
        private static void Write(global::LorriTra.DataModel.ConfigurationVersion obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check rejects subclasses: a derived instance throws through
            // ThrowUnexpectedSubtype rather than being written with only this type's fields.
            if (obj.GetType() != typeof(global::LorriTra.DataModel.ConfigurationVersion)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ConfigurationVersion), obj.GetType());
            string val0 = obj.bundleVersion;

            // Null and "" are both skipped, so they cannot be told apart after a round trip: the
            // reader never sees field 1 and leaves bundleVersion as the new instance had it.
            if (val0 != null && val0 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            // Emits the unknown fields that Read stored through AppendExtensionData, placed after
            // the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }
        /// <summary>
        /// Loops until ReadFieldHeader returns zero or less, which marks the end of the message or
        /// of the enclosing sub-item. When obj arrives non-null the stream is merged into it, and
        /// fields absent from the stream keep their current values.
        /// </summary>
        private static global::LorriTra.DataModel.ConfigurationVersion Read(global::LorriTra.DataModel.ConfigurationVersion obj, global::ProtoBuf.ProtoReader source)
        {	int num; while ((num = source.ReadFieldHeader()) > 0){	switch (num){
// Field numbers with no case are not discarded; the reader copies them into the object's extension
// data, which the matching Write emits again.
default: 
			// Every branch creates the instance lazily on first use, and NoteObject registers it
			// with the reader before anything is stored in it.
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ConfigurationVersion(), source);
			source.AppendExtensionData((IExtensible)obj);
			break;
case 1: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ConfigurationVersion(), source);
			string val0 = source.ReadString();
			// A null from ReadString leaves the earlier value in place instead of clearing it.
			if (val0 != null) obj.bundleVersion = val0;
			break;
	}	}if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ConfigurationVersion(), source);
			return obj; }
        private static void Write(global::LorriTra.DataModel.ContextualBehaviour obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Same exact-type check as for ConfigurationVersion; a subclass instance throws before
            // anything is written.
            if (obj.GetType() != typeof(global::LorriTra.DataModel.ContextualBehaviour)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ContextualBehaviour), obj.GetType());
            string val0 = obj.IDContextualBehaviour;

            if (val0 != null && val0 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            // A baseWeight of 0 is not written, so on reading it back the field keeps whatever the
            // new instance started with. Any other value, negatives included, goes out as field 2;
            // under protobuf's int32 varint rule a negative such as -1 is sign-extended and takes
            // ten bytes.
            int val1 = obj.baseWeight;
            if (val1 != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }
        /// <summary>
        /// Same merge loop as for ConfigurationVersion, with field 1 as the string id and field 2
        /// as baseWeight.
        /// </summary>
        private static global::LorriTra.DataModel.ContextualBehaviour Read(global::LorriTra.DataModel.ContextualBehaviour obj, global::ProtoBuf.ProtoReader source)
        {	int num; while ((num = source.ReadFieldHeader()) > 0){	switch (num){
default: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ContextualBehaviour(), source);
			source.AppendExtensionData((IExtensible)obj);
			break;
case 1: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ContextualBehaviour(), source);
			string val0 = source.ReadString();
			if (val0 != null) obj.IDContextualBehaviour = val0;
			break;
case 2: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ContextualBehaviour(), source);
			int val1 = source.ReadInt32();
			// Unlike the string case, the int is assigned without a check, so an explicit 0 on the
			// wire overwrites a nonzero value already held by an object passed in for merging.
			obj.baseWeight = val1;
			break;
	}	}if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.ContextualBehaviour(), source);
			return obj; }
        /// <summary>
        /// Writes a CoverMagazine: three strings, one int and eight int lists, each under its own
        /// field number from 1 to 12.
        /// </summary>
        private static void Write(global::LorriTra.DataModel.CoverMagazine obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::LorriTra.DataModel.CoverMagazine)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.CoverMagazine), obj.GetType());
            string val0 = obj.titleTopCoverMagazine;

            if (val0 != null && val0 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            string val1 = obj.subtitleCoverMagazine;

            if (val1 != null && val1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            int val2 = obj.rankToUnlock;
            // As with other int fields, a rankToUnlock of 0 is left out and comes back as the new
            // instance's default.
            if (val2 != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            }
            List<int> val3 = obj.afterUnlockingRank;

            // Lists are written unpacked: one field-4 header and one varint per element, so [3, 5]
            // becomes two separate field-4 entries. A null list and an empty list both write
            // nothing and read back the same way.
            if (val3 != null)
            {	foreach(int val in val3){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val4 = obj.afterUnlockingTournamentCategory;

            if (val4 != null)
            {	foreach(int val in val4){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            // The remaining int lists, fields 5 through 10 and 12, use the same unpacked layout as
            // field 4.
            List<int> val5 = obj.afterWinningClayTournament;

            if (val5 != null)
            {	foreach(int val in val5){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val6 = obj.afterWinningHardTournament;

            if (val6 != null)
            {	foreach(int val in val6){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val7 = obj.afterWinningGrassTournament;

            if (val7 != null)
            {	foreach(int val in val7){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val8 = obj.afterWinningIndoorTournament;

            if (val8 != null)
            {	foreach(int val in val8){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val9 = obj.afterNewSeasonStart;

            if (val9 != null)
            {	foreach(int val in val9){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            // titleBottomCoverMagazine has field number 11, so it is written between the lists for
            // fields 10 and 12 to keep the output in ascending field order.
            string val10 = obj.titleBottomCoverMagazine;

            if (val10 != null && val10 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val10, dest);
            }
            List<int> val11 = obj.ultimateInterview;

            if (val11 != null)
            {	foreach(int val in val11){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            // Stored unknown fields go out last, after field 12.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }
        /// <summary>
        /// Reads a CoverMagazine with the same header loop, merging into obj when one is supplied.
        /// </summary>
        private static global::LorriTra.DataModel.CoverMagazine Read(global::LorriTra.DataModel.CoverMagazine obj, global::ProtoBuf.ProtoReader source)
        {	int num; while ((num = source.ReadFieldHeader()) > 0){	switch (num){
default: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			source.AppendExtensionData((IExtensible)obj);
			break;
case 1: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			string val0 = source.ReadString();
			if (val0 != null) obj.titleTopCoverMagazine = val0;
			break;
case 2: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			string val1 = source.ReadString();
			if (val1 != null) obj.subtitleCoverMagazine = val1;
			break;
case 3: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			int val2 = source.ReadInt32();
			obj.rankToUnlock = val2;
			break;
case 4: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        // The list is created only when null; otherwise elements are appended to what it
		        // already holds, so merging into an object that has entries concatenates rather
		        // than replaces.
		        List<int> val3 = obj.afterUnlockingRank;
		        if (val3 == null) obj.afterUnlockingRank = val3 = new List<int>();
		        // Accepts both encodings of a repeated int: a length-delimited packed block,
		        // reported as WireType.String, or the unpacked form that this class's Write
		        // produces.
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        // StartSubItem limits reading to the block's declared length, HasSubValue reports whether
        // varints remain inside it, and EndSubItem returns the reader to the outer message; the
        // three calls must stay paired in this order.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val3.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            // num is reset to the current field number, 4 here, so TryReadFieldHeader can
		            // compare the next header against it. Tracing [3, 5] as Write emits it: the
		            // switch arrives with the first field-4 header already read, 3 is added,
		            // TryReadFieldHeader(4) finds another field 4 and 5 is added, then the next
		            // header differs, so the call returns false and leaves that header for the
		            // outer loop.
		            num = source.FieldNumber;
		            do {
		                val3.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
// Cases 5 through 10 and case 12 repeat the field-4 logic, each for its own list and field number.
case 5: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val4 = obj.afterUnlockingTournamentCategory;
		        if (val4 == null) obj.afterUnlockingTournamentCategory = val4 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val4.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val4.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 6: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val5 = obj.afterWinningClayTournament;
		        if (val5 == null) obj.afterWinningClayTournament = val5 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val5.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val5.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 7: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val6 = obj.afterWinningHardTournament;
		        if (val6 == null) obj.afterWinningHardTournament = val6 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val6.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val6.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 8: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val7 = obj.afterWinningGrassTournament;
		        if (val7 == null) obj.afterWinningGrassTournament = val7 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val7.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val7.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 9: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val8 = obj.afterWinningIndoorTournament;
		        if (val8 == null) obj.afterWinningIndoorTournament = val8 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val8.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val8.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 10: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val9 = obj.afterNewSeasonStart;
		        if (val9 == null) obj.afterNewSeasonStart = val9 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val9.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val9.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
// Field 11 is a single string and follows the null-keeps-previous rule of fields 1 and 2.
case 11: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			string val10 = source.ReadString();
			if (val10 != null) obj.titleBottomCoverMagazine = val10;
			break;
// ultimateInterview is read with the same dual packed or unpacked handling as the other int lists.
case 12: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			
		        List<int> val11 = obj.ultimateInterview;
		        if (val11 == null) obj.ultimateInterview = val11 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val11.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val11.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
	}	}if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.CoverMagazine(), source);
			return obj; }
        /// <summary>
        /// Writes DailyRewards: a string id, an int rank, two int lists and four string lists, in
        /// field order 1 to 8.
        /// </summary>
        private static void Write(global::LorriTra.DataModel.DailyRewards obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::LorriTra.DataModel.DailyRewards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.DailyRewards), obj.GetType());
            string val0 = obj.dailyRewardsId;

            if (val0 != null && val0 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val0, dest);
            }
            int val1 = obj.dailyRewardsRank;
            if (val1 != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            }
            List<int> val2 = obj.dailyRewardsSC;

            // dailyRewardsSC and dailyRewardsHC are written unpacked, one varint per element under
            // fields 3 and 4, and a null list writes nothing.
            if (val2 != null)
            {	foreach(int val in val2){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<int> val3 = obj.dailyRewardsHC;

            if (val3 != null)
            {	foreach(int val in val3){
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }}
            }
            List<string> val4 = obj.audioIDAppears;

            // String lists write every element, including "", unlike the single string fields that
            // skip empty values; ["", "a"] produces two field-5 entries, the first with length
            // zero.
            if (val4 != null)
            {	foreach(string val in val4){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }}
            List<string> val5 = obj.audioIDInPosition;

            if (val5 != null)
            {	foreach(string val in val5){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }}
            List<string> val6 = obj.audioIDNextAppears;

            if (val6 != null)
            {	foreach(string val in val6){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }}
            List<string> val7 = obj.audioIDNextInPosition;

            if (val7 != null)
            {	foreach(string val in val7){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }}
            // Stored unknown fields follow the last string list.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }
        /// <summary>
        /// Reads DailyRewards with the same lazy-create and merge loop used by the other readers.
        /// </summary>
        private static global::LorriTra.DataModel.DailyRewards Read(global::LorriTra.DataModel.DailyRewards obj, global::ProtoBuf.ProtoReader source)
        {	int num; while ((num = source.ReadFieldHeader()) > 0){	switch (num){
default: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			source.AppendExtensionData((IExtensible)obj);
			break;
case 1: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			string val0 = source.ReadString();
			if (val0 != null) obj.dailyRewardsId = val0;
			break;
case 2: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			int val1 = source.ReadInt32();
			obj.dailyRewardsRank = val1;
			break;
case 3: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        List<int> val2 = obj.dailyRewardsSC;
		        if (val2 == null) obj.dailyRewardsSC = val2 = new List<int>();
		        // Both int lists accept packed and unpacked input exactly as the CoverMagazine
		        // lists do.
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val2.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val2.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 4: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        List<int> val3 = obj.dailyRewardsHC;
		        if (val3 == null) obj.dailyRewardsHC = val3 = new List<int>();
		        if(source.WireType == global::ProtoBuf.WireType.String) {
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
        {
		            val3.Add(source.ReadInt32());
        }
        global::ProtoBuf.ProtoReader.EndSubItem(token, source); 
} else {
		            num = source.FieldNumber;
		            do {
		                val3.Add(source.ReadInt32());
		            } while (source.TryReadFieldHeader(num));
                }	break;
case 5: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        // Appends to an existing list rather than replacing it, as with the int lists.
		        List<string> val4 = obj.audioIDAppears;
		        if (val4 == null) obj.audioIDAppears = val4 = new List<string>();
		            // String lists have no packed branch, since protobuf packs only scalar numeric
		            // types; entries are taken from consecutive field-5 headers, the first of
		            // which the outer loop has already consumed.
		            num = source.FieldNumber;
		            do {
		                val4.Add(source.ReadString());
		            } while (source.TryReadFieldHeader(num));	break;
// Fields 6, 7 and 8 follow the field-5 pattern, each filling its own string list.
case 6: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        List<string> val5 = obj.audioIDInPosition;
		        if (val5 == null) obj.audioIDInPosition = val5 = new List<string>();
		            num = source.FieldNumber;
		            do {
		                val5.Add(source.ReadString());
		            } while (source.TryReadFieldHeader(num));	break;
case 7: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        List<string> val6 = obj.audioIDNextAppears;
		        if (val6 == null) obj.audioIDNextAppears = val6 = new List<string>();
		            num = source.FieldNumber;
		            do {
		                val6.Add(source.ReadString());
		            } while (source.TryReadFieldHeader(num));	break;
case 8: 
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			
		        List<string> val7 = obj.audioIDNextInPosition;
		        if (val7 == null) obj.audioIDNextInPosition = val7 = new List<string>();
		            num = source.FieldNumber;
		            do {
		                val7.Add(source.ReadString());
		            } while (source.TryReadFieldHeader(num));	break;
	}	}if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::LorriTra.DataModel.DailyRewards(), source);
			// As in the other readers, a message with no fields still produces a new DailyRewards
			// rather than null.
			return obj; }
}
