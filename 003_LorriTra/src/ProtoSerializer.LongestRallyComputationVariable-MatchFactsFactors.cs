/*
 * Maps several data-model classes to and from the protobuf wire format through protobuf-net's
 * low-level ProtoReader and ProtoWriter. Each Write checks for an exact runtime type, emits only
 * fields that differ from their defaults under fixed field numbers, and then appends any stored
 * extension data. Each Read loops over field headers and dispatches on the field number, creating
 * the instance at its first field and registering it with NoteObject. Unknown field numbers are
 * kept as extension data, so the matching Write can emit them again. The field numbers and wire
 * types in each Write and Read pair must stay identical, or data is lost or misread.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;

public sealed partial class ProtoSerializer : TypeModel {
  /// <summary>
  /// Either merges into the given instance or, when value is null, creates one. Fields 1 to 8
  /// overwrite whatever the instance already held, and the last occurrence of a repeated field
  /// number wins.
  /// </summary>
  private static LongestRallyComputationVariable Read(LongestRallyComputationVariable value, ProtoReader source)
  {
    // ReadFieldHeader returns 0 at the end of the current message, which ends the loop; a positive
    // number selects the case below.
    for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0; )
    {
      switch (fieldNumber)
      {
        case 1:
          // The instance is created at its first field and registered with the reader right away,
          // before any field is read into it, so the reader's object tracking knows about it.
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.id = tmp; }
          // This continue applies to the enclosing for loop, so control goes straight back to
          // reading the next header.
          continue;
        case 2:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.contextKey = tmp; }
          continue;
        case 3:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.surfaceId = tmp; }
          continue;
        case 4:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.tacticId = tmp; }
          continue;
        case 5:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.tlRangeMin = tmp; }
          continue;
        case 6:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.tlRangeMax = tmp; }
          continue;
        case 7:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.rallyRangeMin = tmp; }
          continue;
        case 8:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.rallyRangeMax = tmp; }
          continue;
        // A field number this method does not know is stored on the instance as extension data
        // instead of failing, so newer data can still be read and later written back unchanged.
        default:
          if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData(value);
          continue;
      }
    }
    // A message with no fields at all, such as a zero-length payload, still yields a new
    // registered instance, so callers never get null back.
    if (value == null) { value = new LongestRallyComputationVariable(); ProtoReader.NoteObject(value, source); }
    return value;
  }
  /// <summary>
  /// Writes the fields in ascending number order, 1 to 16. Zero, false, null and empty values are
  /// left out, and a reader then keeps the class's own default for each omitted field.
  /// </summary>
  private static void Write(LootPiecesConfiguration value, ProtoWriter dest)
  {
    // Only the exact type is accepted. A subclass instance throws, because this writer knows only
    // the base fields and would silently drop the rest.
    if (((object) value).GetType() != typeof(LootPiecesConfiguration))
      ThrowUnexpectedSubtype(typeof(LootPiecesConfiguration), ((object) value).GetType());
    string tmpLootPieceId;
    // Null and "" are both skipped. After a round trip an empty string comes back as whatever the
    // constructor sets, not necessarily "".
    if((tmpLootPieceId = value.lootPieceId) != null && tmpLootPieceId != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(tmpLootPieceId, dest);
    }
    string tmpSpriteId;
    if((tmpSpriteId = value.spriteId) != null && tmpSpriteId != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(tmpSpriteId, dest);
    }
    global::LorriTra.DataModel.InGameEventUnlockItemType tmpunlockItemType;
    // Enum value 0 is the default and is not written. For example, a value cast from 2 gets past
    // this test and then throws in the default branch below.
    if((tmpunlockItemType = value.unlockItemType) != (global::LorriTra.DataModel.InGameEventUnlockItemType)0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      // Each known enum member is written as its numeric wire value, so a value of 1 is sent as
      // varint 1. A member without a case throws through ThrowEnumException instead of writing an
      // unknown number.
      switch (tmpunlockItemType)
      {
        case (global::LorriTra.DataModel.InGameEventUnlockItemType)0:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case (global::LorriTra.DataModel.InGameEventUnlockItemType)1:
          ProtoWriter.WriteInt32(1, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, tmpunlockItemType);
          break;
      }
    }
    List<string> tmpunlockItemId;
    // A null list writes nothing, and an empty list also writes nothing. A reader therefore cannot
    // tell a null list from an empty one.
    if((tmpunlockItemId = value.unlockItemId) != null)
    {
      // Each element becomes its own field-4 entry with its own header, which is the unpacked
      // layout for repeated strings that the Read below expects.
      foreach (string tmpunlockItemIdElem in tmpunlockItemId)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoWriter.WriteString(tmpunlockItemIdElem, dest);
      }
    }
    int tmpnumberOfPieces;
    // Integer zero is omitted, which matches the reader leaving a missing int field at its
    // default.
    if((tmpnumberOfPieces = value.numberOfPieces) != (int)0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(tmpnumberOfPieces, dest);
    }
    int tmpminimumReputationToUnlock;
    if((tmpminimumReputationToUnlock = value.minimumReputationToUnlock) != (int)0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(tmpminimumReputationToUnlock, dest);
    }
    string tmptooltipTextLockedItem;
    if((tmptooltipTextLockedItem = value.tooltipTextLockedItem) != null && tmptooltipTextLockedItem != "")
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(tmptooltipTextLockedItem, dest);
    }
    string tmptooltipTextNotOwnedItem;
    if((tmptooltipTextNotOwnedItem = value.tooltipTextNotOwnedItem) != null && tmptooltipTextNotOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
      ProtoWriter.WriteString(tmptooltipTextNotOwnedItem, dest);
    }
    string tmptooltipTextOwnedItem;
    if((tmptooltipTextOwnedItem = value.tooltipTextOwnedItem) != null && tmptooltipTextOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
      ProtoWriter.WriteString(tmptooltipTextOwnedItem, dest);
    }
    string tmptopTextLockedItem;
    if((tmptopTextLockedItem = value.topTextLockedItem) != null && tmptopTextLockedItem != "")
    {
      ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
      ProtoWriter.WriteString(tmptopTextLockedItem, dest);
    }
    string tmptopTextNotOwnedItem;
    if((tmptopTextNotOwnedItem = value.topTextNotOwnedItem) != null && tmptopTextNotOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
      ProtoWriter.WriteString(tmptopTextNotOwnedItem, dest);
    }
    string tmptopTextOwnedItem;
    if((tmptopTextOwnedItem = value.topTextOwnedItem) != null && tmptopTextOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
      ProtoWriter.WriteString(tmptopTextOwnedItem, dest);
    }
    string tmpbottomTextLockedItem;
    if((tmpbottomTextLockedItem = value.bottomTextLockedItem) != null && tmpbottomTextLockedItem != "")
    {
      ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
      ProtoWriter.WriteString(tmpbottomTextLockedItem, dest);
    }
    string tmpbottomTextNotOwnedItem;
    if((tmpbottomTextNotOwnedItem = value.bottomTextNotOwnedItem) != null && tmpbottomTextNotOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
      ProtoWriter.WriteString(tmpbottomTextNotOwnedItem, dest);
    }
    string tmpbottomTextOwnedItem;
    if((tmpbottomTextOwnedItem = value.bottomTextOwnedItem) != null && tmpbottomTextOwnedItem != "")
    {
      ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
      ProtoWriter.WriteString(tmpbottomTextOwnedItem, dest);
    }
    string tmpaboveBottomTextLockedItem;
    if((tmpaboveBottomTextLockedItem = value.aboveBottomTextLockedItem) != null && tmpaboveBottomTextLockedItem != "")
    {
      ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
      ProtoWriter.WriteString(tmpaboveBottomTextLockedItem, dest);
    }
    // Extension data collected by an earlier Read goes after all known fields, so unknown fields
    // survive a read-then-write cycle.
    ProtoWriter.AppendExtensionData(value, dest);
  }
  /// <summary>
  /// Mirrors the Write above for field numbers 1 to 16. Only field 3 is validated, and field 4 is
  /// accumulated into a list instead of being overwritten.
  /// </summary>
  private static LootPiecesConfiguration Read(LootPiecesConfiguration value, ProtoReader source)
  {
    for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0; )
    {
      switch (fieldNumber)
      {
        case 1:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.lootPieceId = tmp; }
          continue;
        case 2:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.spriteId = tmp; }
          continue;
        case 3:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { int num = source.ReadInt32(); switch (num)
                { case 0: value.unlockItemType = (global::LorriTra.DataModel.InGameEventUnlockItemType)0; break; case 1: value.unlockItemType = (global::LorriTra.DataModel.InGameEventUnlockItemType)1; break; default: source.ThrowEnumException(typeof(global::LorriTra.DataModel.InGameEventUnlockItemType), num); break; } }
          continue;
        case 4:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          {
            // The existing list is reused. When reading into an instance that already holds ["a"],
            // wire entries "b" and "c" give ["a","b","c"] rather than a replacement.
            List<string> tmpddd = value.unlockItemId;
            if (tmpddd == null)
            {
              tmpddd = new List<string>();
              value.unlockItemId = tmpddd;
            }
            // The current field number is kept so that TryReadFieldHeader consumes the next header
            // only if it is also field 4. Consecutive entries are read in one pass, and entries
            // that are not adjacent reach this case again and are still appended.
            int tmpnum = source.FieldNumber;
            do
            {
              // The do-while form reads at least one element, because the header for the first one
              // has already been consumed by the outer loop.
              tmpddd.Add(source.ReadString());
            } while (source.TryReadFieldHeader(tmpnum));
          }
          continue;
        case 5:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.numberOfPieces = tmp; }
          continue;
        case 6:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.minimumReputationToUnlock = tmp; }
          continue;
        case 7:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.tooltipTextLockedItem = tmp; }
          continue;
        case 8:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.tooltipTextNotOwnedItem = tmp; }
          continue;
        case 9:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.tooltipTextOwnedItem = tmp; }
          continue;
        case 10:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.topTextLockedItem = tmp; }
          continue;
        case 11:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.topTextNotOwnedItem = tmp; }
          continue;
        case 12:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.topTextOwnedItem = tmp; }
          continue;
        case 13:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.bottomTextLockedItem = tmp; }
          continue;
        case 14:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.bottomTextNotOwnedItem = tmp; }
          continue;
        case 15:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.bottomTextOwnedItem = tmp; }
          continue;
        case 16:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.aboveBottomTextLockedItem = tmp; }
          continue;
        default:
          if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
          // Unknown fields, including any future additions to this type, are kept as extension
          // data for the matching Write.
          source.AppendExtensionData(value);
          continue;
      }
    }
    if (value == null) { value = new LootPiecesConfiguration(); ProtoReader.NoteObject(value, source); }
    return value;
  }
  /// <summary>
  /// Writes the three string fields as numbers 1 to 3, each skipped when null or empty, followed by
  /// any extension data.
  /// </summary>
  private static void Write(MagazineNews value, ProtoWriter dest)
  {
    if (((object) value).GetType() != typeof(MagazineNews))
      ThrowUnexpectedSubtype(typeof(MagazineNews), ((object) value).GetType());
    string tmpnewsID;
    if((tmpnewsID = value.newsID) != null && tmpnewsID != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(tmpnewsID, dest);
    }
    string tmpnewsTitle;
    if((tmpnewsTitle = value.newsTitle) != null && tmpnewsTitle != "")
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(tmpnewsTitle, dest);
    }
    string tmpnewsContent;
    if((tmpnewsContent = value.newsContent) != null && tmpnewsContent != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(tmpnewsContent, dest);
    }
    ProtoWriter.AppendExtensionData(value, dest);
  }
  /// <summary>
  /// Strings overwrite existing values only when ReadString returns non-null. A missing field
  /// leaves the instance's current text untouched.
  /// </summary>
  private static MagazineNews Read(MagazineNews value, ProtoReader source)
  {
    for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0; )
    {
      switch (fieldNumber)
      {
        case 1:
          if (value == null) { value = new MagazineNews(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.newsID = tmp; }
          continue;
        case 2:
          if (value == null) { value = new MagazineNews(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.newsTitle = tmp; }
          continue;
        case 3:
          if (value == null) { value = new MagazineNews(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.newsContent = tmp; }
          continue;
        default:
          if (value == null) { value = new MagazineNews(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData(value);
          continue;
      }
    }
    if (value == null) { value = new MagazineNews(); ProtoReader.NoteObject(value, source); }
    return value;
  }
  /// <summary>
  /// Mixes varint fields (int and bool) with Fixed32 floats. The wire type written for each number
  /// must match the Read method call that consumes it, ReadBoolean or ReadSingle.
  /// </summary>
  private static void Write(MatchDifficultyConfiguration value, ProtoWriter dest)
  {
    if (((object) value).GetType() != typeof(MatchDifficultyConfiguration))
      ThrowUnexpectedSubtype(typeof(MatchDifficultyConfiguration), ((object) value).GetType());
    int tmpnumberOfMatchesPlayed;
    if((tmpnumberOfMatchesPlayed = value.numberOfMatchesPlayed) != (int)0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(tmpnumberOfMatchesPlayed, dest);
    }
    bool tmpsetPointAutomaticWin;
    // A false flag is not written, so a reader that merges into an instance whose flag is already
    // true keeps it true.
    if((tmpsetPointAutomaticWin = value.setPointAutomaticWin) != (bool)false)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(tmpsetPointAutomaticWin, dest);
    }
    bool tmpmatchPointAutomaticWin;
    if((tmpmatchPointAutomaticWin = value.matchPointAutomaticWin) != (bool)false)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(tmpmatchPointAutomaticWin, dest);
    }
    float tmpsetPointWinProbability;
    // The float test is an exact comparison: 0.0 and -0.0 are both omitted, and NaN is not equal
    // to 0 so it is written. Any other value is sent as 4 raw bytes under Fixed32.
    if((tmpsetPointWinProbability = value.setPointWinProbability) != (float)0.0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(tmpsetPointWinProbability, dest);
    }
    float tmpmatchPointWinProbability;
    if((tmpmatchPointWinProbability = value.matchPointWinProbability) != (float)0.0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(tmpmatchPointWinProbability, dest);
    }
    ProtoWriter.AppendExtensionData(value, dest);
  }
  /// <summary>
  /// Reads fields 1 to 5 with the reader method that matches each Write's wire type; unknown
  /// numbers become extension data.
  /// </summary>
  private static MatchDifficultyConfiguration Read(MatchDifficultyConfiguration value, ProtoReader source)
  {
    for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0; )
    {
      switch (fieldNumber)
      {
        case 1:
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          { int tmp = source.ReadInt32(); value.numberOfMatchesPlayed = tmp; }
          continue;
        case 2:
          // A bool arrives as a varint. Since false is never written, this case normally sets
          // true, and the field otherwise keeps its current value.
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          { bool tmp = source.ReadBoolean(); value.setPointAutomaticWin = tmp; }
          continue;
        case 3:
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          { bool tmp = source.ReadBoolean(); value.matchPointAutomaticWin = tmp; }
          continue;
        case 4:
          // ReadSingle consumes the 4-byte Fixed32 value written by WriteSingle. Changing either
          // side to a varint would desynchronise every later field.
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          { float tmp = source.ReadSingle(); value.setPointWinProbability = tmp; }
          continue;
        case 5:
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          { float tmp = source.ReadSingle(); value.matchPointWinProbability = tmp; }
          continue;
        default:
          if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData(value);
          continue;
      }
    }
    if (value == null) { value = new MatchDifficultyConfiguration(); ProtoReader.NoteObject(value, source); }
    return value;
  }
  /// <summary>
  /// Writes an identifier and a float factor as fields 1 and 2. A factor of exactly 0 or an empty
  /// identifier is left out.
  /// </summary>
  private static void Write(MatchFactsFactors value, ProtoWriter dest)
  {
    if (((object) value).GetType() != typeof(MatchFactsFactors))
      ThrowUnexpectedSubtype(typeof(MatchFactsFactors), ((object) value).GetType());
    string tmpfactorID;
    if((tmpfactorID = value.factorID) != null && tmpfactorID != "")
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(tmpfactorID, dest);
    }
    float tmpfactorValue;
    // A factorValue of 0.0 is treated as the default and not sent, so after a read it stays at the
    // class's initial value.
    if((tmpfactorValue = value.factorValue) != (float)0.0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
      ProtoWriter.WriteSingle(tmpfactorValue, dest);
    }
    ProtoWriter.AppendExtensionData(value, dest);
  }
  /// <summary>
  /// Reads an identifier string and a Fixed32 float, merging into value when one is given.
  /// </summary>
  private static MatchFactsFactors Read(MatchFactsFactors value, ProtoReader source)
  {
    for (int fieldNumber; (fieldNumber = source.ReadFieldHeader()) > 0; )
    {
      switch (fieldNumber)
      {
        case 1:
          if (value == null) { value = new MatchFactsFactors(); ProtoReader.NoteObject(value, source); }
          { string tmp = source.ReadString(); if(tmp != null) value.factorID = tmp; }
          continue;
        case 2:
          if (value == null) { value = new MatchFactsFactors(); ProtoReader.NoteObject(value, source); }
          { float tmp = source.ReadSingle(); value.factorValue = tmp; }
          continue;
        default:
          if (value == null) { value = new MatchFactsFactors(); ProtoReader.NoteObject(value, source); }
          source.AppendExtensionData(value);
          continue;
      }
    }
    // As in every Read here, an empty message produces a fresh instance, so a factor entry with no
    // fields still appears as an object.
    if (value == null) { value = new MatchFactsFactors(); ProtoReader.NoteObject(value, source); }
    return value;
  }
}
