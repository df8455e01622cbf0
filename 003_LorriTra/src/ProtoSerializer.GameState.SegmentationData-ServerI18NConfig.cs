public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Reads one SegmentationData message field by field until the reader reports the end of
        /// the current message. If a caller passes an existing object, that object is filled and
        /// returned; otherwise one is created. Scalar string fields are overwritten, and repeated
        /// fields are appended. Each list field is handed to the matching Read overload for its
        /// item type, so this method drives a recursive descent over the nested messages.
        /// </summary>
        static LorriTra.DataModel.GameState.SegmentationData Read(LorriTra.DataModel.GameState.SegmentationData obj, ProtoBuf.ProtoReader reader)
        {
                int num;
                // ReadFieldHeader returns 0 once the current message or sub-item has no more
                // bytes, and that ends the loop. Fields are matched by number, not by position, so
                // the input may list them in any order and may repeat them.
                while ((num = reader.ReadFieldHeader()) > 0)
                {
                        // Field 1 holds segmentId as a length-delimited string.
                        if (num == 1)
                        {
                                // The target object is created only when the first field arrives.
                                // Every branch repeats this check because any field number can be
                                // the first one read.
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj2;
                                        LorriTra.DataModel.GameState.SegmentationData obj3 = (obj2 = new LorriTra.DataModel.GameState.SegmentationData());
                                        // The new instance is registered with the reader as soon
                                        // as it exists, before any of its fields are filled, so
                                        // the reader's object tracking sees it under the same
                                        // identity that is returned.
                                        ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                                        obj = obj2;
                                }
                                // If field 1 occurs twice, the later value replaces the earlier
                                // one. This is the usual rule for a non-repeated protobuf field.
                                string text = reader.ReadString();
                                // A null result leaves the current member value in place instead
                                // of clearing it.
                                if (text != null)
                                {
                                        obj.segmentId = text;
                                }
                                continue;
                        }
                        // Field 2 is a repeated sub-message of type ServerConfigurationVersion.
                        // Each occurrence on the wire is one length-delimited entry.
                        if (num == 2)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj4;
                                        LorriTra.DataModel.GameState.SegmentationData obj5 = (obj4 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                                        obj = obj4;
                                }
                                // When the object already holds a list, entries read here are
                                // appended to it. Items on a pre-filled object, or items from an
                                // earlier run of field 2, are therefore kept rather than replaced.
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationVersion> list = obj.serverConfigVersions;
                                if (list == null)
                                {
                                        list = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationVersion>();
                                }
                                // The field number is captured before the loop because the nested
                                // Read reads its own field headers, and those reads change
                                // reader.FieldNumber. TryReadFieldHeader must compare against the
                                // outer field, which is 2 here.
                                int fieldNumber = reader.FieldNumber;
                                // A do-while is used because the outer loop has already consumed
                                // the header of the first entry, so at least one item is always
                                // read. Entries that are not consecutive, for example 2, 5, 2, are
                                // still collected: the second run is appended when the outer loop
                                // meets field 2 again.
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationVersion> list2 = list;
                                        // StartSubItem reads the length prefix and confines the
                                        // reader to that many bytes. The nested Read therefore
                                        // sees the end of the entry as the end of its message.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null cast chooses the
                                        // ServerConfigurationVersion overload at compile time.
                                        // Passing null makes that overload create a fresh item for
                                        // every entry instead of reusing one.
                                        LorriTra.DataModel.GameState.ServerConfigurationVersion item = Read((LorriTra.DataModel.GameState.ServerConfigurationVersion)null, reader);
                                        // EndSubItem must follow the nested read and must use the
                                        // token returned by the matching StartSubItem. It restores
                                        // the outer message's bounds so that reading can continue
                                        // after the entry.
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        // The ServerConfigurationVersion reader below never
                                        // returns null, so an empty entry with zero bytes still
                                        // adds a new, default-valued item to the list.
                                        list2.Add(item);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                                continue;
                        }
                        // Field 3 is a repeated ServerConfigurationParameter entry. It follows the
                        // same append-and-loop pattern as field 2, and its item reader is defined
                        // further down.
                        if (num == 3)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj6;
                                        LorriTra.DataModel.GameState.SegmentationData obj7 = (obj6 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                                        obj = obj6;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationParameter> list3 = obj.serverConfigParams;
                                if (list3 == null)
                                {
                                        list3 = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationParameter>();
                                }
                                // This captures field 3 for the same reason as the field 2 branch:
                                // the nested Read moves reader.FieldNumber.
                                int fieldNumber2 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationParameter> list4 = list3;
                                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The ServerConfigurationParameter reader below returns a
                                        // new object even for an empty entry, so every
                                        // length-delimited entry adds exactly one item.
                                        LorriTra.DataModel.GameState.ServerConfigurationParameter item2 = Read((LorriTra.DataModel.GameState.ServerConfigurationParameter)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                                        list4.Add(item2);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber2));
                                continue;
                        }
                        // Field 4 is a repeated ServerConfigurationSpecialOfferEnabled entry. Each
                        // entry is decoded by the overload further down, which reads packName and
                        // a zigzag-encoded isEnabled.
                        if (num == 4)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj8;
                                        LorriTra.DataModel.GameState.SegmentationData obj9 = (obj8 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                                        obj = obj8;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled> list5 = obj.serverConfigSpecialOffersEnabled;
                                if (list5 == null)
                                {
                                        list5 = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled>();
                                }
                                // Captured so the repeat check keeps testing for field 4 after the
                                // nested reader has read its own fields 1 and 2.
                                int fieldNumber3 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled> list6 = list5;
                                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // For a single item, the item overload does the entry's
                                        // full field loop and returns a non-null object.
                                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled item3 = Read((LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                                        list6.Add(item3);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber3));
                                continue;
                        }
                        // Field 5 holds lastAdvertisingId as a plain string. A repeated occurrence
                        // overwrites the earlier one.
                        if (num == 5)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj10;
                                        LorriTra.DataModel.GameState.SegmentationData obj11 = (obj10 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj11, reader);
                                        obj = obj10;
                                }
                                string text2 = reader.ReadString();
                                if (text2 != null)
                                {
                                        obj.lastAdvertisingId = text2;
                                }
                                continue;
                        }
                        // Field 6 holds lastCountryCode as a plain string. A later occurrence
                        // replaces an earlier one.
                        if (num == 6)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj12;
                                        LorriTra.DataModel.GameState.SegmentationData obj13 = (obj12 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj13, reader);
                                        obj = obj12;
                                }
                                string text3 = reader.ReadString();
                                if (text3 != null)
                                {
                                        obj.lastCountryCode = text3;
                                }
                                continue;
                        }
                        // Field 7 is a repeated SpecialOffer entry. The entries are decoded
                        // through the SpecialOffer overload of Read.
                        if (num == 7)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj14;
                                        LorriTra.DataModel.GameState.SegmentationData obj15 = (obj14 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj15, reader);
                                        obj = obj14;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer> list7 = obj.serverSpecialOffers;
                                if (list7 == null)
                                {
                                        list7 = new System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer>();
                                }
                                // Captured before the loop so that TryReadFieldHeader keeps
                                // matching field 7 while the nested reader advances through the
                                // offer's own fields.
                                int fieldNumber4 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.SpecialOffer> list8 = list7;
                                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the SpecialOffer overload and
                                        // asks it to build a fresh instance for this entry.
                                        LorriTra.DataModel.SpecialOffer item4 = Read((LorriTra.DataModel.SpecialOffer)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                                        list8.Add(item4);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber4));
                                continue;
                        }
                        // Field 8 is a repeated BankPurchasesDefinition entry, read with the same
                        // length-prefixed sub-item pattern.
                        if (num == 8)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj16;
                                        LorriTra.DataModel.GameState.SegmentationData obj17 = (obj16 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj17, reader);
                                        obj = obj16;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.BankPurchasesDefinition> list9 = obj.serverBankPurchases;
                                if (list9 == null)
                                {
                                        list9 = new System.Collections.Generic.List<LorriTra.DataModel.BankPurchasesDefinition>();
                                }
                                // This saves the outer field number for the repeat check, because
                                // the nested read changes reader.FieldNumber.
                                int fieldNumber5 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.BankPurchasesDefinition> list10 = list9;
                                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The BankPurchasesDefinition overload reads only the
                                        // bytes between StartSubItem and EndSubItem.
                                        LorriTra.DataModel.BankPurchasesDefinition item5 = Read((LorriTra.DataModel.BankPurchasesDefinition)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                                        list10.Add(item5);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber5));
                                continue;
                        }
                        // Field 9 is a repeated ChestClass entry. Consecutive entries are read in
                        // one inner loop.
                        if (num == 9)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj18;
                                        LorriTra.DataModel.GameState.SegmentationData obj19 = (obj18 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj19, reader);
                                        obj = obj18;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.ChestClass> list11 = obj.serverChests;
                                if (list11 == null)
                                {
                                        list11 = new System.Collections.Generic.List<LorriTra.DataModel.ChestClass>();
                                }
                                // This saves field 9 for the TryReadFieldHeader comparison after
                                // each nested read.
                                int fieldNumber6 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.ChestClass> list12 = list11;
                                        ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the ChestClass overload of Read.
                                        LorriTra.DataModel.ChestClass item6 = Read((LorriTra.DataModel.ChestClass)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token6, reader);
                                        list12.Add(item6);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber6));
                                continue;
                        }
                        // Field 10 is a repeated ServerConfigurationPackValueBadgeEnabled entry.
                        // Each entry is decoded by the overload below, which reads packName and a
                        // zigzag-encoded bestDeal.
                        if (num == 10)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj20;
                                        LorriTra.DataModel.GameState.SegmentationData obj21 = (obj20 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj21, reader);
                                        obj = obj20;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled> list13 = obj.serverConfigPackValueBadgeEnabled;
                                if (list13 == null)
                                {
                                        list13 = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled>();
                                }
                                // This saves field 10 before the nested reader consumes its own
                                // headers numbered 1 and 2.
                                int fieldNumber7 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled> list14 = list13;
                                        ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // For this type, the item overload is shown below. It
                                        // returns a new object even when the entry is empty.
                                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled item7 = Read((LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                                        list14.Add(item7);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber7));
                                continue;
                        }
                        // Field 11 holds segmentTags as a single string. Any structure inside the
                        // text is not parsed here.
                        if (num == 11)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj22;
                                        LorriTra.DataModel.GameState.SegmentationData obj23 = (obj22 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj23, reader);
                                        obj = obj22;
                                }
                                string text4 = reader.ReadString();
                                if (text4 != null)
                                {
                                        obj.segmentTags = text4;
                                }
                                continue;
                        }
                        // Field 12 holds lastConfigId as a string. The last occurrence in the
                        // stream wins.
                        if (num == 12)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj24;
                                        LorriTra.DataModel.GameState.SegmentationData obj25 = (obj24 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj25, reader);
                                        obj = obj24;
                                }
                                string text5 = reader.ReadString();
                                if (text5 != null)
                                {
                                        obj.lastConfigId = text5;
                                }
                                continue;
                        }
                        // Field 13 is a repeated SpecialOfferLayoutConfig entry.
                        if (num == 13)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj26;
                                        LorriTra.DataModel.GameState.SegmentationData obj27 = (obj26 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj27, reader);
                                        obj = obj26;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.SpecialOfferLayoutConfig> list15 = obj.serverSpecialOfferLayouts;
                                if (list15 == null)
                                {
                                        list15 = new System.Collections.Generic.List<LorriTra.DataModel.SpecialOfferLayoutConfig>();
                                }
                                // This saves field 13 for the repeat check, because the nested
                                // read changes reader.FieldNumber.
                                int fieldNumber8 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.SpecialOfferLayoutConfig> list16 = list15;
                                        ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the SpecialOfferLayoutConfig
                                        // overload, and that overload creates a new item per
                                        // entry.
                                        LorriTra.DataModel.SpecialOfferLayoutConfig item8 = Read((LorriTra.DataModel.SpecialOfferLayoutConfig)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token8, reader);
                                        list16.Add(item8);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber8));
                                continue;
                        }
                        // Field 14 is a repeated AssetBundleConfig entry, read with the same
                        // sub-item pattern.
                        if (num == 14)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj28;
                                        LorriTra.DataModel.GameState.SegmentationData obj29 = (obj28 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj29, reader);
                                        obj = obj28;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.AssetBundleConfig> list17 = obj.serverAssetBundles;
                                if (list17 == null)
                                {
                                        list17 = new System.Collections.Generic.List<LorriTra.DataModel.GameState.AssetBundleConfig>();
                                }
                                // Captured so consecutive field 14 entries are consumed in one
                                // inner loop.
                                int fieldNumber9 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.AssetBundleConfig> list18 = list17;
                                        ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the AssetBundleConfig overload.
                                        LorriTra.DataModel.GameState.AssetBundleConfig item9 = Read((LorriTra.DataModel.GameState.AssetBundleConfig)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token9, reader);
                                        list18.Add(item9);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber9));
                                continue;
                        }
                        // Field 15 is a repeated ServerI18NConfig entry. The Write overload at the
                        // end of this class produces the same layout on the wire: an id string
                        // followed by repeated entries.
                        if (num == 15)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj30;
                                        LorriTra.DataModel.GameState.SegmentationData obj31 = (obj30 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj31, reader);
                                        obj = obj30;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfig> list19 = obj.serverI18NConfig;
                                if (list19 == null)
                                {
                                        list19 = new System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfig>();
                                }
                                // This saves field 15 before descending into the nested message,
                                // whose own field 2 entries would otherwise be confused with the
                                // outer field.
                                int fieldNumber10 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfig> list20 = list19;
                                        ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the ServerI18NConfig overload of
                                        // Read.
                                        LorriTra.DataModel.GameState.ServerI18NConfig item10 = Read((LorriTra.DataModel.GameState.ServerI18NConfig)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token10, reader);
                                        list20.Add(item10);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber10));
                                continue;
                        }
                        // Field 16 is a repeated DiscountHC entry.
                        if (num == 16)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj32;
                                        LorriTra.DataModel.GameState.SegmentationData obj33 = (obj32 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj33, reader);
                                        obj = obj32;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.DiscountHC> list21 = obj.serverDiscountsHC;
                                if (list21 == null)
                                {
                                        list21 = new System.Collections.Generic.List<LorriTra.DataModel.DiscountHC>();
                                }
                                // This saves field 16 for the TryReadFieldHeader comparison after
                                // each nested item.
                                int fieldNumber11 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.DiscountHC> list22 = list21;
                                        ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the DiscountHC overload.
                                        LorriTra.DataModel.DiscountHC item11 = Read((LorriTra.DataModel.DiscountHC)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token11, reader);
                                        list22.Add(item11);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber11));
                                continue;
                        }
                        // Field 17 is a repeated CommunityGift entry.
                        if (num == 17)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj34;
                                        LorriTra.DataModel.GameState.SegmentationData obj35 = (obj34 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj35, reader);
                                        obj = obj34;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.CommunityGift> list23 = obj.serverCommunityGifts;
                                if (list23 == null)
                                {
                                        list23 = new System.Collections.Generic.List<LorriTra.DataModel.CommunityGift>();
                                }
                                // This saves field 17 so the inner loop stops at the first header
                                // that belongs to a different field.
                                int fieldNumber12 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.CommunityGift> list24 = list23;
                                        ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the CommunityGift overload.
                                        LorriTra.DataModel.CommunityGift item12 = Read((LorriTra.DataModel.CommunityGift)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token12, reader);
                                        list24.Add(item12);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber12));
                                continue;
                        }
                        // Field 18 is a repeated InGameEventConfiguration entry. It is the highest
                        // field number this reader recognises; anything else goes to the fallback
                        // below.
                        if (num == 18)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.SegmentationData obj36;
                                        LorriTra.DataModel.GameState.SegmentationData obj37 = (obj36 = new LorriTra.DataModel.GameState.SegmentationData());
                                        ProtoBuf.ProtoReader.NoteObject(obj37, reader);
                                        obj = obj36;
                                }
                                System.Collections.Generic.List<LorriTra.DataModel.InGameEventConfiguration> list25 = obj.serverMainInGameEvents;
                                if (list25 == null)
                                {
                                        list25 = new System.Collections.Generic.List<LorriTra.DataModel.InGameEventConfiguration>();
                                }
                                // This saves field 18 for the repeat check around the nested read.
                                int fieldNumber13 = reader.FieldNumber;
                                do
                                {
                                        System.Collections.Generic.List<LorriTra.DataModel.InGameEventConfiguration> list26 = list25;
                                        ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // The typed null selects the InGameEventConfiguration
                                        // overload.
                                        LorriTra.DataModel.InGameEventConfiguration item13 = Read((LorriTra.DataModel.InGameEventConfiguration)null, reader);
                                        ProtoBuf.ProtoReader.EndSubItem(token13, reader);
                                        list26.Add(item13);
                                }
                                while (reader.TryReadFieldHeader(fieldNumber13));
                                continue;
                        }
                        // Any field number outside 1 to 18 reaches this point. The object is still
                        // created, so a message that holds only unknown fields yields an instance
                        // rather than null.
                        if ((object)obj == null)
                        {
                                LorriTra.DataModel.GameState.SegmentationData obj38;
                                LorriTra.DataModel.GameState.SegmentationData obj39 = (obj38 = new LorriTra.DataModel.GameState.SegmentationData());
                                ProtoBuf.ProtoReader.NoteObject(obj39, reader);
                                obj = obj38;
                        }
                        // The reader consumes the unrecognised field so that the loop can move on
                        // to the next header. The field's data is handed over in association with
                        // obj rather than being interpreted here.
                        reader.AppendExtensionData(obj);
                }
                // When the message has no fields at all, for example a zero-length sub-item, the
                // loop never runs. A new default object is created here, so this method never
                // returns null.
                if ((object)obj == null)
                {
                        LorriTra.DataModel.GameState.SegmentationData obj40;
                        LorriTra.DataModel.GameState.SegmentationData obj41 = (obj40 = new LorriTra.DataModel.GameState.SegmentationData());
                        ProtoBuf.ProtoReader.NoteObject(obj41, reader);
                        obj = obj40;
                }
                return obj;
        }
        /// <summary>
        /// Writes one ServerConfigurationPackValueBadgeEnabled as field 1 (packName, string) and
        /// field 2 (bestDeal, zigzag varint). This is the layout the matching Read overload below
        /// expects. The caller must pass a non-null object, because GetType is called on it
        /// straight away.
        /// </summary>
        static void Write(LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj, ProtoBuf.ProtoWriter writer)
        {
                // Only the exact type is accepted. A derived instance would carry members that
                // this layout cannot write, so it goes to ThrowUnexpectedSubtype instead.
                if (((object)obj).GetType() != typeof(LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled))
                {
                        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled), ((object)obj).GetType());
                }
                string text = obj.packName;
                // Both null and the empty string are left off the wire. Reading the message back
                // therefore leaves packName at whatever a newly constructed object holds, not
                // necessarily at an empty string.
                if (!(text == null) && !(text == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(text, writer);
                }
                int num = obj.bestDeal;
                // A bestDeal of 0 is not written. A reader then never sees field 2 and keeps the
                // value from the object's construction.
                if (num != 0)
                {
                        // SignedVariant uses zigzag encoding, which maps 0, -1, 1, -2 and 2 to 0,
                        // 1, 2, 3 and 4. Small negative values therefore take one byte instead of
                        // the ten a plain varint would need for a negative int.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
                // Extension data held by the object is written after the known fields. This is how
                // unknown fields kept on reading are sent back out.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads packName and bestDeal until the end of the current message or sub-item. The result
        /// is never null: an empty input still returns a new instance, and unknown fields are
        /// passed to AppendExtensionData.
        /// </summary>
        static LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled Read(LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj, ProtoBuf.ProtoReader reader)
        {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                {
                        if (num == 1)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj2;
                                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj3 = (obj2 = new LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled());
                                        ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                                        obj = obj2;
                                }
                                // A second field 1 replaces the first, and a null string leaves
                                // packName unchanged.
                                string text = reader.ReadString();
                                if (text != null)
                                {
                                        obj.packName = text;
                                }
                                continue;
                        }
                        if (num == 2)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj4;
                                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj5 = (obj4 = new LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled());
                                        ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                                        obj = obj4;
                                }
                                // The hint tells the reader that field 2 was zigzag encoded, which
                                // matches the writer. For example, a bestDeal of 2 is sent as raw
                                // 4, and the hint turns it back into 2; without the hint the raw
                                // varint would be taken as it stands.
                                reader.Hint(ProtoBuf.WireType.SignedVariant);
                                int num2 = reader.ReadInt32();
                                // The int is stored without a check, so an explicit 0 on the wire
                                // does set bestDeal to 0.
                                obj.bestDeal = num2;
                                continue;
                        }
                        // An unknown field still forces creation of the object, so the extension
                        // data has somewhere to attach.
                        if ((object)obj == null)
                        {
                                LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj6;
                                LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj7 = (obj6 = new LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled());
                                ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                                obj = obj6;
                        }
                        reader.AppendExtensionData(obj);
                }
                // An empty entry, one with zero bytes between StartSubItem and EndSubItem, ends up
                // here and yields a default instance.
                if ((object)obj == null)
                {
                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj8;
                        LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled obj9 = (obj8 = new LorriTra.DataModel.GameState.ServerConfigurationPackValueBadgeEnabled());
                        ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                        obj = obj8;
                }
                return obj;
        }
        /// <summary>
        /// Writes a ServerConfigurationParameter as two optional strings: name as field 1 and value
        /// as field 2. obj must be non-null and of exactly this type.
        /// </summary>
        static void Write(LorriTra.DataModel.GameState.ServerConfigurationParameter obj, ProtoBuf.ProtoWriter writer)
        {
                if (((object)obj).GetType() != typeof(LorriTra.DataModel.GameState.ServerConfigurationParameter))
                {
                        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerConfigurationParameter), ((object)obj).GetType());
                }
                string name = obj.name;
                // A null or empty name is omitted. Reading back then leaves name at its
                // constructed default.
                if (!(name == null) && !(name == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(name, writer);
                }
                string value = obj.value;
                // The same omission applies to value. A parameter whose value is "" is therefore
                // indistinguishable on the wire from one whose value was never set.
                if (!(value == null) && !(value == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(value, writer);
                }
                // Stored extension fields follow the known ones in the output.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads name (field 1) and value (field 2) of a ServerConfigurationParameter. It always
        /// returns an object, and a newly created one has no fields set when the message is empty.
        /// </summary>
        static LorriTra.DataModel.GameState.ServerConfigurationParameter Read(LorriTra.DataModel.GameState.ServerConfigurationParameter obj, ProtoBuf.ProtoReader reader)
        {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                {
                        if (num == 1)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj2;
                                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj3 = (obj2 = new LorriTra.DataModel.GameState.ServerConfigurationParameter());
                                        ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                                        obj = obj2;
                                }
                                // For each string field, the last occurrence wins. A null result
                                // from the reader keeps the previous value.
                                string text = reader.ReadString();
                                if (text != null)
                                {
                                        obj.name = text;
                                }
                                continue;
                        }
                        if (num == 2)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj4;
                                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj5 = (obj4 = new LorriTra.DataModel.GameState.ServerConfigurationParameter());
                                        ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                                        obj = obj4;
                                }
                                string text2 = reader.ReadString();
                                if (text2 != null)
                                {
                                        obj.value = text2;
                                }
                                continue;
                        }
                        // Unrecognised field numbers still produce an instance, then go through
                        // AppendExtensionData.
                        if ((object)obj == null)
                        {
                                LorriTra.DataModel.GameState.ServerConfigurationParameter obj6;
                                LorriTra.DataModel.GameState.ServerConfigurationParameter obj7 = (obj6 = new LorriTra.DataModel.GameState.ServerConfigurationParameter());
                                ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                                obj = obj6;
                        }
                        reader.AppendExtensionData(obj);
                }
                // This is reached with obj still null only when the message had no fields. A
                // default instance is returned so callers can add it to a list without a null
                // check.
                if ((object)obj == null)
                {
                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj8;
                        LorriTra.DataModel.GameState.ServerConfigurationParameter obj9 = (obj8 = new LorriTra.DataModel.GameState.ServerConfigurationParameter());
                        ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                        obj = obj8;
                }
                return obj;
        }
        /// <summary>
        /// Writes a ServerConfigurationSpecialOfferEnabled as packName (field 1, string) and
        /// isEnabled (field 2, zigzag int). obj must be non-null and exactly this type.
        /// </summary>
        static void Write(LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj, ProtoBuf.ProtoWriter writer)
        {
                if (((object)obj).GetType() != typeof(LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled))
                {
                        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled), ((object)obj).GetType());
                }
                string text = obj.packName;
                // Null and "" are both skipped, so the pack name is written only when it has at
                // least one character.
                if (!(text == null) && !(text == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(text, writer);
                }
                int num = obj.isEnabled;
                // isEnabled is an int, not a bool. Only non-zero values are written, so 0 and the
                // absence of the field read back identically.
                if (num != 0)
                {
                        // With zigzag encoding, isEnabled = 1 goes on the wire as 2 and -1 as 1.
                        // The Hint in the reader reverses this.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
                // Extension data is written last, after the two known fields.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads packName and isEnabled for one ServerConfigurationSpecialOfferEnabled. It creates
        /// the object lazily on the first field and returns a new default object when there are
        /// none.
        /// </summary>
        static LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled Read(LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj, ProtoBuf.ProtoReader reader)
        {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                {
                        if (num == 1)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj2;
                                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj3 = (obj2 = new LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled());
                                        ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                                        obj = obj2;
                                }
                                // A repeated field 1 overwrites, and a null string keeps the
                                // current packName.
                                string text = reader.ReadString();
                                if (text != null)
                                {
                                        obj.packName = text;
                                }
                                continue;
                        }
                        if (num == 2)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj4;
                                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj5 = (obj4 = new LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled());
                                        ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                                        obj = obj4;
                                }
                                // This must match the writer's SignedVariant. Raw 2 on the wire
                                // decodes here to isEnabled = 1.
                                reader.Hint(ProtoBuf.WireType.SignedVariant);
                                int num2 = reader.ReadInt32();
                                obj.isEnabled = num2;
                                continue;
                        }
                        // Any other field number still creates the object before the field is
                        // handed to AppendExtensionData.
                        if ((object)obj == null)
                        {
                                LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj6;
                                LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj7 = (obj6 = new LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled());
                                ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                                obj = obj6;
                        }
                        reader.AppendExtensionData(obj);
                }
                // An empty message reaches here with obj null and returns a default instance.
                if ((object)obj == null)
                {
                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj8;
                        LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled obj9 = (obj8 = new LorriTra.DataModel.GameState.ServerConfigurationSpecialOfferEnabled());
                        ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                        obj = obj8;
                }
                return obj;
        }
        /// <summary>
        /// Writes a ServerConfigurationVersion as two optional strings: name as field 1 and version
        /// as field 2. Both are dropped when null or empty.
        /// </summary>
        static void Write(LorriTra.DataModel.GameState.ServerConfigurationVersion obj, ProtoBuf.ProtoWriter writer)
        {
                if (((object)obj).GetType() != typeof(LorriTra.DataModel.GameState.ServerConfigurationVersion))
                {
                        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerConfigurationVersion), ((object)obj).GetType());
                }
                string name = obj.name;
                // Skipping "" means a version deliberately set to empty comes back on reading as
                // whatever a fresh object holds.
                if (!(name == null) && !(name == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(name, writer);
                }
                string version = obj.version;
                // The same null-or-empty rule applies to version.
                if (!(version == null) && !(version == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(version, writer);
                }
                // Extension fields kept from an earlier read are written after name and version.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a ServerConfigurationVersion. This is the reader the SegmentationData loop calls
        /// once per field 2 entry, with null, so each entry gets its own new object.
        /// </summary>
        static LorriTra.DataModel.GameState.ServerConfigurationVersion Read(LorriTra.DataModel.GameState.ServerConfigurationVersion obj, ProtoBuf.ProtoReader reader)
        {
                int num;
                while ((num = reader.ReadFieldHeader()) > 0)
                {
                        if (num == 1)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj2;
                                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj3 = (obj2 = new LorriTra.DataModel.GameState.ServerConfigurationVersion());
                                        ProtoBuf.ProtoReader.NoteObject(obj3, reader);
                                        obj = obj2;
                                }
                                // The last field 1 in the entry wins, and a null string keeps the
                                // previous name.
                                string text = reader.ReadString();
                                if (text != null)
                                {
                                        obj.name = text;
                                }
                                continue;
                        }
                        if (num == 2)
                        {
                                if ((object)obj == null)
                                {
                                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj4;
                                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj5 = (obj4 = new LorriTra.DataModel.GameState.ServerConfigurationVersion());
                                        ProtoBuf.ProtoReader.NoteObject(obj5, reader);
                                        obj = obj4;
                                }
                                // The same rule applies to version in field 2.
                                string text2 = reader.ReadString();
                                if (text2 != null)
                                {
                                        obj.version = text2;
                                }
                                continue;
                        }
                        // Unknown field numbers inside an entry are kept with the entry through
                        // AppendExtensionData, after the object is created.
                        if ((object)obj == null)
                        {
                                LorriTra.DataModel.GameState.ServerConfigurationVersion obj6;
                                LorriTra.DataModel.GameState.ServerConfigurationVersion obj7 = (obj6 = new LorriTra.DataModel.GameState.ServerConfigurationVersion());
                                ProtoBuf.ProtoReader.NoteObject(obj7, reader);
                                obj = obj6;
                        }
                        reader.AppendExtensionData(obj);
                }
                // A zero-length entry ends up here, so the list in SegmentationData still receives
                // one default item for it.
                if ((object)obj == null)
                {
                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj8;
                        LorriTra.DataModel.GameState.ServerConfigurationVersion obj9 = (obj8 = new LorriTra.DataModel.GameState.ServerConfigurationVersion());
                        ProtoBuf.ProtoReader.NoteObject(obj9, reader);
                        obj = obj8;
                }
                return obj;
        }
        /// <summary>
        /// Writes a ServerI18NConfig: id as field 1, then each element of entries as its own field
        /// 2 occurrence. This gives the repeated, length-delimited layout that the SegmentationData
        /// reader's field 15 loop expects. obj must be non-null and exactly this type.
        /// </summary>
        static void Write(LorriTra.DataModel.GameState.ServerI18NConfig obj, ProtoBuf.ProtoWriter writer)
        {
                if (((object)obj).GetType() != typeof(LorriTra.DataModel.GameState.ServerI18NConfig))
                {
                        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LorriTra.DataModel.GameState.ServerI18NConfig), ((object)obj).GetType());
                }
                string id = obj.id;
                // A null or empty id is not written.
                if (!(id == null) && !(id == ""))
                {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(id, writer);
                }
                System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfigEntry> entries = obj.entries;
                // A null list writes nothing, and so does an empty list. Both read back as no
                // field 2 at all, so the two cases cannot be told apart after a round trip.
                if (entries != null)
                {
                        System.Collections.Generic.List<LorriTra.DataModel.GameState.ServerI18NConfigEntry> list = entries;
                        // The entries are written in list order. A list of three entries produces
                        // three consecutive field 2 records, which a reader can consume in one
                        // TryReadFieldHeader loop.
                        foreach (LorriTra.DataModel.GameState.ServerI18NConfigEntry obj2 in list)
                        {
                                // WireType.String here means length-delimited, which is the
                                // protobuf wire type shared by strings and nested messages.
                                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                                // StartSubItem reserves the length prefix for this entry. The
                                // bytes written by the nested Write are then measured and the
                                // prefix filled in at EndSubItem, so the two calls must stay
                                // paired around the nested Write.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                                // The ServerI18NConfigEntry overload of Write serialises the
                                // entry's own fields inside the sub-item.
                                ProtoSerializer.Write(obj2, writer);
                                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                }
                // Extension data stored on the config is written after id and all the entries.
                ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
}
