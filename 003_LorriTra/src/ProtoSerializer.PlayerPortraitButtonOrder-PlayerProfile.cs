/*
 * Converts several game data-model types to and from the protobuf wire format through static Read
 * and Write overloads on a partial protobuf-net TypeModel. Each Read loops over field headers
 * until the reader reports no more fields. It creates the target object the first time it needs
 * one and stores any unrecognised field in that object's extension data. Each Write emits only the
 * fields that differ from their default value and then replays that extension data, so unknown
 * fields survive a read followed by a write. PlayerProfile's Write passes each nested part to the
 * matching Write overload and wraps it as a length-delimited sub-item.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoSerializer: ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills obj from the current message, or fills a new instance when obj is null. Field 1 becomes
  /// playerPortraitColorButton, field 2 becomes playerPortraitColorButtonOrder, and any other field
  /// number goes to extension data. If a field repeats, the later value wins because each pass
  /// assigns the property again.
  /// </summary>
  private static global::LorriTra.DataModel.PlayerPortraitButtonOrder Read(global::LorriTra.DataModel.PlayerPortraitButtonOrder obj, ProtoBuf.ProtoReader reader) {
    // Holds the decoded enum between the switch and the assignment. Its default is never stored
    // from an unmatched number, because that case throws inside the switch before the assignment
    // is reached.
    global::LorriTra.DataModel.ColorPortrait color = default(global::LorriTra.DataModel.ColorPortrait);
    int field;
    // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. Each
    // branch must consume its field's value, by ReadInt32 or AppendExtensionData, before the next
    // header is read; otherwise the reader would lose its place in the stream.
    while ((field = reader.ReadFieldHeader()) > 0) {
      int value;
      if (field == 1) {
        // The object is created lazily, only once a field arrives, so an instance passed in by the
        // caller is filled in place rather than replaced. NoteObject registers the freshly created
        // instance with the reader, as protobuf-net expects for objects it builds during a read.
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitButtonOrder created = new global::LorriTra.DataModel.PlayerPortraitButtonOrder();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // The varint is read as a signed 32-bit number and compared against each ColorPortrait
        // member. For example, a value equal to (int)ColorPortrait.REDHAIR selects REDHAIR, while
        // a number that matches no member throws instead of storing an undefined enum value.
        value = reader.ReadInt32();
        switch (value) {
          case (int)global::LorriTra.DataModel.ColorPortrait.NOCOLOR:
            color = global::LorriTra.DataModel.ColorPortrait.NOCOLOR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.YELLOWSKIN:
            color = global::LorriTra.DataModel.ColorPortrait.YELLOWSKIN;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.WHITESKIN:
            color = global::LorriTra.DataModel.ColorPortrait.WHITESKIN;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.REDSKIN:
            color = global::LorriTra.DataModel.ColorPortrait.REDSKIN;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BROWNSKIN:
            color = global::LorriTra.DataModel.ColorPortrait.BROWNSKIN;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLACKSKIN:
            color = global::LorriTra.DataModel.ColorPortrait.BLACKSKIN;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR:
            color = global::LorriTra.DataModel.ColorPortrait.BLONDLIGHTHAIR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLONDHAIR:
            color = global::LorriTra.DataModel.ColorPortrait.BLONDHAIR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.REDHAIR:
            color = global::LorriTra.DataModel.ColorPortrait.REDHAIR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BROWNHAIR:
            color = global::LorriTra.DataModel.ColorPortrait.BROWNHAIR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLACKHAIR:
            color = global::LorriTra.DataModel.ColorPortrait.BLACKHAIR;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLUEEYES:
            color = global::LorriTra.DataModel.ColorPortrait.BLUEEYES;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.GREENEYES:
            color = global::LorriTra.DataModel.ColorPortrait.GREENEYES;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BROWNEYES:
            color = global::LorriTra.DataModel.ColorPortrait.BROWNEYES;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLACKEYES:
            color = global::LorriTra.DataModel.ColorPortrait.BLACKEYES;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY:
            color = global::LorriTra.DataModel.ColorPortrait.YELLOWACCESSORY;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.GREENACCESSORY:
            color = global::LorriTra.DataModel.ColorPortrait.GREENACCESSORY;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.BLUEACCESSORY:
            color = global::LorriTra.DataModel.ColorPortrait.BLUEACCESSORY;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY:
            color = global::LorriTra.DataModel.ColorPortrait.ORANGEACCESSORY;
          break;
          case (int)global::LorriTra.DataModel.ColorPortrait.REDACCESSORY:
            color = global::LorriTra.DataModel.ColorPortrait.REDACCESSORY;
          break;
          // Unknown numbers are rejected here. A member added to ColorPortrait therefore needs a
          // matching case, or data written with that member cannot be read back by this method.
          default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.ColorPortrait), value); break;
        }

        // The property is set only when field 1 is present; if the field is absent, the property
        // keeps whatever value obj already had.
        obj.playerPortraitColorButton = color;
      } else if (field == 2) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitButtonOrder created = new global::LorriTra.DataModel.PlayerPortraitButtonOrder();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        // The integer is stored as read, with no range check, so zero and negative values are
        // accepted.
        obj.playerPortraitColorButtonOrder = value;
      } else {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitButtonOrder created = new global::LorriTra.DataModel.PlayerPortraitButtonOrder();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Field numbers other than 1 and 2 are copied into the object's extension store. The cast
        // requires PlayerPortraitButtonOrder to implement IExtensible, and throws at run time if
        // it does not.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    // An empty message produces no fields and so never triggers the lazy creation inside the loop.
    // This final check ensures the method never returns null: an empty payload with a null obj
    // still yields a default instance.
    if (obj == null) {
      global::LorriTra.DataModel.PlayerPortraitButtonOrder created = new global::LorriTra.DataModel.PlayerPortraitButtonOrder();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }
  /// <summary>
  /// Writes the five integer properties as fields 1 to 5 in ascending order, then appends any
  /// extension fields the object carries.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.PlayerPortraitNotification obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted, and an instance of a derived class throws. This method
    // writes only this type's own fields and has no way to record a subtype.
    if (obj.GetType() != typeof(global::LorriTra.DataModel.PlayerPortraitNotification)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.PlayerPortraitNotification), obj.GetType());
    int hasBeenSaved = obj.portraitHasBeenSaved;

    // Zero is treated as the default and left out, so on reading, an absent field leaves the
    // property at its initial value. Negative values are still written; under protobuf varint
    // encoding, a negative int32 takes ten bytes.
    if (hasBeenSaved != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(hasBeenSaved, writer);
    }
    // The same omit-when-zero rule applies. For example, lastYear 0 writes nothing, while lastYear
    // 3 writes header byte 0x10 (field 2 shifted left three bits, wire type 0) followed by 0x03.
    int lastYear = obj.lastYearCustomizationScreenDisplayed;

    if (lastYear != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(lastYear, writer);
    }
    int lastWeek = obj.lastWeekCustomizationScreenDisplayed;

    if (lastWeek != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(lastWeek, writer);
    }
    // triggerEveryXSeason and triggerEveryXWeeks are both plain integers. Nothing here checks that
    // they are positive, and only zero is left out.
    int everyXSeason = obj.triggerEveryXSeason;

    if (everyXSeason != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(everyXSeason, writer);
    }
    int everyXWeeks = obj.triggerEveryXWeeks;

    if (everyXWeeks != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(everyXWeeks, writer);
    }
    // Replays the fields that Read captured with AppendExtensionData. They are written after the
    // known fields, so data this code does not understand is preserved unchanged.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
  }
  /// <summary>
  /// Reverses the Write above: fields 1 to 5 map back to the same five properties, and a field
  /// number from 6 upward goes to extension data. Fields missing from the stream leave their
  /// properties untouched on obj.
  /// </summary>
  private static global::LorriTra.DataModel.PlayerPortraitNotification Read(global::LorriTra.DataModel.PlayerPortraitNotification obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      int value;
      if (field == 1) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Read as int32 to match the WriteInt32 on the write side. The order of fields in the
        // stream does not matter, because each branch is chosen by its field number.
        value = reader.ReadInt32();
        obj.portraitHasBeenSaved = value;
      } else if (field == 2) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.lastYearCustomizationScreenDisplayed = value;
      } else if (field == 3) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.lastWeekCustomizationScreenDisplayed = value;
      } else if (field == 4) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        // Field 4 feeds triggerEveryXSeason, the same field number Write uses for that property.
        // The two methods must keep each property on the same field number in both places.
        obj.triggerEveryXSeason = value;
      } else if (field == 5) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.triggerEveryXWeeks = value;
      } else {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Unknown field numbers are kept in the object's extension store, which requires
        // PlayerPortraitNotification to implement IExtensible.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    // Guarantees a non-null result when the stream held no fields at all.
    if (obj == null) {
      global::LorriTra.DataModel.PlayerPortraitNotification created = new global::LorriTra.DataModel.PlayerPortraitNotification();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }
  /// <summary>
  /// Writes the slot enum as field 1 and five integers as fields 2 to 6, leaving each out when it
  /// holds its default value, then appends extension data.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.PlayerPortraitSlotInfos obj, ProtoBuf.ProtoWriter writer) {
    // Rejects subclasses in the same way as the other Write overloads, because only this exact
    // type's fields are written.
    if (obj.GetType() != typeof(global::LorriTra.DataModel.PlayerPortraitSlotInfos)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.PlayerPortraitSlotInfos), obj.GetType());
    global::LorriTra.DataModel.SlotPortrait slot = obj.playerPortraitSlot;

    // NOSLOT is the default and is left out. On reading, an absent field 1 leaves
    // playerPortraitSlot at its initial value.
    if (slot != global::LorriTra.DataModel.SlotPortrait.NOSLOT) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 1, ProtoBuf.WireType.Variant, writer);
      // Each member is written as a hard-coded number, from FACE as 1 up to HEADPHONES as 22,
      // while Read matches incoming numbers against the enum's own values. The two sides agree
      // only while the enum's numeric values equal these literals, so renumbering the enum means
      // updating both.
      switch (slot) {
        case global::LorriTra.DataModel.SlotPortrait.NOSLOT:
          ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.FACE:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.EYES:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.NOSE:
          ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.MOUTH:
          ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.FACIAL_HAIR:
          ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.HAIR_BACK:
          ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.HAIR_FRONT:
          ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.MORPHOLOGY:
          ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.EARS:
          ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.JAW:
          ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.JERSEY:
          ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.HEADBAND:
          ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.SUNGLASSES:
          ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.NECKLACE:
          ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.FACIAL_TATOO:
          ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.NECK_TATOO:
          ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.EYEBROWS:
          ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.TENNIS_CAP:
          ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.EARRINGS:
          ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.MASK:
          ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES:
          ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
        case global::LorriTra.DataModel.SlotPortrait.HEADPHONES:
          ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
        // Any value outside the listed members, such as an integer cast to SlotPortrait, throws
        // here after the field header has already been written.
        default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, slot); break;
      }
    }
    // The remaining integers follow the omit-when-zero rule. For example, a buttonOrder of 4 is
    // written as header byte 0x30 (field 6 shifted left three bits) followed by 0x04.
    int priority = obj.priority;

    if (priority != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(priority, writer);
    }
    // dependanceShape, dependanceColor and needEmpty are written as plain int32 values. needEmpty
    // is not treated as a boolean here, so any non-zero number round-trips as that number.
    int dependanceShape = obj.dependanceShape;

    if (dependanceShape != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(dependanceShape, writer);
    }
    int dependanceColor = obj.dependanceColor;

    if (dependanceColor != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(dependanceColor, writer);
    }
    int needEmpty = obj.needEmpty;

    if (needEmpty != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(needEmpty, writer);
    }
    int buttonOrder = obj.buttonOrder;

    if (buttonOrder != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(buttonOrder, writer);
    }
    // Appends the stored unknown fields after the six known ones.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
  }
  /// <summary>
  /// Reverses the Write above: field 1 is decoded to a SlotPortrait, fields 2 to 6 fill the integer
  /// properties, and any other field goes to extension data.
  /// </summary>
  private static global::LorriTra.DataModel.PlayerPortraitSlotInfos Read(global::LorriTra.DataModel.PlayerPortraitSlotInfos obj, ProtoBuf.ProtoReader reader) {
    // Staging variable for the decoded slot; an unmatched number throws before it is assigned to
    // the object.
    global::LorriTra.DataModel.SlotPortrait slot = default(global::LorriTra.DataModel.SlotPortrait);
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      int value;
      if (field == 1) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // The number is checked against each SlotPortrait member. For example, a stored 13 selects
        // whichever member has numeric value 13, which is the number the writer emits for
        // SUNGLASSES.
        value = reader.ReadInt32();
        switch (value) {
          case (int)global::LorriTra.DataModel.SlotPortrait.NOSLOT:
            slot = global::LorriTra.DataModel.SlotPortrait.NOSLOT;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.FACE:
            slot = global::LorriTra.DataModel.SlotPortrait.FACE;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.EYES:
            slot = global::LorriTra.DataModel.SlotPortrait.EYES;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.NOSE:
            slot = global::LorriTra.DataModel.SlotPortrait.NOSE;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.MOUTH:
            slot = global::LorriTra.DataModel.SlotPortrait.MOUTH;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.FACIAL_HAIR:
            slot = global::LorriTra.DataModel.SlotPortrait.FACIAL_HAIR;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.HAIR_BACK:
            slot = global::LorriTra.DataModel.SlotPortrait.HAIR_BACK;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.HAIR_FRONT:
            slot = global::LorriTra.DataModel.SlotPortrait.HAIR_FRONT;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.MORPHOLOGY:
            slot = global::LorriTra.DataModel.SlotPortrait.MORPHOLOGY;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.EARS:
            slot = global::LorriTra.DataModel.SlotPortrait.EARS;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.JAW:
            slot = global::LorriTra.DataModel.SlotPortrait.JAW;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.JERSEY:
            slot = global::LorriTra.DataModel.SlotPortrait.JERSEY;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.HEADBAND:
            slot = global::LorriTra.DataModel.SlotPortrait.HEADBAND;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.SUNGLASSES:
            slot = global::LorriTra.DataModel.SlotPortrait.SUNGLASSES;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.NECKLACE:
            slot = global::LorriTra.DataModel.SlotPortrait.NECKLACE;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.FACIAL_TATOO:
            slot = global::LorriTra.DataModel.SlotPortrait.FACIAL_TATOO;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.NECK_TATOO:
            slot = global::LorriTra.DataModel.SlotPortrait.NECK_TATOO;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.EYEBROWS:
            slot = global::LorriTra.DataModel.SlotPortrait.EYEBROWS;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.TENNIS_CAP:
            slot = global::LorriTra.DataModel.SlotPortrait.TENNIS_CAP;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.EARRINGS:
            slot = global::LorriTra.DataModel.SlotPortrait.EARRINGS;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.MASK:
            slot = global::LorriTra.DataModel.SlotPortrait.MASK;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES:
            slot = global::LorriTra.DataModel.SlotPortrait.EAR_ACCESSORIES;
          break;
          case (int)global::LorriTra.DataModel.SlotPortrait.HEADPHONES:
            slot = global::LorriTra.DataModel.SlotPortrait.HEADPHONES;
          break;
          // A number that matches no SlotPortrait member throws, so data written with a newer
          // member cannot be read until a matching case is added.
          default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.SlotPortrait), value); break;
        }

        // Assigned only when field 1 is present, so playerPortraitSlot keeps its initial value
        // when the writer left NOSLOT out.
        obj.playerPortraitSlot = slot;
      } else if (field == 2) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.priority = value;
      } else if (field == 3) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.dependanceShape = value;
      } else if (field == 4) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.dependanceColor = value;
      } else if (field == 5) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        obj.needEmpty = value;
      } else if (field == 6) {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        value = reader.ReadInt32();
        // Like the other integers, buttonOrder is copied with no range check.
        obj.buttonOrder = value;
      } else {
        if (obj == null) {
          global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
          global::ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Field numbers from 7 upward go to the object's extension store, which requires
        // PlayerPortraitSlotInfos to implement IExtensible.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    // Makes sure a message with no fields still returns an instance rather than null.
    if (obj == null) {
      global::LorriTra.DataModel.PlayerPortraitSlotInfos created = new global::LorriTra.DataModel.PlayerPortraitSlotInfos();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }
  /// <summary>
  /// Writes the seven nested parts as length-delimited fields 1 to 7, then scalar fields 20 to 29;
  /// field numbers 8 to 19 are not written here. Each nested Write call resolves to an overload by
  /// the static type of its argument, so each part is handled by its own serializer in this partial
  /// class.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.PlayerProfile obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(global::LorriTra.DataModel.PlayerProfile)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.PlayerProfile), obj.GetType());
    // One token variable is reused for every part. Each StartSubItem must be closed by its
    // EndSubItem before the next field header, because the token links the end of the nested data
    // back to its start so the writer can set its length.
    ProtoBuf.SubItemToken token;
    global::LorriTra.DataModel.PlayerProfileId id = obj.id;

    // A null part is skipped entirely, and its header is written only when there is content to
    // wrap.
    if (id != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 1, ProtoBuf.WireType.String, writer);
      // StartSubItem opens the length-delimited frame, the nested Write fills it, and EndSubItem
      // closes it. These three calls must stay together and in this order.
      token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
      Write(id, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::LorriTra.DataModel.PlayerProfile.PersonalInformation personal = obj.personal;

    if (personal != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 2, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(personal, writer);
      Write(personal, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::LorriTra.DataModel.PlayerProfile.CurrencyState currency = obj.currency;

    if (currency != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 3, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(currency, writer);
      Write(currency, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::LorriTra.DataModel.PlayerProfile.GameplayState gameplay = obj.gameplay;

    if (gameplay != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 4, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(gameplay, writer);
      Write(gameplay, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Skills and OperationStatus are top-level data-model types rather than types nested in
    // PlayerProfile, but they are written in exactly the same way.
    global::LorriTra.DataModel.Skills skills = obj.skills;

    if (skills != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 5, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(skills, writer);
      Write(skills, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::LorriTra.DataModel.OperationStatus operation = obj.operation;

    if (operation != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 6, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(operation, writer);
      Write(operation, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    global::LorriTra.DataModel.PlayerProfile.Inventory inventory = obj.inventory;

    if (inventory != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 7, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(inventory, writer);
      Write(inventory, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    string playStyle = obj.playStyle;

    // A string is written only when it is neither null nor empty. Both cases are left out, so
    // neither one can be told apart on reading.
    if (playStyle != null) {
      if (playStyle != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader( 20, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(playStyle, writer);
      }
    }
    int potential = obj.potential;

    // Integer fields 21 to 24 and 26 are left out when zero. For example, a retirementAge of 0 is
    // not written, while 35 writes header byte 0xC0 0x01 for field 24 and then 0x23.
    if (potential != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 21, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(potential, writer);
    }
    int potentialRank = obj.potentialRank;

    if (potentialRank != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 22, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(potentialRank, writer);
    }
    int currentPotentialRank = obj.currentPotentialRank;

    if (currentPotentialRank != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 23, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(currentPotentialRank, writer);
    }
    int retirementAge = obj.retirementAge;

    if (retirementAge != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 24, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(retirementAge, writer);
    }
    string potentialRankTemplate = obj.potentialRankTemplate;

    if (potentialRankTemplate != null) {
      if (potentialRankTemplate != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader( 25, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(potentialRankTemplate, writer);
      }
    }
    int maxRankAttained = obj.maxRankAttained;

    if (maxRankAttained != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 26, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(maxRankAttained, writer);
    }
    global::LorriTra.DataModel.NPCWinTag npcWinTag = obj.npcWinTag;

    // NoNPCWinTag is the default and is left out. The members map to wire numbers 1, 2 and 3 in
    // the order listed, and any other value throws after the header for field 27 has been written.
    if (npcWinTag != global::LorriTra.DataModel.NPCWinTag.NoNPCWinTag) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 27, ProtoBuf.WireType.Variant, writer);
      switch (npcWinTag) {
        case global::LorriTra.DataModel.NPCWinTag.NoNPCWinTag:
          ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
        case global::LorriTra.DataModel.NPCWinTag.StraightsetWin_Against_Weaker:
          ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
        case global::LorriTra.DataModel.NPCWinTag.Win_Against_Weaker:
          ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, npcWinTag); break;
      }
    }
    bool isASpecialNPC = obj.isASpecialNPC;

    // The boolean is written only when true, through WriteBoolean as varint 1. False is the
    // default and is left out.
    if (isASpecialNPC) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 28, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isASpecialNPC, writer);
    }
    int overridingSeed = obj.overridingSeed;

    // Unlike the other integers, the value that is skipped here is -1, not 0. An overridingSeed of
    // 0 is written as bytes 0xE8 0x01 0x00 (field 29 header, then 0), while -1 writes nothing.
    if (overridingSeed != -1) {
      ProtoBuf.ProtoWriter.WriteFieldHeader( 29, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(overridingSeed, writer);
    }
    // Appends any extension fields the profile holds, after all the known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
  }
}
