/*
 * Reads and writes several game-state types in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. Each Read loops over field headers until the current message or
 * sub-item ends, creating the target object on first need, and hands any unrecognised field number
 * to the extension store. Each Write first rejects subclasses, then emits fields in ascending
 * field-number order, skipping default scalars and writing nested objects as length-prefixed
 * sub-items, and ends by replaying the stored extension data. The ServerI18NConfig reader calls
 * the ServerI18NConfigEntry reader once per repeated field-2 item, and SocialInfo's writer calls
 * the Write overloads for its two popup-status sub-objects.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Decodes a ServerI18NConfig into the given instance, or into a new one when instance is null,
  /// so fields read from the stream are merged over whatever the caller already holds; the result
  /// is never null.
  /// </summary>
  private static LorriTra.DataModel.GameState.ServerI18NConfig Read(LorriTra.DataModel.GameState.ServerI18NConfig instance, global::ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    // ReadFieldHeader returns 0 once the enclosing message or sub-item has no more bytes, which is
    // what ends the loop; field numbers are always positive.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        {
          // Every branch creates the object lazily, just before its first assignment, and
          // NoteObject registers the new object with the reader before any of its fields are set.
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfig();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // A null string leaves the existing id untouched, while an empty string from the wire is
          // assigned as is.
          string item = source.ReadString();
          if (item != null)
            instance.id = item;
          break;
        }
        case 2:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfig();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // Entries are added to the list the instance already holds, so reading into a populated
          // instance extends that list rather than replacing it.
          var collection = instance.entries;
          if (collection == null)
            collection = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfigEntry>();
          // num keeps the current field number so the do-while can consume a run of consecutive
          // field-2 items; TryReadFieldHeader advances only when the next header has that same
          // number, otherwise it leaves the header for the outer loop. For example, a stream of
          // fields 2, 2, 1 yields two entries here, and field 1 is then handled by the outer
          // switch.
          int num = source.FieldNumber;
          do
          {
            var obj = collection;
            // StartSubItem reads the length prefix and limits the reader to that entry, so the
            // nested Read stops at the entry's end; EndSubItem must be given the same token to
            // restore the outer limit. Passing null makes each element a fresh entry object.
            var obj0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            var obj1 = Read((LorriTra.DataModel.GameState.ServerI18NConfigEntry)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(obj0, source);
                    obj.Add(obj1);
          }
          while (source.TryReadFieldHeader(num));
          break;
        }
        default:
        {
          // Field numbers with no case here are not dropped: AppendExtensionData stores their raw
          // bytes on the instance so a later Write can emit them again.
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfig();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    // Reached when the stream held no fields at all, so an empty message still yields a default,
    // non-null object.
    if ((object)instance == null)
    {
      var obj = new LorriTra.DataModel.GameState.ServerI18NConfig();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    };
    return instance;
  }
  /// <summary>
  /// Encodes one ServerI18NConfigEntry as up to three length-delimited string fields followed by
  /// its extension data; the exact-type check makes any subclass throw instead of being written
  /// with only the base fields.
  /// </summary>
  private static void Write(LorriTra.DataModel.GameState.ServerI18NConfigEntry instance, global::ProtoBuf.ProtoWriter dest)
  {
    if ((object)instance.GetType() != typeof(LorriTra.DataModel.GameState.ServerI18NConfigEntry))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerI18NConfigEntry), instance.GetType());
    {
      string var_value = instance.language;
      // Null and empty strings both produce no field, so a reader cannot tell them apart and
      // leaves that member as the constructor set it.
      if (var_value != null && var_value != "")
      {
        // WireType.String marks a length-delimited value, which is how protobuf carries UTF-8
        // text.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(var_value, dest);
      }
    }
    {
      string var_value = instance.region;
      if (var_value != null && var_value != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(var_value, dest);
      }
    }
    {
      string var_value = instance.value;
      if (var_value != null && var_value != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(var_value, dest);
      }
    }
    // Extension data goes last, after fields 1 to 3, so any unknown fields read earlier are
    // written back after the known ones.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes a ServerI18NConfigEntry; the field numbers 1, 2 and 3 match the Write above, fields
  /// may arrive in any order, and if one appears twice the later value overwrites the earlier.
  /// </summary>
  private static LorriTra.DataModel.GameState.ServerI18NConfigEntry Read(LorriTra.DataModel.GameState.ServerI18NConfigEntry instance, global::ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfigEntry();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          string item = source.ReadString();
          if (item != null)
            instance.language = item;
          break;
        }
        case 2:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfigEntry();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          string item = source.ReadString();
          if (item != null)
            instance.region = item;
          break;
        }
        case 3:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfigEntry();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // Like the other string cases, a null result keeps the current value instead of clearing
          // it.
          string item = source.ReadString();
          if (item != null)
            instance.value = item;
          break;
        }
        default:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.ServerI18NConfigEntry();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // Unknown fields inside an entry are kept on the entry itself, not on the enclosing
          // ServerI18NConfig.
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if ((object)instance == null)
    {
      var obj = new LorriTra.DataModel.GameState.ServerI18NConfigEntry();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    };
    return instance;
  }
  /// <summary>
  /// Encodes the SocialFacebookAnalytics counters as varint fields 1 to 8; any counter equal to
  /// zero is skipped entirely, so an all-zero object produces only its extension data.
  /// </summary>
  private static void Write(LorriTra.DataModel.GameState.SocialFacebookAnalytics instance, global::ProtoBuf.ProtoWriter dest)
  {
    if ((object)instance.GetType() != typeof(LorriTra.DataModel.GameState.SocialFacebookAnalytics))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.SocialFacebookAnalytics), instance.GetType());
    {
      int var_value = instance.nbTotalLoginStarted;
      if (var_value != 0)
      {
        // A count of 5 costs a one-byte header and a one-byte varint, while a negative Int32 is
        // sign-extended and takes ten bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbTotalLoginFinished;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbTotalLogoutStarted;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbTotalLogoutFinished;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbTotalPermissionDeclined;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbTotalInviteFriends;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      // The only 64-bit member, written with WriteInt64 under field 7; the reader must use
      // ReadInt64 for this field to match.
      long var_value = instance.invitationPerDayTick;
      if (var_value != 0L)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(var_value, dest);
      }
    }
    {
      int var_value = instance.nbInvitationPerDay;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    // Unknown fields captured by the reader are replayed after field 8.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes SocialFacebookAnalytics; unlike the string readers there is no null check, so each
  /// integer field present in the stream is assigned directly, including an explicit zero.
  /// </summary>
  private static LorriTra.DataModel.GameState.SocialFacebookAnalytics Read(LorriTra.DataModel.GameState.SocialFacebookAnalytics instance, global::ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // ReadInt32 decodes the varint written by WriteInt32, including the ten-byte form used
          // for negative values.
          int
          item = source.ReadInt32();
          instance.nbTotalLoginStarted = item;
          break;
        }
        case 2:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbTotalLoginFinished = item;
          break;
        }
        case 3:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbTotalLogoutStarted = item;
          break;
        }
        case 4:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbTotalLogoutFinished = item;
          break;
        }
        case 5:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbTotalPermissionDeclined = item;
          break;
        }
        case 6:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbTotalInviteFriends = item;
          break;
        }
        case 7:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // Field 7 is the one read as 64-bit, matching the WriteInt64 on the writer side.
          long
          item = source.ReadInt64();
          instance.invitationPerDayTick = item;
          break;
        }
        case 8:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          int
          item = source.ReadInt32();
          instance.nbInvitationPerDay = item;
          break;
        }
        default:
        {
          if ((object)instance == null)
          {
            var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            instance = obj;
          };
          // Any field number above 8 or otherwise unknown is kept as extension data on the
          // instance.
          source.AppendExtensionData(instance);
          break;
        }
      }
    }
    if ((object)instance == null)
    {
      var obj = new LorriTra.DataModel.GameState.SocialFacebookAnalytics();
      global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      instance = obj;
    };
    return instance;
  }
  /// <summary>
  /// Encodes a SocialInfo with 35 field numbers mixing booleans, counters, strings, a double,
  /// repeated lists and two nested sub-objects; booleans are written only when true, and scalar
  /// zeros and empty strings are skipped.
  /// </summary>
  private static void Write(LorriTra.DataModel.GameState.SocialInfo instance, global::ProtoBuf.ProtoWriter dest)
  {
    if ((object)instance.GetType() != typeof(LorriTra.DataModel.GameState.SocialInfo))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.SocialInfo), instance.GetType());
    {
      bool var_value = instance.firstLoginHcRewardCollected;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // Each list element gets its own field-2 header, with no packing, so three ids cost three
      // headers; a null list writes nothing, and unlike the single-string fields the elements are
      // not filtered for empty values.
      var var_values = instance.friendRewardFriendIds;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          string
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(var_value, dest);
        }
      }
    }
    {
      // List elements are written even when zero: [3, 0, 7] becomes three field-3 varints, keeping
      // both the count and the positions of the values.
      var var_values = instance.friendRewardLastGiftIndexes;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          int
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
        }
      }
    }
    {
      bool var_value = instance.dorrobexUserCreated;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // The single string field uses the same skip rule as the entry strings, with null and empty
      // both omitted.
      string var_value = instance.dorrobexId;
      if (var_value != null && var_value != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(var_value, dest);
      }
    }
    {
      bool var_value = instance.tennisClubCreated;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // Fields 7, 8 and 9 are lists of 64-bit values, each element written as its own Int64 varint
      // under a repeated header.
      var var_values = instance.friendRewardLastCollectedDatesTicks;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          long
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(var_value, dest);
        }
      }
    }
    {
      var var_values = instance.friendRewardLastEncourageDatesTicks;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          long
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(var_value, dest);
        }
      }
    }
    {
      var var_values = instance.friendRewardLastLeaveMessageDatesTicks;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          long
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt64(var_value, dest);
        }
      }
    }
    {
      // Field 10 follows the same rule as the other flags: false is never written, so a reader
      // leaves it at its constructed value.
      bool var_value = instance.FacebookPermissionDeclinedDontAskAgain;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // Field 11 is another unpacked int list; it appears between scalar fields 10 and 12 because
      // the writer keeps strict field-number order.
      var var_values = instance.friendRewardRewardType;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          int
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
        }
      }
    }
    {
      // Fields 12 to 14 are lifetime counters, each omitted when zero like the analytics counters.
      int var_value = instance.nbCollectLifeTime;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbEncouragedLifeTime;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.nbRemindLifeTime;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      // Fields 15 to 17 are three more repeated int lists, each element under its own header.
      var var_values = instance.friendRewardNbCollected;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          int
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
        }
      }
    }
    {
      var var_values = instance.friendRewardNbEncouraged;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          int
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
        }
      }
    }
    {
      var var_values = instance.friendRewardNbReminded;
      if (var_values != null)
      {
        var var_valuesIter = var_values.GetEnumerator();
        while (var_valuesIter.MoveNext())
        {
          int
          var_value = var_valuesIter.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
        }
      }
    }
    {
      bool var_value = instance.clubCreationSeen;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // Fields 19 to 21 are plain ints, skipped when zero, although the fields on either side of
      // them are booleans.
      int var_value = instance.lastGetGiftSeen;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.lastEncourageSeen;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      int var_value = instance.lastLeaveMessageSeen;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(var_value, dest);
      }
    }
    {
      bool var_value = instance.lastNoFriendsSeen;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.facebookFakeLogoutDone;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.firstLikeHcRewardCollected;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // A nested object is written as a length-delimited field: the header comes first,
      // StartSubItem reserves space for the length and returns a token, the matching Write
      // overload fills in the body, and EndSubItem with that same token fixes the length; a null
      // object writes no header at all.
      LorriTra.DataModel.GameState.FacebookLikePopupStatus
      var_value = instance.facebookLikePopupStatus;
      if ((object)var_value != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(var_value, dest);
        Write(var_value, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      bool var_value = instance.facebookCloudAutoSave;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.facebookCloudAutoSaveMustDiplayIngameNotification;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.facebookCloudAutoSaveSettingsSeen;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.facebookCloudAutoSaveEnableSeen;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      // The double is written as a fixed 8-byte value; 0.0 and -0.0 both compare equal to zero and
      // are skipped, while NaN compares unequal and is written.
      double var_value = instance.facebookCloudLastTimeUpload;
      if (var_value != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(var_value, dest);
      }
    }
    {
      // Field 31 repeats the sub-item pattern of field 25 for the Instagram popup status.
      LorriTra.DataModel.GameState.InstagramPopupStatus
      var_value = instance.instagramPopupStatus;
      if ((object)var_value != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(var_value, dest);
        Write(var_value, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    {
      // Fields 32 to 35 are consent flags written only when true, so the reader cannot distinguish
      // a stored false from an absent field.
      bool var_value = instance.gdprFacebookPopupAgreed;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.hasGDPRFbConsentResetByLiveOps;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.gdprHelpshiftPopupAgreed;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    {
      bool var_value = instance.hasGDPRHelpshiftConsentResetByLiveOps;
      if (var_value)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(var_value, dest);
      }
    }
    // Extension data is appended after field 35, so unknown fields kept from an earlier read come
    // after all known SocialInfo fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
}
