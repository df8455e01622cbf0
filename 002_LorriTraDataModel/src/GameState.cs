/*
 * Declares the persistent game record as one protobuf-net message, GameState, plus the nested
 * message types its members use. Each public property wraps a private field marked for Unity's
 * serializer, and the ProtoMember attribute on the property sets the tag number and wire encoding.
 * Nothing here performs serialization: the code fixes the shape, the tags and the defaults that
 * decide what is skipped on write and what a new object holds. The GameState constructor
 * pre-allocates six sub-objects, lists are created inline behind getter-only properties, and every
 * class implements IExtensible so undeclared tags survive a load and save.
 */
namespace LorriTra.DataModel
{
  /// <summary>
  /// Root contract of the save. The tag numbers on the properties decide the wire layout, not
  /// declaration order: currentCareer and startOfNewCareer carry tags 43 and 44 yet sit between
  /// tags 6 and 7 in the source. A new member needs a number that no other member of this class
  /// uses. An existing member must keep its number, type and DataFormat, or bytes from earlier
  /// saves will land in the wrong property or decode to different values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"GameState")]
  [global::System.Serializable]
  public class GameState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds tagged fields that none of this class's ProtoMember attributes claim. protobuf-net
    /// fills it while reading a save that has extra tags and writes those tags back on the next
    /// save, so such data passes through this class unchanged. It stays null until
    /// GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Tag 1, a nested message. DefaultValue(null) makes protobuf-net skip writing a null. Because
    /// the constructor always assigns a new OperationStatus, a save without tag 1 still loads as a
    /// non-null object. Example: set this to null, save, then load into a new GameState, and you
    /// get an empty OperationStatus back rather than null.
    /// </summary>
    [UnityEngine.SerializeField]
    private OperationStatus _operationStatus = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"operationStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OperationStatus operationStatus
    {
      get { return _operationStatus; }
      set { _operationStatus = value; }
    }
    /// <summary>
    /// Pre-allocates six members so that a brand-new game, or a save that lacks their tags, starts
    /// with usable objects instead of nulls. protobuf-net runs this parameterless constructor
    /// before it applies saved values, because the contract does not ask to skip it. Only flow,
    /// operationStatus, playerProfileDB, ranking, tournamentLogsDB and appStatistics are covered.
    /// Every other message-typed member, such as activeTournament, settings, socialInfo or
    /// adsUnitData, stays null until code assigns it, so code that reads those must check for null
    /// first.
    /// </summary>
    public GameState()
    {
      // The assignments go through the property setters, which store straight into the backing
      // fields. None of them reads another member, so their order has no effect on the result.
      flow = new GameState.Flow();
      operationStatus = new OperationStatus();
      playerProfileDB = new PlayerProfileDB();
      ranking = new RankingModel();
      tournamentLogsDB = new TournamentLogsDB();
      appStatistics = new AppStatistics();
    }
    
    /// <summary>
    /// Tag 2, left null by the constructor, so a state without an active tournament omits the tag
    /// and reloads as null. allTournamentsInProgress (tag 83) holds further Tournament references
    /// paired with type keys. Nothing in this class keeps this reference and that list consistent,
    /// so code that moves a tournament between them has to update both.
    /// </summary>
    [UnityEngine.SerializeField]
    private Tournament _activeTournament = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"activeTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Tournament activeTournament
    {
      get { return _activeTournament; }
      set { _activeTournament = value; }
    }
    
    /// <summary>
    /// Tag 3, pre-allocated by the constructor. Its default is null but it never starts null, so
    /// protobuf-net writes it on every save, even when the PlayerProfileDB inside has no set
    /// fields. At minimum that is the key byte 0x1A (3×8+2) followed by a zero length, two bytes in
    /// all.
    /// </summary>
    [UnityEngine.SerializeField]
    private PlayerProfileDB _playerProfileDB = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"playerProfileDB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerProfileDB playerProfileDB
    {
      get { return _playerProfileDB; }
      set { _playerProfileDB = value; }
    }
    
