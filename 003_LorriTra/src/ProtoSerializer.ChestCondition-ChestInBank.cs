/*
 * Converts LorriTra chest data to the protobuf wire format, and reads two of its enums back,
 * through ProtoWriter and ProtoReader. ChestCondition and ChestConditionAndOR each have a Write
 * that emits the enum as field 1 and a Read that maps the wire integer back to a member. The
 * ChestInBank writer repeats the same number tables inline for its own enum fields. ChestInBank's
 * Write emits fields 1 to 25 in ascending order and omits each bool, int, string or enum that
 * holds its default. It writes the two lists as repeated fields and then appends the object's
 * extension data. Changing an enum number in one table without the matching tables breaks round
 * trips.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
  /// <summary>
  /// Writes a single ChestCondition as field 1, mapping CLAY through COLLECTIBLE_EVENT to 0 through
  /// 4. Unlike field 21 of ChestInBank, no default is skipped here: CLAY still writes the header
  /// followed by the value 0.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.ChestCondition value, ProtoWriter dest)
  {
    // The header is written before the value is chosen, so an undefined value reaches
    // ThrowEnumException after the header is already in dest.
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value)
    {
      case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_CLAY:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_GRASS:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_INDOOR:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_HARD:
        ProtoWriter.WriteInt32(3, dest);
        break;
      case global::LorriTra.DataModel.ChestCondition.CURRENT_COLLECTIBLE_EVENT:
        ProtoWriter.WriteInt32(4, dest);
        break;
      default:
        // Any value outside the five named members, such as an int cast to the enum, lands here
        // and is reported together with dest.
        ProtoWriter.ThrowEnumException(dest, (object)value);
        break;
    }
  }
  
  /// <summary>
  /// Reads one Int32 and maps 0 to 4 back to members in the same order Write uses; for example, a
  /// wire value of 3 yields CURRENT_TOURNAMENT_HARD.
  /// </summary>
  private static global::LorriTra.DataModel.ChestCondition Read(global::LorriTra.DataModel.ChestCondition value, ProtoReader source)
  {
		global::LorriTra.DataModel.ChestCondition val;
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_CLAY;
			break;
		case 1:
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_GRASS;
			break;
		case 2:
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_INDOOR;
			break;
		case 3:
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_HARD;
			break;
		case 4:
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_COLLECTIBLE_EVENT;
			break;
		default:
			// Numbers outside 0 to 4, such as 5 or -1, are reported together with the enum type,
			// so the error names what was being read.
			source.ThrowEnumException(typeof(global::LorriTra.DataModel.ChestCondition), num);
			val = global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_CLAY;
			break;
		}
		return val;
  }
  
  /// <summary>
  /// Writes ChestConditionAndOR as field 1, with AND as 0 and OR as 1. These numbers must match the
  /// Read below and the field 22 encoding in ChestInBank.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.ChestConditionAndOR value, ProtoWriter dest)
  {
    // Unlike field 22 inside ChestInBank, AND is not skipped here: it is written out as the value
    // 0.
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    switch (value)
    {
      case global::LorriTra.DataModel.ChestConditionAndOR.AND:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case global::LorriTra.DataModel.ChestConditionAndOR.OR:
        ProtoWriter.WriteInt32(1, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object)value);
        break;
    }
  }
  
  /// <summary>
  /// Maps 0 to AND and 1 to OR and reports any other number through ThrowEnumException, mirroring
  /// the Write above so that both members round-trip.
  /// </summary>
  private static global::LorriTra.DataModel.ChestConditionAndOR Read(global::LorriTra.DataModel.ChestConditionAndOR value, ProtoReader source)
  {
		global::LorriTra.DataModel.ChestConditionAndOR val;
		int num = source.ReadInt32();
		switch (num)
		{
		case 0:
			val = global::LorriTra.DataModel.ChestConditionAndOR.AND;
			break;
		case 1:
			val = global::LorriTra.DataModel.ChestConditionAndOR.OR;
			break;
		default:
			source.ThrowEnumException(typeof(global::LorriTra.DataModel.ChestConditionAndOR), num);
			val = global::LorriTra.DataModel.ChestConditionAndOR.AND;
			break;
		}
		return val;  
  }
  
  /// <summary>
  /// Writes each field only when it differs from its default, in ascending field-number order. An
  /// object holding only defaults therefore writes none of fields 1 to 25, and only the extension
  /// step at the end can add output.
  /// </summary>
  private static void Write(global::LorriTra.DataModel.ChestInBank value, ProtoWriter dest)
  {
    // Only an exact ChestInBank is accepted; an instance of a derived type is rejected before any
    // byte is written. A null value fails at GetType with a NullReferenceException.
    if (value.GetType() != typeof(global::LorriTra.DataModel.ChestInBank))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ChestInBank), value.GetType());
    string str1 = value.chestGlobalID;
    // Null and empty strings are both skipped, so they produce identical output. The same rule
    // applies to each single string field below.
    if (str1 != null && (str1 != ""))
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str1, dest);
    }
    bool flag1 = value.isChestNormal;
    // False is omitted; only true produces field 2.
    if (flag1)
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteBoolean(flag1, dest);
    }
    int num1 = value.minimumRank;
    // Zero is omitted for this field and for fields 4 to 7. For example, a minimumRank of 5 writes
    // header 3 followed by the varint 5, while 0 writes nothing. Negative numbers are nonzero, so
    // they are written.
    if (num1 != 0)
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(num1, dest);
    }
    int num2 = value.maxNumberPurchasable;
    if (num2 != 0)
    {
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = value.resetDay;
    if (num3 != 0)
    {
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(num3, dest);
    }
    int num4 = value.resetTime;
    if (num4 != 0)
    {
      ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(num4, dest);
    }
    int num5 = value.resetTimeReference;
    if (num5 != 0)
    {
      ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(num5, dest);
    }
    string str2 = value.bankLayoutBackgroundSpriteID;
    if (str2 != null && (str2 != ""))
    {
      ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str2, dest);
    }
    string str3 = value.bankTitleLocaID;
    if (str3 != null && (str3 != ""))
    {
      ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str3, dest);
    }
    string str4 = value.bankChestBackgroundSpriteID;
    if (str4 != null && (str4 != ""))
    {
      ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str4, dest);
    }
    string str5 = value.bankThematicImageSpriteID;
    if (str5 != null && (str5 != ""))
    {
      ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str5, dest);
    }
    global::LorriTra.DataModel.PositionChestThematicImage chestThematicImage1 = value.bankThematicImagePosition;
    global::LorriTra.DataModel.PositionChestThematicImage chestThematicImage2;
    // NO_CHEST_POPUP_THEMATIC_POSITION is treated as the default and skipped. Because of this
    // guard, the switch below never takes its first case for field 12, and the wire value 0 is
    // never emitted here.
    if (chestThematicImage1 != global::LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION)
    {
      ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
      chestThematicImage2 = chestThematicImage1;
      // Uses the same 0 to 10 table as field 20; for example, TOP_RIGHT_POPUP_CHEST writes field
      // 12 with the value 8.
      switch (chestThematicImage2)
      {
        case global::LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.TOP_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.LEFT_BUTTON_CHEST:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.MIDDLE_BUTTON_CHEST:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_MIDDLE_POPUP_CHEST:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.TOP_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.RIGHT_BUTTON_CHEST:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(10, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object)chestThematicImage2);
          break;
      }
    }
    // Fields 13 to 19 are single strings, each written only when it is neither null nor empty.
    string str6 = value.popupLayoutBackgroundSpriteID;
    if (str6 != null && (str6 != ""))
    {
      ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str6, dest);
    }
    string str7 = value.popupTitleLocaID;
    if (str7 != null && (str7 != ""))
    {
      ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str7, dest);
    }
    string str8 = value.popupDescriptionLocaID;
    if (str8 != null && (str8 != ""))
    {
      ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str8, dest);
    }
    string str9 = value.popupQuantityLocaID;
    if (str9 != null && (str9 != ""))
    {
      ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str9, dest);
    }
    string str10 = value.popupLevelLocaID;
    if (str10 != null && (str10 != ""))
    {
      ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str10, dest);
    }
    string str11 = value.popupChestBackgroundSpriteID;
    if (str11 != null && (str11 != ""))
    {
      ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str11, dest);
    }
    string str12 = value.popupThematicImageSpriteID;
    if (str12 != null && (str12 != ""))
    {
      ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str12, dest);
    }
    global::LorriTra.DataModel.PositionChestThematicImage chestThematicImage3 = value.popupThematicImagePosition;
    // Applies the same default test and number table as field 12; chestThematicImage2 is reused as
    // the switch variable.
    if (chestThematicImage3 != global::LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION)
    {
      ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
      chestThematicImage2 = chestThematicImage3;
      switch (chestThematicImage2)
      {
        case global::LorriTra.DataModel.PositionChestThematicImage.NO_CHEST_POPUP_THEMATIC_POSITION:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.TOP_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.LEFT_BUTTON_CHEST:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.MIDDLE_BUTTON_CHEST:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_LEFT_POPUP_CHEST:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_MIDDLE_POPUP_CHEST:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_MIDDLE_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(7, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.TOP_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(8, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.RIGHT_BUTTON_CHEST:
          ProtoWriter.WriteInt32(9, dest);
          break;
        case global::LorriTra.DataModel.PositionChestThematicImage.BOT_RIGHT_POPUP_CHEST:
          ProtoWriter.WriteInt32(10, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object)chestThematicImage2);
          break;
      }
    }
    List<global::LorriTra.DataModel.ChestCondition> chestConditionList = value.chestConditions;
    // A null list writes nothing, and so does an empty list, because the loop body never runs.
    if (chestConditionList != null)
    {
      List<global::LorriTra.DataModel.ChestCondition>.Enumerator enumerator = chestConditionList.GetEnumerator();
      while (enumerator.MoveNext())
      {
        global::LorriTra.DataModel.ChestCondition current = enumerator.Current;
        // Each element gets its own header, so the list goes out as repeated field 21 entries in
        // list order. For example, [GRASS, HARD] writes field 21 = 1 and then field 21 = 3.
        // Nothing here skips defaults, so CLAY elements are written as 0.
        ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
        switch (current)
        {
          case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_CLAY:
            ProtoWriter.WriteInt32(0, dest);
            // continue leaves the switch and goes straight to the next MoveNext.
            continue;
          case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_GRASS:
            ProtoWriter.WriteInt32(1, dest);
            continue;
          case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_INDOOR:
            ProtoWriter.WriteInt32(2, dest);
            continue;
          case global::LorriTra.DataModel.ChestCondition.CURRENT_TOURNAMENT_HARD:
            ProtoWriter.WriteInt32(3, dest);
            continue;
          case global::LorriTra.DataModel.ChestCondition.CURRENT_COLLECTIBLE_EVENT:
            ProtoWriter.WriteInt32(4, dest);
            continue;
          default:
            ProtoWriter.ThrowEnumException(dest, (object)current);
            continue;
        }
      }
    }
    global::LorriTra.DataModel.ChestConditionAndOR conditionAndOr = value.chestConditionAndOr;
    // AND is the default and is skipped, so an absent field 22 means AND. A list of conditions with
    // no field 22 is therefore combined with AND.
    if (conditionAndOr != global::LorriTra.DataModel.ChestConditionAndOR.AND)
    {
      ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
      global::LorriTra.DataModel.ChestConditionAndOR conditionAndOr1 = conditionAndOr;
      // AND is filtered out just above, so on this path only OR reaches the switch and writes 1.
      switch (conditionAndOr1)
      {
        case global::LorriTra.DataModel.ChestConditionAndOR.AND:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case global::LorriTra.DataModel.ChestConditionAndOR.OR:
          ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object)conditionAndOr1);
          break;
      }
    }
    List<string> stringList = value.pushNotificationID;
    // Like field 21, each string becomes its own field 23 entry in list order, and a null or empty
    // list writes nothing. Unlike the single string fields, an empty string inside the list is not
    // filtered out and is still written.
    if (stringList != null)
    {
      List<string>.Enumerator enumerator = stringList.GetEnumerator();
      while (enumerator.MoveNext())
      {
        string current = enumerator.Current;
        ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
        ProtoWriter.WriteString(current, dest);
      }
    }
    // Fields 24 and 25 return to the single-string rule, so null or empty values are omitted,
    // unlike the entries of field 23.
    string str13 = value.pushNotificationI18N;
    if (str13 != null && (str13 != ""))
    {
      ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str13, dest);
    }
    string str14 = value.popupBuyButtonLocaID;
    if (str14 != null && (str14 != ""))
    {
      ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(str14, dest);
    }
    // Extension data held through IExtensible is appended last, after every known field up to 25.
    ProtoWriter.AppendExtensionData((IExtensible) value, dest);
  }
}
