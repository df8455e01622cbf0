/*
 * Protobuf-net serialization routines for the tactic card data model: a reader for card effects,
 * and paired Write/Read methods for conditions, contextual weight rules, decks and deck
 * configurations. Each Write first rejects subclasses. It then emits the known fields in ascending
 * field-number order, skipping any value equal to its per-field default, and finally re-emits the
 * unknown fields kept on the object. Each Read loops over field headers until the current message
 * ends. It creates the target object on the first field, or after the loop when there were none,
 * so callers always get a non-null instance. Nested lists are written as length-delimited
 * sub-items, and reader and writer must agree on each field's wire type.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Decodes one effect message into effect when a non-null instance is passed. Field numbers
    /// other than 1 and 5 to 8 are not decoded but kept as extension data.
    /// </summary>
    private static MatchTacticCardClass.Effect Read(MatchTacticCardClass.Effect effect, ProtoReader reader)
    {
        // Carries the mapped target from the inner switch to the assignment below. An unknown wire
        // number reaches the throwing default branch before the assignment runs.
        MatchPlayerTarget targetPlayer = default(MatchPlayerTarget);
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field is seen, so a caller-supplied instance is
            // filled in place rather than replaced.
            if (effect == null)
            {
                effect = new MatchTacticCardClass.Effect();
                // Registers the new instance with the reader right after construction, as every
                // Read in this class does.
                ProtoReader.NoteObject(effect, reader);
            }

            switch (field)
            {
                case 1:
                    // Read as a plain varint, unlike usedEnergy below, so the writer must use the
                    // plain Variant wire type for field 1.
                    effect.probability = reader.ReadInt32();
                    break;
                case 5:
                    // The hint makes the reader undo zigzag encoding, so an energy of -3, sent on
                    // the wire as 5, decodes back to -3.
                    reader.Hint(WireType.SignedVariant);
                    effect.usedEnergy = reader.ReadInt32();
                    break;
                case 6:
                {
                    // Wire numbers map explicitly, with 1 as Self and 2 as Other. Any other
                    // number, including 0, throws instead of producing an undefined enum value.
                    int value = reader.ReadInt32();
                    switch (value)
                    {
                        case 1:
                            targetPlayer = MatchPlayerTarget.Self;
                            break;
                        case 2:
                            targetPlayer = MatchPlayerTarget.Other;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MatchPlayerTarget), value);
                            break;
                    }

                    effect.targetPlayer = targetPlayer;
                    break;
                }
                case 7:
                    // ReadSingle expects the float as a 4-byte fixed32 value.
                    effect.tennisLevelOffset = reader.ReadSingle();
                    break;
                case 8:
                    effect.freezeEffect = reader.ReadBoolean();
                    break;
                default:
                    // Unhandled field numbers, here 2 to 4 or any above 8, are stored on the
                    // effect instead of being lost.
                    reader.AppendExtensionData(effect);
                    break;
            }
        }

        // An empty message never enters the loop body, so the object is created here and the
        // method never returns null.
        if (effect == null)
        {
            effect = new MatchTacticCardClass.Effect();
            ProtoReader.NoteObject(effect, reader);
        }

        return effect;
    }

    /// <summary>
    /// Encodes a condition of exactly this type. A field whose value equals its default is left
    /// out, so on reading that member keeps whatever value the new object starts with.
    /// </summary>
    private static void Write(MatchTacticCardCondition condition, ProtoWriter writer)
    {
        // A subclass instance is rejected rather than written without its extra members.
        if (condition.GetType() != typeof(MatchTacticCardCondition))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardCondition), condition.GetType());
        }

        MatchTacticCardClass.ConditionType conditionType = condition.conditionType;
        // PlayerStateValue is the omitted default. Every other type is written with its explicit
        // wire number, for example KeyTime as 5.
        if (conditionType != MatchTacticCardClass.ConditionType.PlayerStateValue)
        {
            // Variant wire type carries the mapped number as a plain varint, matching the unhinted
            // ReadInt32 in Read.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (conditionType)
            {
                case MatchTacticCardClass.ConditionType.PlayerStateValue:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MatchTacticCardClass.ConditionType.PlayerEnergyLevel:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case MatchTacticCardClass.ConditionType.PlayerLeading:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case MatchTacticCardClass.ConditionType.PlayerStatesCount:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case MatchTacticCardClass.ConditionType.KeyTime:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    // A value outside the listed members throws instead of writing an undefined
                    // number.
                    ProtoWriter.ThrowEnumException(writer, conditionType);
                    break;
            }
        }

        MatchPlayerTarget player1 = condition.player1;
        // Self is the omitted default, and Other is written as 2.
        if (player1 != MatchPlayerTarget.Self)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (player1)
            {
                case MatchPlayerTarget.Self:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MatchPlayerTarget.Other:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, player1);
                    break;
            }
        }

        string stateId = condition.stateId;
        // Both null and empty strings are omitted, so neither produces a field 3 on the wire.
        if (stateId != null && stateId != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(stateId, writer);
        }

        ComparisonOperator comparison = condition.@operator;
        // Equal is the omitted default. None is not the default here, so it is written explicitly
        // as 0.
        if (comparison != ComparisonOperator.Equal)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (comparison)
            {
                case ComparisonOperator.None:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case ComparisonOperator.GreaterThan:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case ComparisonOperator.GreaterOrEqual:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case ComparisonOperator.Equal:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case ComparisonOperator.LesserOrEqual:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case ComparisonOperator.LesserThan:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, comparison);
                    break;
            }
        }

        int value = condition.value;
        // Zero is omitted. Nonzero values use zigzag (SignedVariant), so -1 takes one byte instead
        // of the ten a plain varint needs for a negative int.
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }

        int value2 = condition.value2;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(value2, writer);
        }

        int value3 = condition.value3;
        if (value3 != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(value3, writer);
        }

        float weight = condition.weight;
        // Fixed32 stores the float in 4 bytes. Only a value comparing equal to 0 is skipped, which
        // includes -0.0.
        if (weight != 0F)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(weight, writer);
        }

        MatchKeyMoment keyMoment = condition.keyMoment;
        // TieBreak is the omitted default, and FinalSet is written as 2.
        if (keyMoment != MatchKeyMoment.TieBreak)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            switch (keyMoment)
            {
                case MatchKeyMoment.TieBreak:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case MatchKeyMoment.FinalSet:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, keyMoment);
                    break;
            }
        }

        // Re-emits the unknown fields that Read stored through AppendExtensionData, after all
        // known fields, so they survive a round trip.
        ProtoWriter.AppendExtensionData(condition, writer);
    }

    /// <summary>
    /// Decodes a condition by mapping each wire number back to its enum member. A field that never
    /// appears keeps the object's current value, which pairs with Write omitting defaults.
    /// </summary>
    private static MatchTacticCardCondition Read(MatchTacticCardCondition condition, ProtoReader reader)
    {
        // These locals only carry each mapped value from its inner switch to the assignment. An
        // unknown wire number throws before they are stored.
        MatchTacticCardClass.ConditionType conditionType = default(MatchTacticCardClass.ConditionType);
        MatchPlayerTarget player1 = default(MatchPlayerTarget);
        ComparisonOperator comparison = default(ComparisonOperator);
        MatchKeyMoment keyMoment = default(MatchKeyMoment);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (condition == null)
            {
                condition = new MatchTacticCardCondition();
                ProtoReader.NoteObject(condition, reader);
            }

            int value;
            switch (field)
            {
                case 1:
                    value = reader.ReadInt32();
                    // Mirrors Write: 1 is PlayerStateValue through 5 for KeyTime, and 0 or
                    // anything above 5 throws.
                    switch (value)
                    {
                        case 1:
                            conditionType = MatchTacticCardClass.ConditionType.PlayerStateValue;
                            break;
                        case 2:
                            conditionType = MatchTacticCardClass.ConditionType.PlayerEnergyLevel;
                            break;
                        case 3:
                            conditionType = MatchTacticCardClass.ConditionType.PlayerLeading;
                            break;
                        case 4:
                            conditionType = MatchTacticCardClass.ConditionType.PlayerStatesCount;
                            break;
                        case 5:
                            conditionType = MatchTacticCardClass.ConditionType.KeyTime;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MatchTacticCardClass.ConditionType), value);
                            break;
                    }

                    condition.conditionType = conditionType;
                    break;
                case 2:
                    value = reader.ReadInt32();
                    switch (value)
                    {
                        case 1:
                            player1 = MatchPlayerTarget.Self;
                            break;
                        case 2:
                            player1 = MatchPlayerTarget.Other;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MatchPlayerTarget), value);
                            break;
                    }

                    condition.player1 = player1;
                    break;
                case 3:
                {
                    string stateId = reader.ReadString();
                    // A null result leaves the existing stateId untouched.
                    if (stateId != null)
                    {
                        condition.stateId = stateId;
                    }

                    break;
                }
                case 4:
                    value = reader.ReadInt32();
                    // Unlike the other enums in this class, 0 is a valid wire value here and maps
                    // to None.
                    switch (value)
                    {
                        case 0:
                            comparison = ComparisonOperator.None;
                            break;
                        case 1:
                            comparison = ComparisonOperator.GreaterThan;
                            break;
                        case 2:
                            comparison = ComparisonOperator.GreaterOrEqual;
                            break;
                        case 3:
                            comparison = ComparisonOperator.Equal;
                            break;
                        case 4:
                            comparison = ComparisonOperator.LesserOrEqual;
                            break;
                        case 5:
                            comparison = ComparisonOperator.LesserThan;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(ComparisonOperator), value);
                            break;
                    }

                    condition.@operator = comparison;
                    break;
                case 5:
                    // The three values are zigzag-decoded, matching the SignedVariant headers
                    // Write emits for fields 5 to 7.
                    reader.Hint(WireType.SignedVariant);
                    condition.value = reader.ReadInt32();
                    break;
                case 6:
                    reader.Hint(WireType.SignedVariant);
                    condition.value2 = reader.ReadInt32();
                    break;
                case 7:
                    reader.Hint(WireType.SignedVariant);
                    condition.value3 = reader.ReadInt32();
                    break;
                case 8:
                    condition.weight = reader.ReadSingle();
                    break;
                case 9:
                    // Mirrors Write: 1 is TieBreak and 2 is FinalSet, and anything else throws.
                    value = reader.ReadInt32();
                    switch (value)
                    {
                        case 1:
                            keyMoment = MatchKeyMoment.TieBreak;
                            break;
                        case 2:
                            keyMoment = MatchKeyMoment.FinalSet;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(MatchKeyMoment), value);
                            break;
                    }

                    condition.keyMoment = keyMoment;
                    break;
                default:
                    // Any field number not handled above is stored on the condition as extension
                    // data.
                    reader.AppendExtensionData(condition);
                    break;
            }
        }

        // Empty message case: an instance is created here so callers never get null.
        if (condition == null)
        {
            condition = new MatchTacticCardCondition();
            ProtoReader.NoteObject(condition, reader);
        }

        return condition;
    }

    /// <summary>
    /// Writes the card class id, the base weight, and each condition as a nested message under
    /// field 3. A null list and an empty list both write no field 3, so they read back the same
    /// way.
    /// </summary>
    private static void Write(MatchTacticCardContextualWeightCalculusRules rules, ProtoWriter writer)
    {
        if (rules.GetType() != typeof(MatchTacticCardContextualWeightCalculusRules))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardContextualWeightCalculusRules), rules.GetType());
        }

        string classId = rules.matchTacticCardClassId;
        // A null or empty class id is omitted, as are the other single strings in this class.
        if (classId != null && classId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(classId, writer);
        }

        float baseWeight = rules.baseWeight;
        // A base weight of exactly 0 is omitted, so a reader keeps the new object's starting
        // weight.
        if (baseWeight != 0F)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(baseWeight, writer);
        }

        List<MatchTacticCardCondition> conditions = rules.conditions;
        if (conditions != null)
        {
            // Each condition becomes its own field 3 entry, in list order, rather than one packed
            // block.
            foreach (MatchTacticCardCondition condition in conditions)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested condition so it is written
                // length-delimited. The token ties each end call to its start.
                SubItemToken token = ProtoWriter.StartSubItem(condition, writer);
                Write(condition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData(rules, writer);
    }

    /// <summary>
    /// Decodes rules. Conditions are appended as they are read, so an instance passed in with
    /// existing conditions gains entries rather than having them replaced.
    /// </summary>
    private static MatchTacticCardContextualWeightCalculusRules Read(MatchTacticCardContextualWeightCalculusRules rules, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (rules == null)
            {
                rules = new MatchTacticCardContextualWeightCalculusRules();
                ProtoReader.NoteObject(rules, reader);
            }

            switch (field)
            {
                case 1:
                {
                    string classId = reader.ReadString();
                    if (classId != null)
                    {
                        rules.matchTacticCardClassId = classId;
                    }

                    break;
                }
                case 2:
                    rules.baseWeight = reader.ReadSingle();
                    break;
                case 3:
                {
                    List<MatchTacticCardCondition> conditions = rules.conditions;
                    if (conditions == null)
                    {
                        conditions = new List<MatchTacticCardCondition>();
                    }

                    // The do/while reads a run of consecutive field 3 entries without returning to
                    // the outer switch. TryReadFieldHeader consumes the next header only when it
                    // carries the same number, and a later non-adjacent entry re-enters this case.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each condition is a length-delimited sub-message. Passing a null
                        // instance makes the condition Read create a fresh object for every entry.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        MatchTacticCardCondition condition = Read((MatchTacticCardCondition)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        conditions.Add(condition);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));

                    break;
                }
                default:
                    reader.AppendExtensionData(rules);
                    break;
            }
        }

        if (rules == null)
        {
            rules = new MatchTacticCardContextualWeightCalculusRules();
            ProtoReader.NoteObject(rules, reader);
        }

        return rules;
    }

    /// <summary>
    /// Writes each card id as a separate field 1 string in list order. Unlike the single strings
    /// elsewhere, empty ids inside the list are still written.
    /// </summary>
    private static void Write(MatchTacticCardDeck deck, ProtoWriter writer)
    {
        if (deck.GetType() != typeof(MatchTacticCardDeck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardDeck), deck.GetType());
        }

        List<string> cardIds = deck.matchTacticCardIds;
        if (cardIds != null)
        {
            foreach (string cardId in cardIds)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(cardId, writer);
            }
        }

        ProtoWriter.AppendExtensionData(deck, writer);
    }

    /// <summary>
    /// Reads field 1 entries as card ids in wire order, and every other field goes to extension
    /// data.
    /// </summary>
    private static MatchTacticCardDeck Read(MatchTacticCardDeck deck, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (deck == null)
            {
                deck = new MatchTacticCardDeck();
                ProtoReader.NoteObject(deck, reader);
            }

            if (field == 1)
            {
                List<string> cardIds = deck.matchTacticCardIds;
                if (cardIds == null)
                {
                    cardIds = new List<string>();
                }

                // Consecutive field 1 strings are consumed in one pass, using the same run-reading
                // pattern as the rules reader.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Each entry is added as read, so an empty string on the wire becomes an empty
                    // id in the list.
                    cardIds.Add(reader.ReadString());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(deck);
            }
        }

        if (deck == null)
        {
            deck = new MatchTacticCardDeck();
            ProtoReader.NoteObject(deck, reader);
        }

        return deck;
    }

    /// <summary>
    /// Writes the deck id and type, rank bounds, hand size and leveled cards, omitting empty
    /// strings and zero numbers before appending extension data.
    /// </summary>
    private static void Write(MatchTacticCardDeckConfiguration configuration, ProtoWriter writer)
    {
        if (configuration.GetType() != typeof(MatchTacticCardDeckConfiguration))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardDeckConfiguration), configuration.GetType());
        }

        string deckId = configuration.deckId;
        if (deckId != null && deckId != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(deckId, writer);
        }

        string deckType = configuration.deckType;
        if (deckType != null && deckType != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(deckType, writer);
        }

        int minRank = configuration.minRank;
        // Ranks and hand size use a plain varint, so a negative value costs ten bytes. The reader
        // reads them without a zigzag hint to match.
        if (minRank != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minRank, writer);
        }

        int maxRank = configuration.maxRank;
        if (maxRank != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxRank, writer);
        }

        int handSize = configuration.handSize;
        if (handSize != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(handSize, writer);
        }

        List<LeveledMatchTacticCard> tacticCards = configuration.tacticCards;
        if (tacticCards != null)
        {
            // Each card is written by the leveled card Write inside its own length-delimited field
            // 6 sub-item.
            foreach (LeveledMatchTacticCard card in tacticCards)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(card, writer);
                Write(card, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData(configuration, writer);
    }

    /// <summary>
    /// Decodes a deck configuration, with fields missing from the wire keeping the instance's
    /// current values.
    /// </summary>
    private static MatchTacticCardDeckConfiguration Read(MatchTacticCardDeckConfiguration configuration, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (configuration == null)
            {
                configuration = new MatchTacticCardDeckConfiguration();
                ProtoReader.NoteObject(configuration, reader);
            }

            // Shared by the two string fields, where a null read keeps the current deckId or
            // deckType.
            string text;
            switch (field)
            {
                case 1:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        configuration.deckId = text;
                    }

                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        configuration.deckType = text;
                    }

                    break;
                case 3:
                    // Read as plain varints, matching the Variant headers Write uses for fields 3
                    // to 5.
                    configuration.minRank = reader.ReadInt32();
                    break;
                case 4:
                    configuration.maxRank = reader.ReadInt32();
                    break;
                case 5:
                    configuration.handSize = reader.ReadInt32();
                    break;
                case 6:
                {
                    List<LeveledMatchTacticCard> tacticCards = configuration.tacticCards;
                    if (tacticCards == null)
                    {
                        tacticCards = new List<LeveledMatchTacticCard>();
                    }

                    // Consecutive field 6 entries are read in one pass, each through the leveled
                    // card Read with a null instance.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        LeveledMatchTacticCard card = Read((LeveledMatchTacticCard)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        tacticCards.Add(card);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));

                    break;
                }
                default:
                    // Unhandled field numbers are stored on the configuration so a later Write can
                    // re-emit them.
                    reader.AppendExtensionData(configuration);
                    break;
            }
        }

        // Empty message case, so a configuration is always returned.
        if (configuration == null)
        {
            configuration = new MatchTacticCardDeckConfiguration();
            ProtoReader.NoteObject(configuration, reader);
        }

        return configuration;
    }
}