    /// <summary>
    /// Tag 4, pre-allocated the same way, so an empty RankingModel still costs the two bytes 0x22
    /// 0x00 (key 4×8+2 = 34, then length zero). Assigning a different RankingModel swaps the whole
    /// reference; nothing here merges the old and new contents.
    /// </summary>
    [UnityEngine.SerializeField]
    private RankingModel _ranking = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RankingModel ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }
    
    /// <summary>
    /// Tag 5, written as a plain varint (TwosComplement). Zero equals the default and is skipped,
    /// so a week of 0 costs nothing. A week of 12 costs two bytes: the key 0x28 (5×8+0) and the
    /// value 0x0C. A negative value would be sign-extended to ten value bytes under this format.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _currentWeek = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"currentWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentWeek
    {
      get { return _currentWeek; }
      set { _currentWeek = value; }
    }
    
    /// <summary>
    /// Tag 6, key byte 0x30, with the same varint rules as currentWeek. Neither counter is
    /// range-checked here, so any int the game logic stores, negative ones included, is saved and
    /// restored exactly.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _currentSeason = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"currentSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentSeason
    {
      get { return _currentSeason; }
      set { _currentSeason = value; }
    }
    
    /// <summary>
    /// Tag 43, declared beside the week and season counters but numbered much later. Tags from 16
    /// to 2047 need a two-byte key: 43×8 = 344 encodes as 0xD8 0x02. A career count of 3 is
    /// therefore written as three bytes in all, against two for the same value at tag 6.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _currentCareer = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name=@"currentCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentCareer
    {
      get { return _currentCareer; }
      set { _currentCareer = value; }
    }
    
    /// <summary>
    /// Tag 44, a bool carried as varint 0 or 1. Only true is ever written, because false matches
    /// the default. A save without tag 44 therefore reloads as false, and a written true costs
    /// three bytes (a two-byte key plus 0x01).
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _startOfNewCareer = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(44, IsRequired = false, Name=@"startOfNewCareer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool startOfNewCareer
    {
      get { return _startOfNewCareer; }
      set { _startOfNewCareer = value; }
    }
    
    /// <summary>
    /// Tag 7, a repeated message. The getter hands out the one list created by this initializer,
    /// and protobuf-net adds decoded elements to that list, so loading into a new GameState yields
    /// exactly the saved elements in saved order. Merging a save into an object that already holds
    /// two tournaments leaves those two first, followed by the saved ones. An empty list writes
    /// nothing and reloads empty, never null. Callers can change the contents but cannot replace
    /// the list.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<Tournament> _doneTournaments = new global::System.Collections.Generic.List<Tournament>();
    [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"doneTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Tournament> doneTournaments
    {
      get { return _doneTournaments; }
    }
    
    /// <summary>
    /// Tag 8, the first of the constructor's six assignments. Flow's int members use ZigZag
    /// encoding instead of the TwosComplement used by GameState's own ints, so small negative
    /// values there take one byte; see Flow.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.Flow _flow = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"flow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.Flow flow
    {
      get { return _flow; }
      set { _flow = value; }
    }
    
    /// <summary>
    /// Tag 9, pre-allocated. If code later assigns null, the member is skipped on write, and the
    /// next load replaces it with a new empty TournamentLogsDB from the constructor, so a null does
    /// not survive a save and load.
    /// </summary>
    [UnityEngine.SerializeField]
    private TournamentLogsDB _tournamentLogsDB = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"tournamentLogsDB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TournamentLogsDB tournamentLogsDB
    {
      get { return _tournamentLogsDB; }
      set { _tournamentLogsDB = value; }
    }
    
    /// <summary>
    /// Tag 10, key byte 0x52 (10×8+2), the last of the six pre-allocated members. The setter
    /// replaces the whole AppStatistics reference; an object previously read from here and held
    /// elsewhere keeps its old values.
    /// </summary>
    [UnityEngine.SerializeField]
    private AppStatistics _appStatistics = null;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"appStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppStatistics appStatistics
    {
      get { return _appStatistics; }
      set { _appStatistics = value; }
    }
    
    /// <summary>
    /// Tag 11. Unlike the six members above, the constructor does not create this one. It is null
    /// on a new game and after loading any save without tag 11; the implicit bool operator on
    /// NotificationPopupStatus lets callers test that with a plain if.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.NotificationPopupStatus _notificationPopupStatus = null;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"notificationPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.NotificationPopupStatus notificationPopupStatus
    {
      get { return _notificationPopupStatus; }
      set { _notificationPopupStatus = value; }
    }
    
    /// <summary>
    /// Tag 12, a repeated int without packing, so each element carries its own key byte 0x60
    /// (12×8+0). Example: the list [5, 300] is written as 60 05 60 AC 02, five bytes, because 300
    /// exceeds 127 and needs two varint bytes. Duplicates are stored as separate entries; nothing
    /// here removes them.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<int> _notificationIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(12, Name = @"notificationIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> notificationIds
    {
      get { return _notificationIds; }
    }
    
    /// <summary>
    /// Tag 13, typed GameStateLogs.Log, a type not nested in GameState. Null is the default and is
    /// not written. Assigning null therefore removes it from the next save, and a save without tag
    /// 13 reloads as null.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameStateLogs.Log _pendingLog = null;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"pendingLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameStateLogs.Log pendingLog
    {
      get { return _pendingLog; }
      set { _pendingLog = value; }
    }
    
    /// <summary>
    /// Tag 14. Any int is accepted. Zero is skipped and reloads as zero, while a negative value is
    /// sign-extended and takes ten bytes after the key, because this member uses TwosComplement
    /// rather than ZigZag.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _grindingOpponentsSeed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"grindingOpponentsSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grindingOpponentsSeed
    {
      get { return _grindingOpponentsSeed; }
      set { _grindingOpponentsSeed = value; }
    }
    
    /// <summary>
    /// Tag 15, the highest tag whose key fits in one byte (15×8 = 120, below 128). Every member
    /// from tag 16 upward spends two bytes on its key, so the low tags are the cheapest for values
    /// that are set most of the time.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _grindingBestDealsUsed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"grindingBestDealsUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int grindingBestDealsUsed
    {
      get { return _grindingBestDealsUsed; }
      set { _grindingBestDealsUsed = value; }
    }
    
    /// <summary>
    /// Tag 16, a nested message with the two-byte key 0x82 0x01 (16×8+2 = 130). The constructor
    /// does not create it, so it is null until code assigns it.
    /// </summary>
    [UnityEngine.SerializeField]
    private AppRatingPopupStatus _appRatingPopupStatus = null;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"appRatingPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppRatingPopupStatus appRatingPopupStatus
    {
      get { return _appRatingPopupStatus; }
      set { _appRatingPopupStatus = value; }
    }
    
    /// <summary>
    /// Tag 17 with FixedSize, so a non-zero float is stored as its four IEEE 754 single-precision
    /// bytes rather than as a varint. With the two-byte key (17×8+5 = 141, 0x8D 0x01), that makes
    /// six bytes. Exactly 0.0 equals the default and is skipped. The purchase count is kept
    /// separately in nbTotalPurchases (tag 41), and nothing here updates one from the other.
    /// </summary>
    [UnityEngine.SerializeField]
    private float _amountPaidInApp = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"amountPaidInApp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float amountPaidInApp
    {
      get { return _amountPaidInApp; }
      set { _amountPaidInApp = value; }
    }
    
    /// <summary>
    /// Tag 18, a length-prefixed UTF-8 string. A value equal to the default, or a null, is not
    /// written, and either way a reload gives back the field initializer's value, so a null does
    /// not survive a save and load. Example: "abc" is written as the key 0x92 0x01 (18×8+2 = 146),
    /// the length 0x03 and three bytes, six in all.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _currencyCode = "";
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currencyCode
    {
      get { return _currencyCode; }
      set { _currencyCode = value; }
    }
    
    /// <summary>
    /// Tag 19, null until assigned. DailyRewardsInfo stores its day ticks and a consecutive-day
    /// counter as plain values; nothing in this code advances or resets them.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.DailyRewardsInfo _dailyRewardsInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"dailyRewardsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.DailyRewardsInfo dailyRewardsInfo
    {
      get { return _dailyRewardsInfo; }
      set { _dailyRewardsInfo = value; }
    }
    
    /// <summary>
    /// Tag 20, default 0. Because 0 is never written and an absent tag reloads as 0, the saved
    /// bytes cannot show whether index 0 was stored or never set. The same holds for every int
    /// member here whose default is 0.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastRankIndex = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"lastRankIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastRankIndex
    {
      get { return _lastRankIndex; }
      set { _lastRankIndex = value; }
    }
    
    /// <summary>
    /// Tag 21, repeated TweetInstanceSave messages in insertion order. Each element becomes its own
    /// length-prefixed record under the key 0xAA 0x01 (21×8+2 = 170), so the save grows with every
    /// element added. Nothing in this class bounds the count.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.TweetInstanceSave> _tweetInstancesSaved = new global::System.Collections.Generic.List<GameState.TweetInstanceSave>();
    [global::ProtoBuf.ProtoMemberAttribute(21, Name = @"tweetInstancesSaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.TweetInstanceSave> tweetInstancesSaved
    {
      get { return _tweetInstancesSaved; }
    }
    
    /// <summary>
    /// Tag 22, a counter held separately from tweetInstancesSaved. It is not derived from the
    /// list's Count, so removing list entries leaves it unchanged.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _nbInstanceLifetimeTweets = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"nbInstanceLifetimeTweets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbInstanceLifetimeTweets
    {
      get { return _nbInstanceLifetimeTweets; }
      set { _nbInstanceLifetimeTweets = value; }
    }
    
    /// <summary>
    /// Tags 23, 24 and 25 form a trio of ints that all default to 0, so a state where none has been
    /// set writes none of them. Nothing here ties them together. Code that compares the stored
    /// year, week and round against current values has to set all three at once, or a reload can
    /// pair a new year with an old week.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastYearTweetDisplayed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"lastYearTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastYearTweetDisplayed
    {
      get { return _lastYearTweetDisplayed; }
      set { _lastYearTweetDisplayed = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastWeekTweetDisplayed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"lastWeekTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastWeekTweetDisplayed
    {
      get { return _lastWeekTweetDisplayed; }
      set { _lastWeekTweetDisplayed = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastRoundTweetDisplayed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"lastRoundTweetDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastRoundTweetDisplayed
    {
      get { return _lastRoundTweetDisplayed; }
      set { _lastRoundTweetDisplayed = value; }
    }
    
    /// <summary>
    /// Tag 26, typed Settings, a type not nested in GameState. The constructor does not create it,
    /// so it is null on a new game and whenever a save lacks tag 26.
    /// </summary>
    [UnityEngine.SerializeField]
    private Settings _settings = null;
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Settings settings
    {
      get { return _settings; }
      set { _settings = value; }
    }
    
    /// <summary>
    /// Tag 27. CareerHistory declares its own calendarTournaments list of the same element type
    /// under its tag 1. The two are separate List instances, and adding to one never changes the
    /// other.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<TournamentCalendarSave> _calendarTournaments = new global::System.Collections.Generic.List<TournamentCalendarSave>();
    [global::ProtoBuf.ProtoMemberAttribute(27, Name = @"calendarTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TournamentCalendarSave> calendarTournaments
    {
      get { return _calendarTournaments; }
    }
    
    /// <summary>
    /// Tag 28, default 0, written as a varint whose length grows with the value: up to 127 fits in
    /// one byte, 128 to 16,383 in two and 16,384 in three, each after the two-byte key (28×8 = 224,
    /// 0xE0 0x01).
    /// </summary>
    [UnityEngine.SerializeField]
    private int _backButtonAndroidNbActionLifeTime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"backButtonAndroidNbActionLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int backButtonAndroidNbActionLifeTime
    {
      get { return _backButtonAndroidNbActionLifeTime; }
      set { _backButtonAndroidNbActionLifeTime = value; }
    }
    
    /// <summary>
    /// Tag 29, the nested SocialInfo message. The constructor leaves it null, so code must create
    /// it before setting any of its flags or lists; reading one of its members through a null
    /// reference throws.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.SocialInfo _socialInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"socialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.SocialInfo socialInfo
    {
      get { return _socialInfo; }
      set { _socialInfo = value; }
    }
    
    /// <summary>
    /// Tag 30, the nested SocialFacebookAnalytics counters, also null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.SocialFacebookAnalytics _socialFacebookAnalytics = null;
    [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"socialFacebookAnalytics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.SocialFacebookAnalytics socialFacebookAnalytics
    {
      get { return _socialFacebookAnalytics; }
      set { _socialFacebookAnalytics = value; }
    }
    
    /// <summary>
    /// Tags 31 to 34 form two year/week pairs, one ending in AdCompleted and one ending in
    /// SpecialOfferSeen. All four default to 0 and are stored independently. A comparison against
    /// the current year and week only works if the code that records an event sets both halves of
    /// its pair.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastYearWorldMapAdCompleted = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"lastYearWorldMapAdCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastYearWorldMapAdCompleted
    {
      get { return _lastYearWorldMapAdCompleted; }
      set { _lastYearWorldMapAdCompleted = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastWeekWorldMapAdCompleted = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"lastWeekWorldMapAdCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastWeekWorldMapAdCompleted
    {
      get { return _lastWeekWorldMapAdCompleted; }
      set { _lastWeekWorldMapAdCompleted = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastYearWorldMapSpecialOfferSeen = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"lastYearWorldMapSpecialOfferSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastYearWorldMapSpecialOfferSeen
    {
      get { return _lastYearWorldMapSpecialOfferSeen; }
      set { _lastYearWorldMapSpecialOfferSeen = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastWeekWorldMapSpecialOfferSeen = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"lastWeekWorldMapSpecialOfferSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastWeekWorldMapSpecialOfferSeen
    {
      get { return _lastWeekWorldMapSpecialOfferSeen; }
      set { _lastWeekWorldMapSpecialOfferSeen = value; }
    }
    
    /// <summary>
    /// Tag 35, a double. 0.0 equals the default and is skipped, so after a reload a stored time of
    /// exactly zero cannot be told apart from one never set.
    /// </summary>
    [UnityEngine.SerializeField]
    private double _lastTimeNotificationWorldMapSpecialOfferClicked = default(double);
    [global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name=@"lastTimeNotificationWorldMapSpecialOfferClicked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double lastTimeNotificationWorldMapSpecialOfferClicked
    {
      get { return _lastTimeNotificationWorldMapSpecialOfferClicked; }
      set { _lastTimeNotificationWorldMapSpecialOfferClicked = value; }
    }
    
    /// <summary>
    /// Tag 36, typed ReminderSystem. The constructor does not create it, so it is null until
    /// assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private ReminderSystem _reminderSystem = null;
    [global::ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name=@"reminderSystem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ReminderSystem reminderSystem
    {
      get { return _reminderSystem; }
      set { _reminderSystem = value; }
    }
    
    /// <summary>
    /// Tag 37, the nested SegmentationData that holds server-supplied lists and identifiers. It is
    /// null until assigned and is replaced as a whole when the setter is used.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.SegmentationData _segmentationData = null;
    [global::ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name=@"segmentationData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.SegmentationData segmentationData
    {
      get { return _segmentationData; }
      set { _segmentationData = value; }
    }
    
    /// <summary>
    /// Tags 38 and 39 hold two separate lists of MatchFactsStats. CareerHistory keeps another
    /// matchFactsCareer list at its tag 2. None of these lists share an instance, so adding
    /// elements to a CareerHistory list leaves these two untouched.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<MatchFactsStats> _matchFactsCareer = new global::System.Collections.Generic.List<MatchFactsStats>();
    [global::ProtoBuf.ProtoMemberAttribute(38, Name = @"matchFactsCareer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchFactsStats> matchFactsCareer
    {
      get { return _matchFactsCareer; }
    }
    
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<MatchFactsStats> _matchFactsTraining = new global::System.Collections.Generic.List<MatchFactsStats>();
    [global::ProtoBuf.ProtoMemberAttribute(39, Name = @"matchFactsTraining", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchFactsStats> matchFactsTraining
    {
      get { return _matchFactsTraining; }
    }
    
    /// <summary>
    /// Tag 40, default 0, another year value that is only stored here. Nothing in this class
    /// compares it against currentSeason.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastYearEndOfCareerWarningDisplayed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name=@"lastYearEndOfCareerWarningDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastYearEndOfCareerWarningDisplayed
    {
      get { return _lastYearEndOfCareerWarningDisplayed; }
      set { _lastYearEndOfCareerWarningDisplayed = value; }
    }
    
    /// <summary>
    /// Tag 41, an int count kept separately from amountPaidInApp (tag 17). Nothing here keeps the
    /// two in step.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _nbTotalPurchases = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name=@"nbTotalPurchases", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbTotalPurchases
    {
      get { return _nbTotalPurchases; }
      set { _nbTotalPurchases = value; }
    }
    
    /// <summary>
    /// Tag 42, a counter with default 0. As an int it holds up to 2,147,483,647, and any value,
    /// including 0, round-trips exactly.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _nbTimesPlayerNameEdited = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name=@"nbTimesPlayerNameEdited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbTimesPlayerNameEdited
    {
      get { return _nbTimesPlayerNameEdited; }
      set { _nbTimesPlayerNameEdited = value; }
    }
    
    /// <summary>
    /// Tag 45, one CareerHistory per element, in insertion order. Each CareerHistory carries its
    /// own lists and a PlayerProfile, so this list can make up a large share of the save. An empty
    /// list writes nothing and reloads empty.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.CareerHistory> _careerHistory = new global::System.Collections.Generic.List<GameState.CareerHistory>();
    [global::ProtoBuf.ProtoMemberAttribute(45, Name = @"careerHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.CareerHistory> careerHistory
    {
      get { return _careerHistory; }
    }
    
    /// <summary>
    /// Tag 46, a FixedSize float that costs four bytes plus the two-byte key when non-zero.
    /// CareerHistory has its own bestTennisLevel and endTennisLevel (tags 8 and 9). This one is a
    /// separate value, and nothing here compares or copies them.
    /// </summary>
    [UnityEngine.SerializeField]
    private float _bestTennisLevel = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(46, IsRequired = false, Name=@"bestTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float bestTennisLevel
    {
      get { return _bestTennisLevel; }
      set { _bestTennisLevel = value; }
    }
    
    /// <summary>
    /// Tags 47 to 50 hold interview state: an int, another int, a bool and a further int, each
    /// defaulting to 0 or false. gaveInterviewThisWeek is only a stored flag. Nothing in this class
    /// clears it when currentWeek changes, so any weekly reset has to be done by the code that
    /// advances the week.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _nbInterviewDone = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(47, IsRequired = false, Name=@"nbInterviewDone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbInterviewDone
    {
      get { return _nbInterviewDone; }
      set { _nbInterviewDone = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _interviewForAGivenRank = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(48, IsRequired = false, Name=@"interviewForAGivenRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int interviewForAGivenRank
    {
      get { return _interviewForAGivenRank; }
      set { _interviewForAGivenRank = value; }
    }
    
    [UnityEngine.SerializeField]
    private bool _gaveInterviewThisWeek = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(49, IsRequired = false, Name=@"gaveInterviewThisWeek", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool gaveInterviewThisWeek
    {
      get { return _gaveInterviewThisWeek; }
      set { _gaveInterviewThisWeek = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _interviewAfterUnlockingTournamentCategory = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name=@"interviewAfterUnlockingTournamentCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int interviewAfterUnlockingTournamentCategory
    {
      get { return _interviewAfterUnlockingTournamentCategory; }
      set { _interviewAfterUnlockingTournamentCategory = value; }
    }
    
    /// <summary>
    /// Tag 51, a bool that is written only when true.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _hallOfFameSeen = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(51, IsRequired = false, Name=@"hallOfFameSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hallOfFameSeen
    {
      get { return _hallOfFameSeen; }
      set { _hallOfFameSeen = value; }
    }
    
    /// <summary>
    /// Tag 52, a count with default 0. Its key, 52×8 = 416, encodes as 0xA0 0x03.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _endOfCareerNotificationCount = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(52, IsRequired = false, Name=@"endOfCareerNotificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int endOfCareerNotificationCount
    {
      get { return _endOfCareerNotificationCount; }
      set { _endOfCareerNotificationCount = value; }
    }
    
    /// <summary>
    /// Tag 53, an enum written as its numeric value. The initializer sets NoNTUE, which matches the
    /// DefaultValue and is therefore skipped. PlayerCreated is written as the key 0xA8 0x03 (53×8 =
    /// 424) followed by 0x03. Without the initializer, the field would start at
    /// default(NTUECheckPoint). That value is 0, which is none of the three declared members, and
    /// because it differs from the DefaultValue it would be written.
    /// </summary>
    [UnityEngine.SerializeField]
    private NTUECheckPoint _currentNTUEStep = NTUECheckPoint.NoNTUE;
    [global::ProtoBuf.ProtoMemberAttribute(53, IsRequired = false, Name=@"currentNTUEStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(NTUECheckPoint.NoNTUE)]
    public NTUECheckPoint currentNTUEStep
    {
      get { return _currentNTUEStep; }
      set { _currentNTUEStep = value; }
    }
    
    /// <summary>
    /// Tag 54. The initializer's literal false and the attribute's default(bool) are the same
    /// value, and that matters: protobuf-net skips values equal to DefaultValue on write and leaves
    /// the initializer's value when a tag is absent on read. If the two disagreed, say an
    /// initializer of true and a DefaultValue of false, saving false would write nothing and the
    /// next load would turn it into true.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _hideDebugForever = false;
    [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name=@"hideDebugForever", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hideDebugForever
    {
      get { return _hideDebugForever; }
      set { _hideDebugForever = value; }
    }
    
    /// <summary>
    /// Tag 55, a string whose default is not written. A reload restores the initializer's value
    /// both for that default and for null.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _newUnlockedTournamentCategory = "";
    [global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name=@"newUnlockedTournamentCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newUnlockedTournamentCategory
    {
      get { return _newUnlockedTournamentCategory; }
      set { _newUnlockedTournamentCategory = value; }
    }
    
    /// <summary>
    /// Tag 56, a bool written only when true.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _npcRankUpdated = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name=@"npcRankUpdated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool npcRankUpdated
    {
      get { return _npcRankUpdated; }
      set { _npcRankUpdated = value; }
    }
    
    /// <summary>
    /// Tags 57 and 58 store two whole-number time totals as ints, one named in hours and one in
    /// days. The properties accept only int, so any fraction must be dropped or rounded before
    /// assignment.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastTotalTimePlayedInHours = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name=@"lastTotalTimePlayedInHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastTotalTimePlayedInHours
    {
      get { return _lastTotalTimePlayedInHours; }
      set { _lastTotalTimePlayedInHours = value; }
    }
    
    [UnityEngine.SerializeField]
    private int _lastCalendarTimePlayedInDays = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name=@"lastCalendarTimePlayedInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastCalendarTimePlayedInDays
    {
      get { return _lastCalendarTimePlayedInDays; }
      set { _lastCalendarTimePlayedInDays = value; }
    }
    
    /// <summary>
    /// Tag 59, with a default of -1 rather than 0. Here -1 is skipped on write and an absent tag
    /// reloads as -1, while 0 is written: the key 0xD8 0x03 (59×8 = 472), then 0x00. The untouched
    /// value is -1, so code must not treat 0 as never set. Any other negative value takes ten bytes
    /// because of TwosComplement.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastIndexNPCUpdated = -1;
    [global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name=@"lastIndexNPCUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int lastIndexNPCUpdated
    {
      get { return _lastIndexNPCUpdated; }
      set { _lastIndexNPCUpdated = value; }
    }
    
    /// <summary>
    /// Tag 61. The capitalised property name has a matching Name string in the attribute. Only the
    /// number 61 matters in the binary data, so renaming the property does not affect saved bytes,
    /// while renaming the private field changes what Unity's serializer matches.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _CareerStartOver = false;
    [global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name=@"CareerStartOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool CareerStartOver
    {
      get { return _CareerStartOver; }
      set { _CareerStartOver = value; }
    }
    
    /// <summary>
    /// Tag 62, the nested AdsUnitData of per-category ticks and counts, null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.AdsUnitData _adsUnitData = null;
    [global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name=@"adsUnitData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.AdsUnitData adsUnitData
    {
      get { return _adsUnitData; }
      set { _adsUnitData = value; }
    }
    
    /// <summary>
    /// Tags 63 and 64, two bools written only when true. This class does not link the second to the
    /// first, so setting stateButtonInterview does not mark anything as initialised.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _stateButtonInterview = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name=@"stateButtonInterview", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool stateButtonInterview
    {
      get { return _stateButtonInterview; }
      set { _stateButtonInterview = value; }
    }
    
    [UnityEngine.SerializeField]
    private bool _stateButtonInterviewInitForThisWeek = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name=@"stateButtonInterviewInitForThisWeek", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool stateButtonInterviewInitForThisWeek
    {
      get { return _stateButtonInterviewInitForThisWeek; }
      set { _stateButtonInterviewInitForThisWeek = value; }
    }
    
    /// <summary>
    /// Tag 65, a bool that stays true across saves until code clears it.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _forceConsumeIapNextLaunch = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name=@"forceConsumeIapNextLaunch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool forceConsumeIapNextLaunch
    {
      get { return _forceConsumeIapNextLaunch; }
      set { _forceConsumeIapNextLaunch = value; }
    }
    
    /// <summary>
    /// Tags 70 and 71, two bools with mirror-image names. They are separate flags, and setting one
    /// never changes the other.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _hasSeenPlayerProfileForAchievement = false;
    [global::ProtoBuf.ProtoMemberAttribute(70, IsRequired = false, Name=@"hasSeenPlayerProfileForAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasSeenPlayerProfileForAchievement
    {
      get { return _hasSeenPlayerProfileForAchievement; }
      set { _hasSeenPlayerProfileForAchievement = value; }
    }
    
    [UnityEngine.SerializeField]
    private bool _hasSeenAchievementInPlayerProfile = false;
    [global::ProtoBuf.ProtoMemberAttribute(71, IsRequired = false, Name=@"hasSeenAchievementInPlayerProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasSeenAchievementInPlayerProfile
    {
      get { return _hasSeenAchievementInPlayerProfile; }
      set { _hasSeenAchievementInPlayerProfile = value; }
    }
    
    /// <summary>
    /// Tag 72, repeated InGameNotificationEntity records. Nothing here prevents two entries with
    /// the same notificationType, so code that looks one up by type must handle both duplicates and
    /// no match.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.InGameNotificationEntity> _notificationEntities = new global::System.Collections.Generic.List<GameState.InGameNotificationEntity>();
    [global::ProtoBuf.ProtoMemberAttribute(72, Name = @"notificationEntities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.InGameNotificationEntity> notificationEntities
    {
      get { return _notificationEntities; }
    }
    
    /// <summary>
    /// Tag 73, a stored bool only. It holds whatever was last assigned, and this class does not
    /// check it against anything else.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _gameCenterLoggedIn = false;
    [global::ProtoBuf.ProtoMemberAttribute(73, IsRequired = false, Name=@"gameCenterLoggedIn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool gameCenterLoggedIn
    {
      get { return _gameCenterLoggedIn; }
      set { _gameCenterLoggedIn = value; }
    }
    
    /// <summary>
    /// Tag 74, an int counter with default 0.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _dailyAchievementNotCredited = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(74, IsRequired = false, Name=@"dailyAchievementNotCredited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dailyAchievementNotCredited
    {
      get { return _dailyAchievementNotCredited; }
      set { _dailyAchievementNotCredited = value; }
    }
    
    /// <summary>
    /// Tag 75, a long varint. 0 equals the default and is skipped; values from 2^56 up to
    /// long.MaxValue take nine bytes, and a negative value takes ten.
    /// </summary>
    [UnityEngine.SerializeField]
    private long _dailyAchievementLastDate = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(75, IsRequired = false, Name=@"dailyAchievementLastDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dailyAchievementLastDate
    {
      get { return _dailyAchievementLastDate; }
      set { _dailyAchievementLastDate = value; }
    }
    
    /// <summary>
    /// Tag 76. Its name differs from achievementsRetrocompatibilityReputationDone (tag 106) in
    /// spelling as well as in suffix. They are two independent flags, and setting one leaves the
    /// other false.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _achievementsRetroCompatibilteDone = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(76, IsRequired = false, Name=@"achievementsRetroCompatibilteDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool achievementsRetroCompatibilteDone
    {
      get { return _achievementsRetroCompatibilteDone; }
      set { _achievementsRetroCompatibilteDone = value; }
    }
    
    /// <summary>
    /// Tag 77, a single int despite a name that lists career, season and week. It holds whatever
    /// one value is assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _achievementsCareerSeasonWeekEndOfWeek = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(77, IsRequired = false, Name=@"achievementsCareerSeasonWeekEndOfWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievementsCareerSeasonWeekEndOfWeek
    {
      get { return _achievementsCareerSeasonWeekEndOfWeek; }
      set { _achievementsCareerSeasonWeekEndOfWeek = value; }
    }
    
    /// <summary>
    /// Tag 78, repeated AchievementData in insertion order. Nothing prevents two records with the
    /// same achievementId, so a lookup by id has to handle both duplicates and a missing id.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.AchievementData> _achievementData = new global::System.Collections.Generic.List<GameState.AchievementData>();
    [global::ProtoBuf.ProtoMemberAttribute(78, Name = @"achievementData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.AchievementData> achievementData
    {
      get { return _achievementData; }
    }
    
    /// <summary>
    /// Tag 79, repeated ChestBoughInBank records. Each carries its own chest id, purchase count and
    /// reset times, and this list does not prevent duplicates by chestID.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.ChestBoughInBank> _listChestsBought = new global::System.Collections.Generic.List<GameState.ChestBoughInBank>();
    [global::ProtoBuf.ProtoMemberAttribute(79, Name = @"listChestsBought", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.ChestBoughInBank> listChestsBought
    {
      get { return _listChestsBought; }
    }
    
    /// <summary>
    /// Tag 80, repeated ChestCampaignsSeenInBank records, each with its own start and hide times.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.ChestCampaignsSeenInBank> _listCampaignCurrentlySeen = new global::System.Collections.Generic.List<GameState.ChestCampaignsSeenInBank>();
    [global::ProtoBuf.ProtoMemberAttribute(80, Name = @"listCampaignCurrentlySeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.ChestCampaignsSeenInBank> listCampaignCurrentlySeen
    {
      get { return _listCampaignCurrentlySeen; }
    }
    
    /// <summary>
    /// Tag 81, an int seed. Zero is skipped and reloads as zero; any negative value costs ten bytes
    /// after the key.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _tournamentGroupNamesSeed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(81, IsRequired = false, Name=@"tournamentGroupNamesSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentGroupNamesSeed
    {
      get { return _tournamentGroupNamesSeed; }
      set { _tournamentGroupNamesSeed = value; }
    }
    
    /// <summary>
    /// Tag 82, a bool written only when true.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _oneTimeMTFUpdateCheck = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(82, IsRequired = false, Name=@"oneTimeMTFUpdateCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool oneTimeMTFUpdateCheck
    {
      get { return _oneTimeMTFUpdateCheck; }
      set { _oneTimeMTFUpdateCheck = value; }
    }
    
    /// <summary>
    /// Tag 83, repeated TournamentsInProgress pairs of a type key and a Tournament. Nothing here
    /// makes the type keys unique.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<GameState.TournamentsInProgress> _allTournamentsInProgress = new global::System.Collections.Generic.List<GameState.TournamentsInProgress>();
    [global::ProtoBuf.ProtoMemberAttribute(83, Name = @"allTournamentsInProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameState.TournamentsInProgress> allTournamentsInProgress
    {
      get { return _allTournamentsInProgress; }
    }
    
    /// <summary>
    /// Tag 84. No lookup ties this string to the tournamentTypeKey values in
    /// allTournamentsInProgress. A reader that searches that list for it must handle finding
    /// nothing and, because the list allows duplicates, finding several.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _currentTournamentInProgressTypeKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(84, IsRequired = false, Name=@"currentTournamentInProgressTypeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentTournamentInProgressTypeKey
    {
      get { return _currentTournamentInProgressTypeKey; }
      set { _currentTournamentInProgressTypeKey = value; }
    }
    
    /// <summary>
    /// Tag 85, typed EventItemsUnlocked, a type not nested in GameState, null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private EventItemsUnlocked _itemsUnlockedWithEvent = null;
    [global::ProtoBuf.ProtoMemberAttribute(85, IsRequired = false, Name=@"itemsUnlockedWithEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EventItemsUnlocked itemsUnlockedWithEvent
    {
      get { return _itemsUnlockedWithEvent; }
      set { _itemsUnlockedWithEvent = value; }
    }
    
    /// <summary>
    /// Tag 86, a wrapper message whose only member is the values list. The wrapper itself starts
    /// null, so adding a result means creating an InGameEventTournamentResults first. Once created,
    /// an empty wrapper is still written as a key plus a zero length.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.InGameEventTournamentResults _eventTournamentResults = null;
    [global::ProtoBuf.ProtoMemberAttribute(86, IsRequired = false, Name=@"eventTournamentResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.InGameEventTournamentResults eventTournamentResults
    {
      get { return _eventTournamentResults; }
      set { _eventTournamentResults = value; }
    }
    
    /// <summary>
    /// Tag 87, a bool written only when true. Nothing here clears it when a different event
    /// tournament becomes active.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _isAchievementCreditedForActiveEventTournament = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(87, IsRequired = false, Name=@"isAchievementCreditedForActiveEventTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isAchievementCreditedForActiveEventTournament
    {
      get { return _isAchievementCreditedForActiveEventTournament; }
      set { _isAchievementCreditedForActiveEventTournament = value; }
    }
    
    /// <summary>
    /// Tag 88, a FixedSize float whose default is -1, not 0. A stored -1 is skipped and an absent
    /// tag reloads as -1, whereas 0.0 is written as four bytes. It pairs by name with
    /// currentEventIDForTennisLevelForEvent (tag 92), and nothing here resets one when the other
    /// changes.
    /// </summary>
    [UnityEngine.SerializeField]
    private float _currentTennisLevelForEvent = -1;
    [global::ProtoBuf.ProtoMemberAttribute(88, IsRequired = false, Name=@"currentTennisLevelForEvent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue((float)-1)]
    public float currentTennisLevelForEvent
    {
      get { return _currentTennisLevelForEvent; }
      set { _currentTennisLevelForEvent = value; }
    }
    
    /// <summary>
    /// Tags 89 to 91 are repeated strings, each element written as its own length-prefixed record.
    /// They are lists, not sets: the same id can appear more than once, and insertion order is
    /// kept.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _ratedFinishedEvents = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(89, Name = @"ratedFinishedEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> ratedFinishedEvents
    {
      get { return _ratedFinishedEvents; }
    }
    
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _firstSeenEvents = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(90, Name = @"firstSeenEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> firstSeenEvents
    {
      get { return _firstSeenEvents; }
    }
    
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<string> _lastUsedNPCsIDs = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(91, Name = @"lastUsedNPCsIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> lastUsedNPCsIDs
    {
      get { return _lastUsedNPCsIDs; }
    }
    
    /// <summary>
    /// Tag 92, a string whose default is not written.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _currentEventIDForTennisLevelForEvent = "";
    [global::ProtoBuf.ProtoMemberAttribute(92, IsRequired = false, Name=@"currentEventIDForTennisLevelForEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentEventIDForTennisLevelForEvent
    {
      get { return _currentEventIDForTennisLevelForEvent; }
      set { _currentEventIDForTennisLevelForEvent = value; }
    }
    
    /// <summary>
    /// Tag 93, a bool written only when true.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _hasRankingBeenResetByLiveOps = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(93, IsRequired = false, Name=@"hasRankingBeenResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasRankingBeenResetByLiveOps
    {
      get { return _hasRankingBeenResetByLiveOps; }
      set { _hasRankingBeenResetByLiveOps = value; }
    }
    
    /// <summary>
    /// Tag 94, an int index with default 0, so index 0 and never-set look the same after a reload.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _lastRankingCorrectionIndex = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(94, IsRequired = false, Name=@"lastRankingCorrectionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastRankingCorrectionIndex
    {
      get { return _lastRankingCorrectionIndex; }
      set { _lastRankingCorrectionIndex = value; }
    }
    
    /// <summary>
    /// Tag 95, the nested OfferwallInSave, null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.OfferwallInSave _offerWallSaved = null;
    [global::ProtoBuf.ProtoMemberAttribute(95, IsRequired = false, Name=@"offerWallSaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.OfferwallInSave offerWallSaved
    {
      get { return _offerWallSaved; }
      set { _offerWallSaved = value; }
    }
    
    /// <summary>
    /// Tag 96, a double whose default is -1. A stored -1 is skipped and an absent tag reloads as
    /// -1, whereas 0.0 is written, so the untouched value here is -1, not 0.
    /// </summary>
    [UnityEngine.SerializeField]
    private double _nextOADateCooldownEndedCampaignChestInBank = -1;
    [global::ProtoBuf.ProtoMemberAttribute(96, IsRequired = false, Name=@"nextOADateCooldownEndedCampaignChestInBank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((double)-1)]
    public double nextOADateCooldownEndedCampaignChestInBank
    {
      get { return _nextOADateCooldownEndedCampaignChestInBank; }
      set { _nextOADateCooldownEndedCampaignChestInBank = value; }
    }
    
    /// <summary>
    /// Tag 97, the nested DiscountHCInSave, null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.DiscountHCInSave _discountHCsaved = null;
    [global::ProtoBuf.ProtoMemberAttribute(97, IsRequired = false, Name=@"discountHCsaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.DiscountHCInSave discountHCsaved
    {
      get { return _discountHCsaved; }
      set { _discountHCsaved = value; }
    }
    
    /// <summary>
    /// Tag 98, the nested RecommendationEligibility, null until assigned. Its three ...CD members
    /// are themselves null until assigned.
    /// </summary>
    [UnityEngine.SerializeField]
    private GameState.RecommendationEligibility _recommendationEligibilitySaved = null;
    [global::ProtoBuf.ProtoMemberAttribute(98, IsRequired = false, Name=@"recommendationEligibilitySaved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameState.RecommendationEligibility recommendationEligibilitySaved
    {
      get { return _recommendationEligibilitySaved; }
      set { _recommendationEligibilitySaved = value; }
    }
    
    /// <summary>
    /// Tags 99 and 100, two bools written only when true. Tag 100's key, 100×8 = 800, still fits in
    /// two bytes: 0xA0 0x06.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _hasSeenDataPrivacy = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(99, IsRequired = false, Name=@"hasSeenDataPrivacy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasSeenDataPrivacy
    {
      get { return _hasSeenDataPrivacy; }
      set { _hasSeenDataPrivacy = value; }
    }
    
    [UnityEngine.SerializeField]
    private bool _hasSeenDataPrivacySettings = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"hasSeenDataPrivacySettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasSeenDataPrivacySettings
    {
      get { return _hasSeenDataPrivacySettings; }
      set { _hasSeenDataPrivacySettings = value; }
    }
    
    /// <summary>
    /// Tags 101 and 102, two bools written only when true. They are independent of each other.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _inGameEventNotificationOnWorldMapDuringWarningSeen = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"inGameEventNotificationOnWorldMapDuringWarningSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool inGameEventNotificationOnWorldMapDuringWarningSeen
    {
      get { return _inGameEventNotificationOnWorldMapDuringWarningSeen; }
      set { _inGameEventNotificationOnWorldMapDuringWarningSeen = value; }
    }
    
    [UnityEngine.SerializeField]
    private bool _inGameEventNotificationOnWorldMapDuringEndingSeen = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"inGameEventNotificationOnWorldMapDuringEndingSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool inGameEventNotificationOnWorldMapDuringEndingSeen
    {
      get { return _inGameEventNotificationOnWorldMapDuringEndingSeen; }
      set { _inGameEventNotificationOnWorldMapDuringEndingSeen = value; }
    }
    
    /// <summary>
    /// Tag 103, a single campaign id string. lastEventsCampaignIdsEnabled (tag 105) is a separate
    /// list of pairs, and nothing here keeps this string equal to any of its entries.
    /// </summary>
    [UnityEngine.SerializeField]
    private string _lastEventCampaignIdEnabled = "";
    [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"lastEventCampaignIdEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastEventCampaignIdEnabled
    {
      get { return _lastEventCampaignIdEnabled; }
      set { _lastEventCampaignIdEnabled = value; }
    }
    
    /// <summary>
    /// Tag 104, an int counter with default 0.
    /// </summary>
    [UnityEngine.SerializeField]
    private int _nbTimesNpcsLootpiecesHistoryWasCleared = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name=@"nbTimesNpcsLootpiecesHistoryWasCleared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nbTimesNpcsLootpiecesHistoryWasCleared
    {
      get { return _nbTimesNpcsLootpiecesHistoryWasCleared; }
      set { _nbTimesNpcsLootpiecesHistoryWasCleared = value; }
    }
    
    /// <summary>
    /// Tag 105, repeated EventCampaignIdPair. Elements are kept in insertion order, and duplicates
    /// are not prevented.
    /// </summary>
    [UnityEngine.SerializeField]
    private global::System.Collections.Generic.List<EventCampaignIdPair> _lastEventsCampaignIdsEnabled = new global::System.Collections.Generic.List<EventCampaignIdPair>();
    [global::ProtoBuf.ProtoMemberAttribute(105, Name = @"lastEventsCampaignIdsEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EventCampaignIdPair> lastEventsCampaignIdsEnabled
    {
      get { return _lastEventsCampaignIdsEnabled; }
    }
    
    /// <summary>
    /// Tag 106, the highest tag GameState uses. A new member can take any number that no other
    /// member of this class already uses.
    /// </summary>
    [UnityEngine.SerializeField]
    private bool _achievementsRetrocompatibilityReputationDone = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(106, IsRequired = false, Name=@"achievementsRetrocompatibilityReputationDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool achievementsRetrocompatibilityReputationDone
    {
      get { return _achievementsRetrocompatibilityReputationDone; }
      set { _achievementsRetrocompatibilityReputationDone = value; }
    }
    
    /// <summary>
    /// Converts a GameState reference to bool with a null check, so if (state) and bool b = state
    /// compile and return false for null without throwing; the static operator never dereferences
    /// its argument. A freshly constructed, otherwise empty GameState still converts to true: the
    /// test reports presence, not content. Every class in this file declares the same operator.
    /// </summary>
    public static implicit operator bool(GameState exists)
    {
    	return exists!=null;
    }

    /// <summary>
    /// Explicit IExtensible implementation, reachable only through an IExtensible reference. It
    /// passes extensionObject by ref to Extensible.GetExtensionObject. That helper creates and
    /// stores the extension when createIfMissing is true and otherwise returns the current value,
    /// which may be null. The same method appears in every class here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One saved achievement record. Its tags run from 1 to 12 but are declared out of order, with
    /// achievementActive (tag 5) second, which is harmless because the tags fix the layout. Besides
    /// flags and progress, it carries argument slots (one int, a list of strings and a list of
    /// ints) whose meaning this class does not fix.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="AchievementData")]
    [global::System.Serializable]
    public class AchievementData : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _achievementId = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"achievementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string achievementId
      {
        get { return _achievementId; }
        set { _achievementId = value; }
      }
      
      /// <summary>
      /// Tag 5. achievementActive, achievementDone, achievementRewardCollected,
      /// allScreenAnimationPlayed and hasFailed are independent bools. Nothing here prevents
      /// combinations such as done and failed at once, so readers must decide which one wins.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _achievementActive = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"achievementActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool achievementActive
      {
        get { return _achievementActive; }
        set { _achievementActive = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _achievementDone = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"achievementDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool achievementDone
      {
        get { return _achievementDone; }
        set { _achievementDone = value; }
      }
      
      /// <summary>
      /// Tag 3, a FixedSize float with no range check. A value outside whatever range callers
      /// expect is stored and restored as is, and 0.0 is skipped on write.
      /// </summary>
      [UnityEngine.SerializeField]
      private float _achievementProgress = default(float);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"achievementProgress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float achievementProgress
      {
        get { return _achievementProgress; }
        set { _achievementProgress = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _achievementRewardCollected = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"achievementRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool achievementRewardCollected
      {
        get { return _achievementRewardCollected; }
        set { _achievementRewardCollected = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _allScreenAnimationPlayed = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"allScreenAnimationPlayed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool allScreenAnimationPlayed
      {
        get { return _allScreenAnimationPlayed; }
        set { _allScreenAnimationPlayed = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasFailed = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"hasFailed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasFailed
      {
        get { return _hasFailed; }
        set { _hasFailed = value; }
      }
      
      /// <summary>
      /// Tag 8, a single int argument, separate from the savedArgsInt list at tag 10. Assigning one
      /// never changes the other.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _savedArgInt = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"savedArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int savedArgInt
      {
        get { return _savedArgInt; }
        set { _savedArgInt = value; }
      }
      
      /// <summary>
      /// Tag 9, repeated strings, each element its own length-prefixed record. Order and duplicates
      /// are kept.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<string> _savedArgsString = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMemberAttribute(9, Name = @"savedArgsString", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> savedArgsString
      {
        get { return _savedArgsString; }
      }
      
      /// <summary>
      /// Tag 10, a repeated int without packing, with the key 0x50 (10×8) before every element: the
      /// list [1, 2] is written as 50 01 50 02.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _savedArgsInt = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(10, Name = @"savedArgsInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> savedArgsInt
      {
        get { return _savedArgsInt; }
      }
      
      /// <summary>
      /// Tag 11, a string. The default is not written and comes back from the initializer on
      /// reload.
      /// </summary>
      [UnityEngine.SerializeField]
      private string _dailyAchievementRandomChest = "";
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"dailyAchievementRandomChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string dailyAchievementRandomChest
      {
        get { return _dailyAchievementRandomChest; }
        set { _dailyAchievementRandomChest = value; }
      }
      
      /// <summary>
      /// Tag 12, an int with default 0, held separately from savedArgInt.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _dailyValidationArgInt = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"dailyValidationArgInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int dailyValidationArgInt
      {
        get { return _dailyValidationArgInt; }
        set { _dailyValidationArgInt = value; }
      }
      
      /// <summary>
      /// Same presence test as GameState's operator. A record with every field at its default still
      /// converts to true, so this says nothing about whether the achievement is active or done.
      /// </summary>
      public static implicit operator bool(AchievementData exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Per-category ad records for Staff, Training, Energy, HardCurrency and SoftCurrency. Each
    /// category has a ticks value, an index and a timer-start ticks value, plus a per-day view
    /// count. The tags do not follow declaration order: the first three categories use 1 to 6,
    /// HardCurrency and SoftCurrency use 10 to 13, and the timer starts take 7 to 9, 14 and 15. All
    /// members default to 0, and this class enforces no relation among them.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="AdsUnitData")]
    [global::System.Serializable]
    public class AdsUnitData : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// Tag 1, a long varint. 0 is skipped, large positive values take up to nine bytes, and
      /// negative values take ten.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _ticksStaff = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ticksStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksStaff
      {
        get { return _ticksStaff; }
        set { _ticksStaff = value; }
      }
      
      /// <summary>
      /// Tag 2, an int index with default 0. No bound is checked here, so code that uses it to
      /// index a list must range-check it.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _indexStaff = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"indexStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int indexStaff
      {
        get { return _indexStaff; }
        set { _indexStaff = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksTraining = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ticksTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksTraining
      {
        get { return _ticksTraining; }
        set { _ticksTraining = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _indexTraining = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"indexTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int indexTraining
      {
        get { return _indexTraining; }
        set { _indexTraining = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksEnergy = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ticksEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksEnergy
      {
        get { return _ticksEnergy; }
        set { _ticksEnergy = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _indexEnergy = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"indexEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int indexEnergy
      {
        get { return _indexEnergy; }
        set { _indexEnergy = value; }
      }
      
      /// <summary>
      /// Tag 10. The HardCurrency pair uses tags 10 and 11, while tags 7 to 9 belong to the timer
      /// starts of the first three categories, declared further down. The mismatch between position
      /// and tag is harmless.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _ticksHardCurrency = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"ticksHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksHardCurrency
      {
        get { return _ticksHardCurrency; }
        set { _ticksHardCurrency = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _indexHardCurrency = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"indexHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int indexHardCurrency
      {
        get { return _indexHardCurrency; }
        set { _indexHardCurrency = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksSoftCurrency = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"ticksSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksSoftCurrency
      {
        get { return _ticksSoftCurrency; }
        set { _ticksSoftCurrency = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _indexSoftCurrency = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"indexSoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int indexSoftCurrency
      {
        get { return _indexSoftCurrency; }
        set { _indexSoftCurrency = value; }
      }
      
      /// <summary>
      /// Tags 7, 8, 9, 14 and 15 are the timer-start ticks, one per category, each a long varint
      /// that is skipped at 0.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _ticksStaffTimerStart = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ticksStaffTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksStaffTimerStart
      {
        get { return _ticksStaffTimerStart; }
        set { _ticksStaffTimerStart = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksTrainingTimerStart = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"ticksTrainingTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksTrainingTimerStart
      {
        get { return _ticksTrainingTimerStart; }
        set { _ticksTrainingTimerStart = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksEnergyTimerStart = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"ticksEnergyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksEnergyTimerStart
      {
        get { return _ticksEnergyTimerStart; }
        set { _ticksEnergyTimerStart = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksHardCurrencyTimerStart = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"ticksHardCurrencyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksHardCurrencyTimerStart
      {
        get { return _ticksHardCurrencyTimerStart; }
        set { _ticksHardCurrencyTimerStart = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _ticksSoftCurrencyTimerStart = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"ticksSoftCurrencyTimerStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long ticksSoftCurrencyTimerStart
      {
        get { return _ticksSoftCurrencyTimerStart; }
        set { _ticksSoftCurrencyTimerStart = value; }
      }
      
      /// <summary>
      /// Tag 16, a long with the two-byte key 0x80 0x01 (16×8 = 128). Nothing in this class resets
      /// the nbViewsForDay counters when it changes.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _lastDayTicks = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"lastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long lastDayTicks
      {
        get { return _lastDayTicks; }
        set { _lastDayTicks = value; }
      }
      
      /// <summary>
      /// Tags 17 to 23 are seven per-day view counters; the last two are named Inter rather than
      /// after a category. Each is a plain int defaulting to 0.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _nbViewsForDayStaff = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"nbViewsForDayStaff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayStaff
      {
        get { return _nbViewsForDayStaff; }
        set { _nbViewsForDayStaff = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDayTraining = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"nbViewsForDayTraining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayTraining
      {
        get { return _nbViewsForDayTraining; }
        set { _nbViewsForDayTraining = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDayEnergy = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"nbViewsForDayEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayEnergy
      {
        get { return _nbViewsForDayEnergy; }
        set { _nbViewsForDayEnergy = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDayHardCurrency = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"nbViewsForDayHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayHardCurrency
      {
        get { return _nbViewsForDayHardCurrency; }
        set { _nbViewsForDayHardCurrency = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDaySoftCurrency = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"nbViewsForDaySoftCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDaySoftCurrency
      {
        get { return _nbViewsForDaySoftCurrency; }
        set { _nbViewsForDaySoftCurrency = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDayInterWordMap = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"nbViewsForDayInterWordMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayInterWordMap
      {
        get { return _nbViewsForDayInterWordMap; }
        set { _nbViewsForDayInterWordMap = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbViewsForDayInterPostMatch = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"nbViewsForDayInterPostMatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbViewsForDayInterPostMatch
      {
        get { return _nbViewsForDayInterPostMatch; }
        set { _nbViewsForDayInterPostMatch = value; }
      }
      
      /// <summary>
      /// Tag 24, an int with default 0, stored as is.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _postUpdateBuffer = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"postUpdateBuffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int postUpdateBuffer
      {
        get { return _postUpdateBuffer; }
        set { _postUpdateBuffer = value; }
      }
      
      /// <summary>
      /// Tag 25, an int count with default 0. No minimum is enforced; a negative value is accepted
      /// and written as a ten-byte varint.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _matchToWaitBeforeNextInter = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"matchToWaitBeforeNextInter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int matchToWaitBeforeNextInter
      {
        get { return _matchToWaitBeforeNextInter; }
        set { _matchToWaitBeforeNextInter = value; }
      }
      
      public static implicit operator bool(AdsUnitData exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Stored state for a rating popup: two ints, a displayed flag, a display count, a never-ask
    /// flag and a userRating int. The tags run 1 to 6 in order, and all default to 0 or false.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="AppRatingPopupStatus")]
    [global::System.Serializable]
    public class AppRatingPopupStatus : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private int _lastDisplayTimeRatingPopup = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"lastDisplayTimeRatingPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastDisplayTimeRatingPopup
      {
        get { return _lastDisplayTimeRatingPopup; }
        set { _lastDisplayTimeRatingPopup = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastDisplayMatchesNumberRatingPopup = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lastDisplayMatchesNumberRatingPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastDisplayMatchesNumberRatingPopup
      {
        get { return _lastDisplayMatchesNumberRatingPopup; }
        set { _lastDisplayMatchesNumberRatingPopup = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasDisplayedAppRatingPopup = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hasDisplayedAppRatingPopup", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasDisplayedAppRatingPopup
      {
        get { return _hasDisplayedAppRatingPopup; }
        set { _hasDisplayedAppRatingPopup = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _numberOfDisplayTimes = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"numberOfDisplayTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numberOfDisplayTimes
      {
        get { return _numberOfDisplayTimes; }
        set { _numberOfDisplayTimes = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _neverAskAgain = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool neverAskAgain
      {
        get { return _neverAskAgain; }
        set { _neverAskAgain = value; }
      }
      
      /// <summary>
      /// Tag 6, an int with no range check. Any value round-trips unchanged, including 0, which is
      /// also the default and so is not written.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _userRating = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"userRating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int userRating
      {
        get { return _userRating; }
        set { _userRating = value; }
      }
      
      public static implicit operator bool(AppRatingPopupStatus exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Three strings, filename, baseURL and assetName, describing one asset bundle entry;
    /// SegmentationData.serverAssetBundles holds these. No validation or joining of the parts
    /// happens here.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="AssetBundleConfig")]
    [global::System.Serializable]
    public class AssetBundleConfig : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _filename = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string filename
      {
        get { return _filename; }
        set { _filename = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _baseURL = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"baseURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string baseURL
      {
        get { return _baseURL; }
        set { _baseURL = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _assetName = "";
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"assetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string assetName
      {
        get { return _assetName; }
        set { _assetName = value; }
      }
      
      public static implicit operator bool(AssetBundleConfig exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Snapshot of one finished career: its calendar, match facts (plain and compressed lists), the
    /// old PlayerProfile, the most-faced opponents, the last season and week, a restart ticks
    /// value, best and end tennis levels, a rank history and a best rank. Tags 1 to 12 follow
    /// declaration order. All of its lists are separate from GameState's own lists of the same
    /// types.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="CareerHistory")]
    [global::System.Serializable]
    public class CareerHistory : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<TournamentCalendarSave> _calendarTournaments = new global::System.Collections.Generic.List<TournamentCalendarSave>();
      [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"calendarTournaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<TournamentCalendarSave> calendarTournaments
      {
        get { return _calendarTournaments; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<MatchFactsStats> _matchFactsCareer = new global::System.Collections.Generic.List<MatchFactsStats>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"matchFactsCareer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<MatchFactsStats> matchFactsCareer
      {
        get { return _matchFactsCareer; }
      }
      
      /// <summary>
      /// Tag 3, a PlayerProfile reference, null until assigned. The setter stores the reference it
      /// is given. If the same PlayerProfile object is also held elsewhere in the state, later
      /// changes through either path show in both; a save and load then yields two distinct
      /// objects.
      /// </summary>
      [UnityEngine.SerializeField]
      private PlayerProfile _oldPlayer = null;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"oldPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public PlayerProfile oldPlayer
      {
        get { return _oldPlayer; }
        set { _oldPlayer = value; }
      }
      
      /// <summary>
      /// Tag 4, repeated MostFacedOpponent, each carrying its own PlayerProfile plus win, loss and
      /// rank counts. The order is insertion order, and no sorting happens here.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.MostFacedOpponent> _mostFacedOpponents = new global::System.Collections.Generic.List<GameState.MostFacedOpponent>();
      [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"mostFacedOpponents", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.MostFacedOpponent> mostFacedOpponents
      {
        get { return _mostFacedOpponents; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastSeason = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastSeason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastSeason
      {
        get { return _lastSeason; }
        set { _lastSeason = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastWeek = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastWeek
      {
        get { return _lastWeek; }
        set { _lastWeek = value; }
      }
      
      /// <summary>
      /// Tag 7, a long ticks value with default 0, skipped when 0.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _restartDateTicks = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"restartDateTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long restartDateTicks
      {
        get { return _restartDateTicks; }
        set { _restartDateTicks = value; }
      }
      
      /// <summary>
      /// Tags 8 and 9, two FixedSize floats of four bytes each when non-zero. Nothing here requires
      /// endTennisLevel to be at most bestTennisLevel.
      /// </summary>
      [UnityEngine.SerializeField]
      private float _bestTennisLevel = default(float);
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"bestTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float bestTennisLevel
      {
        get { return _bestTennisLevel; }
        set { _bestTennisLevel = value; }
      }
      
      [UnityEngine.SerializeField]
      private float _endTennisLevel = default(float);
      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"endTennisLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float endTennisLevel
      {
        get { return _endTennisLevel; }
        set { _endTennisLevel = value; }
      }
      
      /// <summary>
      /// Tag 10, a repeated int without packing, each element behind the key 0x50 (10×8). A rank of
      /// 150 takes two value bytes (0x96 0x01), so that entry costs three bytes.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _rankHistory = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(10, Name = @"rankHistory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> rankHistory
      {
        get { return _rankHistory; }
      }
      
      /// <summary>
      /// Tag 11, default 0, so a best rank of 0 is not written and cannot be told apart from one
      /// never set. This class does not decide whether lower or higher is better.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _bestRank = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"bestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int bestRank
      {
        get { return _bestRank; }
        set { _bestRank = value; }
      }
      
      /// <summary>
      /// Tag 12, a second MatchFactsStats list next to matchFactsCareer (tag 2). The two are
      /// independent, and nothing here derives one from the other.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<MatchFactsStats> _compressedMatchFactsCareer = new global::System.Collections.Generic.List<MatchFactsStats>();
      [global::ProtoBuf.ProtoMemberAttribute(12, Name = @"compressedMatchFactsCareer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<MatchFactsStats> compressedMatchFactsCareer
      {
        get { return _compressedMatchFactsCareer; }
      }
      
      public static implicit operator bool(CareerHistory exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One entry per chest bought in the bank: chest and campaign ids, a normal-chest flag, a
    /// purchase count and two double times for resetting. The ids are plain strings with no lookup
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ChestBoughInBank")]
    [global::System.Serializable]
    public class ChestBoughInBank : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _chestID = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chestID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string chestID
      {
        get { return _chestID; }
        set { _chestID = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _campaignChestID = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"campaignChestID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string campaignChestID
      {
        get { return _campaignChestID; }
        set { _campaignChestID = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _isNormalChest = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isNormalChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool isNormalChest
      {
        get { return _isNormalChest; }
        set { _isNormalChest = value; }
      }
      
      /// <summary>
      /// Tag 4, a purchase count with default 0. Nothing in this class resets it when the time in
      /// tag 5 passes.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _numberOfTimeThisChestBought = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"numberOfTimeThisChestBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numberOfTimeThisChestBought
      {
        get { return _numberOfTimeThisChestBought; }
        set { _numberOfTimeThisChestBought = value; }
      }
      
      /// <summary>
      /// Tags 5 and 6 are doubles. 0.0 equals the default and is skipped, so a time of exactly zero
      /// reloads the same as one never set.
      /// </summary>
      [UnityEngine.SerializeField]
      private double _timeThisChestWillBeResetted = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"timeThisChestWillBeResetted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisChestWillBeResetted
      {
        get { return _timeThisChestWillBeResetted; }
        set { _timeThisChestWillBeResetted = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _lastTimeThisChestWasResetted = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastTimeThisChestWasResetted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double lastTimeThisChestWasResetted
      {
        get { return _lastTimeThisChestWasResetted; }
        set { _lastTimeThisChestWasResetted = value; }
      }
      
      public static implicit operator bool(ChestBoughInBank exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One campaign entry for chests shown in the bank: an id, start and hide times as doubles, the
    /// chest ids it covers and a seen flag.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ChestCampaignsSeenInBank")]
    [global::System.Serializable]
    public class ChestCampaignsSeenInBank : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _campaignID = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string campaignID
      {
        get { return _campaignID; }
        set { _campaignID = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _timeThisCampaignStarted = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignStarted
      {
        get { return _timeThisCampaignStarted; }
        set { _timeThisCampaignStarted = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _timeThisCampaignWillBeHidden = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timeThisCampaignWillBeHidden", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignWillBeHidden
      {
        get { return _timeThisCampaignWillBeHidden; }
        set { _timeThisCampaignWillBeHidden = value; }
      }
      
      /// <summary>
      /// Tag 4, repeated strings in insertion order; duplicates are kept.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<string> _chestIDs = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"chestIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> chestIDs
      {
        get { return _chestIDs; }
      }
      
      /// <summary>
      /// Tag 5. The initializer false matches default(bool), so false is skipped and true is
      /// written.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _notificationSeen = false;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"notificationSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool notificationSeen
      {
        get { return _notificationSeen; }
        set { _notificationSeen = value; }
      }
      
      public static implicit operator bool(ChestCampaignsSeenInBank exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Daily reward records: a display flag, a consecutive-day counter, last-day ticks, a seed, two
    /// reward values with the prefixes Sc and Hc, and a second last-day ticks value for the
    /// unlimited chest. Tags 1 to 7 are in order.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="DailyRewardsInfo")]
    [global::System.Serializable]
    public class DailyRewardsInfo : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private bool _mustDisplay = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"mustDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool mustDisplay
      {
        get { return _mustDisplay; }
        set { _mustDisplay = value; }
      }
      
      /// <summary>
      /// Tag 2, an int counter with default 0. This class only stores it; it neither increments it
      /// nor resets it.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _consecutiveDayCount = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consecutiveDayCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int consecutiveDayCount
      {
        get { return _consecutiveDayCount; }
        set { _consecutiveDayCount = value; }
      }
      
      [UnityEngine.SerializeField]
      private long _lastDayTicks = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"lastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long lastDayTicks
      {
        get { return _lastDayTicks; }
        set { _lastDayTicks = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _tacticsDailyRewardSeed = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"tacticsDailyRewardSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int tacticsDailyRewardSeed
      {
        get { return _tacticsDailyRewardSeed; }
        set { _tacticsDailyRewardSeed = value; }
      }
      
      /// <summary>
      /// Tags 5 and 6, two ints with no range check; 0 is skipped on write.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _ScDailyRewardValue = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ScDailyRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int ScDailyRewardValue
      {
        get { return _ScDailyRewardValue; }
        set { _ScDailyRewardValue = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _HcDailyRewardValue = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"HcDailyRewardValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int HcDailyRewardValue
      {
        get { return _HcDailyRewardValue; }
        set { _HcDailyRewardValue = value; }
      }
      
      /// <summary>
      /// Tag 7, a second ticks value, independent of lastDayTicks (tag 3). Updating one leaves the
      /// other as it was.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _unlimitedChestLastDayTicks = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"unlimitedChestLastDayTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long unlimitedChestLastDayTicks
      {
        get { return _unlimitedChestLastDayTicks; }
        set { _unlimitedChestLastDayTicks = value; }
      }
      
      public static implicit operator bool(DailyRewardsInfo exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Saved state of one discount campaign keyed by discountCampaignID: per-item amounts bought,
    /// start and end times, a feedback-click time and a popup flag. The nested DiscountsHCBought
    /// class is declared between tag 2 and tag 3, which has no effect on the layout.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="DiscountHCInSave")]
    [global::System.Serializable]
    public class DiscountHCInSave : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _discountCampaignID = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"discountCampaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string discountCampaignID
      {
        get { return _discountCampaignID; }
        set { _discountCampaignID = value; }
      }
      
      /// <summary>
      /// Tag 2, repeated DiscountsHCBought entries. Nothing here prevents two entries for the same
      /// item id.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.DiscountHCInSave.DiscountsHCBought> _currentAmountsBought = new global::System.Collections.Generic.List<GameState.DiscountHCInSave.DiscountsHCBought>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"currentAmountsBought", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.DiscountHCInSave.DiscountsHCBought> currentAmountsBought
      {
        get { return _currentAmountsBought; }
      }

      /// <summary>
      /// One row of amount bought per item, with a new and an old item id string and a count. It is
      /// nested inside DiscountHCInSave, so code outside refers to it as
      /// GameState.DiscountHCInSave.DiscountsHCBought.
      /// </summary>
      [global::ProtoBuf.ProtoContractAttribute(Name="DiscountsHCBought")]
      [global::System.Serializable]
      public class DiscountsHCBought : global::ProtoBuf.IExtensible
      {
        private global::ProtoBuf.IExtension extensionObject;
        
        [UnityEngine.SerializeField]
        private string _newIdItem = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"newIdItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newIdItem
        {
          get { return _newIdItem; }
          set { _newIdItem = value; }
        }
        
        [UnityEngine.SerializeField]
        private string _oldItem = "";
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"oldItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string oldItem
        {
          get { return _oldItem; }
          set { _oldItem = value; }
        }
        
        /// <summary>
        /// Tag 3, an int count with default 0. No ceiling is checked here.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _currentAmountBought = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"currentAmountBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currentAmountBought
        {
          get { return _currentAmountBought; }
          set { _currentAmountBought = value; }
        }
        
        public static implicit operator bool(DiscountsHCBought exists)
        {
        	return exists!=null;
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }
    
      
      /// <summary>
      /// Tags 3 and 4 are the campaign's start and end as doubles. Nothing in this class checks
      /// that the end follows the start, and 0.0 for either is skipped on write.
      /// </summary>
      [UnityEngine.SerializeField]
      private double _timeThisCampaignStarted = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignStarted
      {
        get { return _timeThisCampaignStarted; }
        set { _timeThisCampaignStarted = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _timeThisCampaignEnd = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"timeThisCampaignEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignEnd
      {
        get { return _timeThisCampaignEnd; }
        set { _timeThisCampaignEnd = value; }
      }
      
      /// <summary>
      /// Tag 5, a double time, skipped when 0.0.
      /// </summary>
      [UnityEngine.SerializeField]
      private double _feedbackHasBeenClickedLastTime = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"feedbackHasBeenClickedLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double feedbackHasBeenClickedLastTime
      {
        get { return _feedbackHasBeenClickedLastTime; }
        set { _feedbackHasBeenClickedLastTime = value; }
      }
      
      /// <summary>
      /// Tag 6, a bool written only when true.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _popUpDisplayedOnce = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"popUpDisplayedOnce", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool popUpDisplayedOnce
      {
        get { return _popUpDisplayedOnce; }
        set { _popUpDisplayedOnce = value; }
      }
      
      public static implicit operator bool(DiscountHCInSave exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Popup records: a display count, a never-ask flag and a weeks-to-wait int, at tags 1 to 3.
    /// SocialInfo holds one instance at its tag 25.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="FacebookLikePopupStatus")]
    [global::System.Serializable]
    public class FacebookLikePopupStatus : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private int _numberOfDisplayTimes = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numberOfDisplayTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numberOfDisplayTimes
      {
        get { return _numberOfDisplayTimes; }
        set { _numberOfDisplayTimes = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _neverAskAgain = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool neverAskAgain
      {
        get { return _neverAskAgain; }
        set { _neverAskAgain = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _weekToWaitBeforeDisplay = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"weekToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int weekToWaitBeforeDisplay
      {
        get { return _weekToWaitBeforeDisplay; }
        set { _weekToWaitBeforeDisplay = value; }
      }
      
      public static implicit operator bool(FacebookLikePopupStatus exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Timing and progression markers. The int members use ZigZag encoding, which maps n to (n
    /// &lt;&lt; 1) ^ (n &gt;&gt; 31): 0 → 0, -1 → 1, 1 → 2, -2 → 3. Small negatives therefore take
    /// one byte here instead of ten under TwosComplement. The one long member uses TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="Flow")]
    [global::System.Serializable]
    public class Flow : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// Tag 1, ZigZag. A value of -1 is written as 08 01, and 5 as 08 0A. Switching this member to
      /// TwosComplement would break older saves: the stored byte 01 would then read as 1, not -1.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _lastEndOfSeasonShown = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"lastEndOfSeasonShown", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastEndOfSeasonShown
      {
        get { return _lastEndOfSeasonShown; }
        set { _lastEndOfSeasonShown = value; }
      }
      
      /// <summary>
      /// Tag 2, a long with TwosComplement and the key 0x10. 0 is skipped, and negatives take ten
      /// bytes.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _lastPlayerEnergyUpdate = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lastPlayerEnergyUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long lastPlayerEnergyUpdate
      {
        get { return _lastPlayerEnergyUpdate; }
        set { _lastPlayerEnergyUpdate = value; }
      }
      
      /// <summary>
      /// Tag 3, a ZigZag int with the key 0x18. Nothing in this class links it to
      /// GameState.currentWeek.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _lastWeekUpdatePerformed = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"lastWeekUpdatePerformed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastWeekUpdatePerformed
      {
        get { return _lastWeekUpdatePerformed; }
        set { _lastWeekUpdatePerformed = value; }
      }
      
      /// <summary>
      /// Tags 4 and 5 store a season and week pair, both ZigZag ints defaulting to 0. They are set
      /// independently, so a reader that compares them against the current season and week relies
      /// on both having been written together.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _lastNewWeekStartEventSeasonNb = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"lastNewWeekStartEventSeasonNb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastNewWeekStartEventSeasonNb
      {
        get { return _lastNewWeekStartEventSeasonNb; }
        set { _lastNewWeekStartEventSeasonNb = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastNewWeekStartEventWeekNb = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastNewWeekStartEventWeekNb", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastNewWeekStartEventWeekNb
      {
        get { return _lastNewWeekStartEventWeekNb; }
        set { _lastNewWeekStartEventWeekNb = value; }
      }
      
      public static implicit operator bool(Flow exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One event tournament result: a tournament id, a turnsWon count, a campaign id and an event
    /// campaign config id, at tags 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="InGameEventTournamentResult")]
    [global::System.Serializable]
    public class InGameEventTournamentResult : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _tournamentID = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tournamentID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string tournamentID
      {
        get { return _tournamentID; }
        set { _tournamentID = value; }
      }
      
      /// <summary>
      /// Tag 2, an int with default 0. Zero wins is not written and reloads as 0.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _turnsWon = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"turnsWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int turnsWon
      {
        get { return _turnsWon; }
        set { _turnsWon = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _campaignID = "";
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"campaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string campaignID
      {
        get { return _campaignID; }
        set { _campaignID = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _eventCampaignConfigID = "";
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eventCampaignConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string eventCampaignConfigID
      {
        get { return _eventCampaignConfigID; }
        set { _eventCampaignConfigID = value; }
      }
      
      public static implicit operator bool(InGameEventTournamentResult exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Wrapper around a single repeated member, so that the list can be held as one nullable
    /// message at GameState tag 86. The list inside is created inline and is never null once the
    /// wrapper exists.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="InGameEventTournamentResults")]
    [global::System.Serializable]
    public class InGameEventTournamentResults : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.InGameEventTournamentResult> _values = new global::System.Collections.Generic.List<GameState.InGameEventTournamentResult>();
      [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.InGameEventTournamentResult> values
      {
        get { return _values; }
      }
      
      public static implicit operator bool(InGameEventTournamentResults exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One notification counter entry keyed by zone type: the type, a current count and a total
    /// count.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="InGameNotificationEntity")]
    [global::System.Serializable]
    public class InGameNotificationEntity : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// Tag 1, an enum written by number. The initializer and DefaultValue both use Invalid, so an
      /// entry still at Invalid omits the tag and reloads as Invalid.
      /// </summary>
      [UnityEngine.SerializeField]
      private InGameNotificationZoneType _notificationType = InGameNotificationZoneType.Invalid;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"notificationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(InGameNotificationZoneType.Invalid)]
      public InGameNotificationZoneType notificationType
      {
        get { return _notificationType; }
        set { _notificationType = value; }
      }
      
      /// <summary>
      /// Tags 2 and 3. Nothing here keeps notificationCount at or below totalNotificationCount, or
      /// raises the total when the count rises.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _notificationCount = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"notificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int notificationCount
      {
        get { return _notificationCount; }
        set { _notificationCount = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _totalNotificationCount = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"totalNotificationCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int totalNotificationCount
      {
        get { return _totalNotificationCount; }
        set { _totalNotificationCount = value; }
      }
      
      public static implicit operator bool(InGameNotificationEntity exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Popup records: followed and never-ask flags, a display count, and two wait counters in weeks
    /// and matches, at tags 1 to 5. SocialInfo holds one instance at its tag 31.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="InstagramPopupStatus")]
    [global::System.Serializable]
    public class InstagramPopupStatus : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private bool _instagramFollowed = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instagramFollowed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool instagramFollowed
      {
        get { return _instagramFollowed; }
        set { _instagramFollowed = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _neverAskAgain = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"neverAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool neverAskAgain
      {
        get { return _neverAskAgain; }
        set { _neverAskAgain = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _numberOfTimeDisplayed = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"numberOfTimeDisplayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numberOfTimeDisplayed
      {
        get { return _numberOfTimeDisplayed; }
        set { _numberOfTimeDisplayed = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _weekToWaitBeforeDisplay = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"weekToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int weekToWaitBeforeDisplay
      {
        get { return _weekToWaitBeforeDisplay; }
        set { _weekToWaitBeforeDisplay = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _matchToWaitBeforeDisplay = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"matchToWaitBeforeDisplay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int matchToWaitBeforeDisplay
      {
        get { return _matchToWaitBeforeDisplay; }
        set { _matchToWaitBeforeDisplay = value; }
      }
      
      public static implicit operator bool(InstagramPopupStatus exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One opponent entry in a career summary: a PlayerProfile plus win, loss and rank ints, at
    /// tags 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="MostFacedOpponent")]
    [global::System.Serializable]
    public class MostFacedOpponent : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private PlayerProfile _opponent = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"opponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public PlayerProfile opponent
      {
        get { return _opponent; }
        set { _opponent = value; }
      }
      
      /// <summary>
      /// Tags 2 and 3. No total is stored, so anything that needs one must sum the two.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _nbWin = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nbWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbWin
      {
        get { return _nbWin; }
        set { _nbWin = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbLoss = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nbLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbLoss
      {
        get { return _nbLoss; }
        set { _nbLoss = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _rank = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int rank
      {
        get { return _rank; }
        set { _rank = value; }
      }
      
      public static implicit operator bool(MostFacedOpponent exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Notification popup records: a last-time long, a spam index, an accepted flag, a count of
    /// timers started since the last notification and a started-timer flag, at tags 1 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="NotificationPopupStatus")]
    [global::System.Serializable]
    public class NotificationPopupStatus : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// Tag 1, a long with default 0, written as a varint of up to ten bytes.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _lastTimeSinceNotificationPopup = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"lastTimeSinceNotificationPopup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long lastTimeSinceNotificationPopup
      {
        get { return _lastTimeSinceNotificationPopup; }
        set { _lastTimeSinceNotificationPopup = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _notificationPopupSpamIndex = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"notificationPopupSpamIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int notificationPopupSpamIndex
      {
        get { return _notificationPopupSpamIndex; }
        set { _notificationPopupSpamIndex = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasAcceptedNotifications = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hasAcceptedNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasAcceptedNotifications
      {
        get { return _hasAcceptedNotifications; }
        set { _hasAcceptedNotifications = value; }
      }
      
      /// <summary>
      /// Tags 4 and 5: a counter and a flag stored side by side. Setting hasStartedNewTimer does
      /// not change the counter, and neither resets the other.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _numbersOfTimersStartedSinceLastNotif = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"numbersOfTimersStartedSinceLastNotif", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numbersOfTimersStartedSinceLastNotif
      {
        get { return _numbersOfTimersStartedSinceLastNotif; }
        set { _numbersOfTimersStartedSinceLastNotif = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasStartedNewTimer = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"hasStartedNewTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasStartedNewTimer
      {
        get { return _hasStartedNewTimer; }
        set { _hasStartedNewTimer = value; }
      }
      
      public static implicit operator bool(NotificationPopupStatus exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One offerwall campaign: an id, collected and maximum counts, and start and end doubles, at
    /// tags 1 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="OfferwallInSave")]
    [global::System.Serializable]
    public class OfferwallInSave : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _offerWallCampaignID = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"offerWallCampaignID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string offerWallCampaignID
      {
        get { return _offerWallCampaignID; }
        set { _offerWallCampaignID = value; }
      }
      
      /// <summary>
      /// Tags 2 and 3. Nothing here keeps currentCollected at or below maxCollected.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _currentCollected = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currentCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int currentCollected
      {
        get { return _currentCollected; }
        set { _currentCollected = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _maxCollected = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"maxCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int maxCollected
      {
        get { return _maxCollected; }
        set { _maxCollected = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _timeThisCampaignStarted = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"timeThisCampaignStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignStarted
      {
        get { return _timeThisCampaignStarted; }
        set { _timeThisCampaignStarted = value; }
      }
      
      [UnityEngine.SerializeField]
      private double _timeThisCampaignEnd = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"timeThisCampaignEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double timeThisCampaignEnd
      {
        get { return _timeThisCampaignEnd; }
        set { _timeThisCampaignEnd = value; }
      }
      
      public static implicit operator bool(OfferwallInSave exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Three ...CD sub-messages, prematchCD, popupCD and indicationCD, plus a match counter. Each
    /// sub-message is null until assigned, so the implicit bool on RecommendationEligibilityCD is
    /// the simple way to check one before reading it.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="RecommendationEligibility")]
    [global::System.Serializable]
    public class RecommendationEligibility : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private GameState.RecommendationEligibilityCD _prematchCD = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"prematchCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GameState.RecommendationEligibilityCD prematchCD
      {
        get { return _prematchCD; }
        set { _prematchCD = value; }
      }
      
      [UnityEngine.SerializeField]
      private GameState.RecommendationEligibilityCD _popupCD = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"popupCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GameState.RecommendationEligibilityCD popupCD
      {
        get { return _popupCD; }
        set { _popupCD = value; }
      }
      
      [UnityEngine.SerializeField]
      private GameState.RecommendationEligibilityCD _indicationCD = null;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"indicationCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GameState.RecommendationEligibilityCD indicationCD
      {
        get { return _indicationCD; }
        set { _indicationCD = value; }
      }
      
      /// <summary>
      /// Tag 4, with a default of 1 rather than 0. A stored 1 is skipped and an absent tag reloads
      /// as 1, while 0 is written as the key 0x20 followed by 0x00.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _nbCurrentMatchPlayedWhenIneligible = 1;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nbCurrentMatchPlayedWhenIneligible", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(1)]
      public int nbCurrentMatchPlayedWhenIneligible
      {
        get { return _nbCurrentMatchPlayedWhenIneligible; }
        set { _nbCurrentMatchPlayedWhenIneligible = value; }
      }
      
      public static implicit operator bool(RecommendationEligibility exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// A pair of counters, used by all three ...CD members of RecommendationEligibility: a match
    /// count whose default is -1 and a times-seen count whose default is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="RecommendationEligibilityCD")]
    [global::System.Serializable]
    public class RecommendationEligibilityCD : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      /// <summary>
      /// Tag 1, with default -1. -1 is skipped, an absent tag reloads as -1, and 0 is written as 08
      /// 00. Any other negative value costs ten bytes under TwosComplement.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _nbCurrentMatchPlayed = -1;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nbCurrentMatchPlayed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(-1)]
      public int nbCurrentMatchPlayed
      {
        get { return _nbCurrentMatchPlayed; }
        set { _nbCurrentMatchPlayed = value; }
      }
      
      /// <summary>
      /// Tag 2, default 0. The two counters are independent, and nothing here updates one from the
      /// other.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _timesSeen = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timesSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int timesSeen
      {
        get { return _timesSeen; }
        set { _timesSeen = value; }
      }
      
      public static implicit operator bool(RecommendationEligibilityCD exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Server-supplied configuration kept in the save: a segment id and a tags string, last
    /// advertising, country and config ids, and lists of versions, parameters, enabled flags,
    /// offers, bank purchases, chests, layouts, asset bundles, translations, discounts, gifts and
    /// events, at tags 1 to 18. Every list is created inline, so an empty configuration writes
    /// nothing for them.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="SegmentationData")]
    [global::System.Serializable]
    public class SegmentationData : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _segmentId = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"segmentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string segmentId
      {
        get { return _segmentId; }
        set { _segmentId = value; }
      }
      
      /// <summary>
      /// Tag 2, repeated name/version string pairs. Nothing here makes the names unique, so a
      /// lookup by name must choose among duplicates.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerConfigurationVersion> _serverConfigVersions = new global::System.Collections.Generic.List<GameState.ServerConfigurationVersion>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"serverConfigVersions", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerConfigurationVersion> serverConfigVersions
      {
        get { return _serverConfigVersions; }
      }
      
      /// <summary>
      /// Tag 3, repeated name/value string pairs, both plain strings. This class does no parsing of
      /// the value into numbers or flags.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerConfigurationParameter> _serverConfigParams = new global::System.Collections.Generic.List<GameState.ServerConfigurationParameter>();
      [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"serverConfigParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerConfigurationParameter> serverConfigParams
      {
        get { return _serverConfigParams; }
      }
      
      /// <summary>
      /// Tag 4, repeated pairs of a pack name and a ZigZag int. The flag is an int, not a bool, so
      /// values other than 0 and 1 can be stored.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerConfigurationSpecialOfferEnabled> _serverConfigSpecialOffersEnabled = new global::System.Collections.Generic.List<GameState.ServerConfigurationSpecialOfferEnabled>();
      [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"serverConfigSpecialOffersEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerConfigurationSpecialOfferEnabled> serverConfigSpecialOffersEnabled
      {
        get { return _serverConfigSpecialOffersEnabled; }
      }
      
      /// <summary>
      /// Tags 5 and 6, two strings saved as given; the defaults are not written.
      /// </summary>
      [UnityEngine.SerializeField]
      private string _lastAdvertisingId = "";
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastAdvertisingId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string lastAdvertisingId
      {
        get { return _lastAdvertisingId; }
        set { _lastAdvertisingId = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _lastCountryCode = "";
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"lastCountryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string lastCountryCode
      {
        get { return _lastCountryCode; }
        set { _lastCountryCode = value; }
      }
      
      /// <summary>
      /// Tags 7, 8 and 9 hold lists of types declared outside GameState, each element its own
      /// length-prefixed record. They are kept in order, with no deduplication.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<SpecialOffer> _serverSpecialOffers = new global::System.Collections.Generic.List<SpecialOffer>();
      [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"serverSpecialOffers", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<SpecialOffer> serverSpecialOffers
      {
        get { return _serverSpecialOffers; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<BankPurchasesDefinition> _serverBankPurchases = new global::System.Collections.Generic.List<BankPurchasesDefinition>();
      [global::ProtoBuf.ProtoMemberAttribute(8, Name = @"serverBankPurchases", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<BankPurchasesDefinition> serverBankPurchases
      {
        get { return _serverBankPurchases; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<ChestClass> _serverChests = new global::System.Collections.Generic.List<ChestClass>();
      [global::ProtoBuf.ProtoMemberAttribute(9, Name = @"serverChests", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ChestClass> serverChests
      {
        get { return _serverChests; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerConfigurationPackValueBadgeEnabled> _serverConfigPackValueBadgeEnabled = new global::System.Collections.Generic.List<GameState.ServerConfigurationPackValueBadgeEnabled>();
      [global::ProtoBuf.ProtoMemberAttribute(10, Name = @"serverConfigPackValueBadgeEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerConfigurationPackValueBadgeEnabled> serverConfigPackValueBadgeEnabled
      {
        get { return _serverConfigPackValueBadgeEnabled; }
      }
      
      /// <summary>
      /// Tag 11, one string stored whole; this class does no splitting.
      /// </summary>
      [UnityEngine.SerializeField]
      private string _segmentTags = "";
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"segmentTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string segmentTags
      {
        get { return _segmentTags; }
        set { _segmentTags = value; }
      }
      
      /// <summary>
      /// Tag 12, a string id whose default is not written.
      /// </summary>
      [UnityEngine.SerializeField]
      private string _lastConfigId = "";
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"lastConfigId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string lastConfigId
      {
        get { return _lastConfigId; }
        set { _lastConfigId = value; }
      }
      
      /// <summary>
      /// Tag 13, repeated SpecialOfferLayoutConfig entries, in order.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<SpecialOfferLayoutConfig> _serverSpecialOfferLayouts = new global::System.Collections.Generic.List<SpecialOfferLayoutConfig>();
      [global::ProtoBuf.ProtoMemberAttribute(13, Name = @"serverSpecialOfferLayouts", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<SpecialOfferLayoutConfig> serverSpecialOfferLayouts
      {
        get { return _serverSpecialOfferLayouts; }
      }
      
      /// <summary>
      /// Tag 14, repeated AssetBundleConfig entries, each made of three strings.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.AssetBundleConfig> _serverAssetBundles = new global::System.Collections.Generic.List<GameState.AssetBundleConfig>();
      [global::ProtoBuf.ProtoMemberAttribute(14, Name = @"serverAssetBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.AssetBundleConfig> serverAssetBundles
      {
        get { return _serverAssetBundles; }
      }
      
      /// <summary>
      /// Tag 15, repeated ServerI18NConfig entries. Each is an id plus a list of entries that carry
      /// language, region and value strings.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerI18NConfig> _serverI18NConfig = new global::System.Collections.Generic.List<GameState.ServerI18NConfig>();
      [global::ProtoBuf.ProtoMemberAttribute(15, Name = @"serverI18NConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerI18NConfig> serverI18NConfig
      {
        get { return _serverI18NConfig; }
      }
      
      /// <summary>
      /// Tags 16 to 18, three more lists of types declared outside GameState, created inline and
      /// never null.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<DiscountHC> _serverDiscountsHC = new global::System.Collections.Generic.List<DiscountHC>();
      [global::ProtoBuf.ProtoMemberAttribute(16, Name = @"serverDiscountsHC", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<DiscountHC> serverDiscountsHC
      {
        get { return _serverDiscountsHC; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<CommunityGift> _serverCommunityGifts = new global::System.Collections.Generic.List<CommunityGift>();
      [global::ProtoBuf.ProtoMemberAttribute(17, Name = @"serverCommunityGifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<CommunityGift> serverCommunityGifts
      {
        get { return _serverCommunityGifts; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<InGameEventConfiguration> _serverMainInGameEvents = new global::System.Collections.Generic.List<InGameEventConfiguration>();
      [global::ProtoBuf.ProtoMemberAttribute(18, Name = @"serverMainInGameEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<InGameEventConfiguration> serverMainInGameEvents
      {
        get { return _serverMainInGameEvents; }
      }
      
      public static implicit operator bool(SegmentationData exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// A pack name paired with a ZigZag int, bestDeal. 0 is skipped, -1 is written as 10 01 (key
    /// 2×8 = 0x10), and 2 as 10 04.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerConfigurationPackValueBadgeEnabled")]
    [global::System.Serializable]
    public class ServerConfigurationPackValueBadgeEnabled : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _packName = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"packName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string packName
      {
        get { return _packName; }
        set { _packName = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _bestDeal = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bestDeal", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int bestDeal
      {
        get { return _bestDeal; }
        set { _bestDeal = value; }
      }
      
      public static implicit operator bool(ServerConfigurationPackValueBadgeEnabled exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One name/value string pair of server configuration.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerConfigurationParameter")]
    [global::System.Serializable]
    public class ServerConfigurationParameter : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _name = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _value = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string value
      {
        get { return _value; }
        // Inside this setter the keyword value means the incoming argument, not the property that
        // is also named value, so _value = value stores the new string. Renaming the property
        // would not change that.
        set { _value = value; }
      }
      
      public static implicit operator bool(ServerConfigurationParameter exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// A pack name paired with an isEnabled int that uses ZigZag. 1 is written as 10 02 and 0 is
    /// skipped; as an int, it can hold values other than 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerConfigurationSpecialOfferEnabled")]
    [global::System.Serializable]
    public class ServerConfigurationSpecialOfferEnabled : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _packName = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"packName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string packName
      {
        get { return _packName; }
        set { _packName = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _isEnabled = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isEnabled", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int isEnabled
      {
        get { return _isEnabled; }
        set { _isEnabled = value; }
      }
      
      public static implicit operator bool(ServerConfigurationSpecialOfferEnabled exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One name/version string pair.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerConfigurationVersion")]
    [global::System.Serializable]
    public class ServerConfigurationVersion : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _name = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _version = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string version
      {
        get { return _version; }
        set { _version = value; }
      }
      
      public static implicit operator bool(ServerConfigurationVersion exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One translation group: an id and a list of language/region/value entries.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerI18NConfig")]
    [global::System.Serializable]
    public class ServerI18NConfig : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _id = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string id
      {
        get { return _id; }
        set { _id = value; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<GameState.ServerI18NConfigEntry> _entries = new global::System.Collections.Generic.List<GameState.ServerI18NConfigEntry>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<GameState.ServerI18NConfigEntry> entries
      {
        get { return _entries; }
      }
      
      public static implicit operator bool(ServerI18NConfig exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One translation entry made of three strings. The setter of value follows the same keyword
    /// rule as ServerConfigurationParameter.value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="ServerI18NConfigEntry")]
    [global::System.Serializable]
    public class ServerI18NConfigEntry : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _language = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string language
      {
        get { return _language; }
        set { _language = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _region = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string region
      {
        get { return _region; }
        set { _region = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _value = "";
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string value
      {
        get { return _value; }
        set { _value = value; }
      }
      
      public static implicit operator bool(ServerI18NConfigEntry exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Lifetime counters for logins, logouts, declined permissions and invites, plus a per-day
    /// invitation count and its ticks, at tags 1 to 8.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="SocialFacebookAnalytics")]
    [global::System.Serializable]
    public class SocialFacebookAnalytics : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private int _nbTotalLoginStarted = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nbTotalLoginStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalLoginStarted
      {
        get { return _nbTotalLoginStarted; }
        set { _nbTotalLoginStarted = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbTotalLoginFinished = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nbTotalLoginFinished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalLoginFinished
      {
        get { return _nbTotalLoginFinished; }
        set { _nbTotalLoginFinished = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbTotalLogoutStarted = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nbTotalLogoutStarted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalLogoutStarted
      {
        get { return _nbTotalLogoutStarted; }
        set { _nbTotalLogoutStarted = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbTotalLogoutFinished = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nbTotalLogoutFinished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalLogoutFinished
      {
        get { return _nbTotalLogoutFinished; }
        set { _nbTotalLogoutFinished = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbTotalPermissionDeclined = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"nbTotalPermissionDeclined", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalPermissionDeclined
      {
        get { return _nbTotalPermissionDeclined; }
        set { _nbTotalPermissionDeclined = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbTotalInviteFriends = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nbTotalInviteFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbTotalInviteFriends
      {
        get { return _nbTotalInviteFriends; }
        set { _nbTotalInviteFriends = value; }
      }
      
      /// <summary>
      /// Tags 7 and 8, a ticks value and a count stored side by side. Nothing here resets
      /// nbInvitationPerDay when the ticks change.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _invitationPerDayTick = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"invitationPerDayTick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long invitationPerDayTick
      {
        get { return _invitationPerDayTick; }
        set { _invitationPerDayTick = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbInvitationPerDay = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nbInvitationPerDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbInvitationPerDay
      {
        get { return _nbInvitationPerDay; }
        set { _nbInvitationPerDay = value; }
      }
      
      public static implicit operator bool(SocialFacebookAnalytics exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Social state. Its tags are declared out of order: dorrobexUserCreated and dorrobexId, at
    /// tags 4 and 5, come before the list at tag 2, which is harmless. Many members are
    /// friendReward lists, and nothing here ties their lengths together.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="SocialInfo")]
    [global::System.Serializable]
    public class SocialInfo : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private bool _firstLoginHcRewardCollected = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"firstLoginHcRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool firstLoginHcRewardCollected
      {
        get { return _firstLoginHcRewardCollected; }
        set { _firstLoginHcRewardCollected = value; }
      }
      
      /// <summary>
      /// Tags 4 and 5, a created flag and an id string, stored independently. A true flag with the
      /// default id, or the reverse, can therefore be represented.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _dorrobexUserCreated = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"dorrobexUserCreated", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool dorrobexUserCreated
      {
        get { return _dorrobexUserCreated; }
        set { _dorrobexUserCreated = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _dorrobexId = "";
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"dorrobexId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string dorrobexId
      {
        get { return _dorrobexId; }
        set { _dorrobexId = value; }
      }
      
      /// <summary>
      /// Tags 2, 3, 7, 8, 9, 11, 15, 16 and 17 are nine separate friendReward lists. Nothing in
      /// this class keeps their counts equal. Code that reads them by a shared index must add to
      /// and remove from all of them together, or index i in one list will refer to a different
      /// entry than in another.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<string> _friendRewardFriendIds = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"friendRewardFriendIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> friendRewardFriendIds
      {
        get { return _friendRewardFriendIds; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _friendRewardLastGiftIndexes = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"friendRewardLastGiftIndexes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> friendRewardLastGiftIndexes
      {
        get { return _friendRewardLastGiftIndexes; }
      }
      
      /// <summary>
      /// Tags 7, 8 and 9 are repeated longs without packing, each element behind its own key. A
      /// large ticks value takes up to nine varint bytes, so each entry can cost about ten.
      /// </summary>
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<long> _friendRewardLastCollectedDatesTicks = new global::System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"friendRewardLastCollectedDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<long> friendRewardLastCollectedDatesTicks
      {
        get { return _friendRewardLastCollectedDatesTicks; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<long> _friendRewardLastEncourageDatesTicks = new global::System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMemberAttribute(8, Name = @"friendRewardLastEncourageDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<long> friendRewardLastEncourageDatesTicks
      {
        get { return _friendRewardLastEncourageDatesTicks; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<long> _friendRewardLastLeaveMessageDatesTicks = new global::System.Collections.Generic.List<long>();
      [global::ProtoBuf.ProtoMemberAttribute(9, Name = @"friendRewardLastLeaveMessageDatesTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<long> friendRewardLastLeaveMessageDatesTicks
      {
        get { return _friendRewardLastLeaveMessageDatesTicks; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _friendRewardRewardType = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(11, Name = @"friendRewardRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> friendRewardRewardType
      {
        get { return _friendRewardRewardType; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _friendRewardNbCollected = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(15, Name = @"friendRewardNbCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> friendRewardNbCollected
      {
        get { return _friendRewardNbCollected; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _friendRewardNbEncouraged = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(16, Name = @"friendRewardNbEncouraged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> friendRewardNbEncouraged
      {
        get { return _friendRewardNbEncouraged; }
      }
      
      [UnityEngine.SerializeField]
      private global::System.Collections.Generic.List<int> _friendRewardNbReminded = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(17, Name = @"friendRewardNbReminded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> friendRewardNbReminded
      {
        get { return _friendRewardNbReminded; }
      }
      
      /// <summary>
      /// Tag 6, a bool written only when true.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _tennisClubCreated = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"tennisClubCreated", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool tennisClubCreated
      {
        get { return _tennisClubCreated; }
        set { _tennisClubCreated = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _FacebookPermissionDeclinedDontAskAgain = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"FacebookPermissionDeclinedDontAskAgain", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool FacebookPermissionDeclinedDontAskAgain
      {
        get { return _FacebookPermissionDeclinedDontAskAgain; }
        set { _FacebookPermissionDeclinedDontAskAgain = value; }
      }
      
      /// <summary>
      /// Tags 12 to 14 are lifetime totals, kept separately from the per-friend count lists at tags
      /// 15 to 17. Clearing those lists does not lower these totals.
      /// </summary>
      [UnityEngine.SerializeField]
      private int _nbCollectLifeTime = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"nbCollectLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbCollectLifeTime
      {
        get { return _nbCollectLifeTime; }
        set { _nbCollectLifeTime = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbEncouragedLifeTime = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"nbEncouragedLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbEncouragedLifeTime
      {
        get { return _nbEncouragedLifeTime; }
        set { _nbEncouragedLifeTime = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _nbRemindLifeTime = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"nbRemindLifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int nbRemindLifeTime
      {
        get { return _nbRemindLifeTime; }
        set { _nbRemindLifeTime = value; }
      }
      
      /// <summary>
      /// Tags 18 to 22 are a seen flag, three last-seen ints and another flag, each stored
      /// independently with a default of 0 or false.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _clubCreationSeen = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"clubCreationSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool clubCreationSeen
      {
        get { return _clubCreationSeen; }
        set { _clubCreationSeen = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastGetGiftSeen = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"lastGetGiftSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastGetGiftSeen
      {
        get { return _lastGetGiftSeen; }
        set { _lastGetGiftSeen = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastEncourageSeen = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"lastEncourageSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastEncourageSeen
      {
        get { return _lastEncourageSeen; }
        set { _lastEncourageSeen = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _lastLeaveMessageSeen = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name=@"lastLeaveMessageSeen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lastLeaveMessageSeen
      {
        get { return _lastLeaveMessageSeen; }
        set { _lastLeaveMessageSeen = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _lastNoFriendsSeen = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name=@"lastNoFriendsSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool lastNoFriendsSeen
      {
        get { return _lastNoFriendsSeen; }
        set { _lastNoFriendsSeen = value; }
      }
      
      /// <summary>
      /// Tags 23 and 24, bools written only when true.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _facebookFakeLogoutDone = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"facebookFakeLogoutDone", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool facebookFakeLogoutDone
      {
        get { return _facebookFakeLogoutDone; }
        set { _facebookFakeLogoutDone = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _firstLikeHcRewardCollected = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"firstLikeHcRewardCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool firstLikeHcRewardCollected
      {
        get { return _firstLikeHcRewardCollected; }
        set { _firstLikeHcRewardCollected = value; }
      }
      
      /// <summary>
      /// Tag 25, a nested FacebookLikePopupStatus, null until assigned.
      /// </summary>
      [UnityEngine.SerializeField]
      private GameState.FacebookLikePopupStatus _facebookLikePopupStatus = null;
      [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"facebookLikePopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GameState.FacebookLikePopupStatus facebookLikePopupStatus
      {
        get { return _facebookLikePopupStatus; }
        set { _facebookLikePopupStatus = value; }
      }
      
      /// <summary>
      /// Tags 26 to 29, four related bools stored independently. Setting facebookCloudAutoSave does
      /// not set or clear the notification or seen flags.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _facebookCloudAutoSave = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"facebookCloudAutoSave", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool facebookCloudAutoSave
      {
        get { return _facebookCloudAutoSave; }
        set { _facebookCloudAutoSave = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _facebookCloudAutoSaveMustDiplayIngameNotification = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name=@"facebookCloudAutoSaveMustDiplayIngameNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool facebookCloudAutoSaveMustDiplayIngameNotification
      {
        get { return _facebookCloudAutoSaveMustDiplayIngameNotification; }
        set { _facebookCloudAutoSaveMustDiplayIngameNotification = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _facebookCloudAutoSaveSettingsSeen = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name=@"facebookCloudAutoSaveSettingsSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool facebookCloudAutoSaveSettingsSeen
      {
        get { return _facebookCloudAutoSaveSettingsSeen; }
        set { _facebookCloudAutoSaveSettingsSeen = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _facebookCloudAutoSaveEnableSeen = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name=@"facebookCloudAutoSaveEnableSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool facebookCloudAutoSaveEnableSeen
      {
        get { return _facebookCloudAutoSaveEnableSeen; }
        set { _facebookCloudAutoSaveEnableSeen = value; }
      }
      
      /// <summary>
      /// Tag 30, a double time, skipped when 0.0.
      /// </summary>
      [UnityEngine.SerializeField]
      private double _facebookCloudLastTimeUpload = default(double);
      [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name=@"facebookCloudLastTimeUpload", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double facebookCloudLastTimeUpload
      {
        get { return _facebookCloudLastTimeUpload; }
        set { _facebookCloudLastTimeUpload = value; }
      }
      
      /// <summary>
      /// Tag 31, a nested InstagramPopupStatus, null until assigned.
      /// </summary>
      [UnityEngine.SerializeField]
      private GameState.InstagramPopupStatus _instagramPopupStatus = null;
      [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name=@"instagramPopupStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public GameState.InstagramPopupStatus instagramPopupStatus
      {
        get { return _instagramPopupStatus; }
        set { _instagramPopupStatus = value; }
      }
      
      /// <summary>
      /// Tags 32 to 35, two agreement flags, each paired with a reset-by-LiveOps flag. The pairs
      /// are independent, and nothing here clears an agreement when its reset flag is set.
      /// </summary>
      [UnityEngine.SerializeField]
      private bool _gdprFacebookPopupAgreed = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name=@"gdprFacebookPopupAgreed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool gdprFacebookPopupAgreed
      {
        get { return _gdprFacebookPopupAgreed; }
        set { _gdprFacebookPopupAgreed = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasGDPRFbConsentResetByLiveOps = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name=@"hasGDPRFbConsentResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasGDPRFbConsentResetByLiveOps
      {
        get { return _hasGDPRFbConsentResetByLiveOps; }
        set { _hasGDPRFbConsentResetByLiveOps = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _gdprHelpshiftPopupAgreed = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name=@"gdprHelpshiftPopupAgreed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool gdprHelpshiftPopupAgreed
      {
        get { return _gdprHelpshiftPopupAgreed; }
        set { _gdprHelpshiftPopupAgreed = value; }
      }
      
      [UnityEngine.SerializeField]
      private bool _hasGDPRHelpshiftConsentResetByLiveOps = default(bool);
      [global::ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name=@"hasGDPRHelpshiftConsentResetByLiveOps", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool hasGDPRHelpshiftConsentResetByLiveOps
      {
        get { return _hasGDPRHelpshiftConsentResetByLiveOps; }
        set { _hasGDPRHelpshiftConsentResetByLiveOps = value; }
      }
      
      public static implicit operator bool(SocialInfo exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// Pairs a tournament type key with a Tournament reference. GameState.allTournamentsInProgress
    /// holds these; the key is a plain string with no uniqueness check.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="TournamentsInProgress")]
    [global::System.Serializable]
    public class TournamentsInProgress : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _tournamentTypeKey = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tournamentTypeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string tournamentTypeKey
      {
        get { return _tournamentTypeKey; }
        set { _tournamentTypeKey = value; }
      }
      
      /// <summary>
      /// Tag 2, a Tournament reference, null until assigned. The setter stores the reference as
      /// given.
      /// </summary>
      [UnityEngine.SerializeField]
      private Tournament _tournamentInProgress = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tournamentInProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Tournament tournamentInProgress
      {
        get { return _tournamentInProgress; }
        set { _tournamentInProgress = value; }
      }
      
      public static implicit operator bool(TournamentsInProgress exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  
    /// <summary>
    /// One saved tweet: author, text, like count, player and staff ids, a ticks value and a
    /// year/week pair, at tags 1 to 8.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="TweetInstanceSave")]
    [global::System.Serializable]
    public class TweetInstanceSave : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      
      [UnityEngine.SerializeField]
      private string _authorId = "";
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"authorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string authorId
      {
        get { return _authorId; }
        set { _authorId = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _textValue = "";
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"textValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string textValue
      {
        get { return _textValue; }
        set { _textValue = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _numLikes = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"numLikes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numLikes
      {
        get { return _numLikes; }
        set { _numLikes = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _playerProfileId = "";
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"playerProfileId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string playerProfileId
      {
        get { return _playerProfileId; }
        set { _playerProfileId = value; }
      }
      
      [UnityEngine.SerializeField]
      private string _staffClassId = "";
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"staffClassId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string staffClassId
      {
        get { return _staffClassId; }
        set { _staffClassId = value; }
      }
      
      /// <summary>
      /// Tag 6, a long ticks value. Tags 7 and 8 store a year and a week separately, and nothing
      /// here keeps them consistent with dateTicks.
      /// </summary>
      [UnityEngine.SerializeField]
      private long _dateTicks = default(long);
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"dateTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long dateTicks
      {
        get { return _dateTicks; }
        set { _dateTicks = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _year = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int year
      {
        get { return _year; }
        set { _year = value; }
      }
      
      [UnityEngine.SerializeField]
      private int _week = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int week
      {
        get { return _week; }
        set { _week = value; }
      }
      
      public static implicit operator bool(TweetInstanceSave exists)
      {
      	return exists!=null;
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

    /// <summary>
    /// The values start at 1, so default(NTUECheckPoint), which is 0, is none of the three members;
    /// GameState avoids storing that value by initialising its field to NoNTUE. The numbers 1 to 3
    /// are what appears in a save, so existing members must keep their values, and a new member
    /// needs a new number.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name="NTUECheckPoint")]
    public enum NTUECheckPoint
    {
            
      /// <summary>
      /// NoNTUE is the value GameState.currentNTUEStep starts with and the one it skips on write.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="NoNTUE", Value=1)]
      NoNTUE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="NTUEBegan", Value=2)]
      NTUEBegan = 2,
            
      [global::ProtoBuf.ProtoEnum(Name="PlayerCreated", Value=3)]
      PlayerCreated = 3
    }
  
  }
  
}
