/*
 * Converts three game-state records (achievement progress, ad timers and view counters, and
 * app-rating popup status) to and from the protocol buffers wire format, using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write method emits its fields in ascending
 * field-number order and leaves out any field that holds its type's default, then appends any
 * retained unknown fields. Each Read method loops over field headers and dispatches on the field
 * number, creating the target object on first need so that a null instance can be passed in. Field
 * numbers and wire types in a Write must match the cases in the paired Read, or saved data will
 * read back into the wrong members.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Serializes one achievement record into the current message; the caller must pass a non-null
    /// object, since the first statement calls GetType on it.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.AchievementData obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted; a subclass could carry members that these field numbers
        // do not cover, so it is rejected instead of being written partially.
        if((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.AchievementData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.AchievementData), obj.GetType());
        // A null or empty id writes nothing at all, so on read the member keeps whatever the fresh
        // object already holds; a non-empty id is written under tag byte 0x0A, which is field 1
        // shifted left three bits plus wire type 2 for length-delimited data.
        string _af = obj.achievementId; if(_af != null && !(_af=="")) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(_af, writer);
        }
        
        // False is the default and is skipped; true becomes tag 0x10 (field 2, wire type 0)
        // followed by a single varint byte 0x01.
        bool _ag = obj.achievementDone; if (_ag != false) {
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_ag, writer);
        }
        
        // The check compares with 0.0f, so both 0.0f and -0.0f count as equal to it and are
        // omitted, while NaN differs from 0 and is written as four little-endian bytes after tag
        // 0x1D (field 3, wire type 5).
        float _ah = obj.achievementProgress; if (_ah != default(float)) {
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(_ah, writer);
        }
        
        bool _ai = obj.achievementRewardCollected; if (_ai != false) {
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_ai, writer);
        }
        
        bool _aj = obj.achievementActive; if (_aj != false) {
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_aj, writer);
        }
        
        bool _ak = obj.allScreenAnimationPlayed; if (_ak != false) {
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_ak, writer);
        }
        
        bool _al = obj.hasFailed; if (_al != false) {
        ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_al, writer);
        }
        
        // Under the protocol buffers int32 rules, a negative value such as -1 is written as a
        // ten-byte varint, while small positive values such as 5 take one byte after the tag.
        int _am = obj.savedArgInt; if (_am != default(int)) {
        ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_am, writer);
        }
        
        // A null or empty list writes nothing; otherwise each element gets its own field-9 header,
        // so a list of three strings becomes three separate length-delimited entries in list
        // order.
        List<string> _an = obj.savedArgsString; if(_an != null)
        foreach(string _ao in _an) { ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(_ao, writer);
        }
        
        // Integers are written unpacked, one header per element: a list [3, 7] becomes bytes 0x50
        // 0x03 0x50 0x07, where 0x50 is field 10 with wire type 0.
        List<int> _ap = obj.savedArgsInt; if(_ap != null)
        foreach(int _aq in _ap) { ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_aq, writer);
        }
        
        // Follows the same rule as the id in field 1: null and empty are both omitted.
        string _ar = obj.dailyAchievementRandomChest; if(_ar != null && !(_ar=="")) {
        ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
        ProtoWriter.WriteString(_ar, writer);
        }
        
        int _as = obj.dailyValidationArgInt; if (_as != default(int)) {
        ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_as, writer);
        }
        
        // Unknown fields captured by an earlier read are written back after all mapped fields, so
        // data under field numbers that this code does not map survives a load-and-save cycle.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fills obj from the current message and returns it; obj may be null, in which case a new
    /// instance is created either when the first field arrives or after the loop ends.
    /// </summary>
    private static LorriTra.DataModel.GameState.AchievementData Read(LorriTra.DataModel.GameState.AchievementData obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop; fields may
        // arrive in any order because each one is dispatched on its number alone.
        while((field = reader.ReadFieldHeader()) > 0) switch (field) { case 1: {
            string oid;
            // The same lazy-creation line opens every case, so whichever field comes first creates
            // the instance and registers it with the reader before anything is assigned to it.
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            // The null check leaves the current value in place if no string comes back.
            if((oid = reader.ReadString()) != null) obj.achievementId = oid; continue;}
            case 2: {
            bool _ae;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            // Plain assignment means that if a field appears twice in the stream, the later value
            // overwrites the earlier one.
            _ae = reader.ReadBoolean(); obj.achievementDone = _ae; continue;}
            case 3: {
            float _af;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            // Reads the four-byte fixed32 value written in field 3 of the Write method.
            _af = reader.ReadSingle(); obj.achievementProgress = _af; continue;}
            case 4: {
            bool _ag;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _ag = reader.ReadBoolean(); obj.achievementRewardCollected = _ag; continue;}
            case 5: {
            bool _ah;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _ah = reader.ReadBoolean(); obj.achievementActive = _ah; continue;}
            case 6: {
            bool _ai;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _ai = reader.ReadBoolean(); obj.allScreenAnimationPlayed = _ai; continue;}
            case 7: {
            bool _aj;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _aj = reader.ReadBoolean(); obj.hasFailed = _aj; continue;}
            case 8: {
            int _ak;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _ak = reader.ReadInt32(); obj.savedArgInt = _ak; continue;}
            case 9: {
                    
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            // Strings are added to the object's existing list when one is present, so reading into
            // an object that already holds entries adds to them rather than replacing them.
            List<string> __fsh_reusedList1 = obj.savedArgsString; if(__fsh_reusedList1 == null) { __fsh_reusedList1 = new List <string>(); }
            int lastFieldNumber = reader.FieldNumber;
            // After the first entry, TryReadFieldHeader consumes the next header only if it is
            // field 9 again, so a run of consecutive entries is read here without going back
            // through the switch; a different header is left for the outer loop.
            do __fsh_reusedList1.Add(reader.ReadString()); while (reader.TryReadFieldHeader(lastFieldNumber));
            continue;}
            case 10: {
                    
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            List<int> __fsh_reusedList1 = obj.savedArgsInt; if(__fsh_reusedList1 == null) { __fsh_reusedList1 = new List <int>(); }
            // Field 10 is accepted in both encodings: unpacked, as the Write method emits it, with
            // one varint per header, or packed, as a single length-delimited block; for example,
            // bytes 0x52 0x02 0x03 0x07 decode to [3, 7].
            if(reader.WireType != WireType.String) { int lastFieldNumber = reader.FieldNumber;
            do __fsh_reusedList1.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(lastFieldNumber)); }
            else { SubItemToken __fsh_subItemToken1 = ProtoReader.StartSubItem(reader);
            while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) __fsh_reusedList1.Add(reader.ReadInt32());
            // The token from StartSubItem must be passed back here so the reader returns to the
            // enclosing message exactly at the end of the packed block.
            ProtoReader.EndSubItem(__fsh_subItemToken1, reader); }
            continue;}
            case 11: {
            string oid;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            if((oid = reader.ReadString()) != null) obj.dailyAchievementRandomChest = oid; continue;}
            case 12: {
            int _al;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            _al = reader.ReadInt32(); obj.dailyValidationArgInt = _al; continue;}
            // Any field number outside 1 to 12 is kept as extension data on the object, which is
            // what the matching Write hands back out through AppendExtensionData.
            default: {
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            continue;}
        } if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AchievementData(), reader);

        // Thanks to the creation check after the loop, an empty message with a null obj still
        // returns a new default instance, never null.
        return obj;
    }
    /// <summary>
    /// Serializes the ad-timer record. It has 25 fields, all whole numbers: long tick counts and
    /// timer starts, and int indices and daily view counters. Each one is skipped when it is zero.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.AdsUnitData obj, ProtoBuf.ProtoWriter writer) {
        // Rejects subclasses for the same reason as the achievement writer; obj must not be null.
        if((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.AdsUnitData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.AdsUnitData), obj.GetType());
        // Long values are written as varints, so a large tick count such as
        // 638,000,000,000,000,000 takes nine bytes, while zero takes none because it is omitted.
        long _af = obj.ticksStaff; if (_af != default(long)) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_af, writer);
        }
        
        int _ag = obj.indexStaff; if (_ag != default(int)) {
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ag, writer);
        }
        
        long _ah = obj.ticksTraining; if (_ah != default(long)) {
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_ah, writer);
        }
        
        int _ai = obj.indexTraining; if (_ai != default(int)) {
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ai, writer);
        }
        
        long _aj = obj.ticksEnergy; if (_aj != default(long)) {
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_aj, writer);
        }
        
        int _ak = obj.indexEnergy; if (_ak != default(int)) {
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ak, writer);
        }
        
        long _al = obj.ticksStaffTimerStart; if (_al != default(long)) {
        ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_al, writer);
        }
        
        long _am = obj.ticksTrainingTimerStart; if (_am != default(long)) {
        ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_am, writer);
        }
        
        long _an = obj.ticksEnergyTimerStart; if (_an != default(long)) {
        ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_an, writer);
        }
        
        long _ao = obj.ticksHardCurrency; if (_ao != default(long)) {
        ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_ao, writer);
        }
        
        int _ap = obj.indexHardCurrency; if (_ap != default(int)) {
        ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ap, writer);
        }
        
        long _aq = obj.ticksSoftCurrency; if (_aq != default(long)) {
        ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_aq, writer);
        }
        
        int _ar = obj.indexSoftCurrency; if (_ar != default(int)) {
        ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ar, writer);
        }
        
        long _as = obj.ticksHardCurrencyTimerStart; if (_as != default(long)) {
        ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_as, writer);
        }
        
        long _at = obj.ticksSoftCurrencyTimerStart; if (_at != default(long)) {
        ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_at, writer);
        }
        
        // From field 16 on, the header needs two varint bytes: 16 shifted left three bits is 128,
        // encoded as 0x80 0x01.
        long _au = obj.lastDayTicks; if (_au != default(long)) {
        ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt64(_au, writer);
        }
        
        int _av = obj.nbViewsForDayStaff; if (_av != default(int)) {
        ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_av, writer);
        }
        
        int _aw = obj.nbViewsForDayTraining; if (_aw != default(int)) {
        ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_aw, writer);
        }
        
        int _ax = obj.nbViewsForDayEnergy; if (_ax != default(int)) {
        ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ax, writer);
        }
        
        int _ay = obj.nbViewsForDayHardCurrency; if (_ay != default(int)) {
        ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ay, writer);
        }
        
        int _az = obj.nbViewsForDaySoftCurrency; if (_az != default(int)) {
        ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_az, writer);
        }
        
        int _a0 = obj.nbViewsForDayInterWordMap; if (_a0 != default(int)) {
        ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_a0, writer);
        }
        
        int _a1 = obj.nbViewsForDayInterPostMatch; if (_a1 != default(int)) {
        ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_a1, writer);
        }
        
        // Omitting zeros means a zero read back is the same as a missing field, so the reader
        // cannot tell an explicit zero from a value that was never set.
        int _a2 = obj.postUpdateBuffer; if (_a2 != default(int)) {
        ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_a2, writer);
        }
        
        int _a3 = obj.matchToWaitBeforeNextInter; if (_a3 != default(int)) {
        ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_a3, writer);
        }
        
        // Unknown fields go at the end, after field 25.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the ad-timer writer field by field; as with the achievement reader, obj may be null
    /// and is created lazily.
    /// </summary>
    private static LorriTra.DataModel.GameState.AdsUnitData Read(LorriTra.DataModel.GameState.AdsUnitData obj, ProtoBuf.ProtoReader reader) {
        int field;
        // Each case reads the value with the integer width that its Write counterpart used, Int64
        // for tick fields and Int32 for indices and counters.
        while((field = reader.ReadFieldHeader()) > 0) switch (field) { case 1: {
            long _af;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            // A long value that the writer skipped because it was zero never reaches this case, so
            // the member keeps the default of the newly created object.
            _af = reader.ReadInt64(); obj.ticksStaff = _af; continue;}
            case 2: {
            int _ag;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ag = reader.ReadInt32(); obj.indexStaff = _ag; continue;}
            case 3: {
            long _ah;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ah = reader.ReadInt64(); obj.ticksTraining = _ah; continue;}
            case 4: {
            int _ai;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ai = reader.ReadInt32(); obj.indexTraining = _ai; continue;}
            case 5: {
            long _aj;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _aj = reader.ReadInt64(); obj.ticksEnergy = _aj; continue;}
            case 6: {
            int _ak;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ak = reader.ReadInt32(); obj.indexEnergy = _ak; continue;}
            case 7: {
            long _al;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _al = reader.ReadInt64(); obj.ticksStaffTimerStart = _al; continue;}
            case 8: {
            long _am;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _am = reader.ReadInt64(); obj.ticksTrainingTimerStart = _am; continue;}
            case 9: {
            long _an;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _an = reader.ReadInt64(); obj.ticksEnergyTimerStart = _an; continue;}
            case 10: {
            long _ao;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ao = reader.ReadInt64(); obj.ticksHardCurrency = _ao; continue;}
            case 11: {
            int _ap;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ap = reader.ReadInt32(); obj.indexHardCurrency = _ap; continue;}
            case 12: {
            long _aq;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _aq = reader.ReadInt64(); obj.ticksSoftCurrency = _aq; continue;}
            case 13: {
            int _ar;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ar = reader.ReadInt32(); obj.indexSoftCurrency = _ar; continue;}
            case 14: {
            long _as;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _as = reader.ReadInt64(); obj.ticksHardCurrencyTimerStart = _as; continue;}
            case 15: {
            long _at;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _at = reader.ReadInt64(); obj.ticksSoftCurrencyTimerStart = _at; continue;}
            case 16: {
            long _au;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _au = reader.ReadInt64(); obj.lastDayTicks = _au; continue;}
            case 17: {
            int _av;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _av = reader.ReadInt32(); obj.nbViewsForDayStaff = _av; continue;}
            case 18: {
            int _aw;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _aw = reader.ReadInt32(); obj.nbViewsForDayTraining = _aw; continue;}
            case 19: {
            int _ax;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ax = reader.ReadInt32(); obj.nbViewsForDayEnergy = _ax; continue;}
            case 20: {
            int _ay;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _ay = reader.ReadInt32(); obj.nbViewsForDayHardCurrency = _ay; continue;}
            case 21: {
            int _az;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _az = reader.ReadInt32(); obj.nbViewsForDaySoftCurrency = _az; continue;}
            case 22: {
            int _a0;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _a0 = reader.ReadInt32(); obj.nbViewsForDayInterWordMap = _a0; continue;}
            case 23: {
            int _a1;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _a1 = reader.ReadInt32(); obj.nbViewsForDayInterPostMatch = _a1; continue;}
            case 24: {
            int _a2;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _a2 = reader.ReadInt32(); obj.postUpdateBuffer = _a2; continue;}
            case 25: {
            int _a3;
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            _a3 = reader.ReadInt32(); obj.matchToWaitBeforeNextInter = _a3; continue;}
            // Field numbers above 25 are kept as extension data, so the writer can pass them back
            // out unchanged.
            default: {
            if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
            continue;}
        } if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new LorriTra.DataModel.GameState.AdsUnitData(), reader);

        // Returns the caller's instance when one was passed in, otherwise the one created during
        // or after the loop.
        return obj;
    }
    /// <summary>
    /// Serializes the app-rating popup record as six fields: four int counters and two bool flags,
    /// each skipped when it holds its default.
    /// </summary>
    private static void Write(LorriTra.DataModel.GameState.AppRatingPopupStatus obj, ProtoBuf.ProtoWriter writer) {
        // The exact-type check matches the other writers, so a subclass instance throws instead of
        // being written.
        if((object)obj.GetType() != typeof(LorriTra.DataModel.GameState.AppRatingPopupStatus)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.AppRatingPopupStatus), obj.GetType());
        // Only non-zero values are written, with tag 0x08 for field 1 followed by the varint.
        int _af = obj.lastDisplayTimeRatingPopup; if (_af != default(int)) {
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_af, writer);
        }
        
        int _ag = obj.lastDisplayMatchesNumberRatingPopup; if (_ag != default(int)) {
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ag, writer);
        }
        
        // A false flag is not written; true is written under tag 0x18, which is field 3 with wire
        // type 0.
        bool _ah = obj.hasDisplayedAppRatingPopup; if (_ah != false) {
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_ah, writer);
        }
        
        int _ai = obj.numberOfDisplayTimes; if (_ai != default(int)) {
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ai, writer);
        }
        
        bool _aj = obj.neverAskAgain; if (_aj != false) {
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(_aj, writer);
        }
        
        // A rating of 0 is skipped like every other zero, so an absent field and a zero rating
        // look the same on the wire.
        int _ak = obj.userRating; if (_ak != default(int)) {
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(_ak, writer);
        }
        
        // Extension data is appended after field 6, so fields that were read in but are not mapped
        // here survive the rewrite.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
}
