/*
 * Converts four profile data types and two hand enums to and from the protobuf wire format inside
 * the partial ProtoSerializer type model. Each Write skips scalar and string fields that hold
 * their default value, and writes the rest in ascending field-number order. It nests child
 * messages as length-prefixed sub-items through the matching Write overload, then appends unknown
 * fields kept from an earlier read. Each Read loops over field headers and creates the target
 * object when the first field arrives, or at the end if there were none. It merges nested messages
 * into existing children through the matching Read overload and stores unrecognised fields as
 * extension data. A Write and the Read for the same type must agree on field numbers and wire
 * types, or data will not round-trip.
 */
using System;
using ProtoBuf;

  public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Serializes a TrainingClassMeta. trainingClassId goes to field 1 as a string and seenStatus
    /// to field 2 as a varint. Any unknown fields carried by the object follow them.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta obj, ProtoBuf.ProtoWriter dest)
    {
      // Only the exact type is handled: a subclass instance is rejected with an exception instead
      // of being written without its extra members.
      if((object)obj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta), obj.GetType());
// string Value trainingClassId
      {
        string val = obj.trainingClassId;
        // A null or empty trainingClassId writes nothing. A reader merging into an existing object
        // therefore keeps that object's old value rather than clearing it.
        if (val != null)
        {
          switch(val)
          {
            case "": break;
            default:
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
            break;
          }
        }
      }
// int32 Value seenStatus
      {
        int val = obj.seenStatus;
        // Zero is the default and is omitted. For example, seenStatus 3 writes a field-2 varint
        // header followed by the byte 3, while seenStatus 0 writes no bytes at all.
        if (val != (int)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
      }
      // Writes back the fields this model does not know, which Read stored on the object. Without
      // this, unknown data would be dropped on a read-modify-write cycle.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Builds or fills a TrainingClassMeta from the reader's current message. If instance is
    /// non-null, only fields present in the data are overwritten. Absent fields keep their current
    /// values.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta Read(LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta instance, ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. Each
      // case consumes exactly one field's payload.
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
        // The object is created the first time any field arrives. NoteObject records it with the
        // reader before its fields are filled in.
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta(), source);
        {
          string val = source.ReadString();
          // A null result leaves the current trainingClassId untouched.
          if (val != null) instance.trainingClassId = val;
        }
        break;
        case 2:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta(), source);
        {
          int val = source.ReadInt32();
          instance.seenStatus = (System.Int32)val;
        }
        break;
        default:
        // Field numbers other than 1 and 2 are kept as extension data on the instance, so they
        // survive a later Write.
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta(), source);
        source.AppendExtensionData(instance);
        break;
      }
      // An empty message still yields a new default object, so this method never returns null.
      if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta(), source);
      return instance;
    }
    /// <summary>
    /// Serializes PersonalInformation: three name/country strings (fields 1–3), the two hand enums
    /// (4–5), height, weight and age (6–8), portraitSpriteId (9), the bodyPartsIds list (10) and a
    /// nested stateNotification message (11). Unknown fields come last.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PersonalInformation obj, ProtoBuf.ProtoWriter dest)
    {
      if((object)obj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation), obj.GetType());
// string Value firstName
      {
        string val = obj.firstName;
        if (val != null)
        {
          switch(val)
          {
            case "": break;
            default:
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
            break;
          }
        }
      }
// string Value lastName
      {
        string val = obj.lastName;
        if (val != null)
        {
          switch(val)
          {
            case "": break;
            default:
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
            break;
          }
        }
      }
// string Value countryCode
      {
        string val = obj.countryCode;
        if (val != null)
        {
          switch(val)
          {
            case "": break;
            default:
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
            break;
          }
        }
      }
