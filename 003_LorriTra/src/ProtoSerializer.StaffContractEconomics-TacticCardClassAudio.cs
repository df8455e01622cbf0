/*
 * Converts four data-model classes and three enums to and from the protobuf wire format by hand,
 * using static Write and Read overloads on a partial TypeModel subclass. Each class writer checks
 * the exact runtime type, emits only fields that differ from their default in ascending field
 * order, then appends stored unknown fields. Each class reader loops over field headers, creating
 * its target object lazily and registering it with the reader, storing known fields and keeping
 * unknown ones as extension data. Enums travel as fixed integer codes chosen by switch tables, and
 * codes outside those tables are rejected.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;
using System;

public sealed partial class ProtoSerializer :
  TypeModel
{
  /// <summary>
  /// Emits field 1 (type) and field 2 (factor) of a StaffContractEconomics; a fully default object
  /// produces no bytes beyond its extension data.
  /// </summary>
  private static void Write(LorriTra.DataModel.StaffContractEconomics obj, ProtoBuf.ProtoWriter dest)
  {
    // An instance of any subclass fails this exact-type check and is reported as an unexpected
    // subtype before anything is written.
    if (obj.GetType() != typeof (LorriTra.DataModel.StaffContractEconomics))
      TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.StaffContractEconomics), obj.GetType());
    // Terminate is treated as the default and omitted, so field 1 appears only for Extend, as
    // varint 1; a value outside the two named members still reaches the default branch and is
    // rejected.
    if (obj.type != LorriTra.DataModel.StaffContractEconomicsType.Terminate)
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
      switch (obj.type)
      {
        case LorriTra.DataModel.StaffContractEconomicsType.Terminate:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case LorriTra.DataModel.StaffContractEconomicsType.Extend:
          ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) obj.type);
          break;
      }
    }
    // The cast keeps ordinary floating comparison: 0.0f and -0.0f both count as zero and are
    // skipped, while NaN compares unequal and is written. Example: factor 1.5f gives tag byte 0x15
    // (field 2, wire type 5) followed by four little-endian bytes.
    if ((double) obj.factor != 0.0)
    {
      ProtoWriter.WriteFieldHeader((int) 2, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(obj.factor, dest);
    }
    // Re-emits fields that an earlier Read could not map and stored on the object, placing them
    // after the known fields.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads fields until ReadFieldHeader returns zero at the end of the message; a passed-in obj is
  /// filled in place, otherwise a new instance is created on the first field.
  /// </summary>
  private static LorriTra.DataModel.StaffContractEconomics Read(
    LorriTra.DataModel.StaffContractEconomics obj,
    ProtoBuf.ProtoReader source)
  {
    // Holds the decoded enum between cases; it is set only from a recognised code, and a repeated
    // field 1 simply overwrites obj.type with the last value.
    LorriTra.DataModel.StaffContractEconomicsType contractEconomicsType = default (LorriTra.DataModel.StaffContractEconomicsType);
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // Registers the new instance with the reader as soon as it exists; the same
          // create-and-register step opens every case so that any first field can start the
          // object.
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffContractEconomics()), source);
          // Wire code 0 maps to Terminate and 1 to Extend, mirroring Write; for example varint 1
          // sets obj.type to Extend.
          int i = source.ReadInt32();
          switch (i)
          {
            case 0:
              contractEconomicsType = LorriTra.DataModel.StaffContractEconomicsType.Terminate;
              break;
            case 1:
              contractEconomicsType = LorriTra.DataModel.StaffContractEconomicsType.Extend;
              break;
            default:
              source.ThrowEnumException(typeof (LorriTra.DataModel.StaffContractEconomicsType), i);
              break;
          }
          obj.type = contractEconomicsType;
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffContractEconomics()), source);
          // Reads four bytes as a little-endian single, matching the Fixed32 wire type used by
          // Write.
          float num1 = source.ReadSingle();
          obj.factor = num1;
          continue;
        // Any field number other than 1 or 2 is kept as extension data rather than discarded, so a
        // later Write of the same object emits it again.
        default:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffContractEconomics()), source);
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // Reached with obj still null only when the message held no fields at all; an empty message
    // therefore still yields a fresh instance rather than null.
    if (obj == null)
      ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffContractEconomics()), source);
    return obj;
  }

  /// <summary>
  /// Writes a bare enum value as field 1; unlike the class writer nothing is skipped, so Terminate
  /// is sent explicitly as varint 0.
  /// </summary>
  private static void Write(
    LorriTra.DataModel.StaffContractEconomicsType value,
    ProtoBuf.ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
    switch (value)
    {
      case LorriTra.DataModel.StaffContractEconomicsType.Terminate:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case LorriTra.DataModel.StaffContractEconomicsType.Extend:
        ProtoWriter.WriteInt32(1, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }

  /// <summary>
  /// Decodes one varint at the current position with the same 0/1 table as the class reader; no
  /// field header is read here.
  /// </summary>
  private static LorriTra.DataModel.StaffContractEconomicsType Read(
    LorriTra.DataModel.StaffContractEconomicsType value,
    ProtoBuf.ProtoReader source)
  {
    LorriTra.DataModel.StaffContractEconomicsType contractEconomicsType = default (LorriTra.DataModel.StaffContractEconomicsType);
    int i = source.ReadInt32();
    switch (i)
    {
      case 0:
        contractEconomicsType = LorriTra.DataModel.StaffContractEconomicsType.Terminate;
        break;
      case 1:
        contractEconomicsType = LorriTra.DataModel.StaffContractEconomicsType.Extend;
        break;
      default:
        source.ThrowEnumException(typeof (LorriTra.DataModel.StaffContractEconomicsType), i);
        break;
    }
    return contractEconomicsType;
  }

  /// <summary>
  /// Emits the ten StaffInstance fields in numeric order; null or empty strings, zero numbers,
  /// false flags and the two enum defaults named below are left out.
  /// </summary>
  private static void Write(LorriTra.DataModel.StaffInstance obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LorriTra.DataModel.StaffInstance))
      TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.StaffInstance), obj.GetType());
    // Null and "" are treated alike and both omitted, so a reader cannot tell them apart and Read
    // leaves the field untouched in either case.
    if (obj.staffInstanceId != null && !(obj.staffInstanceId == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.String, dest);
      ProtoWriter.WriteString(obj.staffInstanceId, dest);
    }
    if (obj.staffClassId != null && !(obj.staffClassId == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 2, WireType.String, dest);
      ProtoWriter.WriteString(obj.staffClassId, dest);
    }
    // Unavailable is omitted as the default even though its wire code is 1, not 0; the other
    // states go out as 2, 4 and 8, so Hired becomes varint 8.
    if (obj.status != LorriTra.DataModel.StaffInstance.Status.Unavailable)
    {
      ProtoWriter.WriteFieldHeader((int) 3, WireType.Variant, dest);
      switch (obj.status)
      {
        case LorriTra.DataModel.StaffInstance.Status.Unavailable:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case LorriTra.DataModel.StaffInstance.Status.OffDuty:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case LorriTra.DataModel.StaffInstance.Status.HiringInProcess:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case LorriTra.DataModel.StaffInstance.Status.Hired:
          ProtoWriter.WriteInt32(8, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) obj.status);
          break;
      }
    }
    // TENNIS_COACH, wire code 1, is the value left out, while NONE is written explicitly as 0; an
    // absent field 4 leaves category untouched on read, whereas a present 0 sets NONE.
    if (obj.category != LorriTra.DataModel.StaffCategory.TENNIS_COACH)
    {
      ProtoWriter.WriteFieldHeader((int) 4, WireType.Variant, dest);
      switch (obj.category)
      {
        case LorriTra.DataModel.StaffCategory.TENNIS_COACH:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case LorriTra.DataModel.StaffCategory.FITNESS_TRAINER:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case LorriTra.DataModel.StaffCategory.MASSEUR:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case LorriTra.DataModel.StaffCategory.PSYCHOLOGIST:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case LorriTra.DataModel.StaffCategory.DOCTOR:
          ProtoWriter.WriteInt32(16, dest);
          break;
        case LorriTra.DataModel.StaffCategory.NONE:
          ProtoWriter.WriteInt32(0, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) obj.category);
          break;
      }
    }
    // The timestamp is a signed 64-bit varint; any nonzero value is written, and a negative one
    // takes ten bytes.
    if (obj.hiringStartTimestamp != 0L)
    {
      ProtoWriter.WriteFieldHeader((int) 5, WireType.Variant, dest);
      ProtoWriter.WriteInt64(obj.hiringStartTimestamp, dest);
    }
    // A negative int32 is sign-extended to 64 bits by varint encoding, so for example -1 costs ten
    // bytes rather than one.
    if (obj.simulatedWeekLeft != 0)
    {
      ProtoWriter.WriteFieldHeader((int) 6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.simulatedWeekLeft, dest);
    }
    // Written as a plain int with no mapping through NotificationStatus; any nonzero value goes
    // out unchanged.
    if (obj.notificationSeenInt != 0)
    {
      ProtoWriter.WriteFieldHeader((int) 7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.notificationSeenInt, dest);
    }
    // Booleans are written only when true, as varint 1; false is implied by absence.
    if (obj.justUnlocked)
    {
      ProtoWriter.WriteFieldHeader((int) 8, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(obj.justUnlocked, dest);
    }
    if (obj.justUnlockedPopup)
    {
      ProtoWriter.WriteFieldHeader((int) 9, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(obj.justUnlockedPopup, dest);
    }
    if (obj.secondsToReduceStaffNegociation != 0)
    {
      ProtoWriter.WriteFieldHeader((int) 10, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.secondsToReduceStaffNegociation, dest);
    }
    // As in the other writers, unknown fields collected by Read go out last.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Same lazy-create loop as the contract reader, with one case per field number 1 to 10 and a
  /// default that keeps unknown fields.
  /// </summary>
  private static LorriTra.DataModel.StaffInstance Read(
    LorriTra.DataModel.StaffInstance obj,
    ProtoBuf.ProtoReader source)
  {
    // These locals carry the last decoded enum values; each case sets them only from a recognised
    // code before storing the result on obj.
    LorriTra.DataModel.StaffInstance.Status status = default (LorriTra.DataModel.StaffInstance.Status);
    LorriTra.DataModel.StaffCategory category = default (LorriTra.DataModel.StaffCategory);
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          string str1 = source.ReadString();
          // Assigns only a non-null result, leaving the existing staffInstanceId in place
          // otherwise; field 2 below follows the same rule.
          if (str1 != null)
          {
            obj.staffInstanceId = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          string str2 = source.ReadString();
          if (str2 != null)
          {
            obj.staffClassId = str2;
            continue;
          }
          continue;
        case 3:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          // Accepts only the codes 1, 2, 4 and 8 that Write produces; for example varint 4 yields
          // HiringInProcess, while 0 or 3 is rejected.
          int i1 = source.ReadInt32();
          switch (i1)
          {
            case 1:
              status = LorriTra.DataModel.StaffInstance.Status.Unavailable;
              break;
            case 2:
              status = LorriTra.DataModel.StaffInstance.Status.OffDuty;
              break;
            case 4:
              status = LorriTra.DataModel.StaffInstance.Status.HiringInProcess;
              break;
            case 8:
              status = LorriTra.DataModel.StaffInstance.Status.Hired;
              break;
            default:
              source.ThrowEnumException(typeof (LorriTra.DataModel.StaffInstance.Status), i1);
              break;
          }
          obj.status = status;
          continue;
        case 4:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          // Accepts 1, 2, 4, 8, 16 and 0 (NONE). Any other value is rejected.
          int i2 = source.ReadInt32();
          switch (i2)
          {
            case 1:
              category = LorriTra.DataModel.StaffCategory.TENNIS_COACH;
              break;
            case 2:
              category = LorriTra.DataModel.StaffCategory.FITNESS_TRAINER;
              break;
            case 4:
              category = LorriTra.DataModel.StaffCategory.MASSEUR;
              break;
            case 8:
              category = LorriTra.DataModel.StaffCategory.PSYCHOLOGIST;
              break;
            case 16:
              category = LorriTra.DataModel.StaffCategory.DOCTOR;
              break;
            case 0:
              category = LorriTra.DataModel.StaffCategory.NONE;
              break;
            default:
              source.ThrowEnumException(typeof (LorriTra.DataModel.StaffCategory), i2);
              break;
          }
          obj.category = category;
          continue;
        case 5:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          // Read as signed 64-bit to match WriteInt64 in the writer.
          long num1 = source.ReadInt64();
          obj.hiringStartTimestamp = num1;
          continue;
        case 6:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          int num2 = source.ReadInt32();
          obj.simulatedWeekLeft = num2;
          continue;
        case 7:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          int num3 = source.ReadInt32();
          obj.notificationSeenInt = num3;
          continue;
        case 8:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          bool flag1 = source.ReadBoolean();
          obj.justUnlocked = flag1;
          continue;
        case 9:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          bool flag2 = source.ReadBoolean();
          obj.justUnlockedPopup = flag2;
          continue;
        case 10:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          int num4 = source.ReadInt32();
          obj.secondsToReduceStaffNegociation = num4;
          continue;
        // Any field number outside 1 to 10 is stored as extension data so it survives a later
        // Write.
        default:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    // An empty message yields a new default StaffInstance instead of null.
    if (obj == null)
      ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StaffInstance()), source);
    return obj;
  }

  /// <summary>
  /// A bare NotificationStatus is written as field 1 with None 0, CloseToEnd 1 and Ended 2; no
  /// value is skipped, so None is sent explicitly.
  /// </summary>
  private static void Write(
    LorriTra.DataModel.StaffInstance.NotificationStatus value,
    ProtoBuf.ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
    switch (value)
    {
      case LorriTra.DataModel.StaffInstance.NotificationStatus.None:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case LorriTra.DataModel.StaffInstance.NotificationStatus.CloseToEnd:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case LorriTra.DataModel.StaffInstance.NotificationStatus.Ended:
        ProtoWriter.WriteInt32(2, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }

  /// <summary>
  /// Maps one varint back through the same 0/1/2 table; for example 2 yields Ended, and 3 is
  /// rejected.
  /// </summary>
  private static LorriTra.DataModel.StaffInstance.NotificationStatus Read(
    LorriTra.DataModel.StaffInstance.NotificationStatus value,
    ProtoBuf.ProtoReader source)
  {
    LorriTra.DataModel.StaffInstance.NotificationStatus notificationStatus = default (LorriTra.DataModel.StaffInstance.NotificationStatus);
    int i = source.ReadInt32();
    switch (i)
    {
      case 0:
        notificationStatus = LorriTra.DataModel.StaffInstance.NotificationStatus.None;
        break;
      case 1:
        notificationStatus = LorriTra.DataModel.StaffInstance.NotificationStatus.CloseToEnd;
        break;
      case 2:
        notificationStatus = LorriTra.DataModel.StaffInstance.NotificationStatus.Ended;
        break;
      default:
        source.ThrowEnumException(typeof (LorriTra.DataModel.StaffInstance.NotificationStatus), i);
        break;
    }
    return notificationStatus;
  }

  /// <summary>
  /// Uses the same 1/2/4/8 table as the status field of StaffInstance but always writes, so
  /// Unavailable appears as varint 1.
  /// </summary>
  private static void Write(
    LorriTra.DataModel.StaffInstance.Status value,
    ProtoBuf.ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
    switch (value)
    {
      case LorriTra.DataModel.StaffInstance.Status.Unavailable:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case LorriTra.DataModel.StaffInstance.Status.OffDuty:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case LorriTra.DataModel.StaffInstance.Status.HiringInProcess:
        ProtoWriter.WriteInt32(4, dest);
        break;
      case LorriTra.DataModel.StaffInstance.Status.Hired:
        ProtoWriter.WriteInt32(8, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) value);
        break;
    }
  }

  /// <summary>
  /// Reverse of the table above; code 0 is not in it and is rejected, so a zero varint never
  /// produces a Status.
  /// </summary>
  private static LorriTra.DataModel.StaffInstance.Status Read(
    LorriTra.DataModel.StaffInstance.Status value,
    ProtoBuf.ProtoReader source)
  {
    LorriTra.DataModel.StaffInstance.Status status = default (LorriTra.DataModel.StaffInstance.Status);
    int i = source.ReadInt32();
    switch (i)
    {
      case 1:
        status = LorriTra.DataModel.StaffInstance.Status.Unavailable;
        break;
      case 2:
        status = LorriTra.DataModel.StaffInstance.Status.OffDuty;
        break;
      case 4:
        status = LorriTra.DataModel.StaffInstance.Status.HiringInProcess;
        break;
      case 8:
        status = LorriTra.DataModel.StaffInstance.Status.Hired;
        break;
      default:
        source.ThrowEnumException(typeof (LorriTra.DataModel.StaffInstance.Status), i);
        break;
    }
    return status;
  }

  /// <summary>
  /// Two int fields, each skipped when zero; for example numStars 3 with buttonToDisplay 0 produces
  /// just the bytes 0x08 0x03 plus any extension data.
  /// </summary>
  private static void Write(LorriTra.DataModel.StarRatingMatch obj, ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LorriTra.DataModel.StarRatingMatch))
      TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.StarRatingMatch), obj.GetType());
    if (obj.numStars != 0)
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.numStars, dest);
    }
    if (obj.buttonToDisplay != 0)
    {
      ProtoWriter.WriteFieldHeader((int) 2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj.buttonToDisplay, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }

  /// <summary>
  /// Reads field 1 into numStars and field 2 into buttonToDisplay; any other field number becomes
  /// extension data.
  /// </summary>
  private static LorriTra.DataModel.StarRatingMatch Read(
    LorriTra.DataModel.StarRatingMatch obj,
    ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StarRatingMatch()), source);
          int num1 = source.ReadInt32();
          obj.numStars = num1;
          continue;
        case 2:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StarRatingMatch()), source);
          int num2 = source.ReadInt32();
          obj.buttonToDisplay = num2;
          continue;
        default:
          if (obj == null)
            ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StarRatingMatch()), source);
          source.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj == null)
      ProtoReader.NoteObject((object) (obj = new LorriTra.DataModel.StarRatingMatch()), source);
    return obj;
  }

  /// <summary>
  /// Writes up to eighteen string fields numbered 1 to 18 in order, each omitted when null or
  /// empty, then any extension data.
  /// </summary>
  private static void Write(
    LorriTra.DataModel.TacticCardClassAudio obj,
    ProtoBuf.ProtoWriter dest)
  {
    if (obj.GetType() != typeof (LorriTra.DataModel.TacticCardClassAudio))
      TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.TacticCardClassAudio), obj.GetType());
    // Every string in this method follows the same rule: null or "" means absent, so a reader sees
    // no difference between the two.
    if (obj.matchTacticCardClassId != null && !(obj.matchTacticCardClassId == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 1, WireType.String, dest);
      ProtoWriter.WriteString(obj.matchTacticCardClassId, dest);
    }
    if (obj.matchTacticCardId != null && !(obj.matchTacticCardId == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 2, WireType.String, dest);
      ProtoWriter.WriteString(obj.matchTacticCardId, dest);
    }
    // Fields 3 to 8 hold the indoor then outdoor variants for favourable, unfavourable and normal
    // context, in that order.
    if (obj.favourableContextAudioIndoor != null && !(obj.favourableContextAudioIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 3, WireType.String, dest);
      ProtoWriter.WriteString(obj.favourableContextAudioIndoor, dest);
    }
    if (obj.unfavourableContextAudioIndoor != null && !(obj.unfavourableContextAudioIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 4, WireType.String, dest);
      ProtoWriter.WriteString(obj.unfavourableContextAudioIndoor, dest);
    }
    if (obj.normalContextAudioIndoor != null && !(obj.normalContextAudioIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 5, WireType.String, dest);
      ProtoWriter.WriteString(obj.normalContextAudioIndoor, dest);
    }
    if (obj.favourableContextAudioOutdoor != null && !(obj.favourableContextAudioOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 6, WireType.String, dest);
      ProtoWriter.WriteString(obj.favourableContextAudioOutdoor, dest);
    }
    if (obj.unfavourableContextAudioOutdoor != null && !(obj.unfavourableContextAudioOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 7, WireType.String, dest);
      ProtoWriter.WriteString(obj.unfavourableContextAudioOutdoor, dest);
    }
    if (obj.normalContextAudioOutdoor != null && !(obj.normalContextAudioOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 8, WireType.String, dest);
      ProtoWriter.WriteString(obj.normalContextAudioOutdoor, dest);
    }
    if (obj.dismissAudio != null && !(obj.dismissAudio == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 9, WireType.String, dest);
      ProtoWriter.WriteString(obj.dismissAudio, dest);
    }
    // Fields 10 to 12 follow the dismiss audio of field 9.
    if (obj.displayDetailsAudioID != null && !(obj.displayDetailsAudioID == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 10, WireType.String, dest);
      ProtoWriter.WriteString(obj.displayDetailsAudioID, dest);
    }
    if (obj.unlockedDetailsAudioID != null && !(obj.unlockedDetailsAudioID == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 11, WireType.String, dest);
      ProtoWriter.WriteString(obj.unlockedDetailsAudioID, dest);
    }
    if (obj.lootAudioID != null && !(obj.lootAudioID == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 12, WireType.String, dest);
      ProtoWriter.WriteString(obj.lootAudioID, dest);
    }
    // Fields 13 to 18 repeat the indoor-then-outdoor favourable, unfavourable and normal pattern
    // of fields 3 to 8 for the hitting-partner variants.
    if (obj.favourableContextAudioHittingPartnersIndoor != null && !(obj.favourableContextAudioHittingPartnersIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 13, WireType.String, dest);
      ProtoWriter.WriteString(obj.favourableContextAudioHittingPartnersIndoor, dest);
    }
    if (obj.unfavourableContextAudioHittingPartnersIndoor != null && !(obj.unfavourableContextAudioHittingPartnersIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 14, WireType.String, dest);
      ProtoWriter.WriteString(obj.unfavourableContextAudioHittingPartnersIndoor, dest);
    }
    if (obj.normalContextAudioHittingPartnersIndoor != null && !(obj.normalContextAudioHittingPartnersIndoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 15, WireType.String, dest);
      ProtoWriter.WriteString(obj.normalContextAudioHittingPartnersIndoor, dest);
    }
    if (obj.favourableContextAudioHittingPartnersOutdoor != null && !(obj.favourableContextAudioHittingPartnersOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 16, WireType.String, dest);
      ProtoWriter.WriteString(obj.favourableContextAudioHittingPartnersOutdoor, dest);
    }
    if (obj.unfavourableContextAudioHittingPartnersOutdoor != null && !(obj.unfavourableContextAudioHittingPartnersOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 17, WireType.String, dest);
      ProtoWriter.WriteString(obj.unfavourableContextAudioHittingPartnersOutdoor, dest);
    }
    if (obj.normalContextAudioHittingPartnersOutdoor != null && !(obj.normalContextAudioHittingPartnersOutdoor == ""))
    {
      ProtoWriter.WriteFieldHeader((int) 18, WireType.String, dest);
      ProtoWriter.WriteString(obj.normalContextAudioHittingPartnersOutdoor, dest);
    }
    // Unknown fields are appended after field 18.
    ProtoWriter.AppendExtensionData((IExtensible) obj, dest);
  }
}
