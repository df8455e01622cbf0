#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorriTra.DataModel
{

  /// <summary>
  /// A flat record of one step: integers, flags, two floats and many strings. It has no logic
  /// beyond property access, the null-test conversion and the extension hook. The wire format is
  /// keyed by the ProtoMember numbers 1 to 26, not by the names. Renumbering a member breaks every
  /// payload already stored under the old numbers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FTUEMatchScriptStep")]
  [global::System.Serializable]
  public class FTUEMatchScriptStep : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds protobuf fields that this contract does not declare, so a payload read and written
    /// back keeps them. It stays null until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public FTUEMatchScriptStep() {}
    
    /// <summary>
    /// Each field's initializer matches its DefaultValue attribute. protobuf-net skips writing a
    /// value equal to that default, and an absent field leaves the initializer in place on read, so
    /// a zero round-trips as zero. If only one of the two is changed, a default value would come
    /// back as something else.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private int _simulatedStep = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint. Zero and small positive values take one byte, but any
    /// negative int takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"simulatedStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int simulatedStep
    {
      get { return _simulatedStep; }
      set { _simulatedStep = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _playerScored = default(bool);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerScored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerScored
    {
      get { return _playerScored; }
      set { _playerScored = value; }
    }

    /// <summary>
    /// Empty strings equal the declared default and are not written. A null string is not written
    /// either, so after a round trip it comes back as the initializer's empty string rather than
    /// null.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private string _playerTacticToPlay = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerTacticToPlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerTacticToPlay
    {
      get { return _playerTacticToPlay; }
      set { _playerTacticToPlay = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcTacticPlayed = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npcTacticPlayed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcTacticPlayed
    {
      get { return _npcTacticPlayed; }
      set { _npcTacticPlayed = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _playerTLIndicator = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerTLIndicator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerTLIndicator
    {
      get { return _playerTLIndicator; }
      set { _playerTLIndicator = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcTLIndicator = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"npcTLIndicator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcTLIndicator
    {
      get { return _npcTLIndicator; }
      set { _npcTLIndicator = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _playerMessage = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerMessage
    {
      get { return _playerMessage; }
      set { _playerMessage = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcMessage = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"npcMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcMessage
    {
      get { return _npcMessage; }
      set { _npcMessage = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _tacticIcon = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tacticIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tacticIcon
    {
      get { return _tacticIcon; }
      set { _tacticIcon = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _playerTapToResumeMessage = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"playerTapToResumeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerTapToResumeMessage
    {
      get { return _playerTapToResumeMessage; }
      set { _playerTapToResumeMessage = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcTapToResumeMessage = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"npcTapToResumeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcTapToResumeMessage
    {
      get { return _npcTapToResumeMessage; }
      set { _npcTapToResumeMessage = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _playerTLHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"playerTLHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerTLHighlighted
    {
      get { return _playerTLHighlighted; }
      set { _playerTLHighlighted = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _npcTLHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"npcTLHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool npcTLHighlighted
    {
      get { return _npcTLHighlighted; }
      set { _npcTLHighlighted = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _playerTacticsHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"playerTacticsHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerTacticsHighlighted
    {
      get { return _playerTacticsHighlighted; }
      set { _playerTacticsHighlighted = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _npcTacticsHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"npcTacticsHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool npcTacticsHighlighted
    {
      get { return _npcTacticsHighlighted; }
      set { _npcTacticsHighlighted = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _playerScoresHighlighted = default(bool);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"playerScoresHighlighted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool playerScoresHighlighted
    {
      get { return _playerScoresHighlighted; }
      set { _playerScoresHighlighted = value; }
    }

    [global::UnityEngine.SerializeField]
    private int _TLIndicatorDuration = default(int);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"TLIndicatorDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TLIndicatorDuration
    {
      get { return _TLIndicatorDuration; }
      set { _TLIndicatorDuration = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _stepId = "";
    /// <summary>
    /// stepId is an ordinary optional string like the others. Nothing in this class checks it for
    /// uniqueness or for being non-empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"stepId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stepId
    {
      get { return _stepId; }
      set { _stepId = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _mustPause = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mustPause", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool mustPause
    {
      get { return _mustPause; }
      set { _mustPause = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _playerMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"playerMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerMessageMiddle
    {
      get { return _playerMessageMiddle; }
      set { _playerMessageMiddle = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"npcMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcMessageMiddle
    {
      get { return _npcMessageMiddle; }
      set { _npcMessageMiddle = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _playerTapToResumeMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"playerTapToResumeMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerTapToResumeMessageMiddle
    {
      get { return _playerTapToResumeMessageMiddle; }
      set { _playerTapToResumeMessageMiddle = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _npcTapToResumeMessageMiddle = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"npcTapToResumeMessageMiddle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npcTapToResumeMessageMiddle
    {
      get { return _npcTapToResumeMessageMiddle; }
      set { _npcTapToResumeMessageMiddle = value; }
    }

    [global::UnityEngine.SerializeField]
    private float _simulatedDuration = default(float);
    /// <summary>
    /// FixedSize stores the float in four bytes on the wire, whatever its value. Like the ints, 0
    /// is the declared default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"simulatedDuration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float simulatedDuration
    {
      get { return _simulatedDuration; }
      set { _simulatedDuration = value; }
    }

    [global::UnityEngine.SerializeField]
    private int _staffCommentOffset = default(int);
    /// <summary>
    /// This int also uses TwosComplement, so a negative offset such as -2 costs ten bytes on the
    /// wire. The ZigZag ints in GameLog take one byte for the same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"staffCommentOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int staffCommentOffset
    {
      get { return _staffCommentOffset; }
      set { _staffCommentOffset = value; }
    }

    [global::UnityEngine.SerializeField]
    private float _simulationSpeed = default(float);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"simulationSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float simulationSpeed
    {
      get { return _simulationSpeed; }
      set { _simulationSpeed = value; }
    }

    /// <summary>
    /// Lets an instance stand in a condition, as in if (step). The result is true for any non-null
    /// reference, whatever its contents.
    /// </summary>
    public static implicit operator bool(FTUEMatchScriptStep exists)
    {
      return exists != null;
    }
    #region Implementation of IExtensible
    /// <summary>
    /// protobuf-net calls this explicit interface member to get or lazily create the store for
    /// unknown fields. It passes the field by ref so the created object sticks to this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// A flat settings record made of image path strings, two identifiers, one integer amount and two
  /// display flags. Member numbers 1 to 9 define its wire layout, and every member is optional with
  /// a zero, false or empty default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FUOILayout")]
  [global::System.Serializable]
  public class FUOILayout : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    public FUOILayout() {}
    
    [global::UnityEngine.SerializeField]
    private string _instagramTopLeftPortraitImagePath = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instagramTopLeftPortraitImagePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramTopLeftPortraitImagePath
    {
      get { return _instagramTopLeftPortraitImagePath; }
      set { _instagramTopLeftPortraitImagePath = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _instagramTSAccountImagePath = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instagramTSAccountImagePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramTSAccountImagePath
    {
      get { return _instagramTSAccountImagePath; }
      set { _instagramTSAccountImagePath = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _instagramVerifiedAccountImagePath = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instagramVerifiedAccountImagePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramVerifiedAccountImagePath
    {
      get { return _instagramVerifiedAccountImagePath; }
      set { _instagramVerifiedAccountImagePath = value; }
    }

    /// <summary>
    /// When false, which is the default, this flag is omitted from the wire. A reader that lacks
    /// the field therefore sees it as false.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private bool _instagramVerifiedAccountImageDisplay = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instagramVerifiedAccountImageDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool instagramVerifiedAccountImageDisplay
    {
      get { return _instagramVerifiedAccountImageDisplay; }
      set { _instagramVerifiedAccountImageDisplay = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _instagramBenefitsImagePath = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instagramBenefitsImagePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramBenefitsImagePath
    {
      get { return _instagramBenefitsImagePath; }
      set { _instagramBenefitsImagePath = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _instagramPackageName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"instagramPackageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramPackageName
    {
      get { return _instagramPackageName; }
      set { _instagramPackageName = value; }
    }

    [global::UnityEngine.SerializeField]
    private string _instagramAccountID = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"instagramAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string instagramAccountID
    {
      get { return _instagramAccountID; }
      set { _instagramAccountID = value; }
    }

    /// <summary>
    /// Stored as a TwosComplement varint. A value of 0 is not written at all.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private int _firstFollowHCAmount = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"firstFollowHCAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstFollowHCAmount
    {
      get { return _firstFollowHCAmount; }
      set { _firstFollowHCAmount = value; }
    }

    [global::UnityEngine.SerializeField]
    private bool _settingsDisplayThePopup = default(bool);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"settingsDisplayThePopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool settingsDisplayThePopup
    {
      get { return _settingsDisplayThePopup; }
      set { _settingsDisplayThePopup = value; }
    }

    public static implicit operator bool(FUOILayout exists)
    {
      return exists != null;
    }
    #region Implementation of IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// One game's outcome within a match. It holds the winning team and player indexes, score and
  /// statistics sub-messages, and two index lists that point into an event list owned elsewhere and
  /// reached through MatchLog.GetEventLog. The parameterless constructor leaves both sub-messages
  /// null, whereas New() fills them in.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GameLog")]
  [global::System.Serializable]
  public class GameLog : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    public GameLog() {}
    
    /// <summary>
    /// Normal is both the initializer and the DefaultValue. A Normal game therefore writes no
    /// gameType field, and a reader treats an absent field as Normal.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private GameLog.GameType _gameType = GameLog.GameType.Normal;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameLog.GameType.Normal)]
    public GameLog.GameType gameType
    {
      get { return _gameType; }
      set { _gameType = value; }
    }

    /// <summary>
    /// -1 is the default and serves as the no-winner value that hasAWinner tests. ZigZag maps -1 to
    /// 1, 0 to 0 and 1 to 2, so the sentinel encodes in one byte. protobuf-net omits it anyway
    /// because it equals the DefaultValue.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private int _winningTeamIndex = -1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winningTeamIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int winningTeamIndex
    {
      get { return _winningTeamIndex; }
      set { _winningTeamIndex = value; }
    }

    [global::UnityEngine.SerializeField]
    private int _winningPlayerIndex = -1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winningPlayerIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int winningPlayerIndex
    {
      get { return _winningPlayerIndex; }
      set { _winningPlayerIndex = value; }
    }

    /// <summary>
    /// The default is null and is not written. Code must check for null unless the instance came
    /// from New() or the payload held scores.
    /// </summary>
    [global::UnityEngine.SerializeField]
    private global::LorriTra.DataModel.TeamScores _teamGameScores = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamGameScores", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::LorriTra.DataModel.TeamScores teamGameScores
    {
      get { return _teamGameScores; }
      set { _teamGameScores = value; }
    }

    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _eventIndexes = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Read-only property over a list created by the initializer. protobuf-net therefore appends
    /// decoded elements to this existing list instead of replacing it, and callers can add to it
    /// but not swap it. Each entry is a position in the match's event list, in the order added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"eventIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> eventIndexes { get => _eventIndexes; }
  
    [global::UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _pointEventIndexes = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Holds the subset of eventIndexes whose events carried a point log, in the same order.
    /// GetPointLog reads entries from here by ordinal, and pointCount is its length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"pointEventIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> pointEventIndexes { get => _pointEventIndexes; }
  
    [global::UnityEngine.SerializeField]
    private global::LorriTra.DataModel.PlayerStatistics _playerStatistics = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"playerStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::LorriTra.DataModel.PlayerStatistics playerStatistics
    {
      get { return _playerStatistics; }
      set { _playerStatistics = value; }
    }

    #region Implementation of IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
      /// <summary>
      /// Wire values are 0 and 1. Since Normal is 0 it matches the field default, and only TieBreak
      /// is written out.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"GameType")]
      public enum GameType
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Normal", Value=0)]
        Normal = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"TieBreak", Value=1)]
        TieBreak = 1
      }
  
    public static implicit operator bool(GameLog exists)
    {
      return exists != null;
    }

    /// <summary>
    /// Unlike the constructor, this factory gives a log whose two sub-messages are non-null empty
    /// instances, so callers can use them without null checks. The index lists are already created
    /// by their initializers.
    /// </summary>
    public static GameLog New()
    {
        return new GameLog
        {
            playerStatistics = new PlayerStatistics(),
            teamGameScores = new TeamScores()
        };
    }

    /// <summary>
    /// Looks only at winningTeamIndex. A log with a winning player set but the team still at -1
    /// reports no winner.
    /// </summary>
    public bool hasAWinner
    {
        get { return this.winningTeamIndex != -1; }
    }

    /// <summary>
    /// Counts entries in pointEventIndexes, not in eventIndexes. It is also the exclusive upper
    /// bound that GetPointLog accepts for its index.
    /// </summary>
    public int pointCount
    {
        get { return this.pointEventIndexes.Count; }
    }

    /// <summary>
    /// Appends events.Count consecutive positions starting at from. For example, from = 10 with
    /// three events, where only the second has a point log, adds 10, 11 and 12 to eventIndexes and
    /// 11 to pointEventIndexes. Nothing is cleared or checked for duplicates, so calling it twice
    /// over the same range records every position twice.
    /// </summary>
    public void AddEventIndexesRange(int from, global::System.Collections.Generic.List<EventLog> events)
    {
        for (int i = 0; i < events.Count; i++)
        {
            // from is the position of the first of these events in the match-wide list. The caller
            // must pass it so the stored indexes line up with what MatchLog.GetEventLog expects.
            int index = from + i;
            this.eventIndexes.Add(index);
            // The point list receives the same absolute index, not the offset i. That keeps both
            // lists in one index space.
            if (events[i].pointLog) this.pointEventIndexes.Add(index);
        }
    }

    public void AggregatePlayerStatistics(PointLog log)
    {
    }

    /// <summary>
    /// index is an ordinal among this game's points, not an event position. For example, with
    /// pointEventIndexes [11, 14], index 1 fetches event 14 from the match. The result is null when
    /// matchLog is null-like, when index falls outside 0 to pointCount - 1, when no event comes
    /// back, or when that event has no point log.
    /// </summary>
    public EventLog GetPointLog(MatchLog matchLog, int index)
    {
        // The range check runs before the list lookup, so a bad index returns null instead of
        // throwing.
        if (!matchLog || index < 0 || index >= this.pointEventIndexes.Count) return null;
        // The match resolves the stored absolute position. This log keeps only indexes, never the
        // EventLog objects.
        EventLog eventLog = matchLog.GetEventLog(this.pointEventIndexes[index]);
        // The point-log test is repeated on the fetched event, so an entry that no longer leads to
        // an event with a point log yields null.
        if (eventLog && eventLog.pointLog) return eventLog;
        return null;
    }
}
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