// LorriTra.DataModel.PlayerProfile.PersonalInformation+MainHand Value mainHand
      {
        LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand val = obj.mainHand;
        // A zero enum value is not written. Only the values 0 and 1 are accepted; any other number
        // cast to MainHand, such as 2, raises an enum exception instead of writing.
        if (val != (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
          {
            LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand tmp = val;
            if(tmp == (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)0) ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
            else if(tmp == (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)1) ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
            else ProtoBuf.ProtoWriter.ThrowEnumException(dest, (System.Object)val);
          }
        }
      }
// LorriTra.DataModel.PlayerProfile.PersonalInformation+BackHand Value backHand
      {
        LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand val = obj.backHand;
        if (val != (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          {
            LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand tmp = val;
            if(tmp == (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)0) ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
            else if(tmp == (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)1) ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
            else ProtoBuf.ProtoWriter.ThrowEnumException(dest, (System.Object)val);
          }
        }
      }
// int32 Value height
      {
        int val = obj.height;
        // Only exactly 0 is skipped. A negative height is still written as an int32 varint, which
        // takes ten bytes on the wire.
        if (val != (int)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
      }
// int32 Value weight
      {
        int val = obj.weight;
        if (val != (int)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
      }
// int32 Value age
      {
        int val = obj.age;
        if (val != (int)0)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
      }
// string Value portraitSpriteId
      {
        string val = obj.portraitSpriteId;
        if (val != null)
        {
          switch(val)
          {
            case "": break;
            default:
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val, dest);
            break;
          }
        }
      }
// System.Collections.Generic.List<string> Value bodyPartsIds
      if (obj.bodyPartsIds != null)
      {
        // Each list element gets its own field-10 header, in list order. Unlike the scalar string
        // fields, empty strings inside the list are written. A null or empty list produces no
        // bytes.
        System.Collections.Generic.List<string>.Enumerator enumerator = obj.bodyPartsIds.GetEnumerator();
        try { while(enumerator.MoveNext()) { string val = enumerator.Current;
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
          ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
        } }
        finally { ((System.IDisposable)(object)enumerator).Dispose(); }
      }
// LorriTra.DataModel.PlayerPortraitNotification Value stateNotification
      if (obj.stateNotification != null)
      {
        // StartSubItem returns a token that EndSubItem needs to finish the length-prefixed nested
        // message. The two calls must stay paired around the nested Write.
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.stateNotification, dest);
        Write(((LorriTra.DataModel.PlayerPortraitNotification)obj.stateNotification), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
      // Unknown fields are appended after all known fields, matching what Read collected.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads PersonalInformation, merging into instance when one is supplied. Fields missing from
    /// the data keep the instance's current values.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.PersonalInformation Read(LorriTra.DataModel.PlayerProfile.PersonalInformation instance, ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          string val = source.ReadString();
          if (val != null) instance.firstName = val;
        }
        break;
        case 2:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          string val = source.ReadString();
          if (val != null) instance.lastName = val;
        }
        break;
        case 3:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          string val = source.ReadString();
          if (val != null) instance.countryCode = val;
        }
        break;
        case 4:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand val;
          // The varint is mapped back through the same two allowed values used when writing. A
          // number such as 5 raises an enum exception rather than being stored.
          int tmp = source.ReadInt32();
          switch(tmp)
          {
            case 0: val = (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)0; break;
            case 1: val = (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)1; break;
            default:
            source.ThrowEnumException(typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand), tmp);
            // This assignment gives val a definite value on the exception path, since the language
            // cannot see that the preceding call ends the method.
            val = default(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand);
            break;
          }
          instance.mainHand = val;
        }
        break;
        case 5:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand val;
          int tmp = source.ReadInt32();
          switch(tmp)
          {
            case 0: val = (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)0; break;
            case 1: val = (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)1; break;
            default:
            source.ThrowEnumException(typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand), tmp);
            val = default(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand);
            break;
          }
          instance.backHand = val;
        }
        break;
        case 6:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          // Height is stored as read. A zero height is never on the wire from Write, so it only
          // appears here if another writer sent it.
          int val = source.ReadInt32();
          instance.height = (System.Int32)val;
        }
        break;
        case 7:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          int val = source.ReadInt32();
          instance.weight = (System.Int32)val;
        }
        break;
        case 8:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          int val = source.ReadInt32();
          instance.age = (System.Int32)val;
        }
        break;
        case 9:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          string val = source.ReadString();
          if (val != null) instance.portraitSpriteId = val;
        }
        break;
        case 10:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          // Entries are added to the list already held in bodyPartsIds when there is one. An
          // existing list is therefore extended by the incoming strings, not replaced.
          System.Collections.Generic.List<System.String> list = instance.bodyPartsIds;
          if (list == null)
          {
            list = new System.Collections.Generic.List<System.String>();
          }
          // length holds the current field number (10). TryReadFieldHeader consumes the next
          // header only when it carries that same number, so a run of consecutive field-10 entries
          // is read in one pass. An entry that appears later, after other fields, re-enters this
          // case.
          var length = source.FieldNumber;
          do
          {
            System.String val = source.ReadString();
            list.Add(val);
          } while (source.TryReadFieldHeader(length));

        }
        break;
        case 11:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        {
          var val = instance.stateNotification;
          // The sub-item token bounds reading to the nested message's bytes. EndSubItem then
          // returns the reader to the outer message.
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          // The current stateNotification is passed in, so the nested fields are merged into it
          // rather than into a fresh object.
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          // stateNotification is only replaced when the nested Read produced a value.
          if (val != null) instance.stateNotification = val;
        }
        break;
        default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
        source.AppendExtensionData(instance);
        break;
      }
      if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PersonalInformation(), source);
      return instance;
    }
    /// <summary>
    /// Writes a standalone BackHand as field 1 with a varint. For example, value 1 emits the
    /// field-1 varint header and then the byte 1. Any value other than 0 or 1 raises an enum
    /// exception after the header has already been written.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand value, ProtoBuf.ProtoWriter dest)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      switch(value)
      {
        case (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)0: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
        case (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)1: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (System.Object)value); break;
      }

    }
    private static LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand Read(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand value, ProtoBuf.ProtoReader source)
    {
      // The int read into fieldNumber is the enum's stored number. The value parameter is not
      // consulted, so the result depends only on the data.
      int fieldNumber = source.ReadInt32();
      switch(fieldNumber)
      {
        case 0: return (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)0;
        case 1: return (LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand)1;
        default:
        // Out-of-range numbers raise an exception. The default return only satisfies the method's
        // need to return a value.
        source.ThrowEnumException(typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand), fieldNumber);
        return default(LorriTra.DataModel.PlayerProfile.PersonalInformation.BackHand);
      }
    }
    /// <summary>
    /// Same encoding as the BackHand overload: field 1, varint, with only 0 and 1 allowed.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand value, ProtoBuf.ProtoWriter dest)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      switch(value)
      {
        case (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)0: ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
        case (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)1: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (System.Object)value); break;
      }

    }
    private static LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand Read(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand value, ProtoBuf.ProtoReader source)
    {
      // Values 0 and 1 map directly to MainHand. Any other number raises an enum exception.
      int fieldNumber = source.ReadInt32();
      switch(fieldNumber)
      {
        case 0: return (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)0;
        case 1: return (LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand)1;
        default:
        source.ThrowEnumException(typeof(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand), fieldNumber);
        return default(LorriTra.DataModel.PlayerProfile.PersonalInformation.MainHand);
      }
    }
    /// <summary>
    /// Serializes a PlayerEarning. The profile id and the three currency/experience details go in
    /// as nested sub-items (fields 1–4), followed by the collected flag (5) and the event currency
    /// (6). Each null child is omitted.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PlayerEarning obj, ProtoBuf.ProtoWriter dest)
    {
      if((object)obj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning), obj.GetType());
