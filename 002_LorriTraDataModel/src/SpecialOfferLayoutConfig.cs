/*
 * Holds the layout settings for one special offer's screen: logo, title, pack name, background,
 * thematic image and notification ids, color strings, two int flags, and three placement values of
 * type SpecialOfferPosition. It follows the offer model's pattern: a protobuf-net message whose
 * properties wrap private fields that Unity also serializes. Every member has a default, so empty
 * strings, zeros and NO_POSITION are skipped on write and restored on read. The class has no logic
 * of its own, and nothing here checks that specialOfferID names an existing offer. Tags it does
 * not declare are kept in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using UnityEngine;


namespace LorriTra.DataModel
{
  /// <summary>
  /// A protobuf-net message named SpecialOfferLayoutConfig, with tags 1 to 25 used in order and no
  /// gaps.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"SpecialOfferLayoutConfig")]
  public class SpecialOfferLayoutConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field initializers run here, so a new config has every string empty, both flags at 0 and
    /// every position at NO_POSITION.
    /// </summary>
    public SpecialOfferLayoutConfig() {}

    /// <summary>
    /// Makes if (config) a null test. It is true for any instance, even one with every member at
    /// its default.
    /// </summary>
    public static implicit operator bool(SpecialOfferLayoutConfig exists)
    {
        return exists != null;
    }

    [UnityEngine.SerializeField]
    private string _specialOfferID = "";
    /// <summary>
    /// An empty id is not written, and when the tag is absent the id reads back as the empty
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"specialOfferID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string specialOfferID
    {
      get { return _specialOfferID; }
      set { _specialOfferID = value; }
    }
    [UnityEngine.SerializeField]
    private int _useNewLayout = default(int);
    /// <summary>
    /// An int flag, sent as a varint. Zero is omitted, and any other value round-trips unchanged
    /// because nothing here turns it into a bool.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"useNewLayout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int useNewLayout
    {
      get { return _useNewLayout; }
      set { _useNewLayout = value; }
    }
    [UnityEngine.SerializeField]
    private int _useTemplateCenter = default(int);
    /// <summary>
    /// A second int flag, set independently of useNewLayout. Nothing here forbids both being
    /// nonzero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"useTemplateCenter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int useTemplateCenter
    {
      get { return _useTemplateCenter; }
      set { _useTemplateCenter = value; }
    }
    [UnityEngine.SerializeField]
    private string _topLeftLogoID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"topLeftLogoID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topLeftLogoID
    {
      get { return _topLeftLogoID; }
      set { _topLeftLogoID = value; }
    }
    [UnityEngine.SerializeField]
    private string _topBackgroundColor = "";
    /// <summary>
    /// Colors are kept as raw strings. No parsing or format check happens here, so a malformed
    /// value is stored and serialized unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"topBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topBackgroundColor
    {
      get { return _topBackgroundColor; }
      set { _topBackgroundColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topGradientColor = "";
    /// <summary>
    /// A separate string from topBackgroundColor. Either one can be empty while the other is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"topGradientColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topGradientColor
    {
      get { return _topGradientColor; }
      set { _topGradientColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topTitleID = "";
    /// <summary>
    /// An empty id is indistinguishable from an unset one after a round trip, because both end up
    /// as the empty default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"topTitleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topTitleID
    {
      get { return _topTitleID; }
      set { _topTitleID = value; }
    }
    [UnityEngine.SerializeField]
    private string _topTitleColor = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"topTitleColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topTitleColor
    {
      get { return _topTitleColor; }
      set { _topTitleColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topNamePackID = "";
    /// <summary>
    /// topNamePackID and topNamePackColor (tags 9 and 10) are independent strings, with no check
    /// that one is set when the other is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"topNamePackID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topNamePackID
    {
      get { return _topNamePackID; }
      set { _topNamePackID = value; }
    }
    [UnityEngine.SerializeField]
    private string _topNamePackColor = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"topNamePackColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topNamePackColor
    {
      get { return _topNamePackColor; }
      set { _topNamePackColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topRightLogoColor = "";
    /// <summary>
    /// Tags 11 to 15 describe the top-right logo: its color plus top and bottom text ids and
    /// colors, all stored as plain strings.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"topRightLogoColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topRightLogoColor
    {
      get { return _topRightLogoColor; }
      set { _topRightLogoColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topRightLogoTextTopID = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"topRightLogoTextTopID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topRightLogoTextTopID
    {
      get { return _topRightLogoTextTopID; }
      set { _topRightLogoTextTopID = value; }
    }
    [UnityEngine.SerializeField]
    private string _topRightLogoTextTopColor = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"topRightLogoTextTopColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topRightLogoTextTopColor
    {
      get { return _topRightLogoTextTopColor; }
      set { _topRightLogoTextTopColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _topRightLogoTextBotID = "";
    /// <summary>
    /// The Bot and Top members use different tags, 14 and 12, so swapping their tag numbers would
    /// swap their values in data written earlier.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"topRightLogoTextBotID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topRightLogoTextBotID
    {
      get { return _topRightLogoTextBotID; }
      set { _topRightLogoTextBotID = value; }
    }
    [UnityEngine.SerializeField]
    private string _topRightLogoTextBotColor = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"topRightLogoTextBotColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string topRightLogoTextBotColor
    {
      get { return _topRightLogoTextBotColor; }
      set { _topRightLogoTextBotColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _middleBackgroundID = "";
    /// <summary>
    /// An empty id equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"middleBackgroundID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string middleBackgroundID
    {
      get { return _middleBackgroundID; }
      set { _middleBackgroundID = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue must both stay NO_POSITION. A config that leaves placement
    /// unset then writes no tag 17 and reads back NO_POSITION rather than another member of the
    /// enum.
    /// </summary>
    [UnityEngine.SerializeField]
    private LorriTra.DataModel.SpecialOfferPosition _middleItemsPosition = LorriTra.DataModel.SpecialOfferPosition.NO_POSITION;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"middleItemsPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(LorriTra.DataModel.SpecialOfferPosition.NO_POSITION)]
    public LorriTra.DataModel.SpecialOfferPosition middleItemsPosition
    {
      get { return _middleItemsPosition; }
      set { _middleItemsPosition = value; }
    }
    [UnityEngine.SerializeField]
    private string _bottomBackgroundColor = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"bottomBackgroundColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string bottomBackgroundColor
    {
      get { return _bottomBackgroundColor; }
      set { _bottomBackgroundColor = value; }
    }
    [UnityEngine.SerializeField]
    private LorriTra.DataModel.SpecialOfferPosition _bottomTextPosition = LorriTra.DataModel.SpecialOfferPosition.NO_POSITION;
    /// <summary>
    /// Follows the same default rule as middleItemsPosition. NO_POSITION is skipped on write and
    /// restored on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"bottomTextPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(LorriTra.DataModel.SpecialOfferPosition.NO_POSITION)]
    public LorriTra.DataModel.SpecialOfferPosition bottomTextPosition
    {
      get { return _bottomTextPosition; }
      set { _bottomTextPosition = value; }
    }
    [UnityEngine.SerializeField]
    private string _bottomTextColor = "";
    /// <summary>
    /// A raw color string, as elsewhere in this class, with no format check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"bottomTextColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string bottomTextColor
    {
      get { return _bottomTextColor; }
      set { _bottomTextColor = value; }
    }
    [UnityEngine.SerializeField]
    private string _truePackIDPrice = "";
    /// <summary>
    /// Despite the name, this is a string. It is stored and sent unchanged, with no numeric parsing
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"truePackIDPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string truePackIDPrice
    {
      get { return _truePackIDPrice; }
      set { _truePackIDPrice = value; }
    }
    [UnityEngine.SerializeField]
    private int _truePackLeft = default(int);
    /// <summary>
    /// A plain int defaulting to 0. No lower bound is enforced, so negative counts are accepted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"truePackLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int truePackLeft
    {
      get { return _truePackLeft; }
      set { _truePackLeft = value; }
    }
    [UnityEngine.SerializeField]
    private string _thematicImageID = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"thematicImageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string thematicImageID
    {
      get { return _thematicImageID; }
      set { _thematicImageID = value; }
    }
    [UnityEngine.SerializeField]
    private LorriTra.DataModel.SpecialOfferPosition _thematicImagePosition = LorriTra.DataModel.SpecialOfferPosition.NO_POSITION;
    /// <summary>
    /// Uses the same NO_POSITION default as the other two positions. A thematicImageID can be set
    /// while its position stays at NO_POSITION, and nothing here rejects that.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"thematicImagePosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(LorriTra.DataModel.SpecialOfferPosition.NO_POSITION)]
    public LorriTra.DataModel.SpecialOfferPosition thematicImagePosition
    {
      get { return _thematicImagePosition; }
      set { _thematicImagePosition = value; }
    }
    [UnityEngine.SerializeField]
    private string _worldMapNotifID = "";
    /// <summary>
    /// The last declared tag. A new member needs a tag number not already used in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"worldMapNotifID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string worldMapNotifID
    {
      get { return _worldMapNotifID; }
      set { _worldMapNotifID = value; }
    }
    /// <summary>
    /// Stays null until an undeclared tag is read or requested with createIfMissing set to true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by ref so that the Extensible helper can create the store on first need and
    /// keep it on this instance.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
