/*
 * Encodes and decodes five data-model types and one nested item type in the protocol buffers wire
 * format, using protobuf-net's low-level ProtoWriter and ProtoReader. Each type has a Write and a
 * Read. Write rejects subclasses and writes each non-default member under a fixed field number. It
 * then writes back any unknown fields kept from earlier reads. Read merges fields into an object
 * it is given, or creates a new one when it first needs it. LayoutStadiumConfig nests its items,
 * so its Write and Read call the LayoutStadiumItem overloads inside sub-item brackets. The field
 * numbers and wire types in each Write must match the case labels and read calls in the paired
 * Read, or values land in the wrong members or fail to decode.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes the two int members as plain varints, field 1 then field 2. Each is skipped when zero,
  /// so an object with both at zero produces no bytes except any stored extension data.
  /// </summary>
  private static void Write(LorriTra.DataModel.LaterChoiceFBLikeProbability obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted. Any subclass instance is rejected through
    // ThrowUnexpectedSubtype before a single byte is written.
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LaterChoiceFBLikeProbability))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LaterChoiceFBLikeProbability), ((object)obj).GetType());
    var numPopupDisplayed = obj.numPopupDisplayed;
    if (numPopupDisplayed != 0) {
      // The tag is (1 << 3) | 0 = 8 for varint field 1. Plain Variant does not zigzag-encode, so a
      // negative value here is written as a ten-byte varint.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(numPopupDisplayed, writer);
    }
    var weeksToWait = obj.weeksToWait;
    if (weeksToWait != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(weeksToWait, writer);
    }
    // Unknown fields captured by Read's default branch are written back after the known ones, so a
    // read-then-write round trip keeps them.
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  /// <summary>
  /// Merges fields into obj when one is supplied. When obj is null, the object is created at the
  /// first field header, or at the end if the stream has no fields, so the result is never null.
  /// Fields may arrive in any order, and a repeated scalar field overwrites the earlier value.
  /// </summary>
  private static LorriTra.DataModel.LaterChoiceFBLikeProbability Read(LorriTra.DataModel.LaterChoiceFBLikeProbability obj, ProtoBuf.ProtoReader reader) {
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LaterChoiceFBLikeProbability();
          // The new instance is registered with the reader right after construction, before any
          // member is filled, so the reader can track it from the start.
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // A zero written by another encoder is read and assigned. It is not skipped the way Write
        // skips it.
        var value = reader.ReadInt32();
        obj.numPopupDisplayed = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LaterChoiceFBLikeProbability();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.weeksToWait = value;
        break;
      }
      // Any field number other than 1 or 2 is stored as extension data on the object instead of
      // failing. Write later emits it again.
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LaterChoiceFBLikeProbability();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    // Reached only when no object was supplied and the message had no fields at all. An empty
    // payload still yields a fresh instance whose members keep their constructed values.
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LaterChoiceFBLikeProbability();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
  /// <summary>
  /// Writes the string ID as field 1 and each layout item as a separate length-delimited field 2
  /// entry, in list order. A null or empty list writes no field 2 entries.
  /// </summary>
  private static void Write(LorriTra.DataModel.LayoutStadiumConfig obj, ProtoBuf.ProtoWriter writer) {
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LayoutStadiumConfig))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LayoutStadiumConfig), ((object)obj).GetType());
    var tournamentLayoutID = obj.tournamentLayoutID;
    // Null and empty IDs are both omitted. On read the member therefore keeps whatever the new
    // object holds, so an empty string and a null are not told apart after a round trip.
    if (tournamentLayoutID != null && tournamentLayoutID != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(tournamentLayoutID, writer);
    }
    var items = obj.itemsLayoutList;
    if (items != null) {
      var list = items;
      foreach (var item in list) {
        // WireType.String is the length-delimited wire type, used here for a nested message, and
        // the tag is (2 << 3) | 2 = 18. One header is written per element, so three items give
        // three field 2 entries.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        // StartSubItem and EndSubItem must be paired with the same token around the nested Write,
        // so the writer can place the item's byte length in front of its bytes.
        var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        // Resolves to the LayoutStadiumItem overload, which applies its own exact-type check and
        // writes the item's fields 1 to 3.
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  /// <summary>
  /// Field 1 replaces the ID only when ReadString returns non-null. Field 2 entries are decoded one
  /// by one as nested items. Other numbers become extension data, as in the other Read methods.
  /// </summary>
  private static LorriTra.DataModel.LayoutStadiumConfig Read(LorriTra.DataModel.LayoutStadiumConfig obj, ProtoBuf.ProtoReader reader) {
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.tournamentLayoutID = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var list = (obj.itemsLayoutList);
        if (list == null) list = new System.Collections.Generic.List<LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem>();
        // FieldNumber is the current field (2). The do-while keeps decoding items while the next
        // header carries that same number, so a run of consecutive entries is read in one pass.
        // Later field 2 entries that are not adjacent enter this case again.
        var fieldNumber = reader.FieldNumber;
        do {
          var target = list;
          // The token limits the reader to this item's bytes. EndSubItem must receive it before
          // the next header is read, so that reading resumes in the outer message at the right
          // position.
          var token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // Passing null makes the item overload build a new instance for each entry, so no two
          // elements share an object.
          var item = Read(((LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem)null), reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        break;
      }
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    // Same fallback as the other Read methods: an empty message still returns a new instance.
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LayoutStadiumConfig();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
  /// <summary>
  /// Writes three optional strings as fields 1 to 3, each omitted when null or empty. An item with
  /// all three unset encodes as a zero-length sub-item.
  /// </summary>
  private static void Write(LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem obj, ProtoBuf.ProtoWriter writer) {
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem), ((object)obj).GetType());
    var idItem = obj.idItem;
    if (idItem != null && idItem != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(idItem, writer);
    }
    var spriteID = obj.spriteID;
    if (spriteID != null && spriteID != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(spriteID, writer);
    }
    var spriteColor = obj.spriteColor;
    if (spriteColor != null && spriteColor != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(spriteColor, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  /// <summary>
  /// Called with null from the config's list loop, so here obj normally starts null and is created
  /// on the first field. A string field only overwrites its member when ReadString yields non-null.
  /// </summary>
  private static LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem Read(LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem obj, ProtoBuf.ProtoReader reader) {
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.idItem = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.spriteID = value;
        break;
      }
      case 3: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.spriteColor = value;
        break;
      }
      // Unknown fields inside an item are kept on that item, not on the enclosing config.
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    // An empty sub-item, as written for an item with no set strings, still returns a new instance.
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LayoutStadiumConfig.LayoutStadiumItem();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
  /// <summary>
  /// Writes six int members as varint fields 1 to 6, each skipped at zero. A level entry with every
  /// value zero writes no fields at all.
  /// </summary>
  private static void Write(LorriTra.DataModel.LevelConfiguration obj, ProtoBuf.ProtoWriter writer) {
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LevelConfiguration))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LevelConfiguration), ((object)obj).GetType());
    var level = obj.level;
    if (level != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(level, writer);
    }
    var xpAmount = obj.xpAmount;
    if (xpAmount != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(xpAmount, writer);
    }
    var xpToNextLevel = obj.xpToNextLevel;
    if (xpToNextLevel != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(xpToNextLevel, writer);
    }
    var hcReward = obj.hcReward;
    if (hcReward != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(hcReward, writer);
    }
    var matchXPAfterVictory = obj.matchXPAfterVictory;
    if (matchXPAfterVictory != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(matchXPAfterVictory, writer);
    }
    var matchXPAfterDefeat = obj.matchXPAfterDefeat;
    if (matchXPAfterDefeat != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(matchXPAfterDefeat, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  /// <summary>
  /// Each case assigns one member with no range or consistency checks. For example, an
  /// xpToNextLevel smaller than xpAmount is accepted as it is.
  /// </summary>
  private static LorriTra.DataModel.LevelConfiguration Read(LorriTra.DataModel.LevelConfiguration obj, ProtoBuf.ProtoReader reader) {
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.level = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.xpAmount = value;
        break;
      }
      case 3: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.xpToNextLevel = value;
        break;
      }
      case 4: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.hcReward = value;
        break;
      }
      case 5: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.matchXPAfterVictory = value;
        break;
      }
      case 6: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.matchXPAfterDefeat = value;
        break;
      }
      // Field numbers above 6 are kept as extension data and written back by the matching Write.
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LevelConfiguration();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LevelConfiguration();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
  /// <summary>
  /// Unlike the other int fields here, level is written as SignedVariant, which zigzag-encodes the
  /// value. The values 0, -1, 1, -2, 2 become 0, 1, 2, 3, 4, so small negatives cost one byte
  /// instead of ten.
  /// </summary>
  private static void Write(LorriTra.DataModel.LeveledMatchTacticCard obj, ProtoBuf.ProtoWriter writer) {
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LeveledMatchTacticCard))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LeveledMatchTacticCard), ((object)obj).GetType());
    var tacticCardId = obj.tacticCardId;
    if (tacticCardId != null && tacticCardId != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(tacticCardId, writer);
    }
    var level = obj.level;
    if (level != 0) {
      // The value is zigzag-encoded before the varint is written. For example, -3 becomes (-6) ^
      // (-1) = 5 and takes a single byte.
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(level, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  private static LorriTra.DataModel.LeveledMatchTacticCard Read(LorriTra.DataModel.LeveledMatchTacticCard obj, ProtoBuf.ProtoReader reader) {
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LeveledMatchTacticCard();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.tacticCardId = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LeveledMatchTacticCard();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Hint tells the reader to undo the zigzag step before ReadInt32, so that a stored 5 comes
        // back as -3. It must stay before the read and match the wire type used in Write.
        reader.Hint(ProtoBuf.WireType.SignedVariant);
        var value = reader.ReadInt32();
        obj.level = value;
        break;
      }
      // Unknown field numbers are kept as extension data here as well, so a round trip leaves them
      // in place.
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LeveledMatchTacticCard();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LeveledMatchTacticCard();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
  /// <summary>
  /// Writes seventeen members. Fields 1 to 4 and 7 to 17 are strings, and fields 5 and 6 are varint
  /// ints. Each is omitted when null, empty or zero. The field numbers do not follow the member
  /// grouping, so it is the numbers, not the order in source, that must stay fixed.
  /// </summary>
  private static void Write(LorriTra.DataModel.LoadingQuote obj, ProtoBuf.ProtoWriter writer) {
    if ((((object)obj).GetType()) != (typeof(LorriTra.DataModel.LoadingQuote))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.LoadingQuote), ((object)obj).GetType());
    var id = obj.id;
    if (id != null && id != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
    var type = obj.type;
    if (type != null && type != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(type, writer);
    }
    var formatUS = obj.formatUS;
    if (formatUS != null && formatUS != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatUS, writer);
    }
    var spriteId = obj.spriteId;
    if (spriteId != null && spriteId != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(spriteId, writer);
    }
    var displayDuration = obj.displayDuration;
    // Zero is skipped, so a quote whose displayDuration is 0 is read back with the member's
    // constructed value.
    if (displayDuration != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(displayDuration, writer);
    }
    var ftueQuote = obj.ftueQuote;
    // A plain varint field like the others in this set. A negative ftueQuote would take ten bytes,
    // since no zigzag is applied.
    if (ftueQuote != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(ftueQuote, writer);
    }
    var formatFR = obj.formatFR;
    if (formatFR != null && formatFR != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatFR, writer);
    }
    var formatGE = obj.formatGE;
    if (formatGE != null && formatGE != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatGE, writer);
    }
    var formatES = obj.formatES;
    if (formatES != null && formatES != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatES, writer);
    }
    var formatIT = obj.formatIT;
    if (formatIT != null && formatIT != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatIT, writer);
    }
    var formatPTB = obj.formatPTB;
    if (formatPTB != null && formatPTB != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatPTB, writer);
    }
    var colorQuote = obj.colorQuote;
    // The two color members sit at fields 12 and 13, between the localized format strings, and are
    // written in that numeric order.
    if (colorQuote != null && colorQuote != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(colorQuote, writer);
    }
    var colorName = obj.colorName;
    if (colorName != null && colorName != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(colorName, writer);
    }
    var formatKO = obj.formatKO;
    if (formatKO != null && formatKO != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatKO, writer);
    }
    var formatJP = obj.formatJP;
    if (formatJP != null && formatJP != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatJP, writer);
    }
    var formatZH = obj.formatZH;
    if (formatZH != null && formatZH != "") {
      // Fields 16 and 17 need a two-byte tag: (16 << 3) | 2 = 130, which is above the 127 that
      // fits in one varint byte.
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatZH, writer);
    }
    var formatZHHK = obj.formatZHHK;
    if (formatZHHK != null && formatZHHK != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(formatZHHK, writer);
    }
    // Any unknown fields kept from an earlier Read follow field 17 in the output.
    ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)obj), writer);
  }
  /// <summary>
  /// Dispatches field numbers 1 to 17, each case assigning one member. String cases skip null
  /// results, int cases assign directly, and any other number is kept as extension data. Passing an
  /// existing quote updates only the fields present in the stream.
  /// </summary>
  private static LorriTra.DataModel.LoadingQuote Read(LorriTra.DataModel.LoadingQuote obj, ProtoBuf.ProtoReader reader) {
    int field; while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
      case 1: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.id = value;
        break;
      }
      case 2: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.type = value;
        break;
      }
      case 3: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatUS = value;
        break;
      }
      case 4: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.spriteId = value;
        break;
      }
      case 5: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // Read as a plain varint to match field 5's Variant wire type in Write. No Hint is needed
        // here, unlike the tactic card level.
        var value = reader.ReadInt32();
        obj.displayDuration = value;
        break;
      }
      case 6: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadInt32();
        obj.ftueQuote = value;
        break;
      }
      case 7: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatFR = value;
        break;
      }
      case 8: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatGE = value;
        break;
      }
      case 9: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatES = value;
        break;
      }
      case 10: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatIT = value;
        break;
      }
      case 11: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatPTB = value;
        break;
      }
      case 12: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.colorQuote = value;
        break;
      }
      case 13: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.colorName = value;
        break;
      }
      case 14: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatKO = value;
        break;
      }
      case 15: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatJP = value;
        break;
      }
      case 16: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatZH = value;
        break;
      }
      case 17: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var value = reader.ReadString();
        if (value != null) obj.formatZHHK = value;
        break;
      }
      // A field number outside 1 to 17 is kept as extension data, so output from a different field
      // set still round-trips through Write.
      default: {
        if (((object)obj) == null) {
          var created = new LorriTra.DataModel.LoadingQuote();
          ProtoBuf.ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData(((ProtoBuf.IExtensible)obj));
        break;
      }
    }
    // An empty message still yields a new quote, so callers never get null from this Read.
    if (((object)obj) == null) {
      var instance = new LorriTra.DataModel.LoadingQuote();
      ProtoBuf.ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
}