// LorriTra.DataModel.PlayerProfileId Value playerProfileId
      if (obj.playerProfileId != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.playerProfileId, dest);
        Write(((LorriTra.DataModel.PlayerProfileId)obj.playerProfileId), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
// LorriTra.DataModel.PlayerProfile.PlayerEarning+PlayerEarningDetail Value softCurrency
      if (obj.softCurrency != null)
      {
        // softCurrency, hardCurrency and experience share the PlayerEarningDetail Write and differ
        // only in field number (2, 3, 4). Swapping a number here would swap the values on read.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.softCurrency, dest);
        Write(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail)obj.softCurrency), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
// LorriTra.DataModel.PlayerProfile.PlayerEarning+PlayerEarningDetail Value hardCurrency
      if (obj.hardCurrency != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.hardCurrency, dest);
        Write(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail)obj.hardCurrency), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
// LorriTra.DataModel.PlayerProfile.PlayerEarning+PlayerEarningDetail Value experience
      if (obj.experience != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.experience, dest);
        Write(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail)obj.experience), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
// bool Value collected
      {
        bool val = obj.collected;
        // Only true is written. When reading into an existing object whose collected is true, a
        // false source leaves it true, because no field 5 is present to overwrite it.
        if (val) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
      }
// LorriTra.DataModel.PlayerProfile.PlayerEarning+PlayerEventEarningDetail Value eventCurrency
      if (obj.eventCurrency != null)
      {
        // eventCurrency uses a different detail type, PlayerEventEarningDetail, and therefore a
        // different Write overload than fields 2–4.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
        var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.eventCurrency, dest);
        Write(((LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail)obj.eventCurrency), dest);
        ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a PlayerEarning. Each nested field merges into the matching child already on instance,
    /// and the flag is set only when field 5 is present.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.PlayerEarning Read(LorriTra.DataModel.PlayerProfile.PlayerEarning instance, ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          // The existing child is handed to the nested Read, which fills it and returns the object
          // to store.
          var val = instance.playerProfileId;
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          if (val != null) instance.playerProfileId = val;
        }
        break;
        case 2:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          var val = instance.softCurrency;
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          if (val != null) instance.softCurrency = val;
        }
        break;
        case 3:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          var val = instance.hardCurrency;
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          if (val != null) instance.hardCurrency = val;
        }
        break;
        case 4:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          var val = instance.experience;
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          if (val != null) instance.experience = val;
        }
        break;
        case 5:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          // collected is overwritten only when field 5 appears in the data.
          bool val = source.ReadBoolean();
          instance.collected = (System.Boolean)val;
        }
        break;
        case 6:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        {
          var val = instance.eventCurrency;
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          // Merges into the existing eventCurrency through the PlayerEventEarningDetail Read
          // overload.
          val = Read(val, source);
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
          if (val != null) instance.eventCurrency = val;
        }
        break;
        default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
        source.AppendExtensionData(instance);
        break;
      }
      if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning(), source);
      return instance;
    }
    /// <summary>
    /// Serializes a PlayerEarningDetail as a repeated field 1 of nested entry messages, followed by
    /// any unknown fields.
    /// </summary>
    private static void Write(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail obj, ProtoBuf.ProtoWriter dest)
    {
      if((object)obj.GetType() != typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail), obj.GetType());
