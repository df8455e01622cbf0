/*
 * Converts several ranking and recommendation configuration types to and from the protobuf wire
 * format. Each type handled here has a Read, and every type except
 * RankingSimulationConfiguration.Step also has a Write. Each Write emits fields in ascending
 * field-number order, skips members holding their default (zero, null or empty string), and
 * finishes by re-emitting any unknown fields the object kept from an earlier read. Each Read loops
 * over field headers until the current message ends, creates its target lazily when the first
 * field arrives, dispatches on field number, and stores unrecognised fields as extension data.
 * Nested messages and packed lists go through StartSubItem/EndSubItem pairs, which must stay
 * balanced on the same reader or writer.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a Step from the current message. When value is null, a new Step is built as soon as
    /// the first field arrives; otherwise fields are merged into the given instance, so any field
    /// absent from the input keeps the value it already had. The method never returns null: a
    /// message with no fields still yields a fresh Step.
    /// </summary>
    private static RankingSimulationConfiguration.Step Read(RankingSimulationConfiguration.Step value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A scalar field that appears twice is simply overwritten by its later occurrence.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                // Every branch creates the object on demand, so value stays null until some data
                // is actually seen. NoteObject registers the new instance with the reader straight
                // after construction, before any of its fields are filled.
                if (value == null) {
                    RankingSimulationConfiguration.Step step2 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step2, source);
                    value = step2;
                }
                // Fields 1, 2 and 5 to 8 are plain int scalars; each one replaces the member's
                // current value outright.
                value.minPoints = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step3 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step3, source);
                    value = step3;
                }
                value.maxPoints = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step4 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step4, source);
                    value = step4;
                }
                // Field 3 holds one Delta per occurrence, each encoded as its own length-delimited
                // sub-message.
                List<RankingSimulationConfiguration.Delta> deltas = value.deltas;
                if (deltas == null) {
                    deltas = new List<RankingSimulationConfiguration.Delta>();
                }
                // Remembers field 3 so that the do/while below keeps consuming consecutive field-3
                // entries itself, instead of returning to the outer dispatch loop for each one.
                fieldNumber = source.FieldNumber;
                do {
                    // StartSubItem limits the reader to this delta's bytes, so the Delta Read sees
                    // end-of-message at the boundary. EndSubItem must follow before the next
                    // header is read, to restore the outer limit.
                    ProtoBuf.SubItemToken deltaItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing a null target asks the Delta Read to produce a separate object for
                    // each entry, rather than merging successive entries into one instance.
                    RankingSimulationConfiguration.Delta delta = Read((RankingSimulationConfiguration.Delta)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(deltaItem, source);
                    // Deltas are appended in wire order, so a run of three field-3 entries adds
                    // three items in that order.
                    deltas.Add(delta);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step5 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step5, source);
                    value = step5;
                }
                // Field 4 is a repeated int and may arrive in either protobuf encoding for
                // repeated scalars.
                List<int> points = value.points;
                if (points == null) {
                    points = new List<int>();
                }
                // A wire type other than String means unpacked form, where each element carries
                // its own field-4 header. String (length-delimited) means packed form, with all
                // elements in one block. For example, points 3 and 5 may arrive as two field-4
                // varints or as one field-4 block holding both; either way two values are added.
                if (source.WireType != ProtoBuf.WireType.String) {
                    // Same pattern as the deltas loop: TryReadFieldHeader consumes the next header
                    // only if it is field 4 again, and otherwise leaves it for the outer loop.
                    fieldNumber = source.FieldNumber;
                    do {
                        points.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // In packed form the block's length bounds the sub-item, and HasSubValue
                    // reports whether another varint remains inside that block.
                    ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        points.Add(source.ReadInt32());
                    }
                    // EndSubItem closes the packed block, so the outer loop resumes with the
                    // header that follows it.
                    ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                }
                continue;
            }
            if (fieldNumber == 5) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step6 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step6, source);
                    value = step6;
                }
                value.rounding = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 6) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step7 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step7, source);
                    value = step7;
                }
                value.safeGuardAttenuation = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 7) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step8 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step8, source);
                    value = step8;
                }
                value.safeGuardRankRange = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 8) {
                if (value == null) {
                    RankingSimulationConfiguration.Step step9 = new RankingSimulationConfiguration.Step();
                    ProtoBuf.ProtoReader.NoteObject(step9, source);
                    value = step9;
                }
                value.maxStepDeltaForReplacement = source.ReadInt32();
                continue;
            }
            // Any field number not handled above is kept on the object as extension data rather
            // than discarded. A Write that calls ProtoWriter.AppendExtensionData on the same
            // object can then emit it again.
            if (value == null) {
                RankingSimulationConfiguration.Step step = new RankingSimulationConfiguration.Step();
                ProtoBuf.ProtoReader.NoteObject(step, source);
                value = step;
            }
            source.AppendExtensionData(value);
        }
        // Reached only when the message carried no fields at all and no target was supplied; the
        // caller still gets a usable default Step.
        if (value == null) {
            RankingSimulationConfiguration.Step step10 = new RankingSimulationConfiguration.Step();
            ProtoBuf.ProtoReader.NoteObject(step10, source);
            value = step10;
        }
        return value;
    }
    /// <summary>
    /// Writes a RankingWeekLog. Ints go out as varints on fields 1, 2, 4 and 5, and the profile id
    /// goes out as a nested message on field 3.
    /// </summary>
    private static void Write(RankingWeekLog value, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. A subclass could carry members this writer does not
        // know about, so it throws rather than writing a partial message.
        if (value.GetType() != typeof(RankingWeekLog)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RankingWeekLog), value.GetType());
        }
        int seasonNumber = value.seasonNumber;
        // Zero is the default and is omitted. When reading back, a missing field 1 leaves
        // seasonNumber at whatever the target already held.
        if (seasonNumber != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(seasonNumber, dest);
        }
        int weekNumber = value.weekNumber;
        if (weekNumber != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(weekNumber, dest);
        }
        PlayerProfileId profileId = value.profileId;
        // A null profile id writes nothing for field 3, so reading it back leaves the target's
        // profileId as it was.
        if (profileId != null) {
            // The String wire type means length-delimited here; it is the encoding protobuf uses
            // for nested messages, not only for text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-delimited scope for the PlayerProfileId overload of
            // Write, and EndSubItem settles that scope's length once the body is written. The
            // three calls must stay in this order.
            ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(profileId, dest);
            Write(profileId, dest);
            ProtoBuf.ProtoWriter.EndSubItem(subItem, dest);
        }
        int score = value.score;
        if (score != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(score, dest);
        }
        int rank = value.rank;
        if (rank != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
        }
        // Unknown fields that an earlier Read stored on this object are re-emitted after all known
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads a RankingWeekLog, merging into value when one is given and creating one lazily
    /// otherwise. It returns a non-null object even for an empty message.
    /// </summary>
    private static RankingWeekLog Read(RankingWeekLog value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    RankingWeekLog rankingWeekLog2 = new RankingWeekLog();
                    ProtoBuf.ProtoReader.NoteObject(rankingWeekLog2, source);
                    value = rankingWeekLog2;
                }
                // Fields 1, 2, 4 and 5 are plain int scalars read straight into their members.
                value.seasonNumber = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RankingWeekLog rankingWeekLog3 = new RankingWeekLog();
                    ProtoBuf.ProtoReader.NoteObject(rankingWeekLog3, source);
                    value = rankingWeekLog3;
                }
                value.weekNumber = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RankingWeekLog rankingWeekLog4 = new RankingWeekLog();
                    ProtoBuf.ProtoReader.NoteObject(rankingWeekLog4, source);
                    value = rankingWeekLog4;
                }
                // The current profile id, which may be null, is handed to the PlayerProfileId
                // Read, so an id already present is merged into rather than rebuilt.
                PlayerProfileId profileId = value.profileId;
                // The nested id is bounded by its own length prefix; StartSubItem and EndSubItem
                // keep its fields from spilling into the week log's own field loop.
                ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                PlayerProfileId profileId2 = Read(profileId, source);
                ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                PlayerProfileId playerProfileId = profileId2;
                // Only a non-null result is stored, so a null from the nested Read never clears an
                // existing profile id.
                if (playerProfileId != null) {
                    value.profileId = playerProfileId;
                }
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    RankingWeekLog rankingWeekLog5 = new RankingWeekLog();
                    ProtoBuf.ProtoReader.NoteObject(rankingWeekLog5, source);
                    value = rankingWeekLog5;
                }
                value.score = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 5) {
                if (value == null) {
                    RankingWeekLog rankingWeekLog6 = new RankingWeekLog();
                    ProtoBuf.ProtoReader.NoteObject(rankingWeekLog6, source);
                    value = rankingWeekLog6;
                }
                value.rank = source.ReadInt32();
                continue;
            }
            // Field numbers other than 1 to 5 are kept as extension data, so a later Write of this
            // object can emit them again.
            if (value == null) {
                RankingWeekLog rankingWeekLog = new RankingWeekLog();
                ProtoBuf.ProtoReader.NoteObject(rankingWeekLog, source);
                value = rankingWeekLog;
            }
            source.AppendExtensionData(value);
        }
        // An empty message with no target supplied still produces a new RankingWeekLog.
        if (value == null) {
            RankingWeekLog rankingWeekLog7 = new RankingWeekLog();
            ProtoBuf.ProtoReader.NoteObject(rankingWeekLog7, source);
            value = rankingWeekLog7;
        }
        return value;
    }
    /// <summary>
    /// Writes a RankPerCategoryToolTournament: the category id string on field 1, then three ints
    /// on fields 2 to 4, each omitted when zero.
    /// </summary>
    private static void Write(RankPerCategoryToolTournament value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(RankPerCategoryToolTournament)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RankPerCategoryToolTournament), value.GetType());
        }
        string tournamentCategoryId = value.tournamentCategoryId;
        // Null and the empty string both count as default and produce no field 1. An empty id
        // therefore reads back as whatever the target already held, not as "".
        if (tournamentCategoryId != null) {
            if (tournamentCategoryId != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tournamentCategoryId, dest);
            }
        }
        // For example, rankRangeMin 0 and rankRangeMax 10 produce field 3 but no field 2; reading
        // that back leaves rankRangeMin untouched on the target.
        int rankRangeMin = value.rankRangeMin;
        if (rankRangeMin != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rankRangeMin, dest);
        }
        int rankRangeMax = value.rankRangeMax;
        if (rankRangeMax != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rankRangeMax, dest);
        }
        int defaultValue = value.defaultValue;
        if (defaultValue != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(defaultValue, dest);
        }
        // Extension data captured by the matching Read is appended after the four known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reader for RankPerCategoryToolTournament, with the same lazy creation, merging and
    /// extension-data handling as the other Read overloads.
    /// </summary>
    private static RankPerCategoryToolTournament Read(RankPerCategoryToolTournament value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    RankPerCategoryToolTournament rankPerCategoryToolTournament2 = new RankPerCategoryToolTournament();
                    ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament2, source);
                    value = rankPerCategoryToolTournament2;
                }
                // The null check means only a non-null string replaces the current category id.
                string @string = source.ReadString();
                if (@string != null) {
                    value.tournamentCategoryId = @string;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RankPerCategoryToolTournament rankPerCategoryToolTournament3 = new RankPerCategoryToolTournament();
                    ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament3, source);
                    value = rankPerCategoryToolTournament3;
                }
                // The range bounds are read independently, and nothing here checks that
                // rankRangeMin does not exceed rankRangeMax.
                value.rankRangeMin = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RankPerCategoryToolTournament rankPerCategoryToolTournament4 = new RankPerCategoryToolTournament();
                    ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament4, source);
                    value = rankPerCategoryToolTournament4;
                }
                value.rankRangeMax = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    RankPerCategoryToolTournament rankPerCategoryToolTournament5 = new RankPerCategoryToolTournament();
                    ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament5, source);
                    value = rankPerCategoryToolTournament5;
                }
                value.defaultValue = source.ReadInt32();
                continue;
            }
            // Unknown fields are appended to the object's extension data instead of being skipped.
            if (value == null) {
                RankPerCategoryToolTournament rankPerCategoryToolTournament = new RankPerCategoryToolTournament();
                ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament, source);
                value = rankPerCategoryToolTournament;
            }
            source.AppendExtensionData(value);
        }
        // Returns a fresh default instance when neither a target nor any field was present.
        if (value == null) {
            RankPerCategoryToolTournament rankPerCategoryToolTournament6 = new RankPerCategoryToolTournament();
            ProtoBuf.ProtoReader.NoteObject(rankPerCategoryToolTournament6, source);
            value = rankPerCategoryToolTournament6;
        }
        return value;
    }
    /// <summary>
    /// Writes RecommendationEligibilityDisplayParams: the displayable element id on field 1 and two
    /// ints on fields 2 and 3, omitting defaults.
    /// </summary>
    private static void Write(RecommendationEligibilityDisplayParams value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(RecommendationEligibilityDisplayParams)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RecommendationEligibilityDisplayParams), value.GetType());
        }
        string recommendationDisplayableEltID = value.recommendationDisplayableEltID;
        // Both null and "" skip field 1, so the two cases cannot be told apart after a round trip.
        if (recommendationDisplayableEltID != null) {
            if (recommendationDisplayableEltID != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(recommendationDisplayableEltID, dest);
            }
        }
        // Both int fields follow the zero-means-omitted rule, so a negative value is written and a
        // zero is not.
        int matchPlayedCD = value.matchPlayedCD;
        if (matchPlayedCD != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(matchPlayedCD, dest);
        }
        int timesMax = value.timesMax;
        if (timesMax != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(timesMax, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads RecommendationEligibilityDisplayParams. Fields 1 to 3 map to the members that its
    /// Write emits, and anything else is stored as extension data.
    /// </summary>
    private static RecommendationEligibilityDisplayParams Read(RecommendationEligibilityDisplayParams value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    RecommendationEligibilityDisplayParams recommendationEligibilityDisplayParams2 = new RecommendationEligibilityDisplayParams();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityDisplayParams2, source);
                    value = recommendationEligibilityDisplayParams2;
                }
                // A non-null string replaces the current id; otherwise the id is left as it was.
                string @string = source.ReadString();
                if (@string != null) {
                    value.recommendationDisplayableEltID = @string;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RecommendationEligibilityDisplayParams recommendationEligibilityDisplayParams3 = new RecommendationEligibilityDisplayParams();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityDisplayParams3, source);
                    value = recommendationEligibilityDisplayParams3;
                }
                value.matchPlayedCD = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RecommendationEligibilityDisplayParams recommendationEligibilityDisplayParams4 = new RecommendationEligibilityDisplayParams();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityDisplayParams4, source);
                    value = recommendationEligibilityDisplayParams4;
                }
                value.timesMax = source.ReadInt32();
                continue;
            }
            // Any other field number is kept as extension data on the (possibly just created)
            // object.
            if (value == null) {
                RecommendationEligibilityDisplayParams recommendationEligibilityDisplayParams = new RecommendationEligibilityDisplayParams();
                ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityDisplayParams, source);
                value = recommendationEligibilityDisplayParams;
            }
            source.AppendExtensionData(value);
        }
        // An input with no fields still yields a new instance rather than null.
        if (value == null) {
            RecommendationEligibilityDisplayParams recommendationEligibilityDisplayParams5 = new RecommendationEligibilityDisplayParams();
            ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityDisplayParams5, source);
            value = recommendationEligibilityDisplayParams5;
        }
        return value;
    }
    /// <summary>
    /// Writes RecommendationEligibilityScore: the id on field 1, two ints on fields 2 and 3, and an
    /// int list on field 4 written in unpacked form.
    /// </summary>
    private static void Write(RecommendationEligibilityScore value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(RecommendationEligibilityScore)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RecommendationEligibilityScore), value.GetType());
        }
        string recommendationScoreID = value.recommendationScoreID;
        if (recommendationScoreID != null) {
            if (recommendationScoreID != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(recommendationScoreID, dest);
            }
        }
        // Zero values of the two scalar ints are omitted, following the same default rule as the
        // id string.
        int matchPlayedConditionMetFactor = value.matchPlayedConditionMetFactor;
        if (matchPlayedConditionMetFactor != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(matchPlayedConditionMetFactor, dest);
        }
        int refEligibilityScore = value.refEligibilityScore;
        if (refEligibilityScore != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(refEligibilityScore, dest);
        }
        // A null list writes nothing. Otherwise every element, zeros included, gets its own
        // field-4 header, so the list [0, 2] produces two headers and two varints, in list order.
        List<int> listOfPointPerConditionsMet = value.listOfPointPerConditionsMet;
        if (listOfPointPerConditionsMet != null) {
            foreach (int num in listOfPointPerConditionsMet) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reader counterpart to the writer above, merging into value if given and creating the object
    /// lazily otherwise.
    /// </summary>
    private static RecommendationEligibilityScore Read(RecommendationEligibilityScore value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    RecommendationEligibilityScore recommendationEligibilityScore2 = new RecommendationEligibilityScore();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore2, source);
                    value = recommendationEligibilityScore2;
                }
                string @string = source.ReadString();
                if (@string != null) {
                    value.recommendationScoreID = @string;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RecommendationEligibilityScore recommendationEligibilityScore3 = new RecommendationEligibilityScore();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore3, source);
                    value = recommendationEligibilityScore3;
                }
                value.matchPlayedConditionMetFactor = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RecommendationEligibilityScore recommendationEligibilityScore4 = new RecommendationEligibilityScore();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore4, source);
                    value = recommendationEligibilityScore4;
                }
                value.refEligibilityScore = source.ReadInt32();
                continue;
            }
            // Field 4 is the repeated int list; like the Step points reader, it accepts both
            // packed and unpacked encodings.
            if (fieldNumber == 4) {
                if (value == null) {
                    RecommendationEligibilityScore recommendationEligibilityScore5 = new RecommendationEligibilityScore();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore5, source);
                    value = recommendationEligibilityScore5;
                }
                List<int> list = value.listOfPointPerConditionsMet;
                if (list == null) {
                    list = new List<int>();
                }
                // Unpacked input, the form this type's Write produces, takes the first branch; the
                // packed branch handles input encoded as a single length-delimited block.
                if (source.WireType != ProtoBuf.WireType.String) {
                    // Keeps reading field-4 entries in this inner loop while consecutive headers
                    // carry the same field number.
                    fieldNumber = source.FieldNumber;
                    do {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // HasSubValue bounds the packed loop to the block's length, so every varint in
                    // the block is read and nothing after it is.
                    ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        list.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                }
                continue;
            }
            // Unrecognised field numbers are preserved as extension data on the object.
            if (value == null) {
                RecommendationEligibilityScore recommendationEligibilityScore = new RecommendationEligibilityScore();
                ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore, source);
                value = recommendationEligibilityScore;
            }
            source.AppendExtensionData(value);
        }
        // Guarantees a non-null return even for an empty message.
        if (value == null) {
            RecommendationEligibilityScore recommendationEligibilityScore6 = new RecommendationEligibilityScore();
            ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityScore6, source);
            value = recommendationEligibilityScore6;
        }
        return value;
    }
    /// <summary>
    /// Writes RecommendationEligibilityTactics: the minimum-tactics id on field 1, the rank bounds
    /// on fields 2 and 3, and the tactic minimums on field 4 in unpacked form.
    /// </summary>
    private static void Write(RecommendationEligibilityTactics value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(RecommendationEligibilityTactics)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RecommendationEligibilityTactics), value.GetType());
        }
        string recommendationMinTacticsID = value.recommendationMinTacticsID;
        if (recommendationMinTacticsID != null) {
            if (recommendationMinTacticsID != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(recommendationMinTacticsID, dest);
            }
        }
        // Like the other int fields, rankMin is omitted when zero, so a reader cannot tell an
        // explicit 0 from an absent field.
        int rankMin = value.rankMin;
        if (rankMin != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rankMin, dest);
        }
        int rankMax = value.rankMax;
        if (rankMax != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rankMax, dest);
        }
        // Each list entry gets its own field-4 header, so a list of three ints writes three
        // header-plus-varint pairs; an empty or null list writes none.
        List<int> listOfTacticMinimums = value.listOfTacticMinimums;
        if (listOfTacticMinimums != null) {
            foreach (int num in listOfTacticMinimums) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads RecommendationEligibilityTactics, using the same field dispatch, list handling and
    /// extension-data fallback as the score reader.
    /// </summary>
    private static RecommendationEligibilityTactics Read(RecommendationEligibilityTactics value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    RecommendationEligibilityTactics recommendationEligibilityTactics2 = new RecommendationEligibilityTactics();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics2, source);
                    value = recommendationEligibilityTactics2;
                }
                // Only a non-null string replaces the current id.
                string @string = source.ReadString();
                if (@string != null) {
                    value.recommendationMinTacticsID = @string;
                }
                continue;
            }
            if (fieldNumber == 2) {
                if (value == null) {
                    RecommendationEligibilityTactics recommendationEligibilityTactics3 = new RecommendationEligibilityTactics();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics3, source);
                    value = recommendationEligibilityTactics3;
                }
                value.rankMin = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 3) {
                if (value == null) {
                    RecommendationEligibilityTactics recommendationEligibilityTactics4 = new RecommendationEligibilityTactics();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics4, source);
                    value = recommendationEligibilityTactics4;
                }
                value.rankMax = source.ReadInt32();
                continue;
            }
            if (fieldNumber == 4) {
                if (value == null) {
                    RecommendationEligibilityTactics recommendationEligibilityTactics5 = new RecommendationEligibilityTactics();
                    ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics5, source);
                    value = recommendationEligibilityTactics5;
                }
                List<int> list = value.listOfTacticMinimums;
                if (list == null) {
                    list = new List<int>();
                }
                // The non-String wire type marks unpacked elements, each read under its own
                // field-4 header.
                if (source.WireType != ProtoBuf.WireType.String) {
                    fieldNumber = source.FieldNumber;
                    do {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // The String wire type marks a packed block; values are read until HasSubValue
                    // finds the block exhausted.
                    ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        list.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                }
                continue;
            }
            // Any other field is stored as extension data so it survives a later write of this
            // object.
            if (value == null) {
                RecommendationEligibilityTactics recommendationEligibilityTactics = new RecommendationEligibilityTactics();
                ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics, source);
                value = recommendationEligibilityTactics;
            }
            source.AppendExtensionData(value);
        }
        // The method always returns an object, creating a default one when the message was empty.
        if (value == null) {
            RecommendationEligibilityTactics recommendationEligibilityTactics6 = new RecommendationEligibilityTactics();
            ProtoBuf.ProtoReader.NoteObject(recommendationEligibilityTactics6, source);
            value = recommendationEligibilityTactics6;
        }
        return value;
    }
    /// <summary>
    /// Writes ReminderCondition. Its only known member is an int list on field 1, written unpacked,
    /// and unknown fields follow it.
    /// </summary>
    private static void Write(ReminderCondition value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(ReminderCondition)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ReminderCondition), value.GetType());
        }
        List<int> reminderICloud = value.reminderICloud;
        // A null or empty list writes no field 1 at all, leaving the message empty apart from any
        // extension data.
        if (reminderICloud != null) {
            foreach (int num in reminderICloud) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Reads ReminderCondition: field 1 ints in packed or unpacked form, with every other field
    /// kept as extension data.
    /// </summary>
    private static ReminderCondition Read(ReminderCondition value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    ReminderCondition reminderCondition2 = new ReminderCondition();
                    ProtoBuf.ProtoReader.NoteObject(reminderCondition2, source);
                    value = reminderCondition2;
                }
                List<int> list = value.reminderICloud;
                if (list == null) {
                    list = new List<int>();
                }
                // Unpacked entries repeat the field-1 header, as the Write above produces; a
                // String wire type instead means one packed block.
                if (source.WireType != ProtoBuf.WireType.String) {
                    // Field 1 is remembered so that consecutive field-1 headers are consumed
                    // inside this inner loop.
                    fieldNumber = source.FieldNumber;
                    do {
                        list.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // The packed block is bounded by its length prefix, and EndSubItem must close
                    // it before the outer loop reads the next header.
                    ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        list.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(subItem, source);
                }
                continue;
            }
            // Any field other than 1 is appended to the object's extension data.
            if (value == null) {
                ReminderCondition reminderCondition = new ReminderCondition();
                ProtoBuf.ProtoReader.NoteObject(reminderCondition, source);
                value = reminderCondition;
            }
            source.AppendExtensionData(value);
        }
        // An empty message with no target supplied still yields a new ReminderCondition rather
        // than null.
        if (value == null) {
            ReminderCondition reminderCondition3 = new ReminderCondition();
            ProtoBuf.ProtoReader.NoteObject(reminderCondition3, source);
            value = reminderCondition3;
        }
        return value;
    }
}
