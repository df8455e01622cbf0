/*
 * Converts tactic-card data between the protobuf wire format and the LorriTra.DataModel objects,
 * using protobuf-net's ProtoReader and ProtoWriter. Each message reader loops over field headers
 * and dispatches on the field number. It creates the target object on first need and hands nested
 * Effect and ContextTrigger messages to the matching Read overload, bracketed by StartSubItem and
 * EndSubItem so the nested reader stops at the sub-message's length boundary. Enum readers and
 * writers map enum members to fixed wire integers and throw on anything unmapped. Message writers
 * skip fields that hold their default value and finish by appending extension data, so unknown
 * fields read earlier are written back out.
 */
using LorriTra.DataModel;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;

  public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Fills `value` when one is passed in and otherwise builds a new card, so the caller can merge
    /// wire data into an existing object. The loop ends when ReadFieldHeader returns 0, which is
    /// the end of the current message or sub-item. Absent fields keep whatever the object already
    /// held.
    /// </summary>
    private static LorriTra.DataModel.MatchTacticCardClass Read(LorriTra.DataModel.MatchTacticCardClass value, ProtoReader source) {
      int fieldNumber;
      // Field numbers here are 1–9 and 20–31. Every case, including the default, first creates and
      // registers a card if none exists yet, so the object appears only once the first field is
      // seen.
      while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1: {
            // NoteObject registers the new instance with the reader's reference tracking before
            // any field is assigned. That order lets references met while reading nested data
            // resolve to this same object.
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // A null result from ReadString leaves the existing id untouched rather than clearing
            // it; an empty string is still assigned.
            string __read_new_1_1_1_look_this_1 = source.ReadString()/* "matchTacticCardClassId" */;
            if(__read_new_1_1_1_look_this_1 != null) value.matchTacticCardClassId = __read_new_1_1_1_look_this_1;
            break;
          }
        case 2: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_2_look_this_2 = source.ReadString()/* "matchTacticCardId" */;
            if(__read_new_1_1_2_look_this_2 != null) value.matchTacticCardId = __read_new_1_1_2_look_this_2;
            break;
          }
        case 3: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_3_look_this_3 = source.ReadString()/* "iconId" */;
            if(__read_new_1_1_3_look_this_3 != null) value.iconId = __read_new_1_1_3_look_this_3;
            break;
          }
        case 4: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // The hint makes the reader decode this varint as zig-zag signed. For example, wire
            // value 3 becomes -2 and wire value 4 becomes 2. It must precede ReadInt32 to take
            // effect.
            source.Hint(WireType.SignedVariant);
            value.level = source.ReadInt32();
            break;
          }
        case 5: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            source.Hint(WireType.SignedVariant);
            value.cooldown = source.ReadInt32();
            break;
          }
        case 6: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Reads the list currently on the card. A null list is replaced by a fresh local List
            // before elements are added.
            var tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4 = value.baseEffects;
            if(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4 == null) tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4 = new global::System.Collections.Generic.List<LorriTra.DataModel.MatchTacticCardClass.Effect>();
            // Remembers this field's number so the loop below keeps consuming entries only while
            // the next header repeats the same number.
            int tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4_fieldNumber = source.FieldNumber ;
             // Each Effect is its own length-delimited entry. A run of three consecutive field-6
             // entries yields three Add calls in one pass, and TryReadFieldHeader consumes a
             // header only when it matches. A field-6 entry that arrives after some other field
             // re-enters this case and reads the list from the card again.
             do {
                 var ____result_200_read_new_reader_2_4_look_this_4 = ProtoReader.StartSubItem(source);
                 // Casting null to Effect picks the Effect overload of Read and makes it build a
                 // new Effect for each entry instead of merging into an earlier one.
                 tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4.Add(Read((LorriTra.DataModel.MatchTacticCardClass.Effect)null, source));
                 ProtoReader.EndSubItem(____result_200_read_new_reader_2_4_look_this_4, source);
             } while(source.TryReadFieldHeader(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_4_fieldNumber));
            break;
          }
        case 7: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_7_look_this_7 = source.ReadString()/* "titleId" */;
            if(__read_new_1_1_7_look_this_7 != null) value.titleId = __read_new_1_1_7_look_this_7;
            break;
          }
        case 8: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Read as a plain varint boolean, with no hint, unlike the signed level and cooldown
            // fields.
            value.ignoreCooldown = source.ReadBoolean();
            break;
          }
        case 9: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_9_look_this_9 = source.ReadString()/* "skinId" */;
            if(__read_new_1_1_9_look_this_9 != null) value.skinId = __read_new_1_1_9_look_this_9;
            break;
          }
        case 20: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Same repeated-read pattern as the effect lists, but each entry is a bare string
            // rather than a sub-message, so no StartSubItem or EndSubItem is needed.
            var tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22 = value.requiredTrainingClassIds;
            if(tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22 == null) tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22 = new global::System.Collections.Generic.List<string>();
            int tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22_fieldNumber = source.FieldNumber;
            do {
              // Strings are added as read, with no null or duplicate filtering. Two identical
              // class ids on the wire give two list entries.
              tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22.Add(source.ReadString());
            } while (source.TryReadFieldHeader(tmp_200_read_new_pattern_10_22_field_new_pattern_look_this_22_fieldNumber));
            break;
          }
        case 21: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_21_look_this_23 = source.ReadString()/* "descrId" */;
            if(__read_new_1_1_21_look_this_23 != null) value.descrId = __read_new_1_1_21_look_this_23;
            break;
          }
        case 22: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_22_look_this_24 = source.ReadString()/* "contextualBehaviourID" */;
            if(__read_new_1_1_22_look_this_24 != null) value.contextualBehaviourID = __read_new_1_1_22_look_this_24;
            break;
          }
        case 23: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            SubItemToken tmp3032_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_25;
            // The current trigger, possibly null, is passed down so the ContextTrigger reader
            // merges new fields into it instead of replacing fields the card already had.
            var tmp3034_read_new_pattern_0_18_26_10_318f1d87___object_8_read_new_reader_0_27_18_look_this_25 = value.favorableTrigger;
            // StartSubItem must come before the nested Read so that the nested loop sees
            // end-of-message at this sub-item's length. EndSubItem with the same token then
            // restores the outer message position.
            tmp3032_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_25 = ProtoReader.StartSubItem(source);
            var tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_25 = Read(tmp3034_read_new_pattern_0_18_26_10_318f1d87___object_8_read_new_reader_0_27_18_look_this_25, source);
            ProtoReader.EndSubItem(tmp3032_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_25, source);
            // The ContextTrigger reader always returns an object, so this assignment stores either
            // the merged original or a newly created trigger.
            if(tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_25 != null) value.favorableTrigger = tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_25;
            break;
          }
        case 24: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            var tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26 = value.favorableEffects;
            if(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26 == null) tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26 = new global::System.Collections.Generic.List<LorriTra.DataModel.MatchTacticCardClass.Effect>();
            int tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26_fieldNumber = source.FieldNumber ;
             do {
                 var ____result_200_read_new_reader_2_4_look_this_26 = ProtoReader.StartSubItem(source);
                 tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26.Add(Read((LorriTra.DataModel.MatchTacticCardClass.Effect)null, source));
                 ProtoReader.EndSubItem(____result_200_read_new_reader_2_4_look_this_26, source);
             } while(source.TryReadFieldHeader(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_26_fieldNumber));
            break;
          }
        case 25: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            SubItemToken tmp3068_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_27;
            // Mirrors the favourable trigger: an existing unfavourable trigger is merged into
            // rather than discarded.
            var tmp3070_read_new_pattern_0_18_26_10_318f1d87___object_8_read_new_reader_0_27_18_look_this_27 = value.unfavorableTrigger;
            tmp3068_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_27 = ProtoReader.StartSubItem(source);
            var tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_27 = Read(tmp3070_read_new_pattern_0_18_26_10_318f1d87___object_8_read_new_reader_0_27_18_look_this_27, source);
            ProtoReader.EndSubItem(tmp3068_read_new_pattern_0_18_26_5_318f1d87___result_8_read_new_reader_0_27_18_look_this_27, source);
            if(tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_27 != null) value.unfavorableTrigger = tmp_200_read_new_pattern_0_11_27_127_348a9e96___value_10_read_new_7_1_0_look_this_27;
            break;
          }
        case 26: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Third effect list on the card, read with the same consecutive-entry loop as
            // baseEffects and favorableEffects.
            var tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28 = value.unfavorableEffects;
            if(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28 == null) tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28 = new global::System.Collections.Generic.List<LorriTra.DataModel.MatchTacticCardClass.Effect>();
            int tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28_fieldNumber = source.FieldNumber ;
             do {
                 var ____result_200_read_new_reader_2_4_look_this_28 = ProtoReader.StartSubItem(source);
                 tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28.Add(Read((LorriTra.DataModel.MatchTacticCardClass.Effect)null, source));
                 ProtoReader.EndSubItem(____result_200_read_new_reader_2_4_look_this_28, source);
             } while(source.TryReadFieldHeader(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_28_fieldNumber));
            break;
          }
        case 27: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Unlike level and cooldown, no signed hint is given, so this is decoded as a plain
            // varint int32.
            value.duration = source.ReadInt32();
            break;
          }
        case 28: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_28_look_this_29 = source.ReadString()/* "frameLevelSpriteId" */;
            if(__read_new_1_1_28_look_this_29 != null) value.frameLevelSpriteId = __read_new_1_1_28_look_this_29;
            break;
          }
        case 29: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            value.showOnlyWhenPossessed = source.ReadBoolean();
            break;
          }
        case 30: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Plain varint int32 with no signed hint, like duration.
            value.priorityPickTacticFinalSet = source.ReadInt32();
            break;
          }
        case 31: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_1_31_look_this_31 = source.ReadString()/* "matchTacticCardFamily" */;
            if(__read_new_1_1_31_look_this_31 != null) value.matchTacticCardFamily = __read_new_1_1_31_look_this_31;
            break;
          }
        // Unknown field numbers, such as 10–19 or anything above 31, are not dropped.
        // AppendExtensionData stores them on the card so a later Write can emit them again.
        default: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            source.AppendExtensionData(value);
            break;
          }
      }
      // An empty message, where the loop body never runs, still yields a new registered card. This
      // method therefore never returns null.
      if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
      return value;
    }
    /// <summary>
    /// Writes the condition as a one-field message: field 1, varint, holding a fixed code from 1 to
    /// 5. For example, KeyTime gives tag (1&lt;&lt;3)|0 = 0x08 followed by 0x05.
    /// </summary>
    private static void Write(MatchTacticCardClass.ConditionType value, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(value == MatchTacticCardClass.ConditionType.PlayerStateValue) {
        ProtoWriter.WriteInt32(1, dest);
      } else if(value == MatchTacticCardClass.ConditionType.PlayerEnergyLevel) {
        ProtoWriter.WriteInt32(2, dest);
      } else if(value == MatchTacticCardClass.ConditionType.PlayerLeading) {
        ProtoWriter.WriteInt32(3, dest);
      } else if(value == MatchTacticCardClass.ConditionType.PlayerStatesCount) {
        ProtoWriter.WriteInt32(4, dest);
      } else if(value == MatchTacticCardClass.ConditionType.KeyTime) {
        ProtoWriter.WriteInt32(5, dest);
      } else {
        // Any ConditionType value outside the five mapped members aborts the write with an enum
        // exception instead of emitting a number the reader would reject.
        ProtoWriter.ThrowEnumException(dest, value);
      }
    }
    /// <summary>
    /// Reads one int32 from the current position and maps codes 1–5 back to members. The `value`
    /// argument is ignored, and the result starts at the enum default.
    /// </summary>
    private static LorriTra.DataModel.MatchTacticCardClass.ConditionType Read(LorriTra.DataModel.MatchTacticCardClass.ConditionType value, ProtoReader source) {
      LorriTra.DataModel.MatchTacticCardClass.ConditionType result = default;
      int raw = source.ReadInt32();
      switch(raw) {
        case 1: result = MatchTacticCardClass.ConditionType.PlayerStateValue; break;
        case 2: result = MatchTacticCardClass.ConditionType.PlayerEnergyLevel; break;
        case 3: result = MatchTacticCardClass.ConditionType.PlayerLeading; break;
        case 4: result = MatchTacticCardClass.ConditionType.PlayerStatesCount; break;
        case 5: result = MatchTacticCardClass.ConditionType.KeyTime; break;
        default:
          // An unmapped code such as 0 or 6 throws here, so the default `result` is returned only
          // for the mapped codes.
          source.ThrowEnumException(typeof(LorriTra.DataModel.MatchTacticCardClass.ConditionType), raw);
          break;
      }
      return result;
    }
    /// <summary>
    /// Writes each ContextTrigger field in ascending field-number order (1 to 7) and omits fields
    /// holding defaults, so an all-default trigger produces only its extension data.
    /// </summary>
    private static void Write(MatchTacticCardClass.ContextTrigger value, ProtoWriter dest) {
      // Only the exact ContextTrigger type is accepted. A derived instance throws rather than
      // being written without its extra fields.
      if(value.GetType() != typeof(MatchTacticCardClass.ContextTrigger)) TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardClass.ContextTrigger), value.GetType());
      {
        var propertyValue = value.trigger;
        // None is never written, because the reader's default already gives None when field 1 is
        // absent. The remaining six members map to codes 1–6.
        if(propertyValue != MatchTacticCardClass.ContextTriggerType.None) {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          if(propertyValue == MatchTacticCardClass.ContextTriggerType.None) {
            ProtoWriter.WriteInt32(0, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.Surface) {
            ProtoWriter.WriteInt32(1, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.TieBreak) {
            ProtoWriter.WriteInt32(2, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.FinalSet) {
            ProtoWriter.WriteInt32(3, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.LowEnergy) {
            ProtoWriter.WriteInt32(4, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.LowTL) {
            ProtoWriter.WriteInt32(5, dest);
          } else if(propertyValue == MatchTacticCardClass.ContextTriggerType.HighTL) {
            ProtoWriter.WriteInt32(6, dest);
          } else {
            ProtoWriter.ThrowEnumException(dest, propertyValue);
          }
        }
      }
      {
        var propertyValue = value.surfaceId;
        // Both null and empty strings are skipped. A trigger with surfaceId "" therefore reads
        // back as whatever surfaceId the target object already had.
        if(propertyValue != null) if(propertyValue != "") {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          ProtoWriter.WriteString(propertyValue, dest);
        }
      }
      {
        var propertyValue = value.feedbackStaffCategory;
        // Zero is skipped. The reader then leaves the field at its prior value, which matches the
        // written value only when that prior value is also zero.
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteInt32(propertyValue, dest);
        }
      }
      // Each list entry is written as its own field-4 header plus string, not packed, which
      // matches the reader's repeated TryReadFieldHeader loop. An empty or null list writes
      // nothing.
      var __list_value_feedbackTextId = value.feedbackTextId;
      if(__list_value_feedbackTextId != null) {
        var tmp_100_write_new_1_1_look_this_33 = (System.Collections.Generic.IList<string>)__list_value_feedbackTextId;
        for(int i = 0; i < tmp_100_write_new_1_1_look_this_33.Count ; i ++) {
          var item = tmp_100_write_new_1_1_look_this_33[i];
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          ProtoWriter.WriteString(item, dest);
        }
      }
      {
        // Duration and energyLevel (field 6) are plain varints. Negative int32 values take the
        // full ten-byte varint form, since no signed hint is used.
        var propertyValue = value.duration;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteInt32(propertyValue, dest);
        }
      }
      {
        var propertyValue = value.energyLevel;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
          ProtoWriter.WriteInt32(propertyValue, dest);
        }
      }
      {
        // Written under the same null-or-empty rule as surfaceId, here as field 7.
        var propertyValue = value.target;
        if(propertyValue != null) if(propertyValue != "") {
          ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
          ProtoWriter.WriteString(propertyValue, dest);
        }
      }
      // Writes back any unknown fields collected by the default case of the ContextTrigger reader,
      // so round-tripping keeps them.
      ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Same merge-or-create pattern as the card reader, but for a trigger sub-message. It returns
    /// the passed-in object when one is given and never returns null.
    /// </summary>
    private static LorriTra.DataModel.MatchTacticCardClass.ContextTrigger Read(LorriTra.DataModel.MatchTacticCardClass.ContextTrigger value, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
        case 1: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // Field 1 carries the trigger type inline as a raw varint, mapped directly here rather
            // than through the separate ContextTriggerType reader.
            int rawValue = source.ReadInt32();
            MatchTacticCardClass.ContextTriggerType __value_read_1_1_11_look_this_37 = default;
            switch(rawValue) {
              case 0: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.None; break;
              case 1: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.Surface; break;
              case 2: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.TieBreak; break;
              case 3: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.FinalSet; break;
              case 4: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.LowEnergy; break;
              case 5: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.LowTL; break;
              case 6: __value_read_1_1_11_look_this_37 = MatchTacticCardClass.ContextTriggerType.HighTL; break;
              default:
                // A code outside 0–6 throws. Because of that, the default assigned below is only
                // ever stored for code 0.
                source.ThrowEnumException(typeof(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType), rawValue);
                break;
            }
            value.trigger = __value_read_1_1_11_look_this_37;
            break;
          }
        case 2: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_2_1_look_this_38 = source.ReadString()/* "surfaceId" */;
            if(__read_new_1_2_1_look_this_38 != null) value.surfaceId = __read_new_1_2_1_look_this_38;
            break;
          }
        case 3: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            value.feedbackStaffCategory = source.ReadInt32();
            break;
          }
        case 4: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            // As in the card reader, a null list is replaced only by a local List, which collects
            // the strings for this run of consecutive field-4 entries.
            var tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39 = value.feedbackTextId;
            if(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39 == null) tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39 = new global::System.Collections.Generic.List<string>();
            int tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39_fieldNumber = source.FieldNumber;

            do {
              tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39.Add(source.ReadString());
            } while (source.TryReadFieldHeader(tmp_200_read_new_pattern_2_4_field_new_pattern_look_this_39_fieldNumber));

            break;
          }
        case 5: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            value.duration = source.ReadInt32();
            break;
          }
        case 6: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            value.energyLevel = source.ReadInt32();
            break;
          }
        case 7: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            string __read_new_1_2_7_look_this_40 = source.ReadString()/* "target" */;
            if(__read_new_1_2_7_look_this_40 != null) value.target = __read_new_1_2_7_look_this_40;
            break;
          }
        default: {
            if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
            source.AppendExtensionData(value);
            break;
          }
      }
      // Guarantees a non-null trigger even for a zero-length sub-message, which the card reader
      // relies on when merging triggers.
      if(value == null) { var __newValue = new LorriTra.DataModel.MatchTacticCardClass.ContextTrigger(); ProtoReader.NoteObject(__newValue, source); value = __newValue; }
      return value;
    }
    /// <summary>
    /// Standalone form of the trigger type: field 1 varint with codes 0–6. Unlike the inline field
    /// in the ContextTrigger writer, None is written here as an explicit 0.
    /// </summary>
    private static void Write(MatchTacticCardClass.ContextTriggerType value, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(value == MatchTacticCardClass.ContextTriggerType.None) {
        ProtoWriter.WriteInt32(0, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.Surface) {
        ProtoWriter.WriteInt32(1, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.TieBreak) {
        ProtoWriter.WriteInt32(2, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.FinalSet) {
        ProtoWriter.WriteInt32(3, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.LowEnergy) {
        ProtoWriter.WriteInt32(4, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.LowTL) {
        ProtoWriter.WriteInt32(5, dest);
      } else if(value == MatchTacticCardClass.ContextTriggerType.HighTL) {
        ProtoWriter.WriteInt32(6, dest);
      } else {
        ProtoWriter.ThrowEnumException(dest, value);
      }
    }
    /// <summary>
    /// Reverse mapping of codes 0–6. The incoming `value` is not used, and codes outside the range
    /// throw.
    /// </summary>
    private static LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType Read(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType value, ProtoReader source) {
      LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType result = default;
      int raw = source.ReadInt32();
      switch(raw) {
        case 0: result = MatchTacticCardClass.ContextTriggerType.None; break;
        case 1: result = MatchTacticCardClass.ContextTriggerType.Surface; break;
        case 2: result = MatchTacticCardClass.ContextTriggerType.TieBreak; break;
        case 3: result = MatchTacticCardClass.ContextTriggerType.FinalSet; break;
        case 4: result = MatchTacticCardClass.ContextTriggerType.LowEnergy; break;
        case 5: result = MatchTacticCardClass.ContextTriggerType.LowTL; break;
        case 6: result = MatchTacticCardClass.ContextTriggerType.HighTL; break;
        default:
          source.ThrowEnumException(typeof(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType), raw);
          break;
      }
      return result;
    }
    /// <summary>
    /// Writes an Effect as fields 1 and 5–8, in ascending order, each skipped at its default. The
    /// card reader reads these entries through its Effect overload.
    /// </summary>
    private static void Write(MatchTacticCardClass.Effect value, ProtoWriter dest) {
      // Derived Effect types are rejected so that fields unknown to this writer are not silently
      // lost.
      if(value.GetType() != typeof(MatchTacticCardClass.Effect)) TypeModel.ThrowUnexpectedSubtype(typeof(MatchTacticCardClass.Effect), value.GetType());
      {
        var propertyValue = value.probability;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteInt32(propertyValue, dest);
        }
      }
      {
        // Zig-zag signed encoding: tag (5<<3)|0 = 0x28, and a usedEnergy of -3 is sent as 5. The
        // matching reader must apply the same signed hint to get -3 back.
        var propertyValue = value.usedEnergy;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
          ProtoWriter.WriteInt32(propertyValue, dest);
        }
      }
      {
        // Self is treated as the default and omitted, so only Other reaches the mapping and is
        // written as field 6 with code 2. Values other than Self and Other throw.
        var propertyValue = value.targetPlayer;
        if(propertyValue != MatchPlayerTarget.Self) {
          ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
          if(propertyValue == MatchPlayerTarget.Self) {
            ProtoWriter.WriteInt32(1, dest);
          } else if(propertyValue == MatchPlayerTarget.Other) {
            ProtoWriter.WriteInt32(2, dest);
          } else {
            ProtoWriter.ThrowEnumException(dest, propertyValue);
          }
        }
      }
      {
        // Floats use fixed 32-bit encoding: tag (7<<3)|5 = 0x3D followed by four little-endian
        // IEEE-754 bytes. An offset of exactly 0 is omitted.
        var propertyValue = value.tennisLevelOffset;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
          ProtoWriter.WriteSingle(propertyValue, dest);
        }
      }
      {
        // Only true is written, as varint 1. An absent field leaves the reader's own default in
        // place.
        var propertyValue = value.freezeEffect;
        if(propertyValue != default) {
          ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
          ProtoWriter.WriteBoolean(propertyValue, dest);
        }
      }
      // Re-emits unknown fields stored on this Effect after the known fields.
      ProtoWriter.AppendExtensionData(value, dest);
    }
  }