// System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.PlayerEarning+PlayerEarningDetail+PlayerEarningDetailEntry> Value currency
      if (obj.currency != null)
      {
        // Each entry is written as its own length-prefixed sub-item in list order, so Read
        // rebuilds the entries in the same sequence.
        System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry>.Enumerator enumerator = obj.currency.GetEnumerator();
        try { while(enumerator.MoveNext()) { LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry tmp = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          var tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
          Write(tmp, dest);
          ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        } }
        finally { ((System.IDisposable)(object)enumerator).Dispose(); }
      }
      // Unknown fields gathered by Read are written back here so they are not lost.
      ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a PlayerEarningDetail. Field 1 entries are added to the list already in currency when
    /// there is one. Any other field number goes to extension data.
    /// </summary>
    private static LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail Read(LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail instance, ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail(), source);
        {
          System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry> list = instance.currency;
          if (list == null) {
          list = new System.Collections.Generic.List<LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry>();
        }
        // length holds the current field number (1). The loop keeps reading entries while the next
        // header is also field 1, so consecutive entries are handled in one pass.
        var length = source.FieldNumber;
        do
        {
            // newItem starts as null so nothing is merged into a prior entry. Each entry comes
            // from its own nested Read within a token-bounded sub-item.
            LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail.PlayerEarningDetailEntry newItem = null;
            var tok = ProtoBuf.ProtoReader.StartSubItem(source);
            newItem = Read(newItem, source);
            ProtoBuf.ProtoReader.EndSubItem(tok, source);
            list.Add(newItem);
          } while (source.TryReadFieldHeader(length));

        }
        break;
        default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail(), source);
        source.AppendExtensionData(instance);
        break;
      }
      // With no fields at all, a new empty PlayerEarningDetail is still returned.
      if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEarningDetail(), source);
      return instance;
    }
  }
