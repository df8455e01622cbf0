/*
 * Rebuilds a GameState from a protobuf-net stream by walking its fields one header at a time and
 * sending each field number to a matching case. Each case either reads a scalar straight into the
 * target or brackets a nested message with StartSubItem/EndSubItem and hands it to the Read
 * overload for that member's type. Repeated fields are read by looping while the next header
 * repeats the same number. The target is created lazily on the first field, unknown numbers go to
 * extension data, and an empty message still yields a new instance. The order of fields in the
 * stream does not matter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// Returns the GameState that the fields were merged into. When the caller passes an existing
    /// instance, every field found in the stream is written onto it, and members whose fields are
    /// absent keep their current values. When null is passed, a new instance is made and returned,
    /// so the result is never null.
    /// </summary>
    static LorriTra.DataModel.GameState Read(LorriTra.DataModel.GameState value, ProtoReader source)
    {
        // Holds the field number of the header just read. Zero from ReadFieldHeader means the
        // current message, or the stream, has no more fields.
        int fieldNumber;
        // Each pass reads one field header and moves the reader onto that field's payload. The
        // loop body must consume that payload fully (or hand it to extension data) before the next
        // header can be read, or the reader would lose its place.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Nested messages such as OperationStatus are length-delimited on the wire. The
                // steps below open the sub-message, let the type's own Read fill it, and close it
                // again.
                case 1:
                {
                    // The target is created only once a field actually arrives, and the new object
                    // is recorded with the reader through NoteObject before any nested read runs.
                    // Each case repeats this guard because any field can be the first one in the
                    // stream.
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // StartSubItem reads the length prefix and limits the reader to this
                    // sub-message's bytes. The returned token must later be handed to EndSubItem
                    // on the same reader.
                    SubItemToken subItemToken9 = ProtoReader.StartSubItem(source);
                    // Passing the current operationStatus rather than null lets the nested Read
                    // merge into an existing object. If the field appears twice in the stream, the
                    // second occurrence updates the object built by the first instead of replacing
                    // it.
                    LorriTra.DataModel.OperationStatus operationStatus99 = ProtoSerializer.Read(value.operationStatus, source);
                    // EndSubItem uses the token to check that the nested Read stopped exactly at
                    // the end of the sub-message and restores the outer limit. Without it the next
                    // ReadFieldHeader would be reading inside the wrong boundary.
                    ProtoReader.EndSubItem(subItemToken9, source);
                    LorriTra.DataModel.OperationStatus operationStatus100 = operationStatus99;
                    // The member is assigned only when the nested Read produced an object, so a
                    // previous value on the target is not overwritten with null.
                    if(operationStatus100 != null) value.operationStatus = operationStatus100;
                    break;
                }
                case 2:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken10 = ProtoReader.StartSubItem(source);
                    // Merges into activeTournament in the same way as case 1. Because the outer
                    // switch dispatches by number, field 2 may appear before or after field 1 in
                    // the stream with the same result.
                    LorriTra.DataModel.Tournament tournament141 = ProtoSerializer.Read(value.activeTournament, source);
                    ProtoReader.EndSubItem(subItemToken10, source);
                    LorriTra.DataModel.Tournament tournament142 = tournament141;
                    if(tournament142 != null) value.activeTournament = tournament142;
                    break;
                }
                case 3:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken13 = ProtoReader.StartSubItem(source);
                    // Fills playerProfileDB through the PlayerProfileDB overload, reusing the
                    // existing instance when the target already has one.
                    LorriTra.DataModel.PlayerProfileDB playerProfileDB209 = ProtoSerializer.Read(value.playerProfileDB, source);
                    ProtoReader.EndSubItem(subItemToken13, source);
                    LorriTra.DataModel.PlayerProfileDB playerProfileDB210 = playerProfileDB209;
                    if(playerProfileDB210 != null) value.playerProfileDB = playerProfileDB210;
                    break;
                }
                case 4:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken8 = ProtoReader.StartSubItem(source);
                    // Ranking data is read the same way. An empty sub-message (length zero) still
                    // goes through StartSubItem/EndSubItem, and the nested Read then has no fields
                    // to process.
                    LorriTra.DataModel.RankingModel rankingModel43 = ProtoSerializer.Read(value.ranking, source);
                    ProtoReader.EndSubItem(subItemToken8, source);
                    LorriTra.DataModel.RankingModel rankingModel44 = rankingModel43;
                    if(rankingModel44 != null) value.ranking = rankingModel44;
                    break;
                }
                case 5:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Scalar fields simply overwrite. If field 5 appears twice with values 3 and
                    // then 4, currentWeek ends as 4, since the later occurrence wins.
                    value.currentWeek = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Read as a 32-bit integer, like currentWeek; a varint larger than an int
                    // makes ReadInt32 fail rather than silently wrap.
                    value.currentSeason = source.ReadInt32();
                    break;
                }
                // Field 7 is a repeated message: every element arrives as its own field-7 entry,
                // and the elements are collected one after another into a list of Tournament.
                case 7:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    List<LorriTra.DataModel.Tournament> list2 = value.doneTournaments;
                    if(list2 == null) list2 = new List<LorriTra.DataModel.Tournament>();
                    // Remembers the number of the field being repeated so the loop below continues
                    // only while the next header carries this same number.
                    int fieldNumber9 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken20 = ProtoReader.StartSubItem(source);
                        // Null is passed so each element gets a fresh Tournament instead of
                        // merging into a shared one.
                        LorriTra.DataModel.Tournament tournament147 = ProtoSerializer.Read((LorriTra.DataModel.Tournament)null, source);
                        ProtoReader.EndSubItem(subItemToken20, source);
                        // Elements are added in stream order, so list positions follow the order
                        // in which they were written.
                        list2.Add(tournament147);
                    }
                    while(source.TryReadFieldHeader(fieldNumber9));
                    break;
                }
                case 8:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken7 = ProtoReader.StartSubItem(source);
                    // Fills the nested Flow type of GameState through its own overload, merging
                    // into the current flow object.
                    LorriTra.DataModel.GameState.Flow flow11 = ProtoSerializer.Read(value.flow, source);
                    ProtoReader.EndSubItem(subItemToken7, source);
                    LorriTra.DataModel.GameState.Flow flow12 = flow11;
                    if(flow12 != null) value.flow = flow12;
                    break;
                }
                case 9:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken25 = ProtoReader.StartSubItem(source);
                    // Logs for tournaments are read as one nested message; the overload decides
                    // how its own inner fields are handled.
                    LorriTra.DataModel.TournamentLogsDB tournamentLogsDB2 = ProtoSerializer.Read(value.tournamentLogsDB, source);
                    ProtoReader.EndSubItem(subItemToken25, source);
                    LorriTra.DataModel.TournamentLogsDB tournamentLogsDB3 = tournamentLogsDB2;
                    if(tournamentLogsDB3 != null) value.tournamentLogsDB = tournamentLogsDB3;
                    break;
                }
                case 10:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken21 = ProtoReader.StartSubItem(source);
                    // AppStatistics is merged the same way, and only a non-null result replaces
                    // the member.
                    LorriTra.DataModel.AppStatistics appStatistics5 = ProtoSerializer.Read(value.appStatistics, source);
                    ProtoReader.EndSubItem(subItemToken21, source);
                    LorriTra.DataModel.AppStatistics appStatistics6 = appStatistics5;
                    if(appStatistics6 != null) value.appStatistics = appStatistics6;
                    break;
                }
                case 11:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken26 = ProtoReader.StartSubItem(source);
                    // The popup status is another nested type of GameState, read through the same
                    // open-read-close steps.
                    LorriTra.DataModel.GameState.NotificationPopupStatus notificationPopupStatus3 = ProtoSerializer.Read(value.notificationPopupStatus, source);
                    ProtoReader.EndSubItem(subItemToken26, source);
                    LorriTra.DataModel.GameState.NotificationPopupStatus notificationPopupStatus2 = notificationPopupStatus3;
                    if(notificationPopupStatus2 != null) value.notificationPopupStatus = notificationPopupStatus2;
                    break;
                }
                // Field 12 is a repeated int that may arrive in either protobuf layout, so both
                // are accepted here.
                case 12:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    List<int> list = value.notificationIds;
                    if(list == null) list = new List<int>();
                    // A length-delimited wire type here marks the packed layout, where all the
                    // ints share one length-prefixed block. Any other wire type means one varint
                    // per field entry.
                    if(source.WireType != WireType.String)
                    {
                        // Unpacked layout: each int is its own field-12 entry, read one at a time
                        // while the next header still carries field 12.
                        int fieldNumber10 = source.FieldNumber;
                        do
                            list.Add(source.ReadInt32());
                        while(source.TryReadFieldHeader(fieldNumber10));
                    }
                    else
                    {
                        // Packed layout: the block is opened like a sub-message, and HasSubValue
                        // keeps returning true until the block's bytes are used up. A block
                        // holding three varints adds three ints, all behind a single field header.
                        SubItemToken subItemToken27 = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Variant, source)) list.Add(source.ReadInt32());
                        // Closes the packed block so the outer reader resumes right after its last
                        // byte.
                        ProtoReader.EndSubItem(subItemToken27, source);
                    }
                    break;
                }
                case 13:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken3 = ProtoReader.StartSubItem(source);
                    // The pending log is a nested message of the Log type that GameStateLogs
                    // declares, merged into any existing pendingLog.
                    LorriTra.DataModel.GameStateLogs.Log log7 = ProtoSerializer.Read(value.pendingLog, source);
                    ProtoReader.EndSubItem(subItemToken3, source);
                    LorriTra.DataModel.GameStateLogs.Log log8 = log7;
                    if(log8 != null) value.pendingLog = log8;
                    break;
                }
                case 14:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // A stored seed; as an int32 field it is overwritten whole by each occurrence.
                    value.grindingOpponentsSeed = source.ReadInt32();
                    break;
                }
                case 15:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Another int32 counter, handled like the other scalar cases.
                    value.grindingBestDealsUsed = source.ReadInt32();
                    break;
                }
                case 16:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Several cases use the same local name for their token; each case body has
                    // its own braces, so each name lives only inside its own block.
                    SubItemToken subItemToken7 = ProtoReader.StartSubItem(source);
                    // Merges the app-rating popup status into the current member object when one
                    // exists.
                    LorriTra.DataModel.GameState.AppRatingPopupStatus appRatingPopupStatus3 = ProtoSerializer.Read(value.appRatingPopupStatus, source);
                    ProtoReader.EndSubItem(subItemToken7, source);
                    LorriTra.DataModel.GameState.AppRatingPopupStatus appRatingPopupStatus2 = appRatingPopupStatus3;
                    if(appRatingPopupStatus2 != null) value.appRatingPopupStatus = appRatingPopupStatus2;
                    break;
                }
                case 17:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // ReadSingle reads a 32-bit float; the value is taken exactly as stored, with
                    // no conversion or rounding here.
                    value.amountPaidInApp = source.ReadSingle();
                    break;
                }
                case 18:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // A string read that yields null falls back to the member's current value, and
                    // the assignment is skipped when both are null. A present string always
                    // replaces the old one.
                    string text = source.ReadString() ?? value.currencyCode;
                    if(text != null) value.currencyCode = text;
                    break;
                }
                case 19:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken46 = ProtoReader.StartSubItem(source);
                    // Daily reward info is nested, and a second occurrence of field 19 merges into
                    // the object built by the first.
                    LorriTra.DataModel.GameState.DailyRewardsInfo dailyRewardsInfo3 = ProtoSerializer.Read(value.dailyRewardsInfo, source);
                    ProtoReader.EndSubItem(subItemToken46, source);
                    LorriTra.DataModel.GameState.DailyRewardsInfo dailyRewardsInfo2 = dailyRewardsInfo3;
                    if(dailyRewardsInfo2 != null) value.dailyRewardsInfo = dailyRewardsInfo2;
                    break;
                }
                case 20:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Plain int32 overwrite, like the other index and counter fields.
                    value.lastRankIndex = source.ReadInt32();
                    break;
                }
                case 21:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 21 repeats TweetInstanceSave messages, collected with the same
                    // repeat-while-same-number loop as field 7.
                    List<LorriTra.DataModel.GameState.TweetInstanceSave> list3 = value.tweetInstancesSaved;
                    if(list3 == null) list3 = new List<LorriTra.DataModel.GameState.TweetInstanceSave>();
                    int fieldNumber11 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken28 = ProtoReader.StartSubItem(source);
                        // Null again gives each saved element its own new instance.
                        LorriTra.DataModel.GameState.TweetInstanceSave tweetInstanceSave103 = ProtoSerializer.Read((LorriTra.DataModel.GameState.TweetInstanceSave)null, source);
                        ProtoReader.EndSubItem(subItemToken28, source);
                        list3.Add(tweetInstanceSave103);
                    }
                    while(source.TryReadFieldHeader(fieldNumber11));
                    break;
                }
                case 22:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Lifetime count stored as int32; a negative varint is accepted as is.
                    value.nbInstanceLifetimeTweets = source.ReadInt32();
                    break;
                }
                case 23:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // The year, week and round markers in fields 23–25 are independent int32
                    // fields, and any one of them may be missing from the stream.
                    value.lastYearTweetDisplayed = source.ReadInt32();
                    break;
                }
                case 24:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastWeekTweetDisplayed = source.ReadInt32();
                    break;
                }
                case 25:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastRoundTweetDisplayed = source.ReadInt32();
                    break;
                }
                case 26:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken21 = ProtoReader.StartSubItem(source);
                    // Settings are merged into the existing settings object when the target
                    // already has one.
                    LorriTra.DataModel.Settings settings2 = ProtoSerializer.Read(value.settings, source);
                    ProtoReader.EndSubItem(subItemToken21, source);
                    LorriTra.DataModel.Settings settings3 = settings2;
                    if(settings3 != null) value.settings = settings3;
                    break;
                }
                case 27:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 27 repeats TournamentCalendarSave messages, read one per header while
                    // the field number stays 27.
                    List<LorriTra.DataModel.TournamentCalendarSave> list5 = value.calendarTournaments;
                    if(list5 == null) list5 = new List<LorriTra.DataModel.TournamentCalendarSave>();
                    int fieldNumber13 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken29 = ProtoReader.StartSubItem(source);
                        // Each calendar element is read into its own new instance.
                        LorriTra.DataModel.TournamentCalendarSave tournamentCalendarSave13 = ProtoSerializer.Read((LorriTra.DataModel.TournamentCalendarSave)null, source);
                        ProtoReader.EndSubItem(subItemToken29, source);
                        list5.Add(tournamentCalendarSave13);
                    }
                    while(source.TryReadFieldHeader(fieldNumber13));
                    break;
                }
                case 28:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Counter stored as int32 and overwritten by each occurrence.
                    value.backButtonAndroidNbActionLifeTime = source.ReadInt32();
                    break;
                }
                case 29:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken30 = ProtoReader.StartSubItem(source);
                    // Social info is a nested GameState type, filled through its own overload.
                    LorriTra.DataModel.GameState.SocialInfo socialInfo3 = ProtoSerializer.Read(value.socialInfo, source);
                    ProtoReader.EndSubItem(subItemToken30, source);
                    LorriTra.DataModel.GameState.SocialInfo socialInfo4 = socialInfo3;
                    if(socialInfo4 != null) value.socialInfo = socialInfo4;
                    break;
                }
                case 30:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken31 = ProtoReader.StartSubItem(source);
                    // The Facebook analytics data is read the same way and kept only when
                    // non-null.
                    LorriTra.DataModel.GameState.SocialFacebookAnalytics socialFacebookAnalytics12 = ProtoSerializer.Read(value.socialFacebookAnalytics, source);
                    ProtoReader.EndSubItem(subItemToken31, source);
                    LorriTra.DataModel.GameState.SocialFacebookAnalytics socialFacebookAnalytics13 = socialFacebookAnalytics12;
                    if(socialFacebookAnalytics13 != null) value.socialFacebookAnalytics = socialFacebookAnalytics13;
                    break;
                }
                case 31:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Fields 31–34 are separate int32 year/week pairs; each one is written
                    // independently and overwritten only by its own field number.
                    value.lastYearWorldMapAdCompleted = source.ReadInt32();
                    break;
                }
                case 32:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastWeekWorldMapAdCompleted = source.ReadInt32();
                    break;
                }
                case 33:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastYearWorldMapSpecialOfferSeen = source.ReadInt32();
                    break;
                }
                case 34:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastWeekWorldMapSpecialOfferSeen = source.ReadInt32();
                    break;
                }
                case 35:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // ReadDouble reads a 64-bit floating value into
                    // lastTimeNotificationWorldMapSpecialOfferClicked.
                    value.lastTimeNotificationWorldMapSpecialOfferClicked = source.ReadDouble();
                    break;
                }
                case 36:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken21 = ProtoReader.StartSubItem(source);
                    // The reminder system is nested and merged into any existing instance.
                    LorriTra.DataModel.ReminderSystem reminderSystem4 = ProtoSerializer.Read(value.reminderSystem, source);
                    ProtoReader.EndSubItem(subItemToken21, source);
                    LorriTra.DataModel.ReminderSystem reminderSystem5 = reminderSystem4;
                    if(reminderSystem5 != null) value.reminderSystem = reminderSystem5;
                    break;
                }
                case 37:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken32 = ProtoReader.StartSubItem(source);
                    // Segmentation data follows the same sub-message steps as the other nested
                    // members.
                    LorriTra.DataModel.GameState.SegmentationData segmentationData3 = ProtoSerializer.Read(value.segmentationData, source);
                    ProtoReader.EndSubItem(subItemToken32, source);
                    LorriTra.DataModel.GameState.SegmentationData segmentationData4 = segmentationData3;
                    if(segmentationData4 != null) value.segmentationData = segmentationData4;
                    break;
                }
                case 38:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Fields 38 and 39 both carry MatchFactsStats elements; only the field number
                    // decides which member they belong to, so swapping the numbers would swap
                    // career and training data.
                    List<LorriTra.DataModel.MatchFactsStats> list7 = value.matchFactsCareer;
                    if(list7 == null) list7 = new List<LorriTra.DataModel.MatchFactsStats>();
                    int fieldNumber14 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken33 = ProtoReader.StartSubItem(source);
                        // Each career stats element is read into a new object.
                        LorriTra.DataModel.MatchFactsStats matchFactsStats13 = ProtoSerializer.Read((LorriTra.DataModel.MatchFactsStats)null, source);
                        ProtoReader.EndSubItem(subItemToken33, source);
                        list7.Add(matchFactsStats13);
                    }
                    while(source.TryReadFieldHeader(fieldNumber14));
                    break;
                }
                case 39:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    List<LorriTra.DataModel.MatchFactsStats> list9 = value.matchFactsTraining;
                    if(list9 == null) list9 = new List<LorriTra.DataModel.MatchFactsStats>();
                    // Remembers field 39 so the training loop stops at the first header with any
                    // other number.
                    int fieldNumber15 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken34 = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.MatchFactsStats matchFactsStats14 = ProtoSerializer.Read((LorriTra.DataModel.MatchFactsStats)null, source);
                        ProtoReader.EndSubItem(subItemToken34, source);
                        list9.Add(matchFactsStats14);
                    }
                    while(source.TryReadFieldHeader(fieldNumber15));
                    break;
                }
                case 40:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Int32 overwrite, like the other year markers.
                    value.lastYearEndOfCareerWarningDisplayed = source.ReadInt32();
                    break;
                }
                case 41:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Purchase total as int32.
                    value.nbTotalPurchases = source.ReadInt32();
                    break;
                }
                case 42:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.nbTimesPlayerNameEdited = source.ReadInt32();
                    break;
                }
                case 43:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Career number, read as int32.
                    value.currentCareer = source.ReadInt32();
                    break;
                }
                case 44:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // ReadBoolean reads a varint and treats any nonzero value as true.
                    value.startOfNewCareer = source.ReadBoolean();
                    break;
                }
                case 45:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 45 repeats CareerHistory messages, one element per field entry.
                    List<LorriTra.DataModel.GameState.CareerHistory> list11 = value.careerHistory;
                    if(list11 == null) list11 = new List<LorriTra.DataModel.GameState.CareerHistory>();
                    int fieldNumber16 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken35 = ProtoReader.StartSubItem(source);
                        // Each history entry gets a fresh object.
                        LorriTra.DataModel.GameState.CareerHistory careerHistory103 = ProtoSerializer.Read((LorriTra.DataModel.GameState.CareerHistory)null, source);
                        ProtoReader.EndSubItem(subItemToken35, source);
                        list11.Add(careerHistory103);
                    }
                    while(source.TryReadFieldHeader(fieldNumber16));
                    break;
                }
                case 46:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Best level stored as a 32-bit float.
                    value.bestTennisLevel = source.ReadSingle();
                    break;
                }
                case 47:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.nbInterviewDone = source.ReadInt32();
                    break;
                }
                case 48:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.interviewForAGivenRank = source.ReadInt32();
                    break;
                }
                case 49:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Boolean flag; a later occurrence of field 49 replaces an earlier one.
                    value.gaveInterviewThisWeek = source.ReadBoolean();
                    break;
                }
                case 50:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.interviewAfterUnlockingTournamentCategory = source.ReadInt32();
                    break;
                }
                case 51:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hallOfFameSeen = source.ReadBoolean();
                    break;
                }
                case 52:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.endOfCareerNotificationCount = source.ReadInt32();
                    break;
                }
                case 53:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // The enum travels as its wire number and is mapped explicitly below instead
                    // of being cast.
                    int num18 = source.ReadInt32();
                    LorriTra.DataModel.GameState.NTUECheckPoint nTUECheckPoint = default(LorriTra.DataModel.GameState.NTUECheckPoint);
                    // Wire value 1 gives NoNTUE, 2 gives NTUEBegan and 3 gives PlayerCreated. A
                    // stream holding 2 therefore sets currentNTUEStep to NTUEBegan.
                    switch (num18)
                    {
                        case 1: nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.NoNTUE; break;
                        case 2: nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.NTUEBegan; break;
                        case 3: nTUECheckPoint = LorriTra.DataModel.GameState.NTUECheckPoint.PlayerCreated; break;
                        // Any other number, such as 0 or 4, is passed to ThrowEnumException, which
                        // throws, so the read stops and currentNTUEStep is not reached.
                        default: source.ThrowEnumException(typeof(LorriTra.DataModel.GameState.NTUECheckPoint), num18); break;
                    }
                    value.currentNTUEStep = nTUECheckPoint;
                    break;
                }
                case 54:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hideDebugForever = source.ReadBoolean();
                    break;
                }
                case 55:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Same null fallback as the other strings: a null read keeps the current
                    // newUnlockedTournamentCategory.
                    string text9 = source.ReadString() ?? value.newUnlockedTournamentCategory;
                    if(text9 != null) value.newUnlockedTournamentCategory = text9;
                    break;
                }
                case 56:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.npcRankUpdated = source.ReadBoolean();
                    break;
                }
                case 57:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Hours and days played (fields 57 and 58) are whole int32 values.
                    value.lastTotalTimePlayedInHours = source.ReadInt32();
                    break;
                }
                case 58:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastCalendarTimePlayedInDays = source.ReadInt32();
                    break;
                }
                case 59:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.lastIndexNPCUpdated = source.ReadInt32();
                    break;
                }
                // Field 60 has no case, so a field-60 entry falls through to the default branch.
                case 61:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.CareerStartOver = source.ReadBoolean();
                    break;
                }
                case 62:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken21 = ProtoReader.StartSubItem(source);
                    // Ads unit data is merged into the existing member when one is present.
                    LorriTra.DataModel.GameState.AdsUnitData adsUnitData = ProtoSerializer.Read(value.adsUnitData, source);
                    ProtoReader.EndSubItem(subItemToken21, source);
                    LorriTra.DataModel.GameState.AdsUnitData adsUnitData2 = adsUnitData;
                    if(adsUnitData2 != null) value.adsUnitData = adsUnitData2;
                    break;
                }
                case 63:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.stateButtonInterview = source.ReadBoolean();
                    break;
                }
                case 64:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.stateButtonInterviewInitForThisWeek = source.ReadBoolean();
                    break;
                }
                case 65:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Boolean flag read the same way as the other flags.
                    value.forceConsumeIapNextLaunch = source.ReadBoolean();
                    break;
                }
                // Numbers 66 to 69 have no cases either and go to the default branch if they
                // appear.
                case 70:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hasSeenPlayerProfileForAchievement = source.ReadBoolean();
                    break;
                }
                case 71:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hasSeenAchievementInPlayerProfile = source.ReadBoolean();
                    break;
                }
                case 72:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 72 repeats InGameNotificationEntity messages, collected in stream
                    // order.
                    List<LorriTra.DataModel.GameState.InGameNotificationEntity> list13 = value.notificationEntities;
                    if(list13 == null) list13 = new List<LorriTra.DataModel.GameState.InGameNotificationEntity>();
                    int fieldNumber17 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken36 = ProtoReader.StartSubItem(source);
                        // Each notification entity gets its own new instance.
                        LorriTra.DataModel.GameState.InGameNotificationEntity inGameNotificationEntity7 = ProtoSerializer.Read((LorriTra.DataModel.GameState.InGameNotificationEntity)null, source);
                        ProtoReader.EndSubItem(subItemToken36, source);
                        list13.Add(inGameNotificationEntity7);
                    }
                    while(source.TryReadFieldHeader(fieldNumber17));
                    break;
                }
                case 73:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.gameCenterLoggedIn = source.ReadBoolean();
                    break;
                }
                case 74:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Int32 counter, overwritten by each occurrence.
                    value.dailyAchievementNotCredited = source.ReadInt32();
                    break;
                }
                case 75:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // ReadInt64 reads a 64-bit integer, so values beyond the int range survive in
                    // dailyAchievementLastDate.
                    value.dailyAchievementLastDate = source.ReadInt64();
                    break;
                }
                case 76:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.achievementsRetroCompatibilteDone = source.ReadBoolean();
                    break;
                }
                case 77:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Int32 value, handled like the other scalar cases.
                    value.achievementsCareerSeasonWeekEndOfWeek = source.ReadInt32();
                    break;
                }
                case 78:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 78 repeats AchievementData messages, one per field entry.
                    List<LorriTra.DataModel.GameState.AchievementData> list15 = value.achievementData;
                    if(list15 == null) list15 = new List<LorriTra.DataModel.GameState.AchievementData>();
                    int fieldNumber18 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken37 = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.GameState.AchievementData achievementData7 = ProtoSerializer.Read((LorriTra.DataModel.GameState.AchievementData)null, source);
                        ProtoReader.EndSubItem(subItemToken37, source);
                        list15.Add(achievementData7);
                    }
                    while(source.TryReadFieldHeader(fieldNumber18));
                    break;
                }
                case 79:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 79 repeats ChestBoughInBank messages, using the same loop as the other
                    // repeated messages.
                    List<LorriTra.DataModel.GameState.ChestBoughInBank> list17 = value.listChestsBought;
                    if(list17 == null) list17 = new List<LorriTra.DataModel.GameState.ChestBoughInBank>();
                    int fieldNumber19 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken38 = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.GameState.ChestBoughInBank chestBoughInBank8 = ProtoSerializer.Read((LorriTra.DataModel.GameState.ChestBoughInBank)null, source);
                        ProtoReader.EndSubItem(subItemToken38, source);
                        list17.Add(chestBoughInBank8);
                    }
                    while(source.TryReadFieldHeader(fieldNumber19));
                    break;
                }
                case 80:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 80 repeats ChestCampaignsSeenInBank messages.
                    List<LorriTra.DataModel.GameState.ChestCampaignsSeenInBank> list19 = value.listCampaignCurrentlySeen;
                    if(list19 == null) list19 = new List<LorriTra.DataModel.GameState.ChestCampaignsSeenInBank>();
                    int fieldNumber20 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken39 = ProtoReader.StartSubItem(source);
                        LorriTra.DataModel.GameState.ChestCampaignsSeenInBank chestCampaignsSeenInBank8 = ProtoSerializer.Read((LorriTra.DataModel.GameState.ChestCampaignsSeenInBank)null, source);
                        ProtoReader.EndSubItem(subItemToken39, source);
                        list19.Add(chestCampaignsSeenInBank8);
                    }
                    while(source.TryReadFieldHeader(fieldNumber20));
                    break;
                }
                case 81:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Seed stored as int32 and overwritten by each occurrence.
                    value.tournamentGroupNamesSeed = source.ReadInt32();
                    break;
                }
                case 82:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.oneTimeMTFUpdateCheck = source.ReadBoolean();
                    break;
                }
                case 83:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 83 repeats TournamentsInProgress messages.
                    List<LorriTra.DataModel.GameState.TournamentsInProgress> list21 = value.allTournamentsInProgress;
                    if(list21 == null) list21 = new List<LorriTra.DataModel.GameState.TournamentsInProgress>();
                    int fieldNumber21 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken40 = ProtoReader.StartSubItem(source);
                        // Each tournament-in-progress entry is read into a new object.
                        LorriTra.DataModel.GameState.TournamentsInProgress tournamentsInProgress8 = ProtoSerializer.Read((LorriTra.DataModel.GameState.TournamentsInProgress)null, source);
                        ProtoReader.EndSubItem(subItemToken40, source);
                        list21.Add(tournamentsInProgress8);
                    }
                    while(source.TryReadFieldHeader(fieldNumber21));
                    break;
                }
                case 84:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // The type key string keeps its old value when the read yields null.
                    string text10 = source.ReadString() ?? value.currentTournamentInProgressTypeKey;
                    if(text10 != null) value.currentTournamentInProgressTypeKey = text10;
                    break;
                }
                case 85:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken23 = ProtoReader.StartSubItem(source);
                    // The unlocked event items are merged into the existing EventItemsUnlocked
                    // instance.
                    LorriTra.DataModel.EventItemsUnlocked eventItemsUnlocked5 = ProtoSerializer.Read(value.itemsUnlockedWithEvent, source);
                    ProtoReader.EndSubItem(subItemToken23, source);
                    LorriTra.DataModel.EventItemsUnlocked eventItemsUnlocked6 = eventItemsUnlocked5;
                    if(eventItemsUnlocked6 != null) value.itemsUnlockedWithEvent = eventItemsUnlocked6;
                    break;
                }
                case 86:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken41 = ProtoReader.StartSubItem(source);
                    // Event tournament results are nested and kept only when the nested Read
                    // returns an object.
                    LorriTra.DataModel.GameState.InGameEventTournamentResults inGameEventTournamentResults5 = ProtoSerializer.Read(value.eventTournamentResults, source);
                    ProtoReader.EndSubItem(subItemToken41, source);
                    LorriTra.DataModel.GameState.InGameEventTournamentResults inGameEventTournamentResults6 = inGameEventTournamentResults5;
                    if(inGameEventTournamentResults6 != null) value.eventTournamentResults = inGameEventTournamentResults6;
                    break;
                }
                case 87:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.isAchievementCreditedForActiveEventTournament = source.ReadBoolean();
                    break;
                }
                case 88:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Event tennis level stored as a 32-bit float.
                    value.currentTennisLevelForEvent = source.ReadSingle();
                    break;
                }
                case 89:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 89 is a repeated string. Strings are never packed, so each element has
                    // its own header and is read with ReadString.
                    List<string> list23 = value.ratedFinishedEvents;
                    if(list23 == null) list23 = new List<string>();
                    int fieldNumber22 = source.FieldNumber;
                    do
                        list23.Add(source.ReadString());
                    while(source.TryReadFieldHeader(fieldNumber22));
                    break;
                }
                case 90:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    List<string> list25 = value.firstSeenEvents;
                    if(list25 == null) list25 = new List<string>();
                    // Fields 90 and 91 are read with the same loop, each keyed to its own number.
                    int fieldNumber23 = source.FieldNumber;
                    do
                        list25.Add(source.ReadString());
                    while(source.TryReadFieldHeader(fieldNumber23));
                    break;
                }
                case 91:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    List<string> list27 = value.lastUsedNPCsIDs;
                    if(list27 == null) list27 = new List<string>();
                    int fieldNumber24 = source.FieldNumber;
                    do
                        list27.Add(source.ReadString());
                    while(source.TryReadFieldHeader(fieldNumber24));
                    break;
                }
                case 92:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // A null read keeps the current event id.
                    string text11 = source.ReadString() ?? value.currentEventIDForTennisLevelForEvent;
                    if(text11 != null) value.currentEventIDForTennisLevelForEvent = text11;
                    break;
                }
                case 93:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hasRankingBeenResetByLiveOps = source.ReadBoolean();
                    break;
                }
                case 94:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Correction index stored as int32.
                    value.lastRankingCorrectionIndex = source.ReadInt32();
                    break;
                }
                case 95:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken21 = ProtoReader.StartSubItem(source);
                    // The saved offerwall data is merged into any existing instance.
                    LorriTra.DataModel.GameState.OfferwallInSave offerwallInSave2 = ProtoSerializer.Read(value.offerWallSaved, source);
                    ProtoReader.EndSubItem(subItemToken21, source);
                    LorriTra.DataModel.GameState.OfferwallInSave offerwallInSave3 = offerwallInSave2;
                    if(offerwallInSave3 != null) value.offerWallSaved = offerwallInSave3;
                    break;
                }
                case 96:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Read as a 64-bit double.
                    value.nextOADateCooldownEndedCampaignChestInBank = source.ReadDouble();
                    break;
                }
                case 97:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken42 = ProtoReader.StartSubItem(source);
                    // The saved discount data is nested and merged.
                    LorriTra.DataModel.GameState.DiscountHCInSave discountHCInSave2 = ProtoSerializer.Read(value.discountHCsaved, source);
                    ProtoReader.EndSubItem(subItemToken42, source);
                    LorriTra.DataModel.GameState.DiscountHCInSave discountHCInSave3 = discountHCInSave2;
                    if(discountHCInSave3 != null) value.discountHCsaved = discountHCInSave3;
                    break;
                }
                case 98:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    SubItemToken subItemToken43 = ProtoReader.StartSubItem(source);
                    // Recommendation eligibility follows the same open-read-close steps.
                    LorriTra.DataModel.GameState.RecommendationEligibility recommendationEligibility2 = ProtoSerializer.Read(value.recommendationEligibilitySaved, source);
                    ProtoReader.EndSubItem(subItemToken43, source);
                    LorriTra.DataModel.GameState.RecommendationEligibility recommendationEligibility3 = recommendationEligibility2;
                    if(recommendationEligibility3 != null) value.recommendationEligibilitySaved = recommendationEligibility3;
                    break;
                }
                case 99:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.hasSeenDataPrivacy = source.ReadBoolean();
                    break;
                }
                case 100:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Fields 99 to 102 are independent boolean flags, each overwritten only by its
                    // own number.
                    value.hasSeenDataPrivacySettings = source.ReadBoolean();
                    break;
                }
                case 101:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.inGameEventNotificationOnWorldMapDuringWarningSeen = source.ReadBoolean();
                    break;
                }
                case 102:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.inGameEventNotificationOnWorldMapDuringEndingSeen = source.ReadBoolean();
                    break;
                }
                case 103:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // The campaign id string keeps its old value when the read yields null.
                    string text12 = source.ReadString() ?? value.lastEventCampaignIdEnabled;
                    if(text12 != null) value.lastEventCampaignIdEnabled = text12;
                    break;
                }
                case 104:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    value.nbTimesNpcsLootpiecesHistoryWasCleared = source.ReadInt32();
                    break;
                }
                case 105:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Field 105 repeats EventCampaignIdPair messages.
                    List<LorriTra.DataModel.EventCampaignIdPair> list29 = value.lastEventsCampaignIdsEnabled;
                    if(list29 == null) list29 = new List<LorriTra.DataModel.EventCampaignIdPair>();
                    int fieldNumber25 = source.FieldNumber;
                    do
                    {
                        SubItemToken subItemToken44 = ProtoReader.StartSubItem(source);
                        // Each pair is read into a fresh instance.
                        LorriTra.DataModel.EventCampaignIdPair eventCampaignIdPair12 = ProtoSerializer.Read((LorriTra.DataModel.EventCampaignIdPair)null, source);
                        ProtoReader.EndSubItem(subItemToken44, source);
                        list29.Add(eventCampaignIdPair12);
                    }
                    while(source.TryReadFieldHeader(fieldNumber25));
                    break;
                }
                case 106:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // Last handled number; anything above 106 reaches the default branch.
                    value.achievementsRetrocompatibilityReputationDone = source.ReadBoolean();
                    break;
                }
                // Any number with no case lands here, including the gaps at 60 and 66–69 and
                // anything above 106.
                default:
                {
                    if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
                    // AppendExtensionData takes the unread field from the reader and stores it on
                    // the target as extension data, so the loop can carry on with the next header.
                    source.AppendExtensionData(value);
                    break;
                }
            }
        // A message with no fields at all never enters a case, so the instance is created here. An
        // empty stream with a null argument therefore still returns a new default GameState.
        if(value == null) ProtoReader.NoteObject(value = new LorriTra.DataModel.GameState(), source);
        // Returns either the caller's instance, now updated, or the one created above.
        return value;
    }
}
