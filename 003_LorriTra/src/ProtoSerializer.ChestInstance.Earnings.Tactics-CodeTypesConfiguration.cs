/*
 * Converts several LorriTra.DataModel configuration types to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader directly instead of reflection. Each type has a
 * Write that emits its known fields in ascending field-number order, skips any field still at its
 * default value, and then re-emits stored extension data. Each type also has a matching Read that
 * loops over field headers in whatever order they arrive, creates the target object only when it
 * is first needed, and keeps fields it does not recognise as extension data.
 * ChestPerPurchaseAndRank nests ChestPerPurchaseAndRankItem messages, so its Write and Read call
 * the item overloads inside sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoSerializer : TypeModel
    {
        /// <summary>
        /// Serializes a Tactics object as field 1 (tacticClassId, length-delimited) and field 2
        /// (amount, varint), then appends any unknown fields captured on an earlier read; the
        /// caller must pass a non-null object, because the first step calls GetType on it.
        /// </summary>
        private static void Write(LorriTra.DataModel.ChestInstance.Earnings.Tactics a, ProtoWriter b)
        {
            // Only the exact Tactics type is accepted; a derived instance throws here rather than
            // being silently written as its base type, since this model has no subtype fields to
            // record the difference.
            if (a.GetType() != typeof (LorriTra.DataModel.ChestInstance.Earnings.Tactics))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.ChestInstance.Earnings.Tactics), a.GetType());
            string tacticClassId = a.tacticClassId;
            // Null and empty strings are both omitted, so a reader cannot tell them apart and gets
            // whatever the constructor left in tacticClassId.
            if (tacticClassId != null && !(tacticClassId == ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(tacticClassId, b);
            }
            int amount = a.amount;
            // Zero is the protobuf default and is not written; for example, amount = 5 produces
            // header byte 16 ((2 << 3) | 0) followed by the varint byte 5, while amount = 0
            // produces nothing.
            if (amount != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteInt32(amount, b);
            }
            // Extension data goes after the known fields so unrecognised fields from an earlier
            // read survive a round trip unchanged.
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes a Tactics object, merging into the instance passed in, or building a new
        /// one when the argument is null; it reads until the reader reports field number 0, which
        /// marks the end of the current message or sub-item.
        /// </summary>
        private static LorriTra.DataModel.ChestInstance.Earnings.Tactics Read(LorriTra.DataModel.ChestInstance.Earnings.Tactics a, ProtoReader b)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the stream or sub-message, which ends the
            // loop; any positive number selects one branch below, and repeated fields simply
            // overwrite earlier values.
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    // The object is created lazily in every branch, so an instance exists before
                    // its first field is assigned no matter which field arrives first.
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestInstance.Earnings.Tactics hofVar;
                        // NoteObject registers the freshly created instance with the reader before
                        // any field is filled in, as protobuf-net expects for every object it
                        // constructs during a read.
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestInstance.Earnings.Tactics(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.tacticClassId = str;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestInstance.Earnings.Tactics hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestInstance.Earnings.Tactics(), b);
                        a = hofVar;
                    }
                    int num = b.ReadInt32();
                    a.amount = num;
                }
                else
                {
                    // Any field number other than 1 or 2 is not dropped: the reader copies its raw
                    // bytes into the object's extension storage, and the matching Write later
                    // appends them back.
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestInstance.Earnings.Tactics hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestInstance.Earnings.Tactics(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                    
                }
            }
            // If the message had no fields at all, such as a zero-length sub-item, this still
            // yields a new, registered default instance, so Read never returns null.
            if (a == null)
            {
                LorriTra.DataModel.ChestInstance.Earnings.Tactics hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestInstance.Earnings.Tactics(), b);
                a = hofVar;
            }
            return a;
        }

        /// <summary>
        /// Serializes ChestPerPurchaseAndRank as field 1 (chestGlobalID) plus one length-delimited
        /// field 2 per element of item, each holding a complete ChestPerPurchaseAndRankItem
        /// message.
        /// </summary>
        private static void Write(LorriTra.DataModel.ChestPerPurchaseAndRank a, ProtoWriter b)
        {
            if (a.GetType() != typeof (LorriTra.DataModel.ChestPerPurchaseAndRank))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.ChestPerPurchaseAndRank), a.GetType());
            string chestGlobalId = a.chestGlobalID;
            if (chestGlobalId != null && !(chestGlobalId == ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(chestGlobalId, b);
            }
            List<LorriTra.DataModel.ChestPerPurchaseAndRankItem> item = a.item;
            // A null list and an empty list both write nothing for field 2, so the two cases look
            // the same on the wire.
            if (item != null)
            {
                List<LorriTra.DataModel.ChestPerPurchaseAndRankItem>.Enumerator enumerator = item.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    LorriTra.DataModel.ChestPerPurchaseAndRankItem current = enumerator.Current;
                    // Each element gets its own header, tag byte 18 ((2 << 3) | 2); StartSubItem
                    // opens a length prefix that EndSubItem fills in once the nested Write has
                    // produced the element's bytes, so these three calls must stay in this order
                    // and stay paired.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(current, b);
                    Write(current, b);
                    ProtoWriter.EndSubItem(subItemToken, b);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes ChestPerPurchaseAndRank; field 1 sets chestGlobalID, field 2 starts a run
        /// of nested item messages, and other fields go to extension data.
        /// </summary>
        private static LorriTra.DataModel.ChestPerPurchaseAndRank Read(LorriTra.DataModel.ChestPerPurchaseAndRank a, ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRank(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.chestGlobalID = str;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRank(), b);
                        a = hofVar;
                    }
                    // The list currently on the object is used when present; otherwise a new list
                    // is created locally in this branch.
                    List<LorriTra.DataModel.ChestPerPurchaseAndRankItem> chestPerPurchaseAndRankItemList = a.item;
                    if (chestPerPurchaseAndRankItemList == null)
                        chestPerPurchaseAndRankItemList = new List<LorriTra.DataModel.ChestPerPurchaseAndRankItem>();
                    // The field number is saved so the loop below can keep taking headers only
                    // while they repeat this same number.
                    int followingFieldNumber = b.FieldNumber;
                    // Each pass reads one length-delimited item; TryReadFieldHeader consumes the
                    // next header only if it matches field 2 again, so three consecutive item
                    // entries are handled in one visit to this branch, while a non-matching header
                    // is left for the outer loop.
                    do
                    {
                        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                        // The nested Read is passed null, so every element is a new
                        // ChestPerPurchaseAndRankItem created and registered inside that call,
                        // bounded by the sub-item token.
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem readItem = Read((LorriTra.DataModel.ChestPerPurchaseAndRankItem) null, b);
                        ProtoReader.EndSubItem(subItemToken, b);
                        chestPerPurchaseAndRankItemList.Add(readItem);
                    }
                    while (b.TryReadFieldHeader(followingFieldNumber));
                }
                else
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRank(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                 
                }
            }
            if (a == null)
            {
                LorriTra.DataModel.ChestPerPurchaseAndRank hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRank(), b);
                a = hofVar;
            }
            return a;
        }

        /// <summary>
        /// Serializes ChestPerPurchaseAndRankItem as nbPurchases (field 1), idChest (field 2),
        /// typeCurrency (field 3, as a varint enum) and listPrices (field 4, one varint entry per
        /// price), each skipped when it holds its default value.
        /// </summary>
        private static void Write(LorriTra.DataModel.ChestPerPurchaseAndRankItem a, ProtoWriter b)
        {
            if (a.GetType() != typeof (LorriTra.DataModel.ChestPerPurchaseAndRankItem))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.ChestPerPurchaseAndRankItem), a.GetType());
            int nbPurchases = a.nbPurchases;
            // A zero purchase count is left out, which is the same value a reader sees when field
            // 1 is absent.
            if (nbPurchases != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt32(nbPurchases, b);
            }
            string idChest = a.idChest;
            if (idChest != null && !(idChest == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(idChest, b);
            }
            LorriTra.DataModel.EffectTypes typeCurrency = a.typeCurrency;
            // HC is treated as the enum default and is not written, so an absent field 3 reads
            // back as HC; for example, SC writes tag byte 24 ((3 << 3) | 0) then value 1.
            if (typeCurrency != LorriTra.DataModel.EffectTypes.HC)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                // Each EffectTypes member is mapped to an explicit wire number from 0 to 10; the
                // wire format therefore depends on this table, not on the enum's underlying
                // integers, and both this switch and the one in Read must change together.
                switch (typeCurrency)
                {
                    case LorriTra.DataModel.EffectTypes.HC:
                        ProtoWriter.WriteInt32(0, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.SC:
                        ProtoWriter.WriteInt32(1, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.ENERGY_DRINK:
                        ProtoWriter.WriteInt32(2, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY:
                        ProtoWriter.WriteInt32(3, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT:
                        ProtoWriter.WriteInt32(4, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.SPECIAL_COACH:
                        ProtoWriter.WriteInt32(5, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS:
                        ProtoWriter.WriteInt32(6, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.SPORT_AGENT:
                        ProtoWriter.WriteInt32(7, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.CHEST:
                        ProtoWriter.WriteInt32(8, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.RANDOM_CHEST:
                        ProtoWriter.WriteInt32(9, b);
                        break;
                    case LorriTra.DataModel.EffectTypes.NEW_CURRENCY:
                        ProtoWriter.WriteInt32(10, b);
                        break;
                    default:
                        // An EffectTypes value outside the eleven listed members, such as one cast
                        // from an arbitrary integer, throws instead of writing an undefined
                        // number.
                        ProtoWriter.ThrowEnumException(b, typeCurrency);
                        break;
                }
            }
            List<int> listPrices = a.listPrices;
            // Prices are written unpacked: each entry carries its own tag byte 32 ((4 << 3) | 0),
            // so [100, 250] becomes two header-and-varint pairs rather than one length-prefixed
            // block. A null list and an empty list both write nothing.
            if (listPrices != null)
            {
                List<int>.Enumerator enumerator = listPrices.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                    ProtoWriter.WriteInt32(current, b);
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes ChestPerPurchaseAndRankItem, accepting field 4 in either unpacked or packed
        /// form and converting field 3 back from its wire number to an EffectTypes member.
        /// </summary>
        private static LorriTra.DataModel.ChestPerPurchaseAndRankItem Read(LorriTra.DataModel.ChestPerPurchaseAndRankItem a, ProtoReader b)
        {
            // Starts at HC and is declared outside the loop, but it is only stored into
            // typeCurrency inside the field 3 branch, after the switch assigns it.
            LorriTra.DataModel.EffectTypes effectTypes = LorriTra.DataModel.EffectTypes.HC;
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                        a = hofVar;
                    }
                    int num = b.ReadInt32();
                    a.nbPurchases = num;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.idChest = str;
                    
                }
                else if (fieldNumber == 3)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                        a = hofVar;
                    }
                    int enumValue = b.ReadInt32();
                    // Wire numbers 0 to 10 map back to the same members the writer used; for
                    // example, 9 becomes RANDOM_CHEST.
                    switch (enumValue)
                    {
                        case 0:
                            effectTypes = LorriTra.DataModel.EffectTypes.HC;
                            break;
                        case 1:
                            effectTypes = LorriTra.DataModel.EffectTypes.SC;
                            break;
                        case 2:
                            effectTypes = LorriTra.DataModel.EffectTypes.ENERGY_DRINK;
                            break;
                        case 3:
                            effectTypes = LorriTra.DataModel.EffectTypes.UNLIMITED_ENERGY;
                            break;
                        case 4:
                            effectTypes = LorriTra.DataModel.EffectTypes.SPECIAL_OFFER_EFFECT;
                            break;
                        case 5:
                            effectTypes = LorriTra.DataModel.EffectTypes.SPECIAL_COACH;
                            break;
                        case 6:
                            effectTypes = LorriTra.DataModel.EffectTypes.UNLIMITED_CHESTS;
                            break;
                        case 7:
                            effectTypes = LorriTra.DataModel.EffectTypes.SPORT_AGENT;
                            break;
                        case 8:
                            effectTypes = LorriTra.DataModel.EffectTypes.CHEST;
                            break;
                        case 9:
                            effectTypes = LorriTra.DataModel.EffectTypes.RANDOM_CHEST;
                            break;
                        case 10:
                            effectTypes = LorriTra.DataModel.EffectTypes.NEW_CURRENCY;
                            break;
                        default:
                            // Any other number, such as 11 from a newer data version, throws
                            // rather than leaving typeCurrency with an undefined value.
                            b.ThrowEnumException(typeof (LorriTra.DataModel.EffectTypes), enumValue);
                            break;
                    }
                    a.typeCurrency = effectTypes;
                    
                }
                else if (fieldNumber == 4)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                        a = hofVar;
                    }
                    // The list currently on the object is used when present, otherwise a local
                    // list is created; both encodings below add to this same list.
                    List<int> intList = a.listPrices;
                    if (intList == null)
                        intList = new List<int>();
                    int followingFieldNumber;
                    // Wire type String on field 4 means the packed form, one length-delimited
                    // block of varints; any other wire type means the unpacked form that this
                    // class's Write produces.
                    if (b.WireType != WireType.String)
                    {
                        followingFieldNumber = b.FieldNumber;
                        // In the unpacked form each value has its own header; TryReadFieldHeader
                        // keeps consuming headers only while they are field 4 again.
                        do
                        {
                            intList.Add(b.ReadInt32());
                        }
                        while (b.TryReadFieldHeader(followingFieldNumber));
                    }
                    else
                    {
                        // In the packed form, for example tag byte 34, a length, then the varints
                        // for each price, values are read until HasSubValue reports the block is
                        // exhausted, and EndSubItem then checks that the whole length was
                        // consumed.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.Variant, b))
                            intList.Add(b.ReadInt32());
                        ProtoReader.EndSubItem(subItemToken, b);
                    }
                    
                }
                else
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                    
                }
            }
            if (a == null)
            {
                LorriTra.DataModel.ChestPerPurchaseAndRankItem hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerPurchaseAndRankItem(), b);
                a = hofVar;
            }
            return a;
        }

        /// <summary>
        /// Serializes ChestPerRank as chestClassId (1), minRank (2), maxRank (3) and chestRankedId
        /// (4), omitting empty strings and zero ranks; a negative rank written through WriteInt32
        /// takes ten varint bytes, as int32 sign extension requires.
        /// </summary>
        private static void Write(LorriTra.DataModel.ChestPerRank a, ProtoWriter b)
        {
            if (a.GetType() != typeof (LorriTra.DataModel.ChestPerRank))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.ChestPerRank), a.GetType());
            string chestClassId = a.chestClassId;
            if (chestClassId != null && !(chestClassId == ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(chestClassId, b);
            }
            int minRank = a.minRank;
            // A zero bound is not written, so a reader cannot distinguish an explicit 0 from an
            // absent field and keeps whatever the constructor set.
            if (minRank != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteInt32(minRank, b);
            }
            int maxRank = a.maxRank;
            if (maxRank != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteInt32(maxRank, b);
            }
            string chestRankedId = a.chestRankedId;
            if (chestRankedId != null && !(chestRankedId == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                ProtoWriter.WriteString(chestRankedId, b);
            }
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes ChestPerRank by field number in any order; a repeated field overwrites the
        /// earlier value, and unknown fields are kept as extension data.
        /// </summary>
        private static LorriTra.DataModel.ChestPerRank Read(LorriTra.DataModel.ChestPerRank a, ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.chestClassId = str;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                        a = hofVar;
                    }
                    int num = b.ReadInt32();
                    a.minRank = num;
                    
                }
                else if (fieldNumber == 3)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                        a = hofVar;
                    }
                    int num = b.ReadInt32();
                    a.maxRank = num;
                    
                }
                else if (fieldNumber == 4)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.chestRankedId = str;
                    
                }
                else
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.ChestPerRank hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                    
                }
            }
            if (a == null)
            {
                LorriTra.DataModel.ChestPerRank hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.ChestPerRank(), b);
                a = hofVar;
            }
            return a;
        }

        /// <summary>
        /// Serializes CodeContentDisplay; the two flags are written only when true (for example,
        /// tag byte 8 and value 1 for field 1), and segmentationName only when non-empty.
        /// </summary>
        private static void Write(LorriTra.DataModel.CodeContentDisplay a, ProtoWriter b)
        {
            if (a.GetType() != typeof (LorriTra.DataModel.CodeContentDisplay))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.CodeContentDisplay), a.GetType());
            bool isDisplayedAndroid = a.isDisplayedAndroid;
            if (isDisplayedAndroid)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteBoolean(isDisplayedAndroid, b);
            }
            bool isDisplayedIos = a.isDisplayedIOS;
            if (isDisplayedIos)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteBoolean(isDisplayedIos, b);
            }
            string segmentationName = a.segmentationName;
            if (segmentationName != null && !(segmentationName == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(segmentationName, b);
            }
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes CodeContentDisplay; a flag missing from the stream keeps its existing value
        /// rather than being reset to false.
        /// </summary>
        private static LorriTra.DataModel.CodeContentDisplay Read(LorriTra.DataModel.CodeContentDisplay a, ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeContentDisplay hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeContentDisplay(), b);
                        a = hofVar;
                    }
                    bool flag = b.ReadBoolean();
                    a.isDisplayedAndroid = flag;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeContentDisplay hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeContentDisplay(), b);
                        a = hofVar;
                    }
                    bool flag = b.ReadBoolean();
                    a.isDisplayedIOS = flag;
                    
                }
                else if (fieldNumber == 3)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeContentDisplay hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeContentDisplay(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.segmentationName = str;
                    
                }
                else
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeContentDisplay hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeContentDisplay(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                    
                }
            }
            if (a == null)
            {
                LorriTra.DataModel.CodeContentDisplay hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeContentDisplay(), b);
                a = hofVar;
            }
            return a;
        }

        /// <summary>
        /// Serializes CodeTypesConfiguration as eight optional string fields, numbered 1 through 8
        /// in the order written here; each is skipped when null or empty, so an all-empty object
        /// produces only its extension data.
        /// </summary>
        private static void Write(LorriTra.DataModel.CodeTypesConfiguration a, ProtoWriter b)
        {
            if (a.GetType() != typeof (LorriTra.DataModel.CodeTypesConfiguration))
                TypeModel.ThrowUnexpectedSubtype(typeof (LorriTra.DataModel.CodeTypesConfiguration), a.GetType());
            string id = a.id;
            // The field numbers are the wire contract: renumbering or reordering these blocks
            // changes how existing data is decoded by Read below.
            if (id != null && !(id == ""))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(id, b);
            }
            string titleId = a.titleID;
            if (titleId != null && !(titleId == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                ProtoWriter.WriteString(titleId, b);
            }
            string imageId = a.imageID;
            if (imageId != null && !(imageId == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(imageId, b);
            }
            string buttonTextId = a.buttonTextID;
            if (buttonTextId != null && !(buttonTextId == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                ProtoWriter.WriteString(buttonTextId, b);
            }
            string messageTextId = a.messageTextID;
            if (messageTextId != null && !(messageTextId == ""))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                ProtoWriter.WriteString(messageTextId, b);
            }
            string communityGiftId = a.reductionCommunityGiftID;
            if (communityGiftId != null && !(communityGiftId == ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                ProtoWriter.WriteString(communityGiftId, b);
            }
            string durationTextId = a.durationTextID;
            if (durationTextId != null && !(durationTextId == ""))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                ProtoWriter.WriteString(durationTextId, b);
            }
            string oneHourTextId = a.oneHourTextID;
            if (oneHourTextId != null && !(oneHourTextId == ""))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, b);
                ProtoWriter.WriteString(oneHourTextId, b);
            }
            ProtoWriter.AppendExtensionData((IExtensible) a, b);
        }

        /// <summary>
        /// Deserializes CodeTypesConfiguration; fields 1 to 8 map to the same string members the
        /// writer used, any other number is stored as extension data, and a missing field keeps the
        /// existing value.
        /// </summary>
        private static LorriTra.DataModel.CodeTypesConfiguration Read(LorriTra.DataModel.CodeTypesConfiguration a, ProtoReader b)
        {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.id = str;
                    
                }
                else if (fieldNumber == 2)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.titleID = str;
                    
                }
                else if (fieldNumber == 3)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.imageID = str;
                    
                }
                else if (fieldNumber == 4)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.buttonTextID = str;
                    
                }
                else if (fieldNumber == 5)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.messageTextID = str;
                    
                }
                else if (fieldNumber == 6)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.reductionCommunityGiftID = str;
                    
                }
                else if (fieldNumber == 7)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.durationTextID = str;
                    
                }
                else if (fieldNumber == 8)
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    string str = b.ReadString();
                    if (str != null)
                        a.oneHourTextID = str;
                   
                }
                else
                {
                    if (a == null)
                    {
                        LorriTra.DataModel.CodeTypesConfiguration hofVar;
                        ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                        a = hofVar;
                    }
                    b.AppendExtensionData((IExtensible) a);
                  
                }
            }
            // An empty message still yields a new registered instance with all string fields at
            // their constructor values.
            if (a == null)
            {
                LorriTra.DataModel.CodeTypesConfiguration hofVar;
                ProtoReader.NoteObject(hofVar = new LorriTra.DataModel.CodeTypesConfiguration(), b);
                a = hofVar;
            }
            return a;
        }
    }
