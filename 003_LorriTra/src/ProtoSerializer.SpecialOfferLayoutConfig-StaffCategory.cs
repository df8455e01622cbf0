/*
 * Converts SpecialOfferLayoutConfig objects and the SpecialOfferPosition and StaffCategory enums
 * to and from protobuf wire data, using protobuf-net's ProtoWriter and ProtoReader. The writer
 * emits fields 1 to 25 in ascending order and omits any field that holds its default. It then
 * appends any unknown fields kept from an earlier read. The reader accepts fields in any order,
 * creates the target object only when it first needs one, and stores unknown field numbers as
 * extension data so a later write carries them along. Both enums are checked against a fixed set
 * of numeric values, and any other value throws on write and on read.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// Serializes one SpecialOfferLayoutConfig field by field, in field-number order from 1 to 25.
	/// Each field reads the member into a local first and writes a header and payload only when
	/// that value is not the default. A config with every string null or empty and every number
	/// zero therefore produces no field data at all, apart from any extension data.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.SpecialOfferLayoutConfig obj, ProtoBuf.ProtoWriter dest) {
		// The reference comparison of Type objects matches only the exact class, so an instance of
		// a subclass is rejected through ThrowUnexpectedSubtype and none of its fields are
		// written.
		if((object)obj.GetType() != (object)typeof(global::LorriTra.DataModel.SpecialOfferLayoutConfig)) ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.SpecialOfferLayoutConfig), obj.GetType());
		global::System.String val = obj.specialOfferID;
		// Null and "" are both treated as absent and skipped. On read, a missing string field
		// leaves the member at whatever value the new or passed-in object already holds, so an
		// empty string does not round-trip as a distinct value.
		if(val!=null && val!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val, dest);
		}
		global::System.Int32 val2 = obj.useNewLayout;
		// Zero is the skipped default for every Int32 field here. Values are written as varints,
		// and under standard protobuf int32 encoding a negative number takes ten bytes on the
		// wire.
		if(val2!=(global::System.Int32)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		// Same zero-skipping rule as field 2. For example, useTemplateCenter = 1 produces a varint
		// header for field 3 followed by the single byte 1.
		global::System.Int32 val3 = obj.useTemplateCenter;
		if(val3!=(global::System.Int32)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
		}
		// The string fields from 4 to 16 all follow the same pattern: a length-delimited
		// (WireType.String) header with its own field number, followed by the UTF-8 text.
		// Renumbering any of them breaks compatibility with data written earlier.
		global::System.String val4 = obj.topLeftLogoID;
		if(val4!=null && val4!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		global::System.String val5 = obj.topBackgroundColor;
		if(val5!=null && val5!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val5, dest);
		}
		global::System.String val6 = obj.topGradientColor;
		if(val6!=null && val6!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val6, dest);
		}
		global::System.String val7 = obj.topTitleID;
		if(val7!=null && val7!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val7, dest);
		}
		global::System.String val8 = obj.topTitleColor;
		if(val8!=null && val8!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val8, dest);
		}
		global::System.String val9 = obj.topNamePackID;
		if(val9!=null && val9!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val9, dest);
		}
		global::System.String val10 = obj.topNamePackColor;
		if(val10!=null && val10!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val10, dest);
		}
		global::System.String val11 = obj.topRightLogoColor;
		if(val11!=null && val11!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val11, dest);
		}
		global::System.String val12 = obj.topRightLogoTextTopID;
		if(val12!=null && val12!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val12, dest);
		}
		global::System.String val13 = obj.topRightLogoTextTopColor;
		if(val13!=null && val13!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val13, dest);
		}
		global::System.String val14 = obj.topRightLogoTextBotID;
		if(val14!=null && val14!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val14, dest);
		}
		global::System.String val15 = obj.topRightLogoTextBotColor;
		if(val15!=null && val15!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val15, dest);
		}
		global::System.String val16 = obj.middleBackgroundID;
		if(val16!=null && val16!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val16, dest);
		}
		global::LorriTra.DataModel.SpecialOfferPosition val17 = obj.middleItemsPosition;
		// Enum fields are skipped when their numeric value is 0, matching the Int32 rule. A
		// position of 0 is therefore never present on the wire for this field, and a reader leaves
		// the member at its default.
		if(val17!=(global::LorriTra.DataModel.SpecialOfferPosition)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			// The switch maps each accepted enum value to the same integer explicitly, so only the
			// six values 0 to 5 can be serialized. For example, middleItemsPosition = 3 writes the
			// varint 3 under field 17.
			switch(val17) {
				case (global::LorriTra.DataModel.SpecialOfferPosition)0:
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)1:
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)2:
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)3:
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)4:
					ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)5:
					ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
					break;
				default:
					// A value outside 0 to 5, such as (SpecialOfferPosition)9 produced by a cast,
					// raises an enum exception through the writer instead of writing an unknown
					// number.
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val17);
					break;
			}
		}
		global::System.String val18 = obj.bottomBackgroundColor;
		if(val18!=null && val18!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val18, dest);
		}
		global::LorriTra.DataModel.SpecialOfferPosition val19 = obj.bottomTextPosition;
		// bottomTextPosition uses field 19 with the same zero-skip and 0 to 5 mapping as field 17.
		if(val19!=(global::LorriTra.DataModel.SpecialOfferPosition)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			switch(val19) {
				case (global::LorriTra.DataModel.SpecialOfferPosition)0:
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)1:
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)2:
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)3:
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)4:
					ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)5:
					ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val19);
					break;
			}
		}
		global::System.String val20 = obj.bottomTextColor;
		if(val20!=null && val20!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val20, dest);
		}
		global::System.String val21 = obj.truePackIDPrice;
		if(val21!=null && val21!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val21, dest);
		}
		global::System.Int32 val22 = obj.truePackLeft;
		if(val22!=(global::System.Int32)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val22, dest);
		}
		global::System.String val23 = obj.thematicImageID;
		if(val23!=null && val23!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val23, dest);
		}
		global::LorriTra.DataModel.SpecialOfferPosition val24 = obj.thematicImagePosition;
		// thematicImagePosition uses field 24 under the same enum rules as fields 17 and 19.
		if(val24!=(global::LorriTra.DataModel.SpecialOfferPosition)0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, dest);
			switch(val24) {
				case (global::LorriTra.DataModel.SpecialOfferPosition)0:
					ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)1:
					ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)2:
					ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)3:
					ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)4:
					ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
					break;
				case (global::LorriTra.DataModel.SpecialOfferPosition)5:
					ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(dest, val24);
					break;
			}
		}
		global::System.String val25 = obj.worldMapNotifID;
		if(val25!=null && val25!="") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val25, dest);
		}
		// Writes out any unrecognized fields that an earlier Read stored on the object through
		// IExtensible, after all known fields. This is why the cast must succeed: the data model
		// type has to implement IExtensible.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}
	/// <summary>
	/// Deserializes into obj, or into a fresh instance when obj is null, and returns the instance
	/// that was filled. Because present fields are assigned onto the passed object, a non-null obj
	/// is merged into: fields that are absent from the input keep their existing values.
	/// </summary>
	private static global::LorriTra.DataModel.SpecialOfferLayoutConfig Read(global::LorriTra.DataModel.SpecialOfferLayoutConfig obj, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns the next field number, and a value of zero or less ends the
		// message. Fields may arrive in any order, and if the same number appears twice, the later
		// value overwrites the earlier one.
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1: {
					// Every case starts with this lazy-creation block, so whichever field comes
					// first creates the instance. The object is created only once, because later
					// cases see a non-null obj.
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val26 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						// Registers the new instance with the reader, which protobuf-net uses for
						// its object-tracking features. Each creation path in this method calls it
						// right after construction.
						ProtoBuf.ProtoReader.NoteObject(val26, source);
						obj =val26;
					}
					global::System.String _que = source.ReadString();
					// A null result from ReadString is not assigned, so the member keeps its prior
					// value instead of being overwritten with null.
					if(_que!=null)
						obj.specialOfferID = _que;
					break;
				}
				case 2: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val27 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val27, source);
						obj =val27;
					}
					// Int32 fields are assigned unconditionally. An explicit 0 on the wire does
					// set the member to 0, even though the writer would never emit it.
					global::System.Int32 _que2 = source.ReadInt32();
					obj.useNewLayout = _que2;
					break;
				}
				case 3: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val28 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val28, source);
						obj =val28;
					}
					global::System.Int32 _que3 = source.ReadInt32();
					obj.useTemplateCenter = _que3;
					break;
				}
				case 4: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val29 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val29, source);
						obj =val29;
					}
					global::System.String _que4 = source.ReadString();
					if(_que4!=null)
						obj.topLeftLogoID = _que4;
					break;
				}
				case 5: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val30 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val30, source);
						obj =val30;
					}
					global::System.String _que5 = source.ReadString();
					if(_que5!=null)
						obj.topBackgroundColor = _que5;
					break;
				}
				case 6: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val31 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val31, source);
						obj =val31;
					}
					global::System.String _que6 = source.ReadString();
					if(_que6!=null)
						obj.topGradientColor = _que6;
					break;
				}
				case 7: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val32 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val32, source);
						obj =val32;
					}
					global::System.String _que7 = source.ReadString();
					if(_que7!=null)
						obj.topTitleID = _que7;
					break;
				}
				case 8: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val33 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val33, source);
						obj =val33;
					}
					global::System.String _que8 = source.ReadString();
					if(_que8!=null)
						obj.topTitleColor = _que8;
					break;
				}
				case 9: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val34 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val34, source);
						obj =val34;
					}
					global::System.String _que9 = source.ReadString();
					if(_que9!=null)
						obj.topNamePackID = _que9;
					break;
				}
				case 10: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val35 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val35, source);
						obj =val35;
					}
					global::System.String _que10 = source.ReadString();
					if(_que10!=null)
						obj.topNamePackColor = _que10;
					break;
				}
				case 11: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val36 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val36, source);
						obj =val36;
					}
					global::System.String _que11 = source.ReadString();
					if(_que11!=null)
						obj.topRightLogoColor = _que11;
					break;
				}
				case 12: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val37 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val37, source);
						obj =val37;
					}
					global::System.String _que12 = source.ReadString();
					if(_que12!=null)
						obj.topRightLogoTextTopID = _que12;
					break;
				}
				case 13: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val38 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val38, source);
						obj =val38;
					}
					global::System.String _que13 = source.ReadString();
					if(_que13!=null)
						obj.topRightLogoTextTopColor = _que13;
					break;
				}
				case 14: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val39 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val39, source);
						obj =val39;
					}
					global::System.String _que14 = source.ReadString();
					if(_que14!=null)
						obj.topRightLogoTextBotID = _que14;
					break;
				}
				case 15: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val40 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val40, source);
						obj =val40;
					}
					global::System.String _que15 = source.ReadString();
					if(_que15!=null)
						obj.topRightLogoTextBotColor = _que15;
					break;
				}
				case 16: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val41 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val41, source);
						obj =val41;
					}
					global::System.String _que16 = source.ReadString();
					if(_que16!=null)
						obj.middleBackgroundID = _que16;
					break;
				}
				case 17: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val42 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val42, source);
						obj =val42;
					}
					// The raw varint is read as an int and validated by the switch before being
					// cast. For example, 2 becomes SpecialOfferPosition 2, while 6 or -1 falls to
					// the default branch.
					int _que17 = source.ReadInt32();
					// Starts at the enum's default and is overwritten only by a matching case.
					global::LorriTra.DataModel.SpecialOfferPosition _pos17 = default(global::LorriTra.DataModel.SpecialOfferPosition);
					switch(_que17) {
						case 0:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)0;
							break;
						case 1:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)1;
							break;
						case 2:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)2;
							break;
						case 3:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)3;
							break;
						case 4:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)4;
							break;
						case 5:
							_pos17 = (global::LorriTra.DataModel.SpecialOfferPosition)5;
							break;
						default:
							// An unknown numeric value raises an enum exception from the reader,
							// which stops the whole Read. There is no fallback value for this
							// field.
							source.ThrowEnumException(typeof(global::LorriTra.DataModel.SpecialOfferPosition), _que17);
							break;
					}
					// The assignment runs only after validation, so middleItemsPosition is never
					// set to an out-of-range value by this reader.
					obj.middleItemsPosition = _pos17;
					break;
				}
				case 18: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val43 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val43, source);
						obj =val43;
					}
					global::System.String _que18 = source.ReadString();
					if(_que18!=null)
						obj.bottomBackgroundColor = _que18;
					break;
				}
				case 19: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val44 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val44, source);
						obj =val44;
					}
					// Field 19 is decoded and validated in the same way as field 17, and the
					// result is assigned to bottomTextPosition.
					int _que19 = source.ReadInt32();
					global::LorriTra.DataModel.SpecialOfferPosition _pos19 = default(global::LorriTra.DataModel.SpecialOfferPosition);
					switch(_que19) {
						case 0:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)0;
							break;
						case 1:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)1;
							break;
						case 2:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)2;
							break;
						case 3:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)3;
							break;
						case 4:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)4;
							break;
						case 5:
							_pos19 = (global::LorriTra.DataModel.SpecialOfferPosition)5;
							break;
						default:
							source.ThrowEnumException(typeof(global::LorriTra.DataModel.SpecialOfferPosition), _que19);
							break;
					}
					obj.bottomTextPosition = _pos19;
					break;
				}
				case 20: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val45 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val45, source);
						obj =val45;
					}
					global::System.String _que20 = source.ReadString();
					if(_que20!=null)
						obj.bottomTextColor = _que20;
					break;
				}
				case 21: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val46 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val46, source);
						obj =val46;
					}
					global::System.String _que21 = source.ReadString();
					if(_que21!=null)
						obj.truePackIDPrice = _que21;
					break;
				}
				case 22: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val47 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val47, source);
						obj =val47;
					}
					// truePackLeft accepts any Int32, including negative numbers, because no range
					// check is applied.
					global::System.Int32 _que22 = source.ReadInt32();
					obj.truePackLeft = _que22;
					break;
				}
				case 23: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val48 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val48, source);
						obj =val48;
					}
					global::System.String _que23 = source.ReadString();
					if(_que23!=null)
						obj.thematicImageID = _que23;
					break;
				}
				case 24: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val49 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val49, source);
						obj =val49;
					}
					// Field 24 uses the same 0 to 5 validation, and the result is assigned to
					// thematicImagePosition.
					int _que24 = source.ReadInt32();
					global::LorriTra.DataModel.SpecialOfferPosition _pos24 = default(global::LorriTra.DataModel.SpecialOfferPosition);
					switch(_que24) {
						case 0:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)0;
							break;
						case 1:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)1;
							break;
						case 2:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)2;
							break;
						case 3:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)3;
							break;
						case 4:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)4;
							break;
						case 5:
							_pos24 = (global::LorriTra.DataModel.SpecialOfferPosition)5;
							break;
						default:
							source.ThrowEnumException(typeof(global::LorriTra.DataModel.SpecialOfferPosition), _que24);
							break;
					}
					obj.thematicImagePosition = _pos24;
					break;
				}
				case 25: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val50 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val50, source);
						obj =val50;
					}
					global::System.String _que25 = source.ReadString();
					if(_que25!=null)
						obj.worldMapNotifID = _que25;
					break;
				}
				// Field numbers that this schema does not know are not discarded. The object is
				// created if needed, and the field's raw data is kept as extension data so that
				// Write can emit it again.
				default: {
					if(obj==null)
					{
						global::LorriTra.DataModel.SpecialOfferLayoutConfig val51 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
						ProtoBuf.ProtoReader.NoteObject(val51, source);
						obj =val51;
					}
					source.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
				}
			}
		}
		// An input containing no fields at all, such as an empty message, still yields a new
		// default-constructed instance instead of null when no obj was supplied.
		if(obj==null)
		{
			global::LorriTra.DataModel.SpecialOfferLayoutConfig val52 = new global::LorriTra.DataModel.SpecialOfferLayoutConfig();
			ProtoBuf.ProtoReader.NoteObject(val52, source);
			obj =val52;
		}
		// Returns either the caller's object, now updated, or the instance created during reading.
		return (global::LorriTra.DataModel.SpecialOfferLayoutConfig)obj;
	}
	/// <summary>
	/// Writes a bare SpecialOfferPosition as a single varint under field number 1. Unlike the
	/// member fields of the config, this path writes the header even for 0, so a position of 0 is
	/// present on the wire here.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.SpecialOfferPosition obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(obj) {
			case (global::LorriTra.DataModel.SpecialOfferPosition)0:
				ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
				break;
			case (global::LorriTra.DataModel.SpecialOfferPosition)1:
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			case (global::LorriTra.DataModel.SpecialOfferPosition)2:
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			case (global::LorriTra.DataModel.SpecialOfferPosition)3:
				ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
				break;
			case (global::LorriTra.DataModel.SpecialOfferPosition)4:
				ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
				break;
			case (global::LorriTra.DataModel.SpecialOfferPosition)5:
				ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
				break;
			default:
				// Values outside 0 to 5 throw through the writer, as they do for the enum fields
				// inside the config.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
		}
	}
	/// <summary>
	/// Reads one varint and maps it to SpecialOfferPosition. The obj argument is not consulted, so
	/// the result depends only on the input. The caller is expected to have already consumed the
	/// field header.
	/// </summary>
	private static global::LorriTra.DataModel.SpecialOfferPosition Read(global::LorriTra.DataModel.SpecialOfferPosition obj, ProtoBuf.ProtoReader source) {
		global::LorriTra.DataModel.SpecialOfferPosition result = default(global::LorriTra.DataModel.SpecialOfferPosition);
		int _que26 = source.ReadInt32();
		switch(_que26) {
			case 0:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)0;
				break;
			case 1:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)1;
				break;
			case 2:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)2;
				break;
			case 3:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)3;
				break;
			case 4:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)4;
				break;
			case 5:
				result = (global::LorriTra.DataModel.SpecialOfferPosition)5;
				break;
			default:
				// Any number other than 0 to 5 raises an enum exception, so result is returned
				// only for a recognized value.
				source.ThrowEnumException(typeof(global::LorriTra.DataModel.SpecialOfferPosition), _que26);
				break;
		}
		return result;
	}
	/// <summary>
	/// Writes a StaffCategory as a varint under field 1. Only the individual values 1, 2, 4, 8 and
	/// 16 are accepted.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.StaffCategory obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(obj) {
			case (global::LorriTra.DataModel.StaffCategory)1:
				ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
				break;
			case (global::LorriTra.DataModel.StaffCategory)2:
				ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
				break;
			case (global::LorriTra.DataModel.StaffCategory)4:
				ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
				break;
			case (global::LorriTra.DataModel.StaffCategory)8:
				ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
				break;
			case (global::LorriTra.DataModel.StaffCategory)16:
				ProtoBuf.ProtoWriter.WriteInt32((int)16, dest);
				break;
			default:
				// Any value not listed throws, including 0 and combinations of listed values. For
				// example, (StaffCategory)3, the bitwise OR of 1 and 2, has no case and raises an
				// enum exception.
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
				break;
		}
	}
	/// <summary>
	/// Decodes a StaffCategory from one varint. The obj parameter is ignored, and the accepted set
	/// matches the writer exactly.
	/// </summary>
	private static global::LorriTra.DataModel.StaffCategory Read(global::LorriTra.DataModel.StaffCategory obj, ProtoBuf.ProtoReader source) {
		// The default here is 0, which is not an accepted value, but result is returned only after
		// a successful match, because every other number throws first.
		global::LorriTra.DataModel.StaffCategory result = default(global::LorriTra.DataModel.StaffCategory);
		int _que27 = source.ReadInt32();
		switch(_que27) {
			case 1:
				result = (global::LorriTra.DataModel.StaffCategory)1;
				break;
			case 2:
				result = (global::LorriTra.DataModel.StaffCategory)2;
				break;
			case 4:
				result = (global::LorriTra.DataModel.StaffCategory)4;
				break;
			case 8:
				result = (global::LorriTra.DataModel.StaffCategory)8;
				break;
			case 16:
				result = (global::LorriTra.DataModel.StaffCategory)16;
				break;
			default:
				// A wire value of 0, or any number other than 1, 2, 4, 8 or 16, is rejected. For
				// example, reading 5 throws, even though it combines 1 and 4.
				source.ThrowEnumException(typeof(global::LorriTra.DataModel.StaffCategory), _que27);
				break;
		}
		return result;
	}
}
