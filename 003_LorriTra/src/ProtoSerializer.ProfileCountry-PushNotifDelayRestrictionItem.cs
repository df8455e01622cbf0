/*
 * Converts a set of profile and push-notification data types to and from the protobuf wire format,
 * using type-specific Write and Read overloads on a partial TypeModel. Each message Write first
 * checks the exact runtime type. It then writes scalar fields that are not null, empty or zero,
 * and every list element, each under its numbered field header, and finishes by appending any
 * stored extension data. Each message Read loops over field headers until none remain, creating
 * the object when the first field arrives. Known numbers go into members and unknown ones into
 * extension data, and an empty message still yields an object. Nested messages are framed by
 * StartSubItem/EndSubItem pairs around a recursive call to the matching overload.
 */
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes countryCode as field 1 and weight as field 2, omitting each when it holds its default,
  /// so an object with both unset produces no bytes apart from any extension data.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileCountry obj, ProtoWriter dest)
  {
// An instance of a derived type throws here, because this overload knows only the base type's
// members and would otherwise write a partial message without error.
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileCountry)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileCountry), obj.GetType());
global::System.String tmp502sub = obj.countryCode;
if(((object)(tmp502sub)) != null)
{
// Both null and empty skip field 1, so a reader cannot tell them apart: Read never assigns
// countryCode in either case.
if(!((string.Empty.Equals(tmp502sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp502sub, dest);}
}
global::System.Int32 tmp503sub = obj.weight;
// A weight of 0 is omitted, so Read leaves weight at whatever a new or passed-in ProfileCountry
// already holds rather than setting it to 0.
if (tmp503sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp503sub, dest);}
  // Re-emits fields that Read stored through its default branch, so unknown field numbers survive
  // a read-then-write round trip; the cast throws if the type does not implement IExtensible.
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// obj is either null, in which case an instance is created, or an existing instance to merge
  /// into: fields present in the stream overwrite members, and absent fields leave them untouched.
  /// </summary>
  private static LorriTra.DataModel.ProfileCountry Read(LorriTra.DataModel.ProfileCountry obj, ProtoReader source)
  {int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop; the value read is both the field number and the switch key.
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      // The instance is created only once a field actually arrives and is registered with the
      // reader through NoteObject before any member is set.
      if (obj == null) { obj = new LorriTra.DataModel.ProfileCountry(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.String tmp504 = source.ReadString();
// A null result leaves the existing countryCode in place instead of clearing it.
if((tmp504 != null)){obj.countryCode=tmp504;}
break;}
 case 2:{
global::System.Int32 tmp505 = source.ReadInt32();
obj.weight=tmp505;
break;}
        // Any field number other than 1 or 2 is kept as extension data on obj rather than being
        // dropped.
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    // Covers a message with no fields, such as an empty sub-item: the caller still receives a
    // non-null instance.
    if (obj == null) { obj = new LorriTra.DataModel.ProfileCountry(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes itemId as field 1 and each portraitWeightsPerEthnicGroup entry as its own
  /// length-delimited field 2, which makes the list a repeated, unpacked field.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileEthnicCharacteristic obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileEthnicCharacteristic)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileEthnicCharacteristic), obj.GetType());
global::System.String tmp506sub = obj.itemId;
if(((object)(tmp506sub)) != null)
{
if(!((string.Empty.Equals(tmp506sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp506sub, dest);}
}
global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup> tmp507sub = obj.portraitWeightsPerEthnicGroup;
// A null list and an empty list both write nothing for field 2.
if(((object)(tmp507sub)) != null)
{
  global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup> list = tmp507sub;
    global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup>.Enumerator en = list.GetEnumerator();
  while (en.MoveNext()) {
    global::LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup obj2 = (global::LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup)en.Current;
      // The header is written once per element, so three entries produce three field-2 records in
      // list order.
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      // StartSubItem opens a length-prefixed block that EndSubItem closes after the nested Write,
      // so the token pair must stay matched and in this order around the call.
      SubItemToken tmp510span = ProtoWriter.StartSubItem(obj2, dest);
      Write(obj2, dest);
      ProtoWriter.EndSubItem(tmp510span, dest);
  }
}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads itemId from field 1 and collects field-2 sub-messages into
  /// portraitWeightsPerEthnicGroup, merging into obj when one is passed in.
  /// </summary>
  private static LorriTra.DataModel.ProfileEthnicCharacteristic Read(LorriTra.DataModel.ProfileEthnicCharacteristic obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicCharacteristic(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.String tmp511 = source.ReadString();
if((tmp511 != null)){obj.itemId=tmp511;}
break;}
 case 2:{
// Starts from the list already on the object, so reading into an existing instance adds entries
// after those already present.
global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup> val0 = (global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup>)obj.portraitWeightsPerEthnicGroup;
  if(val0 == null) val0 = new System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup>();
  // The field number is saved so that the following run of headers with the same number can be
  // consumed inside this case.
  int arg0 = source.FieldNumber;{
global::System.Collections.Generic.List<LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup> val1 = val0;
  {
    // The outer loop has already consumed the first element's header, so that element is read
    // here, before the TryReadFieldHeader loop.
    SubItemToken arg1 = ProtoReader.StartSubItem(source);
    // Passing default, which is null, makes the nested Read create a fresh element for each
    // record.
    val1.Add(Read(default(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup), source));
    ProtoReader.EndSubItem(arg1, source);
  }
  // TryReadFieldHeader consumes the next header only if it matches arg0, so a stream of 2, 2, 1
  // adds two elements here and leaves field 1 for the outer loop.
  while(source.TryReadFieldHeader(arg0)) {
    SubItemToken arg1 = ProtoReader.StartSubItem(source);
    val1.Add(Read(default(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup), source));
    ProtoReader.EndSubItem(arg1, source);
  }
}
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicCharacteristic(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes ethnicGroup as field 1, omitted when 0, and each itemWeights value as a separate
  /// field-2 varint.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup), obj.GetType());
global::System.Int32 tmp517sub = obj.ethnicGroup;
if (tmp517sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp517sub, dest);}
// Unlike the scalar fields, list values are written even when 0, so [5, 0, 7] produces three
// header/value pairs and the zero survives the round trip.
global::System.Collections.Generic.List<global::System.Int32> tmp518sub = (global::System.Collections.Generic.List<global::System.Int32>)obj.itemWeights;
if(((object)(tmp518sub)) != null)
{
  global::System.Collections.Generic.List<global::System.Int32> list = tmp518sub;
    global::System.Collections.Generic.List<global::System.Int32>.Enumerator en = list.GetEnumerator();
  while (en.MoveNext()) {
    global::System.Int32 val = (global::System.Int32)en.Current;
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteInt32(val, dest);
  }
}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads ethnicGroup and itemWeights, accepting itemWeights in either unpacked or packed form.
  /// </summary>
  private static LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup Read(LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.Int32 tmp519 = source.ReadInt32();
obj.ethnicGroup=tmp519;
break;}
 case 2:{
// New values are appended after any already held by the list on the passed-in object.
global::System.Collections.Generic.List<global::System.Int32> val0 = (global::System.Collections.Generic.List<global::System.Int32>)obj.itemWeights;
  if(val0 == null) val0 = new System.Collections.Generic.List<global::System.Int32>();
  // A Variant wire type means one value per header (unpacked), and a String wire type means a
  // length-delimited block of varints (packed); protobuf readers are expected to accept both.
  if (source.WireType != global::ProtoBuf.WireType.String) {
int arg0 = source.FieldNumber;{
global::System.Collections.Generic.List<global::System.Int32> val1 = val0;
  val1.Add(source.ReadInt32());
  // Consecutive field-2 headers are read in this inner loop, so a run such as 2, 2, 2 adds three
  // values without returning to the outer switch.
  while(source.TryReadFieldHeader(arg0)) {val1.Add(source.ReadInt32());}
}}
  else {
    // For the packed form, the length prefix bounds the block: HasSubValue stays true until those
    // bytes are used up, and a block of 3 varints adds 3 values.
    SubItemToken token = ProtoReader.StartSubItem(source);
      while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
        val0.Add(source.ReadInt32());
      }
    ProtoReader.EndSubItem(token, source);
  }
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicCharacteristic.PortraitWeightsPerEthnicGroup(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes countryCode, ethnicGroup and weight as fields 1 to 3, each skipped when null, empty or
  /// 0.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileEthnicGroupsPerCountry obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileEthnicGroupsPerCountry)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileEthnicGroupsPerCountry), obj.GetType());
global::System.String tmp520sub = obj.countryCode;
if(((object)(tmp520sub)) != null)
{
if(!((string.Empty.Equals(tmp520sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp520sub, dest);}
}
global::System.Int32 tmp521sub = obj.ethnicGroup;
// An ethnicGroup of 0 is not written, so a reader cannot tell group 0 apart from the field never
// having been set.
if (tmp521sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp521sub, dest);}
global::System.Int32 tmp522sub = obj.weight;
if (tmp522sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp522sub, dest);}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads fields 1 to 3 into countryCode, ethnicGroup and weight; other numbers go to extension
  /// data.
  /// </summary>
  private static LorriTra.DataModel.ProfileEthnicGroupsPerCountry Read(LorriTra.DataModel.ProfileEthnicGroupsPerCountry obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicGroupsPerCountry(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.String tmp523 = source.ReadString();
if((tmp523 != null)){obj.countryCode=tmp523;}
break;}
 case 2:{
global::System.Int32 tmp524 = source.ReadInt32();
obj.ethnicGroup=tmp524;
break;}
 case 3:{
global::System.Int32 tmp525 = source.ReadInt32();
obj.weight=tmp525;
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileEthnicGroupsPerCountry(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes height and randomWeight as varint fields 1 and 2, each omitted when 0.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileHeight obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileHeight)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileHeight), obj.GetType());
global::System.Int32 tmp526sub = obj.height;
if (tmp526sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp526sub, dest);}
global::System.Int32 tmp527sub = obj.randomWeight;
if (tmp527sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp527sub, dest);}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads height and randomWeight; fields absent from the stream keep the values of the new or
  /// passed-in instance.
  /// </summary>
  private static LorriTra.DataModel.ProfileHeight Read(LorriTra.DataModel.ProfileHeight obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileHeight(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.Int32 tmp528 = source.ReadInt32();
obj.height=tmp528;
break;}
 case 2:{
global::System.Int32 tmp529 = source.ReadInt32();
obj.randomWeight=tmp529;
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileHeight(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes countryCode and ethnicGroup as fields 1 and 2, then every entry of firstNames as field
  /// 3 and every entry of lastNames as field 4.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileNames obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileNames)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileNames), obj.GetType());
global::System.String tmp530sub = obj.countryCode;
if(((object)(tmp530sub)) != null)
{
if(!((string.Empty.Equals(tmp530sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp530sub, dest);}
}
global::System.Int32 tmp531sub = obj.ethnicGroup;
if (tmp531sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp531sub, dest);}
// List entries skip the empty-string check applied to countryCode, so an empty first or last name
// is still written as its own record and read back.
global::System.Collections.Generic.List<global::System.String> tmp532sub = (global::System.Collections.Generic.List<global::System.String>)obj.firstNames;
if(((object)(tmp532sub)) != null)
{
  global::System.Collections.Generic.List<global::System.String> list = tmp532sub;
    global::System.Collections.Generic.List<global::System.String>.Enumerator en = list.GetEnumerator();
  while (en.MoveNext()) {
    global::System.String val = (global::System.String)en.Current;
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val, dest);
  }
}
global::System.Collections.Generic.List<global::System.String> tmp533sub = (global::System.Collections.Generic.List<global::System.String>)obj.lastNames;
if(((object)(tmp533sub)) != null)
{
  global::System.Collections.Generic.List<global::System.String> list = tmp533sub;
    global::System.Collections.Generic.List<global::System.String>.Enumerator en = list.GetEnumerator();
  while (en.MoveNext()) {
    global::System.String val = (global::System.String)en.Current;
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
      ProtoWriter.WriteString(val, dest);
  }
}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads the scalar fields and appends repeated field 3 to firstNames and field 4 to lastNames.
  /// </summary>
  private static LorriTra.DataModel.ProfileNames Read(LorriTra.DataModel.ProfileNames obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileNames(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.String tmp534 = source.ReadString();
if((tmp534 != null)){obj.countryCode=tmp534;}
break;}
 case 2:{
global::System.Int32 tmp535 = source.ReadInt32();
obj.ethnicGroup=tmp535;
break;}
 case 3:{
global::System.Collections.Generic.List<global::System.String> val0 = (global::System.Collections.Generic.List<global::System.String>)obj.firstNames;
  if(val0 == null) val0 = new System.Collections.Generic.List<global::System.String>();
  // Consecutive headers with the same number are consumed here, so a run of first names is read in
  // one pass; an entry separated by another field re-enters this case and is appended after the
  // earlier ones.
  int arg0 = source.FieldNumber;{
global::System.Collections.Generic.List<global::System.String> val1 = val0;
  val1.Add(source.ReadString());
  while(source.TryReadFieldHeader(arg0)) {val1.Add(source.ReadString());}
}
break;}
 case 4:{
global::System.Collections.Generic.List<global::System.String> val0 = (global::System.Collections.Generic.List<global::System.String>)obj.lastNames;
  if(val0 == null) val0 = new System.Collections.Generic.List<global::System.String>();
  int arg0 = source.FieldNumber;{
global::System.Collections.Generic.List<global::System.String> val1 = val0;
  val1.Add(source.ReadString());
  while(source.TryReadFieldHeader(arg0)) {val1.Add(source.ReadString());}
}
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileNames(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes the enum as field 1 with an explicit mapping NONE to 0, PLAYABLE to 1 and NONPLAYABLE
  /// to 2; unlike the message overloads, NONE is written even though it maps to 0.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileType obj, ProtoWriter dest)
  {
// The header goes out before the value is checked, so an unmapped value throws after the header
// has been written.
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
switch (obj)
            {
              case LorriTra.DataModel.ProfileType.NONE:
                ProtoWriter.WriteInt32(0, dest);
                break;
              case LorriTra.DataModel.ProfileType.PLAYABLE:
                ProtoWriter.WriteInt32(1, dest);
                break;
              case LorriTra.DataModel.ProfileType.NONPLAYABLE:
                ProtoWriter.WriteInt32(2, dest);
                break;
              // Any value outside the three members, for example (ProfileType)5, throws through
              // ThrowEnumException.
              default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
            }
  }
  /// <summary>
  /// Reads one varint with no header loop, so the caller must have consumed the field header
  /// already; 0, 1 and 2 map back to NONE, PLAYABLE and NONPLAYABLE.
  /// </summary>
  private static LorriTra.DataModel.ProfileType Read(LorriTra.DataModel.ProfileType obj, ProtoReader source)
  {
LorriTra.DataModel.ProfileType result = default(LorriTra.DataModel.ProfileType);
int value = source.ReadInt32();
switch (value)
            {
              case 0:
                result = LorriTra.DataModel.ProfileType.NONE;
                break;
              case 1:
                result = LorriTra.DataModel.ProfileType.PLAYABLE;
                break;
              case 2:
                result = LorriTra.DataModel.ProfileType.NONPLAYABLE;
                break;
              // An incoming 3 or any other unmapped number throws rather than producing an
              // undefined enum value.
              default:
                source.ThrowEnumException(typeof(LorriTra.DataModel.ProfileType), value);
                break;
            }
return result;
  }
  /// <summary>
  /// Writes height, minWeight and maxWeight as varint fields 1 to 3, each omitted when 0.
  /// </summary>
  private static void Write(LorriTra.DataModel.ProfileWeight obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.ProfileWeight)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.ProfileWeight), obj.GetType());
global::System.Int32 tmp541sub = obj.height;
if (tmp541sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp541sub, dest);}
global::System.Int32 tmp542sub = obj.minWeight;
if (tmp542sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp542sub, dest);}
global::System.Int32 tmp543sub = obj.maxWeight;
if (tmp543sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp543sub, dest);}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads fields 1 to 3 into height, minWeight and maxWeight.
  /// </summary>
  private static LorriTra.DataModel.ProfileWeight Read(LorriTra.DataModel.ProfileWeight obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.ProfileWeight(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.Int32 tmp544 = source.ReadInt32();
obj.height=tmp544;
break;}
 case 2:{
global::System.Int32 tmp545 = source.ReadInt32();
obj.minWeight=tmp545;
break;}
 case 3:{
global::System.Int32 tmp546 = source.ReadInt32();
obj.maxWeight=tmp546;
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.ProfileWeight(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes typeNotification as field 1 and each delayBeforeNotification entry as a
  /// length-delimited field 2 holding a nested PushNotifDelayRestrictionItem.
  /// </summary>
  private static void Write(LorriTra.DataModel.PushNotifDelayRestriction obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.PushNotifDelayRestriction)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PushNotifDelayRestriction), obj.GetType());
global::System.String tmp547sub = obj.typeNotification;
if(((object)(tmp547sub)) != null)
{
if(!((string.Empty.Equals(tmp547sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp547sub, dest);}
}
global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem> tmp548sub = obj.delayBeforeNotification;
if(((object)(tmp548sub)) != null)
{
  global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem> list = tmp548sub;
    global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem>.Enumerator en = list.GetEnumerator();
  while (en.MoveNext()) {
    global::LorriTra.DataModel.PushNotifDelayRestrictionItem obj2 = (global::LorriTra.DataModel.PushNotifDelayRestrictionItem)en.Current;
      // One header and one framed sub-item per entry, in list order; a null or empty list writes
      // no field 2.
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
      SubItemToken tmp551span = ProtoWriter.StartSubItem(obj2, dest);
      Write(obj2, dest);
      ProtoWriter.EndSubItem(tmp551span, dest);
  }
}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
  /// <summary>
  /// Reads typeNotification and appends each field-2 sub-message to delayBeforeNotification.
  /// </summary>
  private static LorriTra.DataModel.PushNotifDelayRestriction Read(LorriTra.DataModel.PushNotifDelayRestriction obj, ProtoReader source)
  {int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0) {
      if (obj == null) { obj = new LorriTra.DataModel.PushNotifDelayRestriction(); ProtoReader.NoteObject(obj, source); }
      switch (fieldNumber)
      {
 case 1:{
global::System.String tmp552 = source.ReadString();
if((tmp552 != null)){obj.typeNotification=tmp552;}
break;}
 case 2:{
global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem> val0 = (global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem>)obj.delayBeforeNotification;
  if(val0 == null) val0 = new System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem>();
  int arg0 = source.FieldNumber;{
global::System.Collections.Generic.List<LorriTra.DataModel.PushNotifDelayRestrictionItem> val1 = val0;
  {
    // The first element is read here because the outer loop consumed its header;
    // TryReadFieldHeader then takes any immediately following field-2 records.
    SubItemToken arg1 = ProtoReader.StartSubItem(source);
    val1.Add(Read(default(LorriTra.DataModel.PushNotifDelayRestrictionItem), source));
    ProtoReader.EndSubItem(arg1, source);
  }
  while(source.TryReadFieldHeader(arg0)) {
    SubItemToken arg1 = ProtoReader.StartSubItem(source);
    val1.Add(Read(default(LorriTra.DataModel.PushNotifDelayRestrictionItem), source));
    ProtoReader.EndSubItem(arg1, source);
  }
}
break;}
        default:
        source.AppendExtensionData((IExtensible)obj);
        break;
      }
    }
    if (obj == null) { obj = new LorriTra.DataModel.PushNotifDelayRestriction(); ProtoReader.NoteObject(obj, source); }

return obj;
  }
  /// <summary>
  /// Writes typeNotificationPrevious as field 1 and delayBeforeThisNotification as field 2,
  /// skipping an empty or null string and a delay of 0.
  /// </summary>
  private static void Write(LorriTra.DataModel.PushNotifDelayRestrictionItem obj, ProtoWriter dest)
  {
if (obj.GetType() != typeof(LorriTra.DataModel.PushNotifDelayRestrictionItem)) TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.PushNotifDelayRestrictionItem), obj.GetType());
global::System.String tmp553sub = obj.typeNotificationPrevious;
if(((object)(tmp553sub)) != null)
{
if(!((string.Empty.Equals(tmp553sub)))){
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(tmp553sub, dest);}
}
global::System.Int32 tmp554sub = obj.delayBeforeThisNotification;
// A delay of 0 is omitted, so on read the field is absent and the member keeps its constructed
// value.
if (tmp554sub != (default(global::System.Int32))){ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(tmp554sub, dest);}
  ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
  }
}
