/*
 * Converts three data-model types and one enum to and from the protocol-buffer wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside a partial TypeModel serializer. Each Read
 * loops over field headers until ReadFieldHeader returns zero, dispatches on the field number, and
 * creates the instance lazily on the first field, or at the end if none arrived, registering it
 * with NoteObject. Unknown field numbers are kept as extension data on the instance. Each message
 * Write rejects subclasses, emits only fields that differ from their default, maps enum members to
 * fixed wire integers through switch tables, and ends by appending stored extension data.
 */
using LorriTra.DataModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
    #region Read/write methods
    /// <summary>
    /// Fills a TestDeviceUUID from the reader, creating one when instance is null. When an existing
    /// instance is passed, incoming fields are merged into it and only the fields present in the
    /// stream are overwritten. Recognised fields are 1 (deviceUUID), 3 (useLiveopsTest), 4
    /// (disableAnalytics) and 5 (advertisingId). Field 2 and any other number fall to the default
    /// branch and are kept as extension data.
    /// </summary>
    static global::LorriTra.DataModel.TestDeviceUUID Read(global::LorriTra.DataModel.TestDeviceUUID instance, ProtoReader source)
     {
         int fieldNumber;
         // ReadFieldHeader returns the next field number and yields zero at the end of the
         // message, which ends the loop; the value that follows is consumed by the read call in
         // the matching case.
         while((fieldNumber = source.ReadFieldHeader()) > 0)
         {
         switch(fieldNumber)
         {
             // Creation is repeated inside every case rather than done once before the loop. This
             // way a caller-supplied instance is reused, and a new object is created and noted
             // with the reader only once, on the first field seen.
             case 1:
//BCL:string:ReaderFunc

                if(instance == null) { instance = new global::LorriTra.DataModel.TestDeviceUUID(); ProtoReader.NoteObject(instance, source); }
                
                          string s;
                          s = source.ReadString();
                          
                    // A null from ReadString leaves the current deviceUUID in place rather than
                    // clearing it; an empty string is stored as is.
                    if(s != null) instance.deviceUUID = s;
                break;
             case 3:
//BCL:bool:ReaderFunc

                    if(instance == null) { instance = new global::LorriTra.DataModel.TestDeviceUUID(); ProtoReader.NoteObject(instance, source); }
                    
                          // The bool is declared here, and switch sections share one scope, so
                          // case 4 reuses this same local without declaring it again.
                          bool b;
                          b = source.ReadBoolean();
                          instance.useLiveopsTest = b;
                break;
             case 4:
//BCL:bool:ReaderFunc

                    if(instance == null) { instance = new global::LorriTra.DataModel.TestDeviceUUID(); ProtoReader.NoteObject(instance, source); }
                    
                          // Reuses the local b declared in case 3; only the assignment happens
                          // here.
                          b = source.ReadBoolean();
                          instance.disableAnalytics = b;
                break;
             case 5:
//BCL:string:ReaderFunc

                    if(instance == null) { instance = new global::LorriTra.DataModel.TestDeviceUUID(); ProtoReader.NoteObject(instance, source); }
                    
                          // Reuses the local s declared in case 1, which is legal because all
                          // switch sections share one scope.
                          s = source.ReadString();
                          
                    if(s != null) instance.advertisingId = s;
                break;
            default:
                if(instance == null) { instance = new global::LorriTra.DataModel.TestDeviceUUID(); ProtoReader.NoteObject(instance, source); }
                // Unknown fields are copied into the instance's extension store instead of being
                // discarded, so AppendExtensionData can write them back later. The cast requires
                // the type to implement IExtensible.
                source.AppendExtensionData((IExtensible)instance);
                break;
        }
        }
        // Reached only when the payload had no fields at all; an empty message still yields a
        // fresh object with constructor defaults rather than null.
        if(instance == null)
        {
            instance = new global::LorriTra.DataModel.TestDeviceUUID();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a Time2CurrencyConfiguration as up to three varint fields: 1 for type, 2 for
    /// threshold and 3 for amount. Each field is written only when it is not the default.
    /// </summary>
    static void Write(global::LorriTra.DataModel.Time2CurrencyConfiguration instance, ProtoWriter dest)
     {
         Type type = instance.GetType();
         // This is an exact type comparison, so an instance of a derived class throws through
         // ThrowUnexpectedSubtype instead of being written with only its base fields.
         if(type != typeof(global::LorriTra.DataModel.Time2CurrencyConfiguration))
         {
             TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.Time2CurrencyConfiguration), type);
         }
         
               global::LorriTra.DataModel.Time2CurrencyConfigurationType val1 = instance.type;
               // Field 1 is left out when the enum's underlying value is zero. The Read below then
               // finds no field 1 and leaves the type as the constructor set it.
               if(val1 != default(global::LorriTra.DataModel.Time2CurrencyConfigurationType))
               {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
//BCL:WriteValue
global::LorriTra.DataModel.Time2CurrencyConfigurationType effectiveValue1 = val1;
// Only HCSpeedUp is mapped, to wire value 0. Any other member, or a value cast from an undefined
// integer, reaches ThrowEnumException and aborts the write.
switch(effectiveValue1)
{
    case global::LorriTra.DataModel.Time2CurrencyConfigurationType.HCSpeedUp:
        ProtoWriter.WriteInt32((Int32)0, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue1);
    break;}

               }
               
              int val2 = instance.threshold;
              // Zero is the default and is not written. For example, threshold 300 emits header
              // byte 16, which is (2 << 3) | 0 for a varint, followed by the varint bytes 0xAC
              // 0x02.
              if (val2 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val2, dest);

              }
              
              int val3 = instance.amount;
              // Follows the same omit-if-zero rule as threshold. A negative amount is still
              // written, and protobuf varint encoding of a negative int32 takes ten bytes.
              if (val3 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val3, dest);

              }
              
        // Writes back any unknown fields collected when the object was read, after all known
        // fields.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads a Time2CurrencyConfiguration from fields 1 to 3 and merges them into the instance when
    /// one is passed. Unknown fields are stored as extension data.
    /// </summary>
    static global::LorriTra.DataModel.Time2CurrencyConfiguration Read(global::LorriTra.DataModel.Time2CurrencyConfiguration instance, ProtoReader source)
     {
         // Declared outside the loop; the inner switch assigns it on every path before it is
         // stored into the instance.
         global::LorriTra.DataModel.Time2CurrencyConfigurationType tmpIVal;
         int fieldNumber;
         while((fieldNumber = source.ReadFieldHeader()) > 0)
         {
         switch(fieldNumber)
         {
             case 1:
//BCL:Enum:ReaderFunc

                if(instance == null) { instance = new global::LorriTra.DataModel.Time2CurrencyConfiguration(); ProtoReader.NoteObject(instance, source); }
                
                                  // Enum field 1 arrives as a plain int32. Zero becomes HCSpeedUp
                                  // and any other number throws, so a payload carrying, say, 1
                                  // fails instead of producing an unnamed enum value.
                                  int effectiveValue2 = source.ReadInt32();
                                  switch(effectiveValue2)
                                  {
                                    case 0:
                                      tmpIVal = global::LorriTra.DataModel.Time2CurrencyConfigurationType.HCSpeedUp;
                                    break;
                                    default:
                                      source.ThrowEnumException(typeof(global::LorriTra.DataModel.Time2CurrencyConfigurationType), effectiveValue2);
                                    // Given a value after the throwing call only to keep tmpIVal
                                    // definitely assigned for C#, which does not know that the
                                    // call never returns normally.
                                    tmpIVal = default(global::LorriTra.DataModel.Time2CurrencyConfigurationType);
                                    break;
                                  }
                                  instance.type = tmpIVal;
                break;
             case 2:
//BCL:int:ReaderFunc

                    if(instance == null) { instance = new global::LorriTra.DataModel.Time2CurrencyConfiguration(); ProtoReader.NoteObject(instance, source); }
                    
                          // Declared in case 2 and reused by case 3, because switch sections share
                          // a scope.
                          int i;
                          i = source.ReadInt32();
                          instance.threshold = i;
                break;
             case 3:
//BCL:int:ReaderFunc

                    if(instance == null) { instance = new global::LorriTra.DataModel.Time2CurrencyConfiguration(); ProtoReader.NoteObject(instance, source); }
                    
                          i = source.ReadInt32();
                          instance.amount = i;
                break;
            default:
                if(instance == null) { instance = new global::LorriTra.DataModel.Time2CurrencyConfiguration(); ProtoReader.NoteObject(instance, source); }
                // Any field number other than 1 to 3 is kept as extension data rather than
                // skipped.
                source.AppendExtensionData((IExtensible)instance);
                break;
        }
        }
        // An empty payload produces a new default instance, never null.
        if(instance == null)
        {
            instance = new global::LorriTra.DataModel.Time2CurrencyConfiguration();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare Time2CurrencyConfigurationType as field 1. Unlike the message writer above, it
    /// always writes the header, even for a zero-valued member. The member-to-wire mapping is the
    /// same single entry, HCSpeedUp to 0.
    /// </summary>
    static void Write(global::LorriTra.DataModel.Time2CurrencyConfigurationType val1, ProtoWriter dest)
    {
//BCL:WriteValue
ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
global::LorriTra.DataModel.Time2CurrencyConfigurationType effectiveValue1 = val1;
switch(effectiveValue1)
{
    case global::LorriTra.DataModel.Time2CurrencyConfigurationType.HCSpeedUp:
        ProtoWriter.WriteInt32((Int32)0, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue1);
    break;}

    }
    /// <summary>
    /// Reads a bare enum value and returns the decoded member; the incoming val1 is overwritten,
    /// not used. The reader must already be positioned on the field's value, because ReadInt32 is
    /// called without reading a header first.
    /// </summary>
    static global::LorriTra.DataModel.Time2CurrencyConfigurationType Read(global::LorriTra.DataModel.Time2CurrencyConfigurationType val1, ProtoReader source)
    {
//BCL:Enum:ReaderFunc

              global::LorriTra.DataModel.Time2CurrencyConfigurationType tmpIVal;
              int effectiveValue2 = source.ReadInt32();
              switch(effectiveValue2)
              {
                case 0:
                  tmpIVal = global::LorriTra.DataModel.Time2CurrencyConfigurationType.HCSpeedUp;
                break;
                default:
                  source.ThrowEnumException(typeof(global::LorriTra.DataModel.Time2CurrencyConfigurationType), effectiveValue2);
                tmpIVal = default(global::LorriTra.DataModel.Time2CurrencyConfigurationType);
                break;
              }
              val1 = tmpIVal;
        return val1;
    }
    /// <summary>
    /// Writes a TopSeedAchievement as fields 1 to 32 in ascending order. A field is skipped when it
    /// holds its default: a null or empty string, a zero int or a null list. For enums, the skipped
    /// value is one named member, not zero.
    /// </summary>
    static void Write(global::LorriTra.DataModel.TopSeedAchievement instance, ProtoWriter dest)
     {
         Type type = instance.GetType();
         // Same exact-type check as the other message writer; a derived instance throws rather
         // than being written with only base fields.
         if(type != typeof(global::LorriTra.DataModel.TopSeedAchievement))
         {
             TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.TopSeedAchievement), type);
         }
         
               string val1 = instance.achievementId;
               // Null and empty strings both produce no field, so after a round trip the reader
               // cannot tell which of the two it was.
               if (val1 != null) {
                if (val1 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
ProtoWriter.WriteString(val1, dest);

               }
               }
               
               // Platform-specific id for field 2; it follows the same null-or-empty skip as field
               // 1.
               string val2 = instance.achievementIdIOS;
               if (val2 != null) {
                if (val2 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
ProtoWriter.WriteString(val2, dest);

               }
               }
               
               // Written to field 3 under the member name achievementdIdANDROID as it stands.
               string val3 = instance.achievementdIdANDROID;
               if (val3 != null) {
                if (val3 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
ProtoWriter.WriteString(val3, dest);

               }
               }
               
               global::LorriTra.DataModel.TopSeedAchievement.AchievementType val4 = instance.achievementType;
               // Incremental is the member left out of the stream, so an absent field 4 stands for
               // Incremental.
               if(val4 != global::LorriTra.DataModel.TopSeedAchievement.AchievementType.Incremental)
               {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
//BCL:WriteValue
global::LorriTra.DataModel.TopSeedAchievement.AchievementType effectiveValue4 = val4;
// Wire numbers 1 to 3 are fixed by this table rather than by the enum's own numeric values, so
// changing the C# enum's numbering does not change the bytes. A value outside these three members
// throws.
switch(effectiveValue4)
{
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementType.Incremental:
        ProtoWriter.WriteInt32((Int32)1, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementType.DailyChallenge:
        ProtoWriter.WriteInt32((Int32)2, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementType.ShortLived:
        ProtoWriter.WriteInt32((Int32)3, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue4);
    break;}

               }
               
              int val5 = instance.familyId;
              // familyId and familyLevel (fields 5 and 6) use the omit-if-zero rule, so a stored 0
              // cannot be told apart from unset.
              if (val5 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val5, dest);

              }
              
              int val6 = instance.familyLevel;
              if (val6 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val6, dest);

              }
              
               global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup val7 = instance.validationGroup;
               // As with field 4, the skipped value is a named member, WinTournamentMatches (wire
               // 1), so an absent field 7 stands for it.
               if(val7 != global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches)
               {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
//BCL:WriteValue
global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup effectiveValue7 = val7;
// Maps 39 members to wire values 1 through 39 in listed order. A member added to the enum needs
// its own case here, or writing it throws through ThrowEnumException.
switch(effectiveValue7)
{
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches:
        ProtoWriter.WriteInt32((Int32)1, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakThroughRank:
        ProtoWriter.WriteInt32((Int32)2, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatPlayerBeforeRetirement:
        ProtoWriter.WriteInt32((Int32)3, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ServeSpeed:
        ProtoWriter.WriteInt32((Int32)4, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinSetWithoutLosingGame:
        ProtoWriter.WriteInt32((Int32)5, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesInStraightSet:
        ProtoWriter.WriteInt32((Int32)6, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSet:
        ProtoWriter.WriteInt32((Int32)7, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.SaveBreakpointInSameSetTop10:
        ProtoWriter.WriteInt32((Int32)8, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSet:
        ProtoWriter.WriteInt32((Int32)9, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakOpponentInSameSetTop10:
        ProtoWriter.WriteInt32((Int32)10, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTieBreakInTournamentMatches:
        ProtoWriter.WriteInt32((Int32)11, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCategoryTournamentAtAge:
        ProtoWriter.WriteInt32((Int32)12, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BreakthroughTop100BeforeAge:
        ProtoWriter.WriteInt32((Int32)13, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnSurfaceType:
        ProtoWriter.WriteInt32((Int32)14, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentOnTournamentId:
        ProtoWriter.WriteInt32((Int32)15, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIds:
        ProtoWriter.WriteInt32((Int32)16, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAllTournamentIdsInTheSameYear:
        ProtoWriter.WriteInt32((Int32)17, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinAnyTournamentIdsNumberOfTime:
        ProtoWriter.WriteInt32((Int32)18, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinCareerTitleNumberOfTime:
        ProtoWriter.WriteInt32((Int32)19, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinNumberOfTournamentInTheSameSeason:
        ProtoWriter.WriteInt32((Int32)20, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave:
        ProtoWriter.WriteInt32((Int32)21, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.GetMoneyFromNumberOfTimeDifferentFriends:
        ProtoWriter.WriteInt32((Int32)22, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.CompleteNumberOfTimeWeeksOfSponsorship:
        ProtoWriter.WriteInt32((Int32)23, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.AssembleFullStaffOfLevel:
        ProtoWriter.WriteInt32((Int32)24, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllCategorySkillsToMaxLevelBeforeAge:
        ProtoWriter.WriteInt32((Int32)25, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel:
        ProtoWriter.WriteInt32((Int32)26, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BecomeNumber1WithNumberOfTimeDifferentPlayers:
        ProtoWriter.WriteInt32((Int32)27, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.ShareInterviewNumberOfTime:
        ProtoWriter.WriteInt32((Int32)28, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinMatchesOnSurfaceType:
        ProtoWriter.WriteInt32((Int32)29, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.BeatHigherRankedPlayer:
        ProtoWriter.WriteInt32((Int32)30, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrindingWithDifferentOpponents:
        ProtoWriter.WriteInt32((Int32)31, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext:
        ProtoWriter.WriteInt32((Int32)32, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.PlayGrinding:
        ProtoWriter.WriteInt32((Int32)33, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.QualifyMtfNumberOfTimes:
        ProtoWriter.WriteInt32((Int32)34, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinTournamentNumberOfTimes:
        ProtoWriter.WriteInt32((Int32)35, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent:
        ProtoWriter.WriteInt32((Int32)36, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent:
        ProtoWriter.WriteInt32((Int32)37, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.EventsWinAllEventsFromList:
        ProtoWriter.WriteInt32((Int32)38, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents:
        ProtoWriter.WriteInt32((Int32)39, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue7);
    break;}

               }
               
              // Field 8 is dropped when zero, like the other integer fields.
              int val8 = instance.validationArgInt;
              if (val8 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val8, dest);

              }
              
               List<string> val9 = instance.validationArgsString;
               // A null list writes nothing. An empty list also writes nothing, so the two cannot
               // be told apart in the output.
               if (val9 != null) {
                   // The as-cast targets the declared type itself, so it yields the same list
                   // reference.
                   System.Collections.Generic.List<string> effectiveVal9 = val9 as System.Collections.Generic.List<string>;
                   System.Collections.Generic.List<string> l = effectiveVal9;
                    // Repeated strings are written unpacked: one field-9 header and one
                    // length-delimited string per element. A list of three ids therefore emits
                    // three separate field-9 entries in list order.
                    foreach(string effectiveVal13 in l)
                    {
                         ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                          //BCL:string:WriterFunc
ProtoWriter.WriteString(effectiveVal13, dest);

                    }
               }
              
              // Field 10 is dropped when zero.
              int val10 = instance.displayLevelPlayerProfile;
              if (val10 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val10, dest);

              }
              
               global::LorriTra.DataModel.TopSeedAchievement.DisplayType val11 = instance.displayType;
               // ProgressBar is the omitted member, so an absent field 11 stands for ProgressBar.
               if(val11 != global::LorriTra.DataModel.TopSeedAchievement.DisplayType.ProgressBar)
               {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
//BCL:WriteValue
global::LorriTra.DataModel.TopSeedAchievement.DisplayType effectiveValue16 = val11;
// Maps nine members to wire values 1 through 9; any other value throws.
switch(effectiveValue16)
{
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.ProgressBar:
        ProtoWriter.WriteInt32((Int32)1, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Tournaments:
        ProtoWriter.WriteInt32((Int32)2, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.BigServe:
        ProtoWriter.WriteInt32((Int32)3, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Rank:
        ProtoWriter.WriteInt32((Int32)4, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Opponent:
        ProtoWriter.WriteInt32((Int32)5, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Staff:
        ProtoWriter.WriteInt32((Int32)6, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Trainings:
        ProtoWriter.WriteInt32((Int32)7, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Surfaces:
        ProtoWriter.WriteInt32((Int32)8, dest);
    break;
    case global::LorriTra.DataModel.TopSeedAchievement.DisplayType.Reputation:
        ProtoWriter.WriteInt32((Int32)9, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue16);
    break;}

               }
               
               // Fields 12 to 16 are localisation ids, image names and format ids. Each is written
               // only when it is neither null nor empty.
               string val12 = instance.titleLocaId;
               if (val12 != null) {
                if (val12 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
ProtoWriter.WriteString(val12, dest);

               }
               }
               
               string val13 = instance.descriptionLocaId;
               if (val13 != null) {
                if (val13 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
ProtoWriter.WriteString(val13, dest);

               }
               }
               
               string val14 = instance.progressLocaFormatId;
               if (val14 != null) {
                if (val14 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
ProtoWriter.WriteString(val14, dest);

               }
               }
               
               string val15 = instance.coverImage;
               if (val15 != null) {
                if (val15 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
ProtoWriter.WriteString(val15, dest);

               }
               }
               
               string val16 = instance.rewardLocaFormatId;
               if (val16 != null) {
                if (val16 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
ProtoWriter.WriteString(val16, dest);

               }
               }
               
               global::LorriTra.DataModel.EffectTypes val17 = instance.rewardType;
               // rewardType is left out when it is HC, the member mapped to wire value 0 below.
               // The other effect types map to 1 through 10.
               if(val17 != global::LorriTra.DataModel.EffectTypes.HC)
               {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
//BCL:WriteValue
global::LorriTra.DataModel.EffectTypes effectiveValue17 = val17;
// Unlike the achievement enums, this table starts at 0, with HC as 0 and NEW_CURRENCY as 10.
switch(effectiveValue17)
{
    case global::LorriTra.DataModel.EffectTypes.HC:
        ProtoWriter.WriteInt32((Int32)0, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.SC:
        ProtoWriter.WriteInt32((Int32)1, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.ENERGY_DRINK:
        ProtoWriter.WriteInt32((Int32)2, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY:
        ProtoWriter.WriteInt32((Int32)3, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT:
        ProtoWriter.WriteInt32((Int32)4, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.SPECIAL_COACH:
        ProtoWriter.WriteInt32((Int32)5, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS:
        ProtoWriter.WriteInt32((Int32)6, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.SPORT_AGENT:
        ProtoWriter.WriteInt32((Int32)7, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.CHEST:
        ProtoWriter.WriteInt32((Int32)8, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.RANDOM_CHEST:
        ProtoWriter.WriteInt32((Int32)9, dest);
    break;
    case global::LorriTra.DataModel.EffectTypes.NEW_CURRENCY:
        ProtoWriter.WriteInt32((Int32)10, dest);
    break;
    default:
        ProtoWriter.ThrowEnumException(dest, effectiveValue17);
    break;}

               }
               
               // Fields 18 to 21 are strings under the same null-or-empty skip rule.
               string val18 = instance.rewardValue;
               if (val18 != null) {
                if (val18 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
ProtoWriter.WriteString(val18, dest);

               }
               }
               
               string val19 = instance.rewardImage;
               if (val19 != null) {
                if (val19 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
ProtoWriter.WriteString(val19, dest);

               }
               }
               
               string val20 = instance.achievedLocaId;
               if (val20 != null) {
                if (val20 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
ProtoWriter.WriteString(val20, dest);

               }
               }
               
               string val21 = instance.failedLocaId;
               if (val21 != null) {
                if (val21 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
ProtoWriter.WriteString(val21, dest);

               }
               }
               
              // Field 22 is dropped when zero.
              int val22 = instance.displayLevelAllScreen;
              if (val22 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(22, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val22, dest);

              }
              
              // persistentWithCareer is an int, not a bool, and is written to field 23 only when
              // nonzero.
              int val23 = instance.persistentWithCareer;
              if (val23 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val23, dest);

              }
              
               // Field 24 follows the same null-or-empty skip as the other strings.
               string val24 = instance.progressHeaderLocaFormatId;
               if (val24 != null) {
                if (val24 != "") {
                //BCL:string:WriterFunc
ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
ProtoWriter.WriteString(val24, dest);

               }
               }
               
               // A null list of random chests writes nothing; each element becomes its own
               // field-25 entry.
               List<global::LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest> val25 = instance.randomChestRewardIds;
               if (val25 != null) {
                   System.Collections.Generic.List<global::LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest> effectiveVal25 = val25 as System.Collections.Generic.List<global::LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest>;
                   System.Collections.Generic.List<global::LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest> l = effectiveVal25;
                    foreach(global::LorriTra.DataModel.TopSeedAchievement.AchievementRandomChest effectiveVal26 in l)
                    {
                         // Each chest is a length-delimited sub-message. StartSubItem opens it,
                         // the AchievementRandomChest overload of Write emits the body, and
                         // EndSubItem closes it and fills in the length. The three calls must stay
                         // paired and in this order.
                         ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
                          //BCL:SubMessage:WriterFunc
SubItemToken token = ProtoWriter.StartSubItem(effectiveVal26, dest);Write(effectiveVal26, dest);ProtoWriter.EndSubItem(token, dest);
                    }
               }
              
              // From here the local names run one ahead of the field numbers. For example, val27
              // goes to field 26 and val33 goes to field 32.
              int val27 = instance.allowDailyReappear;
              if (val27 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val27, dest);

              }
              
              // Field 27 is dropped when zero.
              int val28 = instance.validationArgIntSecondary;
              if (val28 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(27, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val28, dest);

              }
              
              // The random min (field 28) and max (field 29) are written independently. Each is
              // dropped when zero, and their relative order is not checked here.
              int val29 = instance.validationArgIntRandomMin;
              if (val29 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val29, dest);

              }
              
              int val30 = instance.validationArgIntRandomMax;
              if (val30 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val30, dest);

              }
              
              // Fields 30 and 31 for daily achievements are written only when nonzero.
              int val31 = instance.dailyAchievementStartingWeek;
              if (val31 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(30, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val31, dest);

              }
              
              int val32 = instance.dailyAchievementWeight;
              if (val32 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val32, dest);

              }
              
              // Field 32 is the highest field number this writer emits.
              int val33 = instance.displayLevelPlayerProfileOverride;
              if (val33 != default(int)) 
              {
               ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
//BCL:WriteInt32
ProtoWriter.WriteInt32(val33, dest);

              }
              
        // Appends stored unknown fields after field 32, so data read with extra fields is written
        // back along with the known ones.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }
    #endregion
}
