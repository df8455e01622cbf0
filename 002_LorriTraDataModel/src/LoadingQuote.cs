/*
 * Describes one quote as a protobuf-net message of string and integer fields: an ID and type, a
 * series of format strings with different suffixes (formatUS, formatFR and so on), a sprite ID, a
 * display duration, an ftueQuote integer and two color strings. Every property wraps a
 * Unity-serialized private field with an empty or zero default that protobuf-net omits when
 * writing. Tags run from 1 to 18 with no gaps but are declared out of order, so the tag, not the
 * position in the class, decides where each value goes.
 */
namespace LorriTra.DataModel {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadingQuote")]
  public class LoadingQuote : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unity stores this value under the private field's name, so renaming _id loses data Unity has
    /// already saved, even though the protobuf tag is unchanged.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _id = "";
    /// <summary>
    /// Every string here defaults to "", so an empty or null string is not written. Reading a
    /// message without the field leaves the initializer's "" in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _type = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type {
      get { return _type; }
      set { _type = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatUS = "";
    /// <summary>
    /// Tag 3 sits between the id/type tags and spriteId's 4. The other format strings use 7 to 11
    /// and 14 to 18, so the next free tag is 19.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"formatUS", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatUS {
      get { return _formatUS; }
      set { _formatUS = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatFR = "";
    /// <summary>
    /// Declared after formatUS but numbered 7; moving a field in source does not change any tag,
    /// only an edited number does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"formatFR", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatFR {
      get { return _formatFR; }
      set { _formatFR = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatGE = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"formatGE", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatGE {
      get { return _formatGE; }
      set { _formatGE = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _spriteId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string spriteId {
      get { return _spriteId; }
      set { _spriteId = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _displayDuration = default(int);
    /// <summary>
    /// displayDuration is an integer varint; 0 equals the DefaultValue and is left out of the
    /// stream.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"displayDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int displayDuration {
      get { return _displayDuration; }
      set { _displayDuration = value; }
    }
    [global::UnityEngine.SerializeField]
    private int _ftueQuote = default(int);
    /// <summary>
    /// ftueQuote is an int, not a bool: any nonzero value is written, and 0 is omitted like the
    /// other defaults.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ftueQuote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ftueQuote {
      get { return _ftueQuote; }
      set { _ftueQuote = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatES = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"formatES", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatES {
      get { return _formatES; }
      set { _formatES = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatIT = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"formatIT", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatIT {
      get { return _formatIT; }
      set { _formatIT = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatPTB = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"formatPTB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatPTB {
      get { return _formatPTB; }
      set { _formatPTB = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatKO = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"formatKO", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatKO {
      get { return _formatKO; }
      set { _formatKO = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatJP = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"formatJP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatJP {
      get { return _formatJP; }
      set { _formatJP = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatZH = "";
    /// <summary>
    /// Tags 16 and up need a two-byte key. For tag 16 with the length-delimited wire type 2, the
    /// key is 16*8+2 = 130, which is over 127 and spills into a second varint byte; tags 1 to 15
    /// fit in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"formatZH", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatZH {
      get { return _formatZH; }
      set { _formatZH = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatZHHK = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"formatZHHK", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatZHHK {
      get { return _formatZHHK; }
      set { _formatZHHK = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _formatARSA = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"formatARSA", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string formatARSA {
      get { return _formatARSA; }
      set { _formatARSA = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _colorQuote = "";
    /// <summary>
    /// Color strings take tags 12 and 13, numbered between the format tags 11 and 14 though
    /// declared last.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"colorQuote", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string colorQuote {
      get { return _colorQuote; }
      set { _colorQuote = value; }
    }
    [global::UnityEngine.SerializeField]
    private string _colorName = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"colorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string colorName {
      get { return _colorName; }
      set { _colorName = value; }
    }
    /// <summary>
    /// Null-to-false conversion for if (quote) checks.
    /// </summary>
    public static implicit operator bool (LoadingQuote exists) {
		return exists != null;
	}
    /// <summary>
    /// Tags this class does not declare are kept in extensionObject on read and written back out,
    /// so data carrying extra tags survives a round trip through this class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
