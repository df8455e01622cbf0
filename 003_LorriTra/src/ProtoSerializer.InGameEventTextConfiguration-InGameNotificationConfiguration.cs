/*
 * Turns protobuf wire data into config objects and back for three types: an event text
 * configuration, an unlock item enum and a notification configuration. The text configuration
 * reader walks field headers until the message ends. It creates its target the first time it needs
 * one and copies each known string field into it. Unknown field numbers go into extension data.
 * The enum pair and the notification writer accept a fixed set of numeric enum values and throw
 * through ProtoBuf helpers on any other value. The notification writer emits fields 1 to 4 in
 * order, skips defaults and adds extension data at the end.
 */
#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Deserializes into instance when the caller passes one, otherwise into a new object. The result
  /// is never null, because an object is also created after the loop. Fields already set on a
  /// passed-in instance keep their values unless the stream carries that field.
  /// </summary>
  private static global::LorriTra.DataModel.InGameEventTextConfiguration Read(global::LorriTra.DataModel.InGameEventTextConfiguration instance, global::ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader yields the next field number and returns 0 or less when the message or
    // stream has no more fields, which ends the loop. Fields may arrive in any order and may
    // repeat.
    while((num = source.ReadFieldHeader()) > 0) {
      switch(num) {
        // Any number without a case ends up here, for example 24, 25, 26 or 30. Its bytes are kept
        // through AppendExtensionData rather than dropped. The cast requires the type to implement
        // IExtensible, or it throws InvalidCastException.
        default:
        // The null check is repeated in every case so that whichever field arrives first creates
        // the object. NoteObject hands the new object to the reader before any field is assigned.
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        source.AppendExtensionData((ProtoBuf.IExtensible)instance);
        continue;
        // Cases 1 to 23 and 27 to 29 each read one length-delimited string into one field. A null
        // from ReadString leaves the current value untouched. If a field number appears twice, the
        // later value wins, so two field-3 entries "A" then "B" leave matchRewardText as "B".
        case 1:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.eventTextConfigID = __x;}
        continue;
        case 2:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.worldMapEventButtonText = __x;}
        continue;
        case 3:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.matchRewardText = __x;}
        continue;
        case 4:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.nextMatchTitle = __x;}
        continue;
        case 5:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.mainHeaderText1 = __x;}
        continue;
        case 6:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.mainHeadertext2 = __x;}
        continue;
        case 7:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.mainHeaderTextDuration = __x;}
        continue;
        case 8:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.tournamentDescriptionText = __x;}
        continue;
        case 9:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.statsChallengesText = __x;}
        continue;
        case 10:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.statsReputationText = __x;}
        continue;
        case 11:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.tacticsFreezeName = __x;}
        continue;
        case 12:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.tacticsFreezeDescription = __x;}
        continue;
        case 13:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement001Name = __x;}
        continue;
        case 14:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement001Description = __x;}
        continue;
        case 15:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement002Name = __x;}
        continue;
        case 16:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement002Description = __x;}
        continue;
        case 17:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement003Name = __x;}
        continue;
        case 18:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.achievement003Description = __x;}
        continue;
        case 19:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.nextWeekTitle = __x;}
        continue;
        case 20:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.nextMatchButton = __x;}
        continue;
        case 21:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.mainHeaderEventFinished = __x;}
        continue;
        case 22:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.tooltipNotEnoughECMainPopup = __x;}
        continue;
        case 23:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.noAchievementStringResults = __x;}
        continue;
        // Numbering jumps from 23 to 27 here. Data tagged 24 to 26 is not mapped to a member and
        // goes through the default branch into extension data.
        case 27:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.startTournamentButtonText = __x;}
        continue;
        case 28:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.endOfWeekDescription = __x;}
        continue;
        case 29:
        if(instance == null) {
          ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
        }
        {string __x = source.ReadString(); if(__x != null) instance.rewardBlockTitle = __x;}
        continue;
      }
    }
    // Reached when the stream holds zero fields and no instance was passed in. An empty message
    // still produces a fresh object with its default member values instead of null.
    if(instance == null) {
      ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.InGameEventTextConfiguration(), source);
    }
    return instance;
  }
  /// <summary>
  /// Writes the enum as field 1 with varint wire type. Only the numeric values 0 and 1 are
  /// accepted, and each is written as the matching Int32.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.InGameEventUnlockItemType value, global::ProtoBuf.ProtoWriter dest)
  {
    // The header is emitted before the switch checks the value. If the value is rejected, field
    // header 1 is already in dest when the exception is raised.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch(value) {
      case (global::LorriTra.DataModel.InGameEventUnlockItemType)0:
      ProtoBuf.ProtoWriter.WriteInt32(0, dest);
      break;
      case (global::LorriTra.DataModel.InGameEventUnlockItemType)1:
      ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      break;
      default:
      // Any other numeric value, for example (InGameEventUnlockItemType)2, reaches
      // ThrowEnumException and nothing is written for the value itself.
      ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
      break;
    }
  }
  /// <summary>
  /// The incoming value parameter plays no part in the result. The enum is decided only by the
  /// Int32 read from source, so 0 maps to value 0, 1 maps to value 1, and a read of 7 goes to
  /// ThrowEnumException.
  /// </summary>
  private static global::LorriTra.DataModel.InGameEventUnlockItemType Read(global::LorriTra.DataModel.InGameEventUnlockItemType value, global::ProtoBuf.ProtoReader source)
  {
    int num = source.ReadInt32();
    switch(num) {
      case 0:
      return (global::LorriTra.DataModel.InGameEventUnlockItemType)0;
      case 1:
      return (global::LorriTra.DataModel.InGameEventUnlockItemType)1;
    }
    source.ThrowEnumException(typeof(global::LorriTra.DataModel.InGameEventUnlockItemType), num);
    // C# requires every path to return a value, and this line is reached only if the throw helper
    // returns. In that case the caller receives the enum default, numeric 0.
    return default(global::LorriTra.DataModel.InGameEventUnlockItemType);
  }
  /// <summary>
  /// Serializes a notification configuration as up to four numbered fields followed by any
  /// extension data, in that fixed order.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.InGameNotificationConfiguration instance, global::ProtoBuf.ProtoWriter dest) {
    // Only the exact type is accepted. An instance of a subclass is rejected through
    // ThrowUnexpectedSubtype before anything is written.
    if(((object)instance).GetType() != typeof(global::LorriTra.DataModel.InGameNotificationConfiguration)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.InGameNotificationConfiguration), ((object)instance).GetType());
    {global::LorriTra.DataModel.InGameNotificationZoneType val = instance.notificationType; if(val != (global::LorriTra.DataModel.InGameNotificationZoneType)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)0) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)1) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)2) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)3) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)4) ProtoBuf.ProtoWriter.WriteInt32(4, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)5) ProtoBuf.ProtoWriter.WriteInt32(5, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)6) ProtoBuf.ProtoWriter.WriteInt32(6, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)7) ProtoBuf.ProtoWriter.WriteInt32(7, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)8) ProtoBuf.ProtoWriter.WriteInt32(8, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)9) ProtoBuf.ProtoWriter.WriteInt32(9, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)10) ProtoBuf.ProtoWriter.WriteInt32(10, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)11) ProtoBuf.ProtoWriter.WriteInt32(11, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)12) ProtoBuf.ProtoWriter.WriteInt32(12, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)13) ProtoBuf.ProtoWriter.WriteInt32(13, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)14) ProtoBuf.ProtoWriter.WriteInt32(14, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)15) ProtoBuf.ProtoWriter.WriteInt32(15, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)16) ProtoBuf.ProtoWriter.WriteInt32(16, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)18) ProtoBuf.ProtoWriter.WriteInt32(18, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)19) ProtoBuf.ProtoWriter.WriteInt32(19, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)20) ProtoBuf.ProtoWriter.WriteInt32(20, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)17) ProtoBuf.ProtoWriter.WriteInt32(17, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)21) ProtoBuf.ProtoWriter.WriteInt32(21, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)22) ProtoBuf.ProtoWriter.WriteInt32(22, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)23) ProtoBuf.ProtoWriter.WriteInt32(23, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)24) ProtoBuf.ProtoWriter.WriteInt32(24, dest);
      else if(val == (global::LorriTra.DataModel.InGameNotificationZoneType)25) ProtoBuf.ProtoWriter.WriteInt32(25, dest);
      else ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
    } }
    {string val = instance.onUpdateEventName;
    // A null or empty string writes nothing, so a round trip cannot tell null and "" apart.
    // Otherwise field 2 is written length-delimited.
    if (val != null && val != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(val, dest); }}
    {System.Collections.Generic.List<global::LorriTra.DataModel.InGameNotificationZoneType> val = instance.affiliatedZones;
    // A null list writes nothing, and an empty list also writes nothing because the loop body
    // never runs. Each element is written as its own field-3 entry in list order. Duplicates are
    // kept, so [2, 2, 5] produces three field-3 varints.
    if (val != null) {
      // The List enumerator is used directly as a struct. If the list is changed while it is being
      // written, MoveNext throws InvalidOperationException partway through the output.
      System.Collections.Generic.List<global::LorriTra.DataModel.InGameNotificationZoneType> .Enumerator en = val.GetEnumerator();
      while(en.MoveNext()) { global::LorriTra.DataModel.InGameNotificationZoneType _val = en.Current; ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // Unlike notificationType, a zone element of 0 is written, so every list element survives
        // a round trip. A value outside 0 to 25 throws after its field-3 header has been written.
        if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)0) ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)1) ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)2) ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)3) ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)4) ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)5) ProtoBuf.ProtoWriter.WriteInt32(5, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)6) ProtoBuf.ProtoWriter.WriteInt32(6, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)7) ProtoBuf.ProtoWriter.WriteInt32(7, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)8) ProtoBuf.ProtoWriter.WriteInt32(8, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)9) ProtoBuf.ProtoWriter.WriteInt32(9, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)10) ProtoBuf.ProtoWriter.WriteInt32(10, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)11) ProtoBuf.ProtoWriter.WriteInt32(11, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)12) ProtoBuf.ProtoWriter.WriteInt32(12, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)13) ProtoBuf.ProtoWriter.WriteInt32(13, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)14) ProtoBuf.ProtoWriter.WriteInt32(14, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)15) ProtoBuf.ProtoWriter.WriteInt32(15, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)16) ProtoBuf.ProtoWriter.WriteInt32(16, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)18) ProtoBuf.ProtoWriter.WriteInt32(18, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)19) ProtoBuf.ProtoWriter.WriteInt32(19, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)20) ProtoBuf.ProtoWriter.WriteInt32(20, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)17) ProtoBuf.ProtoWriter.WriteInt32(17, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)21) ProtoBuf.ProtoWriter.WriteInt32(21, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)22) ProtoBuf.ProtoWriter.WriteInt32(22, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)23) ProtoBuf.ProtoWriter.WriteInt32(23, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)24) ProtoBuf.ProtoWriter.WriteInt32(24, dest);
        else if(_val == (global::LorriTra.DataModel.InGameNotificationZoneType)25) ProtoBuf.ProtoWriter.WriteInt32(25, dest);
        else ProtoBuf.ProtoWriter.ThrowEnumException(dest, _val);
      }
    }}
    {int val = instance.notificationCountLimit;
    // Field 4 is written only when the limit is non-zero, for example 5 becomes header 4 followed
    // by varint 5. A negative limit is still written, and as a protobuf Int32 varint it takes ten
    // bytes.
    if(val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); }}
    // Unknown fields kept when the object was read are appended after fields 1 to 4. The cast
    // requires the type to implement IExtensible.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
