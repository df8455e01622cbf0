/*
 * Reads a serialized player inventory from a protobuf-net stream and writes one community gift
 * history entry back to one, as part of a partial TypeModel subclass. Read loops over field
 * headers, creates the Inventory on first need, and passes each nested record to an overload of
 * Read for its type, bracketing it with StartSubItem and EndSubItem. Repeated fields add to the
 * list held on the instance, and unknown field numbers are kept as extension data. Write emits
 * each CommunityGiftHistory field only when it differs from its default, maps enum members to
 * fixed wire numbers, and ends by writing back any stored extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS0612, CS1591, CS3021

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the given Inventory, or a new one when instance is null, from the current message of
    /// source and returns it. A null instance is created only when the first field arrives or after
    /// the loop ends, so the result is never null, even for a message with no fields.
    /// </summary>
    private static global::LorriTra.DataModel.PlayerProfile.Inventory Read(global::LorriTra.DataModel.PlayerProfile.Inventory instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns a number of zero or less at the end of the current message or
        // sub-item, which ends the loop; each case ends with continue so the next header is read.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Each case repeats this lazy creation because any field number may come
                        // first in the stream.
                        if (instance == null)
                        {
                            // NoteObject registers the new Inventory with the reader before its
                            // fields are filled in.
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Works on the list already on the instance so that earlier entries stay
                        // and new ones are added after them; when that field is null a new list is
                        // built here instead.
                        List<LorriTra.DataModel.StaffInstance> local8 = instance.inventoryStaff ?? new List<LorriTra.DataModel.StaffInstance>();
                        // The current field number is saved so the do-while below can keep taking
                        // entries only while the next header carries the same number.
                        int field7 = source.FieldNumber;
                        do
                        {
                            // Each staff entry is a length-prefixed nested message; the token
                            // marks where it ends so the nested Read stops at its boundary.
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a new StaffInstance for
                            // every entry, so entries are never merged into one another.
                            local8.Add(Read((global::LorriTra.DataModel.StaffInstance)null, source));
                            // EndSubItem must follow every StartSubItem, or the reader stays
                            // inside the nested message and the outer fields are misread.
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        } while (source.TryReadFieldHeader(field7));
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Training entries follow the same repeated nested-message pattern as case
                        // 1, one sub-item per header with field number 2.
                        List<LorriTra.DataModel.TrainingInstance> local7 = instance.inventoryTrainings ?? new List<LorriTra.DataModel.TrainingInstance>();
                        int field6 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local7.Add(Read((global::LorriTra.DataModel.TrainingInstance)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                        } while (source.TryReadFieldHeader(field6));
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Tactic card decks are read the same way; a run of consecutive field-3
                        // headers is consumed in this single case.
                        List<LorriTra.DataModel.MatchTacticCardDeck> local6 = instance.matchTacticCardDecks ?? new List<LorriTra.DataModel.MatchTacticCardDeck>();
                        int field5 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local6.Add(Read((global::LorriTra.DataModel.MatchTacticCardDeck)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field5));
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // The SignedVariant hint makes a plain varint for this field decode as
                        // zigzag, so a small negative index such as -1 comes in as a one-byte
                        // value rather than a ten-byte one.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        int local4 = source.ReadInt32();
                        instance.equippedMatchTacticCardDeckIndex = local4;
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Unlike field 4, no hint is given here, so the card slot count is read
                        // with the wire type the header declared.
                        int local15 = source.ReadInt32();
                        instance.numberOfCardSlots = local15;
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        int local14 = source.ReadInt32();
                        instance.trainingQueueCapacity = local14;
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Fields 5, 6, 7 and 19 are plain 32-bit integers; the last value seen for
                        // a field number overwrites any earlier one.
                        int local13 = source.ReadInt32();
                        instance.energyDrinkCount = local13;
                        continue;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Tactic instances use the same append loop as the other repeated nested
                        // fields, under field number 8.
                        List<LorriTra.DataModel.TacticInstance> local3 = instance.tacticInstances ?? new List<LorriTra.DataModel.TacticInstance>();
                        int field4 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local3.Add(Read((global::LorriTra.DataModel.TacticInstance)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
                        } while (source.TryReadFieldHeader(field4));
                        continue;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Chest entries for field 9 are appended one sub-item at a time, with a
                        // fresh ChestInstance for each.
                        List<LorriTra.DataModel.ChestInstance> local2 = instance.availableChests ?? new List<LorriTra.DataModel.ChestInstance>();
                        int field3 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local2.Add(Read((global::LorriTra.DataModel.ChestInstance)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
                        } while (source.TryReadFieldHeader(field3));
                        continue;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // ReadSingle follows the wire type in the header, so the energy rates in
                        // fields 10 and 11 are read as 32-bit floats.
                        float local1 = source.ReadSingle();
                        instance.energyGainRate = local1;
                        continue;
                    }
                case 11:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        float local12 = source.ReadSingle();
                        instance.energyLossRate = local12;
                        continue;
                    }
                case 12:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // The three class meta lists in fields 12, 13 and 14 are read alike, each
                        // with its own nested Read overload.
                        List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta> local11 = instance.staffClassMeta ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta>();
                        int field2 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local11.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.StaffClassMeta)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                        } while (source.TryReadFieldHeader(field2));
                        continue;
                    }
                case 13:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta> local10 = instance.trainingClassMeta ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta>();
                        int field1 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local10.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.TrainingClassMeta)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        } while (source.TryReadFieldHeader(field1));
                        continue;
                    }
                case 14:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta> local9 = instance.tacticClassMeta ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta>();
                        int field = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local9.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.TacticClassMeta)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        continue;
                    }
                case 15:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // TacticSlotMeta is a list of plain integers, so it can come in either of
                        // two encodings, chosen below by wire type.
                        List<int> local = instance.TacticSlotMeta ?? new List<int>();
                        // A wire type other than String means one integer per field header, read
                        // the same way as the repeated fields above.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int field0 = source.FieldNumber;
                            do
                            {
                                local.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field0));
                        }
                        else
                        {
                            // With wire type String the integers are packed: one length-prefixed
                            // block that holds several varints back to back.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true until the packed block's length is used up;
                            // for a block of three varints, say 5, 6 and 7, the loop adds all
                            // three and then stops at the block's end.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                local.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        continue;
                    }
                case 16:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Special offer purchase records for field 16 are nested messages appended
                        // in the order they appear.
                        List<LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory> local5 = instance.listIDSpecialOffersBought ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory>();
                        int field10 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local5.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
                        } while (source.TryReadFieldHeader(field10));
                        continue;
                    }
                case 17:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Fields 17 and 18 both hold TimeSeenSpecialOffer records but go into two
                        // separate lists on the instance.
                        List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer> local17 = instance.listTimeFirstSeenSpecialOffer ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer>();
                        int field8 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local17.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token6, source);
                        } while (source.TryReadFieldHeader(field8));
                        continue;
                    }
                case 18:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer> local16 = instance.listTimeSeenSpecialOfferWorldMapPopup ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer>();
                        int field9 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local16.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.TimeSeenSpecialOffer)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token8, source);
                        } while (source.TryReadFieldHeader(field9));
                        continue;
                    }
                case 19:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Field 19 is one more plain integer counter, read without a hint like
                        // fields 5 to 7.
                        int local18 = source.ReadInt32();
                        instance.totalNumberOfDrinkUsed = local18;
                        continue;
                    }
                case 20:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Community gift records for field 20 are appended to
                        // listIDCommunityGiftsUsed, each decoded by the CommunityGiftHistory
                        // overload of Read.
                        List<LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory> local19 = instance.listIDCommunityGiftsUsed ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory>();
                        int field11 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local19.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token9, source);
                        } while (source.TryReadFieldHeader(field11));
                        continue;
                    }
                case 21:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // The strings in field 21 are not nested messages, so no sub-item token is
                        // needed around each read.
                        List<string> local20 = instance.nonConsumableIapList ?? new List<string>();
                        int field12 = source.FieldNumber;
                        do
                        {
                            // Each repeated header carries exactly one string; the loop ends when
                            // the next header has a different number.
                            local20.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field12));
                        continue;
                    }
                case 22:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // Loot piece history records for field 22 are the last known field and use
                        // the same nested append loop.
                        List<LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory> local21 = instance.lootPieceHistoryList ?? new List<LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory>();
                        int field13 = source.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            local21.Add(Read((global::LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory)null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token10, source);
                        } while (source.TryReadFieldHeader(field13));
                        continue;
                    }

                // Any field number not listed above lands here, including numbers added to the
                // data after this reader.
                default:
                    {
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
                        }

                        // AppendExtensionData stores the unknown field on the instance, so its
                        // data can be written out again later instead of being lost.
                        source.AppendExtensionData(instance);
                        continue;
                    }
            }
        }

        // Reached when the message had no fields at all, so the caller still gets an empty,
        // registered Inventory.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new global::LorriTra.DataModel.PlayerProfile.Inventory(), source);
        }

        return instance;
    }
    /// <summary>
    /// Serializes one CommunityGiftHistory to dest as fields 1 to 11, leaving out each field whose
    /// value equals its default; the enum fields throw when they hold a member with no wire number.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact CommunityGiftHistory type is accepted; a derived type would have fields
        // this writer knows nothing about, so it is refused with an unexpected-subtype error.
        if (!((object)instance.GetType() == (object)typeof(global::LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory), instance.GetType());
        }

        // The gift state is field 1; AVAILABLE is treated as the default and nothing is written
        // for it.
        LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState local31 = instance.communityGiftState;
        // The header must be written before the value, and only once the value is known not to be
        // the default.
        if (local31 != LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.AVAILABLE)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState local32 = local31;

            // Inside this branch the state is SHOWN, OUTDATED or some other value, so SHOWN gets
            // wire number 2 and OUTDATED gets 3.
            if (local32 == LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.AVAILABLE)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else if (local32 == LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.SHOWN)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            }
            else if (local32 == LorriTra.DataModel.PlayerProfile.Inventory.CommunityGiftHistory.CommunityGiftState.OUTDATED)
            {
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            }
            else
            {
                // Any value outside the listed members, such as a number cast into the enum, stops
                // the write with an exception rather than sending an unknown code.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, local32);
            }
        }

        // Both null and the empty string are left out for the gift id, so the two cannot be told
        // apart after a round trip.
        string local33 = instance.idCommunityGift;
        if (local33 != null)
        {
            if (!(local33 == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(local33, dest);
            }
        }

        // Booleans are written only when true; a false flag produces no bytes at all.
        bool local34 = instance.popUpDisplayedOnce;
        if (local34)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(local34, dest);
        }

        // The campaign id in field 4 follows the same rule as the gift id: null or empty means no
        // field.
        string local35 = instance.giftCampaignId;
        if (local35 != null)
        {
            if (!(local35 == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(local35, dest);
            }
        }

        // The seen time goes out as a fixed 8-byte double; exactly zero is skipped, and since -0.0
        // equals 0 it is skipped too.
        double local36 = instance.seenTime;
        if (local36 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed64, dest);
            ProtoBuf.ProtoWriter.WriteDouble(local36, dest);
        }

        // A duration of 30, for example, gives header byte 48 (field 6 shifted left by three, wire
        // type 0) followed by the varint byte 30.
        int local37 = instance.overrideDuration;
        if (local37 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(local37, dest);
        }

        // The discount is a fixed 4-byte float, and zero is the default left out.
        float local38 = instance.overrideDiscountAmount;
        if (local38 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(local38, dest);
        }

        // Field 8 is another true-only flag.
        bool local39 = instance.staffCategoryOverride;
        if (local39)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(local39, dest);
        }

        // The staff category is field 9 and is mapped to its own wire numbers rather than written
        // as the raw enum value.
        LorriTra.DataModel.StaffCategory local40 = instance.staffCategoryType;
        // Keyboard is the omitted default. The wire numbers are powers of two (1, 2, 4, 8, 16).
        // Only these five members and NONE (0) have one, so any other value, a bitwise combination included,
        // throws below.
        if (local40 != LorriTra.DataModel.StaffCategory.TENNIS_COACH)
        {
            // Inside this branch the value is not TENNIS_COACH, so the first of the checks below
            // is passed by and the later ones choose the number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            LorriTra.DataModel.StaffCategory local41 = local40;

            if (local41 == LorriTra.DataModel.StaffCategory.TENNIS_COACH)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else if (local41 == LorriTra.DataModel.StaffCategory.FITNESS_TRAINER)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            }
            else if (local41 == LorriTra.DataModel.StaffCategory.MASSEUR)
            {
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
            }
            else if (local41 == LorriTra.DataModel.StaffCategory.PSYCHOLOGIST)
            {
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
            }
            else if (local41 == LorriTra.DataModel.StaffCategory.DOCTOR)
            {
                ProtoBuf.ProtoWriter.WriteInt32(16, dest);
            }
            else if (local41 == LorriTra.DataModel.StaffCategory.NONE)
            {
                // NONE is written explicitly as 0 because it is not the default that the outer
                // check leaves out.
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
            }
            else
            {
                // For example, a combination such as FITNESS_TRAINER together with MASSEUR matches
                // none of the checks and ends here.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, local41);
            }
        }

        // Field 10 is written only when the training category override flag is set.
        bool local42 = instance.trainingCategoryOverride;
        if (local42)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(local42, dest);
        }

        // Physical is the default training category and produces no field 11.
        LorriTra.DataModel.TrainingCategory local43 = instance.trainingCategory;
        if (local43 != LorriTra.DataModel.TrainingCategory.Physical)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            LorriTra.DataModel.TrainingCategory local44 = local43;

            // Inside this branch Physical is already ruled out, so Technical is written as 2 and
            // Mental as 3.
            if (local44 == LorriTra.DataModel.TrainingCategory.Physical)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
            else if (local44 == LorriTra.DataModel.TrainingCategory.Technical)
            {
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            }
            else if (local44 == LorriTra.DataModel.TrainingCategory.Mental)
            {
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
            }
            else
            {
                // A training category with no listed wire number throws, in the same way as the
                // other two enums.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, local44);
            }
        }

        // Written last, this sends back any unknown fields kept on the instance, so data this code
        // does not model survives a round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
