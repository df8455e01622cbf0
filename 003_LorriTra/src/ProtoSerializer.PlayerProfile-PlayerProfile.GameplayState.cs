/*
 * Hand-written protobuf-net read and write routines for a player profile and its nested currency,
 * level-up earning, event-currency and gameplay records, all added to one TypeModel subclass. Each
 * Read loops over field headers until the current message ends, merges values into the instance
 * passed in, and creates and registers an instance only when none was given. Nested messages are
 * bracketed by StartSubItem and EndSubItem, which must always come in pairs. Each Write first
 * rejects any subclass of the exact type, skips fields holding zero, null or empty strings, and
 * ends with stored extension data. Fields the reader does not recognise are kept as extension data
 * so a later write can emit them again.
 */
using System;

using LorriTra.DataModel;

using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Merges a serialized profile into the instance given, or into a new one when that is null;
    /// field numbers 1 to 7 are nested messages and 20 to 29 are scalars.
    /// </summary>
    private static PlayerProfile Read(PlayerProfile profile, ProtoReader reader) {
        // Declared outside the loop so case 27 can assign it; it is only written to the profile
        // after a recognised wire value.
        NPCWinTag winTag = default;
        // ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
        // the loop; each case must consume its field's payload before continuing.
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber) {
            case 1: {
                // The profile is created lazily at the first field and registered with the reader
                // through NoteObject; when a caller passes an existing profile, the fields merge
                // into that object instead.
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                // The current value is passed to the nested Read so incoming fields merge into an
                // existing identifier rather than replacing it outright.
                PlayerProfileId current = profile.id;
                // StartSubItem limits the reader to this length-prefixed nested message, so the
                // inner Read stops at its end; EndSubItem then restores the outer limit.
                var token = ProtoReader.StartSubItem(reader);
                // The `is {}` test keeps the existing value whenever the nested Read returns null.
                if (Read(current, reader) is {} result) profile.id = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 2: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                PlayerProfile.PersonalInformation current = profile.personal;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.personal = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 3: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                PlayerProfile.CurrencyState current = profile.currency;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.currency = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 4: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                PlayerProfile.GameplayState current = profile.gameplay;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.gameplay = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 5: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                Skills current = profile.skills;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.skills = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 6: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                OperationStatus current = profile.operation;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.operation = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 7: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                PlayerProfile.Inventory current = profile.inventory;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) profile.inventory = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            case 20:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                // A null string from the reader leaves the current playStyle untouched.
                if (reader.ReadString() is {} playStyle) profile.playStyle = playStyle;
                continue;
            case 21:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.potential = reader.ReadInt32();
                continue;
            case 22:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.potentialRank = reader.ReadInt32();
                continue;
            case 23:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.currentPotentialRank = reader.ReadInt32();
                continue;
            case 24:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.retirementAge = reader.ReadInt32();
                continue;
            case 25:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                if (reader.ReadString() is {} rankTemplate) profile.potentialRankTemplate = rankTemplate;
                continue;
            case 26:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.maxRankAttained = reader.ReadInt32();
                continue;
            case 27: {
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                // The enum travels as its wire number; for example 2 becomes
                // StraightsetWin_Against_Weaker.
                var tagValue = reader.ReadInt32();
                switch (tagValue) {
                    case 1: winTag = NPCWinTag.NoNPCWinTag; break;
                    case 2: winTag = NPCWinTag.StraightsetWin_Against_Weaker; break;
                    case 3: winTag = NPCWinTag.Win_Against_Weaker; break;
                    // Every other value, 0 included, goes to ThrowEnumException, which throws, so
                    // the profile is never given an unmapped tag.
                    default: reader.ThrowEnumException(typeof(NPCWinTag), tagValue); break;
                }
                profile.npcWinTag = winTag;
                continue;
            }
            case 28:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.isASpecialNPC = reader.ReadBoolean();
                continue;
            case 29:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                profile.overridingSeed = reader.ReadInt32();
                continue;
            // Field numbers with no case, such as 8 to 19 or anything above 29, fall through to
            // here.
            default:
                if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
                // The unknown field is stored on the profile as extension data instead of being
                // dropped.
                reader.AppendExtensionData(profile);
                continue;
        }
        // Runs when the message had no fields at all, so the caller still gets a non-null profile
        // for an empty message.
        if (profile == null) ProtoReader.NoteObject(profile = new(), reader);
        return profile;
    }
    /// <summary>
    /// Writes a currency state as fields 1 to 10; the caller is expected to have opened the
    /// enclosing sub-item already.
    /// </summary>
    private static void Write(PlayerProfile.CurrencyState state, ProtoWriter writer) {
        // Only the exact type is serialized; a derived instance raises an error because its extra
        // members would have no field numbers.
        if (state.GetType() != typeof(PlayerProfile.CurrencyState)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfile.CurrencyState), state.GetType());
        // Zero counts are omitted entirely; for example softCurrency 250 writes a field-1 varint
        // header followed by 250, while 0 writes nothing.
        if (state.softCurrency is 0) {} else {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state.softCurrency, writer);
        }
        if (state.hardCurrency is 0) {} else {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state.hardCurrency, writer);
        }
        if (state.experience is 0) {} else {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state.experience, writer);
        }
        if (state.experienceLevel is 0) {} else {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state.experienceLevel, writer);
        }
        // A null list and an empty list both write nothing; otherwise each earning becomes its own
        // length-delimited field 5.
        if (state.levelupEarnings is {} earnings) foreach (var earning in earnings) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            // The token from StartSubItem must be handed back to EndSubItem, which completes the
            // length-prefixed entry.
            var token = ProtoWriter.StartSubItem(earning, writer);
            Write(earning, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Null and empty hash strings are skipped alike, so an empty string is not sent as a
        // field.
        switch (state.softCurrencyHash) {
            case null: break;
            case "": break;
            case var hash:
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(hash, writer);
                break;
        }

        switch (state.hardCurrencyHash) {
            case null: break;
            case "": break;
            case var hash:
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(hash, writer);
                break;
        }

        switch (state.experienceHash) {
            case null: break;
            case "": break;
            case var hash:
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(hash, writer);
                break;
        }

        switch (state.experienceLevelHash) {
            case null: break;
            case "": break;
            case var hash:
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(hash, writer);
                break;
        }
        if (state.inGameEventCurrencies is {} eventCurrencies) foreach (var eventCurrency in eventCurrencies) {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(eventCurrency, writer);
            Write(eventCurrency, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields kept by an earlier read are written last, after all known fields.
        ProtoWriter.AppendExtensionData(state, writer);
    }
    /// <summary>
    /// Mirrors the write above: scalar fields assign directly, hashes assign only when non-null,
    /// and fields 5 and 10 are repeated nested messages.
    /// </summary>
    private static PlayerProfile.CurrencyState Read(PlayerProfile.CurrencyState state, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber) {
            case 1:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                state.softCurrency = reader.ReadInt32();
                continue;
            case 2:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                state.hardCurrency = reader.ReadInt32();
                continue;
            case 3:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                state.experience = reader.ReadInt32();
                continue;
            case 4:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                state.experienceLevel = reader.ReadInt32();
                continue;
            case 5: {
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                List<PlayerProfile.CurrencyState.LevelUpEarning> list = state.levelupEarnings ?? new();
                // The field number is saved so the do-while below can keep consuming entries for
                // as long as the next header repeats it.
                var fieldNumber = reader.FieldNumber;
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    // Each element is read from null, so every entry becomes a new object and none
                    // merges into another.
                    var item = Read((PlayerProfile.CurrencyState.LevelUpEarning)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            case 6:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                if (reader.ReadString() is {} softHash) state.softCurrencyHash = softHash;
                continue;
            case 7:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                if (reader.ReadString() is {} hardHash) state.hardCurrencyHash = hardHash;
                continue;
            case 8:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                if (reader.ReadString() is {} experienceHash) state.experienceHash = experienceHash;
                continue;
            case 9:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                if (reader.ReadString() is {} levelHash) state.experienceLevelHash = levelHash;
                continue;
            case 10: {
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                List<PlayerProfile.CurrencyState.InGameEventCurrency> list = state.inGameEventCurrencies ?? new();
                var fieldNumber = reader.FieldNumber;
                do {
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((PlayerProfile.CurrencyState.InGameEventCurrency)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            default:
                if (state == null) ProtoReader.NoteObject(state = new(), reader);
                reader.AppendExtensionData(state);
                continue;
        }
        if (state == null) ProtoReader.NoteObject(state = new(), reader);
        return state;
    }
    /// <summary>
    /// Writes one event-currency entry: the event id as field 1, the amount as field 2, and the
    /// received-from ids as repeated field 3.
    /// </summary>
    private static void Write(PlayerProfile.CurrencyState.InGameEventCurrency eventCurrency, ProtoWriter writer) {
        if (eventCurrency.GetType() != typeof(PlayerProfile.CurrencyState.InGameEventCurrency)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfile.CurrencyState.InGameEventCurrency), eventCurrency.GetType());
        switch (eventCurrency.currencyEventID) {
            case null: break;
            case "": break;
            case var eventId:
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(eventId, writer);
                break;
        }
        if (eventCurrency.amount is 0) {} else {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(eventCurrency.amount, writer);
        }
        // Each id gets its own field-3 header and is written unpacked; a null list writes nothing.
        if (eventCurrency.initialAmountReceivedFromEventIDs is {} receivedIds) foreach (var receivedId in receivedIds) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(receivedId, writer);
        }
        ProtoWriter.AppendExtensionData(eventCurrency, writer);
    }
    private static PlayerProfile.CurrencyState.InGameEventCurrency Read(PlayerProfile.CurrencyState.InGameEventCurrency eventCurrency, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber) {
            case 1:
                if (eventCurrency == null) ProtoReader.NoteObject(eventCurrency = new(), reader);
                if (reader.ReadString() is {} eventId) eventCurrency.currencyEventID = eventId;
                continue;
            case 2:
                if (eventCurrency == null) ProtoReader.NoteObject(eventCurrency = new(), reader);
                eventCurrency.amount = reader.ReadInt32();
                continue;
            case 3: {
                if (eventCurrency == null) ProtoReader.NoteObject(eventCurrency = new(), reader);
                List<string> list = eventCurrency.initialAmountReceivedFromEventIDs ?? new();
                var fieldNumber = reader.FieldNumber;
                // Consecutive field-3 strings are added one after another until a header with a
                // different number appears.
                do list.Add(reader.ReadString()); while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            default:
                if (eventCurrency == null) ProtoReader.NoteObject(eventCurrency = new(), reader);
                reader.AppendExtensionData(eventCurrency);
                continue;
        }
        if (eventCurrency == null) ProtoReader.NoteObject(eventCurrency = new(), reader);
        return eventCurrency;
    }
    /// <summary>
    /// Writes one level-up entry: the level as a varint field 1 and the earning details as nested
    /// message field 2.
    /// </summary>
    private static void Write(PlayerProfile.CurrencyState.LevelUpEarning earning, ProtoWriter writer) {
        if (earning.GetType() != typeof(PlayerProfile.CurrencyState.LevelUpEarning)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfile.CurrencyState.LevelUpEarning), earning.GetType());
        if (earning.level is 0) {} else {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(earning.level, writer);
        }
        // A null earnings object is left out, so reading the entry back leaves earning.earnings as
        // it was.
        if (earning.earnings is not {} earnings) {} else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(earnings, writer);
            Write(earnings, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(earning, writer);
    }
    private static PlayerProfile.CurrencyState.LevelUpEarning Read(PlayerProfile.CurrencyState.LevelUpEarning earning, ProtoReader reader) {
        while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber) {
            case 1:
                if (earning == null) ProtoReader.NoteObject(earning = new(), reader);
                earning.level = reader.ReadInt32();
                continue;
            case 2: {
                if (earning == null) ProtoReader.NoteObject(earning = new(), reader);
                // Passing the existing earnings lets repeated or split field-2 messages merge into
                // a single object.
                PlayerProfile.PlayerEarning current = earning.earnings;
                var token = ProtoReader.StartSubItem(reader);
                if (Read(current, reader) is {} result) earning.earnings = result;
                ProtoReader.EndSubItem(token, reader);
                continue;
            }
            default:
                if (earning == null) ProtoReader.NoteObject(earning = new(), reader);
                reader.AppendExtensionData(earning);
                continue;
        }
        if (earning == null) ProtoReader.NoteObject(earning = new(), reader);
        return earning;
    }
    /// <summary>
    /// Writes the gameplay state; the three floats go as 4-byte Fixed32 values in fields 1 to 3,
    /// and the integer counters go as varints in fields 4 to 6.
    /// </summary>
    private static void Write(PlayerProfile.GameplayState gameplay, ProtoWriter writer) {
        if (gameplay.GetType() != typeof(PlayerProfile.GameplayState)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfile.GameplayState), gameplay.GetType());
        // A value of exactly 0.0f is omitted in the same way as the zero integers.
        if (gameplay.energy is 0.0f) {} else {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(gameplay.energy, writer);
        }
        if (gameplay.moral is 0.0f) {} else {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(gameplay.moral, writer);
        }
        if (gameplay.health is 0.0f) {} else {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(gameplay.health, writer);
        }
        if (gameplay.rank is 0) {} else {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gameplay.rank, writer);
        }
        if (gameplay.score is 0) {} else {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gameplay.score, writer);
        }
        if (gameplay.unlimitedEnergyMatches is 0) {} else {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gameplay.unlimitedEnergyMatches, writer);
        }
        // Extension data again comes last, so any unknown fields follow field 6 in the output.
        ProtoWriter.AppendExtensionData(gameplay, writer);
    }
}
