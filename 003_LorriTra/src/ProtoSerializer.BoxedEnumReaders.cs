/*
 * Routes boxed enum values to typed Read overloads for this TypeModel subclass. Each static method
 * takes an object and a ProtoReader, unboxes the object to one specific enum type, and passes it
 * with the reader to the Read overload for that enum. A null input is replaced by the enum's zero
 * value, so that overload always receives a concrete enum. Whatever Read returns is handed back as
 * object, which gives every enum the same untyped call shape. The methods share no state: each
 * call depends only on its two arguments.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using LorriTra.DataModel;
using static LorriTra.DataModel.GameState;
using static LorriTra.DataModel.EventLog;
using static LorriTra.DataModel.UIConfiguration;
using static LorriTra.DataModel.GameLog;
using static LorriTra.DataModel.PlayerProfile;
using static LorriTra.DataModel.PlayerProfile.Inventory;
using static LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory;
using static LorriTra.DataModel.PlayerProfile.PersonalInformation;
using static LorriTra.DataModel.TopSeedAchievements;
using static LorriTra.DataModel.PlayerStatistic;
using static LorriTra.DataModel.MatchTacticCardClass;
using static LorriTra.DataModel.CommunityGift;
using static LorriTra.DataModel.StaffInstance;
using static LorriTra.DataModel.GameStateLogs.Log;
using static LorriTra.DataModel.TopSeedAchievement;
using static LorriTra.DataModel.TrainingInstance;

public sealed partial class ProtoSerializer : TypeModel {

    /// <summary>
    /// The parameter and return types are object here and in every sibling, so a caller can invoke
    /// any of them without knowing the enum type at compile time.
    /// </summary>
    internal static object _8(object value, ProtoReader reader) {
        // Only null is filtered out here; any other value goes straight to the unboxing cast.
        if (value != null) {
            // This cast unboxes, so value must hold a boxed AdsUnitType (the runtime also accepts
            // a boxed value of the enum's underlying type). Any other boxed type throws
            // InvalidCastException before Read is reached.
            return Read((AdsUnitType)value, reader);
        }
        // default(AdsUnitType) is the zero value: a null input reaches Read as (AdsUnitType)0,
        // even if no named member equals 0.
        return Read(default(AdsUnitType), reader);
    }
    /// <summary>
    /// The Read overload is bound at compile time from the cast's static type, so this method
    /// always calls the AudioType overload regardless of what the reader holds.
    /// </summary>
    internal static object _15(object value, ProtoReader reader) {
        if (value != null) {
            return Read((AudioType)value, reader);
        }
        return Read(default(AudioType), reader);
    }
    internal static object _29(object value, ProtoReader reader) {
        if (value != null) {
            return Read((BodyItemState)value, reader);
        }
        return Read(default(BodyItemState), reader);
    }
    /// <summary>
    /// Neighbouring methods differ only in the enum named in both branches. Both branches must name
    /// the same type so that null and non-null inputs reach the same Read overload.
    /// </summary>
    internal static object _35(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ChestCondition)value, reader);
        }
        return Read(default(ChestCondition), reader);
    }
    /// <summary>
    /// Being static, these methods need no ProtoSerializer instance and touch no TypeModel state;
    /// internal limits callers to this assembly.
    /// </summary>
    internal static object _36(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ChestConditionAndOR)value, reader);
        }
        return Read(default(ChestConditionAndOR), reader);
    }
    internal static object _47(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ColorPortrait)value, reader);
        }
        return Read(default(ColorPortrait), reader);
    }
    internal static object _49(object value, ProtoReader reader) {
        // The full path is needed because TopSeedAchievements, also imported with using static,
        // nests an enum with the same simple name, which _328 reads.
        if (value != null) {
            return Read((LorriTra.DataModel.CommunityGift.CommunityGiftType)value, reader);
        }
        return Read(default(LorriTra.DataModel.CommunityGift.CommunityGiftType), reader);
    }
    internal static object _50(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ComparisonOperator)value, reader);
        }
        return Read(default(ComparisonOperator), reader);
    }
    internal static object _55(object value, ProtoReader reader) {
        if (value != null) {
            return Read((DefaultEntryPortrait)value, reader);
        }
        return Read(default(DefaultEntryPortrait), reader);
    }
    internal static object _56(object value, ProtoReader reader) {
        if (value != null) {
            return Read((DefaultTab)value, reader);
        }
        return Read(default(DefaultTab), reader);
    }
    internal static object _63(object value, ProtoReader reader) {
        if (value != null) {
            return Read((EarningType)value, reader);
        }
        return Read(default(EarningType), reader);
    }
    /// <summary>
    /// The result is whatever Read returns, converted to object; if Read returns a value type, it
    /// is boxed on every call.
    /// </summary>
    internal static object _64(object value, ProtoReader reader) {
        if (value != null) {
            return Read((EffectTypes)value, reader);
        }
        return Read(default(EffectTypes), reader);
    }
    internal static object _74(object value, ProtoReader reader) {
        if (value != null) {
            return Read((EventType)value, reader);
        }
        return Read(default(EventType), reader);
    }
    internal static object _79(object value, ProtoReader reader) {
        if (value != null) {
            return Read((Float2FloatConfigurationType)value, reader);
        }
        return Read(default(Float2FloatConfigurationType), reader);
    }
    internal static object _83(object value, ProtoReader reader) {
        // A boxed GameType passes through with its number unchanged, even one outside the declared
        // members, because unboxing an enum does not validate the value.
        if (value != null) {
            return Read((GameType)value, reader);
        }
        return Read(default(GameType), reader);
    }
    internal static object _103(object value, ProtoReader reader) {
        if (value != null) {
            return Read((NTUECheckPoint)value, reader);
        }
        return Read(default(NTUECheckPoint), reader);
    }
    internal static object _120(object value, ProtoReader reader) {
        if (value != null) {
            return Read((LogType)value, reader);
        }
        return Read(default(LogType), reader);
    }
    internal static object _122(object value, ProtoReader reader) {
        if (value != null) {
            return Read((Gender)value, reader);
        }
        return Read(default(Gender), reader);
    }
    /// <summary>
    /// The reader is forwarded untouched, so any change to its position comes from the Read
    /// overload, not from this method.
    /// </summary>
    internal static object _137(object value, ProtoReader reader) {
        if (value != null) {
            return Read((InGameEventStatus)value, reader);
        }
        return Read(default(InGameEventStatus), reader);
    }
    internal static object _139(object value, ProtoReader reader) {
        if (value != null) {
            return Read((InGameEventUnlockItemType)value, reader);
        }
        return Read(default(InGameEventUnlockItemType), reader);
    }
    internal static object _141(object value, ProtoReader reader) {
        if (value != null) {
            return Read((InGameNotificationZoneType)value, reader);
        }
        return Read(default(InGameNotificationZoneType), reader);
    }
    internal static object _145(object value, ProtoReader reader) {
        if (value != null) {
            return Read((InterviewCondition)value, reader);
        }
        return Read(default(InterviewCondition), reader);
    }
    internal static object _165(object value, ProtoReader reader) {
        if (value != null) {
            return Read((MatchKeyMoment)value, reader);
        }
        return Read(default(MatchKeyMoment), reader);
    }
    internal static object _169(object value, ProtoReader reader) {
        if (value != null) {
            return Read((MatchPlayerTarget)value, reader);
        }
        return Read(default(MatchPlayerTarget), reader);
    }
    internal static object _175(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ConditionType)value, reader);
        }
        return Read(default(ConditionType), reader);
    }
    internal static object _177(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ContextTriggerType)value, reader);
        }
        return Read(default(ContextTriggerType), reader);
    }
    internal static object _195(object value, ProtoReader reader) {
        if (value != null) {
            return Read((NPCWinTag)value, reader);
        }
        return Read(default(NPCWinTag), reader);
    }
    internal static object _201(object value, ProtoReader reader) {
        if (value != null) {
            return Read((OrderStats)value, reader);
        }
        return Read(default(OrderStats), reader);
    }
    internal static object _217(object value, ProtoReader reader) {
        if (value != null) {
            return Read((CommunityGiftState)value, reader);
        }
        return Read(default(CommunityGiftState), reader);
    }
    internal static object _225(object value, ProtoReader reader) {
        if (value != null) {
            return Read((BackHand)value, reader);
        }
        return Read(default(BackHand), reader);
    }
    internal static object _226(object value, ProtoReader reader) {
        if (value != null) {
            return Read((MainHand)value, reader);
        }
        return Read(default(MainHand), reader);
    }
    internal static object _236(object value, ProtoReader reader) {
        if (value != null) {
            return Read((StatisticType)value, reader);
        }
        return Read(default(StatisticType), reader);
    }
    internal static object _239(object value, ProtoReader reader) {
        if (value != null) {
            // PointType is written with its full path because PointLog is not among the using
            // static imports.
            return Read((LorriTra.DataModel.PointLog.PointType)value, reader);
        }
        return Read(default(LorriTra.DataModel.PointLog.PointType), reader);
    }
    internal static object _240(object value, ProtoReader reader) {
        if (value != null) {
            return Read((PositionChestThematicImage)value, reader);
        }
        return Read(default(PositionChestThematicImage), reader);
    }
    internal static object _248(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ProfileType)value, reader);
        }
        return Read(default(ProfileType), reader);
    }
    internal static object _274(object value, ProtoReader reader) {
        if (value != null) {
            return Read((ServiceResult)value, reader);
        }
        return Read(default(ServiceResult), reader);
    }
    internal static object _286(object value, ProtoReader reader) {
        if (value != null) {
            return Read((SkillType)value, reader);
        }
        return Read(default(SkillType), reader);
    }
    internal static object _287(object value, ProtoReader reader) {
        if (value != null) {
            return Read((SlotPortrait)value, reader);
        }
        return Read(default(SlotPortrait), reader);
    }
    internal static object _289(object value, ProtoReader reader) {
        if (value != null) {
            return Read((SocialconfigurationID)value, reader);
        }
        return Read(default(SocialconfigurationID), reader);
    }
    internal static object _295(object value, ProtoReader reader) {
        if (value != null) {
            return Read((SpecialOfferPosition)value, reader);
        }
        return Read(default(SpecialOfferPosition), reader);
    }
    internal static object _296(object value, ProtoReader reader) {
        if (value != null) {
            return Read((StaffCategory)value, reader);
        }
        return Read(default(StaffCategory), reader);
    }
    internal static object _300(object value, ProtoReader reader) {
        if (value != null) {
            return Read((StaffContractEconomicsType)value, reader);
        }
        return Read(default(StaffContractEconomicsType), reader);
    }
    internal static object _302(object value, ProtoReader reader) {
        if (value != null) {
            return Read((NotificationStatus)value, reader);
        }
        return Read(default(NotificationStatus), reader);
    }
    internal static object _303(object value, ProtoReader reader) {
        if (value != null) {
            // Status is qualified because TrainingInstance, also imported, nests its own Status;
            // _353 reads that one.
            return Read((LorriTra.DataModel.StaffInstance.Status)value, reader);
        }
        return Read(default(LorriTra.DataModel.StaffInstance.Status), reader);
    }
    internal static object _317(object value, ProtoReader reader) {
        if (value != null) {
            return Read((TennisLevelModifierContext)value, reader);
        }
        return Read(default(TennisLevelModifierContext), reader);
    }
    internal static object _320(object value, ProtoReader reader) {
        if (value != null) {
            return Read((Time2CurrencyConfigurationType)value, reader);
        }
        return Read(default(Time2CurrencyConfigurationType), reader);
    }
    internal static object _323(object value, ProtoReader reader) {
        if (value != null) {
            return Read((AchievementType)value, reader);
        }
        return Read(default(AchievementType), reader);
    }
    internal static object _324(object value, ProtoReader reader) {
        if (value != null) {
            return Read((AchievementValidationGroup)value, reader);
        }
        return Read(default(AchievementValidationGroup), reader);
    }
    internal static object _325(object value, ProtoReader reader) {
        if (value != null) {
            return Read((DisplayType)value, reader);
        }
        return Read(default(DisplayType), reader);
    }
    internal static object _328(object value, ProtoReader reader) {
        // This CommunityGiftType belongs to TopSeedAchievements and is a different type from the
        // one in _49, so the two methods call different Read overloads despite sharing a simple
        // name.
        if (value != null) {
            return Read((LorriTra.DataModel.TopSeedAchievements.CommunityGiftType)value, reader);
        }
        return Read(default(LorriTra.DataModel.TopSeedAchievements.CommunityGiftType), reader);
    }
    internal static object _346(object value, ProtoReader reader) {
        if (value != null) {
            return Read((TrainingCategory)value, reader);
        }
        return Read(default(TrainingCategory), reader);
    }
    internal static object _351(object value, ProtoReader reader) {
        if (value != null) {
            return Read((TrainingEffectDisplay)value, reader);
        }
        return Read(default(TrainingEffectDisplay), reader);
    }
    internal static object _353(object value, ProtoReader reader) {
        if (value != null) {
            // This is the TrainingInstance Status, not the StaffInstance one read by _303. The
            // full path picks between two short names that would otherwise be ambiguous.
            return Read((LorriTra.DataModel.TrainingInstance.Status)value, reader);
        }
        return Read(default(LorriTra.DataModel.TrainingInstance.Status), reader);
    }
    internal static object _358(object value, ProtoReader reader) {
        if (value != null) {
            return Read((TypeStartingDatePushNotification)value, reader);
        }
        return Read(default(TypeStartingDatePushNotification), reader);
    }
    internal static object _361(object value, ProtoReader reader) {
        if (value != null) {
            // Context sits two levels down, under UIConfiguration.TimeDisplayConfiguration, below
            // what the UIConfiguration import brings into scope, so it is named by its full path.
            return Read((LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context)value, reader);
        }
        return Read(default(LorriTra.DataModel.UIConfiguration.TimeDisplayConfiguration.Context), reader);
    }
    internal static object _362(object value, ProtoReader reader) {
        if (value != null) {
            return Read((UniqueBonusCategory)value, reader);
        }
        // A null input and an explicit boxed zero produce the same Read call here,
        // (UniqueBonusCategory)0 with the same reader, so the result cannot show which one the
        // caller passed.
        return Read(default(UniqueBonusCategory), reader);
    }
}
