/*
 * Converts a bundle-version record, a chest definition and the three item types nested in the
 * chest to and from protocol buffer wire format, using static Write/Read pairs on the partial
 * serializer. Each Write checks the exact runtime type. It then emits only non-default values in
 * ascending field-number order, and it finishes by re-emitting unknown fields kept from an earlier
 * read. Each Read loops over field headers until the reader reports zero, creating the target
 * object on the first field when none was passed in. ChestClass's Write and Read call the
 * TacticRule, ECEarning and lootItem overloads once for each list element, wrapping every element
 * in a length-delimited sub-item.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
    {        private static void Write(global::LorriTra.DataModel.BundleVersionMatch value, global::ProtoBuf.ProtoWriter dest)
        {
            // Requires value to be exactly BundleVersionMatch, so a derived instance is rejected
            // by ThrowUnexpectedSubtype. A null value fails on GetType before anything is written,
            // so callers must pass a non-null object.
            if(value.GetType() != typeof(global::LorriTra.DataModel.BundleVersionMatch)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.BundleVersionMatch), value.GetType());
// Null and empty strings are both skipped, so neither reaches the output, and a reader then leaves
// that field untouched on the object it builds. Field 1 with wire type String has the header byte
// 0x0A, which is (1 << 3) | 2.
if(value.minAppVersion != null && value.minAppVersion != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.minAppVersion, dest);
}
if(value.bundleVersion != null && value.bundleVersion != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.bundleVersion, dest);
}
if(value.bundleURL != null && value.bundleURL != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.bundleURL, dest);
}
// Field numbers jump from 3 to 7, so numbers 4 to 6 are never written by this method; if they
// appear in input, Read stores them as extension data.
if(value.bundleSpritesURL != null && value.bundleSpritesURL != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.bundleSpritesURL, dest);
}
// Each element gets its own field-8 header, so a list of three entries produces three
// header-plus-string pairs. A null list and an empty list both write nothing, and elements are not
// checked for null here.
if(value.bundlesToDownload != null)
{
    foreach(var item in value.bundlesToDownload)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(item, dest);
    }
}
if(value.persistentSpritesBundleVersion != null && value.persistentSpritesBundleVersion != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.persistentSpritesBundleVersion, dest);
}
if(value.persistentSpritesBundleURL != null && value.persistentSpritesBundleURL != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.persistentSpritesBundleURL, dest);
}
// Unknown fields that Read stored through AppendExtensionData are written back after all known
// fields, so they survive a read-then-write cycle of the same object.
global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// value may be null or an existing instance. When it is non-null, fields present in the
        /// stream overwrite it in place and absent fields keep their current values.
        /// </summary>
        private static global::LorriTra.DataModel.BundleVersionMatch Read(global::LorriTra.DataModel.BundleVersionMatch value, global::ProtoBuf.ProtoReader source)
        {
            int num;
// ReadFieldHeader returns the next field number and returns zero at the end of the message or of
// the current sub-item, which ends the loop.
while((num = source.ReadFieldHeader()) > 0)
{
    switch(num)
    {
// The object is created lazily on the first field seen and registered with the reader through
// NoteObject before its members are filled. For this reference type, comparing with default and
// comparing with null are the same test.
case 1: if(value == default(global::LorriTra.DataModel.BundleVersionMatch)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.minAppVersion = source.ReadString(); break;
case 2: if(value == default(global::LorriTra.DataModel.BundleVersionMatch)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.bundleVersion = source.ReadString(); break;
case 3: if(value == default(global::LorriTra.DataModel.BundleVersionMatch)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.bundleURL = source.ReadString(); break;
case 7: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.bundleSpritesURL = source.ReadString(); break;
// Repeated field 8 arrives as separate header-plus-value pairs. The do/while reads the current
// one, and then TryReadFieldHeader consumes the next header only if it carries the same field
// number, so consecutive entries are read in one pass. Any other number goes back to the outer
// switch.
case 8: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); {
    var tmp_8 = value.bundlesToDownload;
    if(tmp_8 == null) tmp_8 = new global::System.Collections.Generic.List<string>();
    var tmp_8_outer = tmp_8;
    var tmp_8_num = source.FieldNumber;
    do
    {
        tmp_8_outer.Add(source.ReadString());
    } while(source.TryReadFieldHeader(tmp_8_num));
} break;
case 9: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.persistentSpritesBundleVersion = source.ReadString(); break;
case 10: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source); value.persistentSpritesBundleURL = source.ReadString(); break;
// An unhandled field number, such as 4, 5 or 6 here, is copied into the object's extension data
// instead of being dropped, which is what lets Write re-emit it.
default: {
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source);
source.AppendExtensionData(value);
}
break;
    }
}
// Input with no fields still yields a new empty instance, so this method never returns null.
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.BundleVersionMatch(), source);
return value;
        }

        private static void Write(global::LorriTra.DataModel.ChestClass value, global::ProtoBuf.ProtoWriter dest)
        {
            // Same precondition as the other writers: value must be non-null and exactly
            // ChestClass, not a subclass.
            if(value.GetType() != typeof(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ChestClass), value.GetType());
if(value.chestClassId != null && value.chestClassId != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.chestClassId, dest);
}
if(value.iconId != null && value.iconId != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.iconId, dest);
}
// Zero integers are skipped just as empty strings are, so 0 and an absent field look identical on
// the wire.
if(value.hcMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.hcMin, dest);
}
// Variant uses as few bytes as the value needs. For example, hcMax = 300 gives header 0x20
// followed by 0xAC 0x02, while a negative value such as -1 takes ten bytes because an int32 is
// sign-extended to 64 bits.
if(value.hcMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.hcMax, dest);
}
if(value.scMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.scMin, dest);
}
if(value.scMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.scMax, dest);
}
// Each TacticRule is written as a length-delimited sub-item. StartSubItem returns a token marking
// where the nested message starts, Write fills it in, and EndSubItem uses the token to fix its
// length, so the three calls must stay paired and in this order.
if(value.tactics != null)
{
    foreach(var item in value.tactics)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
        var tok_7 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
        // Overload resolution picks the TacticRule writer from the element's static type, and that
        // writer applies its own exact-type check.
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok_7, dest);
    }
}
// Field numbers 8 to 14 follow the list in field 7, so the output order is by field number, not by
// grouping of scalar and list members.
if(value.pickAmountMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.pickAmountMin, dest);
}
if(value.pickAmountMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.pickAmountMax, dest);
}
if(value.chestLevel != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.chestLevel, dest);
}
if(value.energyDrinkMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.energyDrinkMin, dest);
}
if(value.energyDrinkMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.energyDrinkMax, dest);
}
if(value.percentChanceLootEnergyDrink != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.percentChanceLootEnergyDrink, dest);
}
if(value.pickLockedTactics != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.pickLockedTactics, dest);
}
// ECEarning elements use the same start/write/end token pattern under field 15; a null list writes
// nothing.
if(value.ecEarnings != null)
{
    foreach(var item in value.ecEarnings)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
        var tok_15 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok_15, dest);
    }
}
// lootItem elements go under field 16, the highest number in this message, just before any stored
// unknown fields.
if(value.lootItems != null)
{
    foreach(var item in value.lootItems)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
        var tok_16 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok_16, dest);
    }
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Mirrors the ChestClass writer. Scalars overwrite in place, each list field reads
        /// elements one sub-item at a time, and unknown numbers become extension data.
        /// </summary>
        private static global::LorriTra.DataModel.ChestClass Read(global::LorriTra.DataModel.ChestClass value, global::ProtoBuf.ProtoReader source)
        {
            int num;
while((num = source.ReadFieldHeader()) > 0)
{
    switch(num)
    {
case 1: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.chestClassId = source.ReadString(); break;
case 2: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.iconId = source.ReadString(); break;
case 3: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.hcMin = source.ReadInt32(); break;
case 4: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.hcMax = source.ReadInt32(); break;
case 5: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.scMin = source.ReadInt32(); break;
case 6: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.scMax = source.ReadInt32(); break;
// Each list element is read inside its own sub-item. StartSubItem confines the reader to that
// element's length so the nested Read stops at its end, and EndSubItem returns the reader to the
// outer message.
case 7: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); {
    var tmp_7 = value.tactics;
    if(tmp_7 == null) tmp_7 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.ChestClass.TacticRule>();
    var tmp_7_outer = tmp_7;
    var tmp_7_num = source.FieldNumber;
    do
    {
        var tok_7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
        // Passing default (null) makes the nested Read create a fresh TacticRule for every element
        // instead of reusing one.
        var item_7 = Read(default(global::LorriTra.DataModel.ChestClass.TacticRule), source);
        global::ProtoBuf.ProtoReader.EndSubItem(tok_7, source);
        // Elements are appended in stream order, and TryReadFieldHeader(7) keeps the loop going
        // while the next header is again field 7.
        tmp_7_outer.Add(item_7);
    } while(source.TryReadFieldHeader(tmp_7_num));
} break;
case 8: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.pickAmountMin = source.ReadInt32(); break;
case 9: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.pickAmountMax = source.ReadInt32(); break;
case 10: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.chestLevel = source.ReadInt32(); break;
case 11: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.energyDrinkMin = source.ReadInt32(); break;
case 12: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.energyDrinkMax = source.ReadInt32(); break;
case 13: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.percentChanceLootEnergyDrink = source.ReadInt32(); break;
case 14: if(value == default(global::LorriTra.DataModel.ChestClass)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); value.pickLockedTactics = source.ReadInt32(); break;
// Field 15 repeats the sub-item loop, producing one new ECEarning per element.
case 15: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); {
    var tmp_15 = value.ecEarnings;
    if(tmp_15 == null) tmp_15 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.ChestClass.ECEarning>();
    var tmp_15_outer = tmp_15;
    var tmp_15_num = source.FieldNumber;
    do
    {
        var tok_15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
        var item_15 = Read(default(global::LorriTra.DataModel.ChestClass.ECEarning), source);
        global::ProtoBuf.ProtoReader.EndSubItem(tok_15, source);
        tmp_15_outer.Add(item_15);
    } while(source.TryReadFieldHeader(tmp_15_num));
} break;
// Field 16 repeats the sub-item loop, producing one new lootItem per element.
case 16: if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source); {
    var tmp_16 = value.lootItems;
    if(tmp_16 == null) tmp_16 = new global::System.Collections.Generic.List<global::LorriTra.DataModel.ChestClass.lootItem>();
    var tmp_16_outer = tmp_16;
    var tmp_16_num = source.FieldNumber;
    do
    {
        var tok_16 = global::ProtoBuf.ProtoReader.StartSubItem(source);
        var item_16 = Read(default(global::LorriTra.DataModel.ChestClass.lootItem), source);
        global::ProtoBuf.ProtoReader.EndSubItem(tok_16, source);
        tmp_16_outer.Add(item_16);
    } while(source.TryReadFieldHeader(tmp_16_num));
} break;
default: {
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source);
source.AppendExtensionData(value);
}
break;
    }
}
// A chest message with no fields still returns a new, empty ChestClass instead of null.
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass(), source);
return value;
        }

        private static void Write(global::LorriTra.DataModel.ChestClass.ECEarning value, global::ProtoBuf.ProtoWriter dest)
        {
            // ECEarning must be non-null and of the exact type. All three of its fields are
            // integers, and each is skipped when zero.
            if(value.GetType() != typeof(global::LorriTra.DataModel.ChestClass.ECEarning)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ChestClass.ECEarning), value.GetType());
// This weight is an int written as a Variant, whereas TacticRule's weight is a float written as
// Fixed32.
if(value.weight != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.weight, dest);
}
if(value.ecMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.ecMin, dest);
}
if(value.ecMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.ecMax, dest);
}
// Unknown fields found inside an ECEarning sub-item are kept on that element and written back
// here.
global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Called with null from the ChestClass reader, so the instance is created on the first
        /// field or by the fallback after the loop.
        /// </summary>
        private static global::LorriTra.DataModel.ChestClass.ECEarning Read(global::LorriTra.DataModel.ChestClass.ECEarning value, global::ProtoBuf.ProtoReader source)
        {
            int num;
while((num = source.ReadFieldHeader()) > 0)
{
    switch(num)
    {
case 1: if(value == default(global::LorriTra.DataModel.ChestClass.ECEarning)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.ECEarning(), source); value.weight = source.ReadInt32(); break;
case 2: if(value == default(global::LorriTra.DataModel.ChestClass.ECEarning)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.ECEarning(), source); value.ecMin = source.ReadInt32(); break;
case 3: if(value == default(global::LorriTra.DataModel.ChestClass.ECEarning)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.ECEarning(), source); value.ecMax = source.ReadInt32(); break;
default: {
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.ECEarning(), source);
source.AppendExtensionData(value);
}
break;
    }
}
// An empty sub-item, one with length zero, still produces an ECEarning object in the parent list.
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.ECEarning(), source);
return value;
        }

        private static void Write(global::LorriTra.DataModel.ChestClass.lootItem value, global::ProtoBuf.ProtoWriter dest)
        {
            // lootItem must be non-null and of the exact type.
            if(value.GetType() != typeof(global::LorriTra.DataModel.ChestClass.lootItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ChestClass.lootItem), value.GetType());
// A probability of 0 is not written, and reading it back leaves the field at whatever a new
// instance holds.
if(value.lootItemProbability != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.lootItemProbability, dest);
}
// A null or empty lootPieceID is omitted in the same way.
if(value.lootPieceID != null && value.lootPieceID != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.lootPieceID, dest);
}
global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads only fields 1 and 2, and any other number is kept as extension data on the
        /// element.
        /// </summary>
        private static global::LorriTra.DataModel.ChestClass.lootItem Read(global::LorriTra.DataModel.ChestClass.lootItem value, global::ProtoBuf.ProtoReader source)
        {
            int num;
while((num = source.ReadFieldHeader()) > 0)
{
    switch(num)
    {
case 1: if(value == default(global::LorriTra.DataModel.ChestClass.lootItem)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.lootItem(), source); value.lootItemProbability = source.ReadInt32(); break;
case 2: if(value == default(global::LorriTra.DataModel.ChestClass.lootItem)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.lootItem(), source); value.lootPieceID = source.ReadString(); break;
default: {
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.lootItem(), source);
source.AppendExtensionData(value);
}
break;
    }
}
// Guarantees a non-null element even for a zero-length sub-item.
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.lootItem(), source);
return value;
        }

        private static void Write(global::LorriTra.DataModel.ChestClass.TacticRule value, global::ProtoBuf.ProtoWriter dest)
        {
            // TacticRule must be non-null and of the exact type.
            if(value.GetType() != typeof(global::LorriTra.DataModel.ChestClass.TacticRule)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.ChestClass.TacticRule), value.GetType());
if(value.tacticClassId != null && value.tacticClassId != "")
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(value.tacticClassId, dest);
}
// The float weight uses wire type Fixed32, which is always four bytes. For example, 1.5f gives
// header 0x15 followed by four little-endian bytes. -0.0f compares equal to 0 and is skipped,
// while NaN compares unequal and is written.
if(value.weight != default(float))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
    global::ProtoBuf.ProtoWriter.WriteSingle(value.weight, dest);
}
// amountMin and amountMax are independent Variant fields, and no ordering between them is checked
// here.
if(value.amountMin != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.amountMin, dest);
}
if(value.amountMax != default(int))
{
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(value.amountMax, dest);
}
// Unknown fields kept on this TacticRule are appended after field 4.
global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Called with null for every list element, so each element starts from a new instance.
        /// </summary>
        private static global::LorriTra.DataModel.ChestClass.TacticRule Read(global::LorriTra.DataModel.ChestClass.TacticRule value, global::ProtoBuf.ProtoReader source)
        {
            int num;
while((num = source.ReadFieldHeader()) > 0)
{
    switch(num)
    {
case 1: if(value == default(global::LorriTra.DataModel.ChestClass.TacticRule)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source); value.tacticClassId = source.ReadString(); break;
// ReadSingle reads exactly the four bytes WriteSingle produced, so the float round-trips bit for
// bit.
case 2: if(value == default(global::LorriTra.DataModel.ChestClass.TacticRule)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source); value.weight = source.ReadSingle(); break;
case 3: if(value == default(global::LorriTra.DataModel.ChestClass.TacticRule)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source); value.amountMin = source.ReadInt32(); break;
case 4: if(value == default(global::LorriTra.DataModel.ChestClass.TacticRule)) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source); value.amountMax = source.ReadInt32(); break;
default: {
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source);
source.AppendExtensionData(value);
}
break;
    }
}
// A TacticRule sub-item without fields still produces a non-null element.
if(value == null) global::ProtoBuf.ProtoReader.NoteObject(value = new global::LorriTra.DataModel.ChestClass.TacticRule(), source);
return value;
        }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
