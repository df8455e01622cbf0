/*
 * Hand-written protobuf-net encode and decode routines for the partial ProtoSerializer model.
 * There is a Read for FTUEMatchScriptStep, a Write/Read pair for FUOILayout and for GameLog, and a
 * Write/Read pair for the GameLog.GameType enum. Each message Read loops over field headers until
 * the reader reports 0, and creates its target on the first field, or at the end if no field came,
 * registering it with NoteObject. So it never returns null, and it merges into any instance the
 * caller passes in. Each message Write rejects subclasses, skips members that hold their default
 * (null or empty string, false, 0, or -1 for the two winning indexes) and finishes with the
 * object's extension data. GameLog hands its nested TeamScores and PlayerStatistics to their own
 * Write/Read overloads inside length-prefixed sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoSerializer : TypeModel {
	/// <summary>
	/// Decodes field numbers 1 to 26 into the members they name. Fields 1, 17 and 25 are int32
	/// varints; 2, 12 to 16 and 19 are booleans; 24 and 26 are floats; the other fourteen are
	/// strings. When obj is non-null, only the fields present in the stream are overwritten, so the
	/// call acts as a merge into that instance.
	/// </summary>
	private static global::LorriTra.DataModel.FTUEMatchScriptStep Read(global::LorriTra.DataModel.FTUEMatchScriptStep obj, ProtoReader reader)
    {
        // Holds the field number of the header just read; a value of 0 or less means no more
        // fields remain in this message.
        int num;
		// ReadFieldHeader consumes one tag and returns its field number, or 0 at the end of the
		// stream or of the enclosing sub-item, which ends the loop. For example, the tag byte 0x08
		// is (1 << 3) | 0, which gives field 1 with varint wire type.
		while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
				case 1:
					// Every case repeats this lazy creation so the instance exists before its
					// first member is assigned, whichever field arrives first; fields may come in
					// any order.
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        // NoteObject registers the new instance with the reader before any member
                        // is filled, so protobuf-net's object tracking can refer to it while the
                        // rest of the message is read.
                        ProtoReader.NoteObject(_fTUEMatchScriptStep, reader);
                        obj = _fTUEMatchScriptStep;
                    }
                    // Reads a varint as int32; for example, the bytes 0x08 0x05 set simulatedStep
                    // to 5.
                    var _simulatedStep_P_start = reader.ReadInt32();
					obj.simulatedStep = _simulatedStep_P_start;
					// The continue skips the extension-data handling below the switch, which only
					// unmatched field numbers should reach.
					continue;
				case 2:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_, reader);
                        obj = _fTUEMatchScriptStep_;
                    }
                    // ReadBoolean treats a varint of 0 as false and any other value as true; the
                    // bytes 0x10 0x01 set playerScored.
                    var _playerScored_P_start = reader.ReadBoolean();
					obj.playerScored = _playerScored_P_start;
					continue;
				case 3:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep__ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep__, reader);
                        obj = _fTUEMatchScriptStep__;
                    }
                    var _playerTacticToPlay_P_start = reader.ReadString();
					// A null result leaves the member's current value in place, so merging into an
					// existing instance cannot erase a string it already holds.
					if (_playerTacticToPlay_P_start != null)
						obj.playerTacticToPlay = _playerTacticToPlay_P_start;
					continue;
				case 4:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep___ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep___, reader);
                        obj = _fTUEMatchScriptStep___;
                    }
                    var _npcTacticPlayed_P_start = reader.ReadString();
					if (_npcTacticPlayed_P_start != null)
						obj.npcTacticPlayed = _npcTacticPlayed_P_start;
					continue;
				case 5:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep____ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep____, reader);
                        obj = _fTUEMatchScriptStep____;
                    }
                    var _playerTLIndicator_P_start = reader.ReadString();
					if (_playerTLIndicator_P_start != null)
						obj.playerTLIndicator = _playerTLIndicator_P_start;
					continue;
				case 6:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_____ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_____, reader);
                        obj = _fTUEMatchScriptStep_____;
                    }
                    var _npcTLIndicator_P_start = reader.ReadString();
					if (_npcTLIndicator_P_start != null)
						obj.npcTLIndicator = _npcTLIndicator_P_start;
					continue;
				case 7:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep______ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep______, reader);
                        obj = _fTUEMatchScriptStep______;
                    }
                    var _playerMessage_P_start = reader.ReadString();
					if (_playerMessage_P_start != null)
						obj.playerMessage = _playerMessage_P_start;
					continue;
				case 8:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_______ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_______, reader);
                        obj = _fTUEMatchScriptStep_______;
                    }
                    var _npcMessage_P_start = reader.ReadString();
					if (_npcMessage_P_start != null)
						obj.npcMessage = _npcMessage_P_start;
					continue;
				case 9:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep________, reader);
                        obj = _fTUEMatchScriptStep________;
                    }
                    var _tacticIcon_P_start = reader.ReadString();
					if (_tacticIcon_P_start != null)
						obj.tacticIcon = _tacticIcon_P_start;
					continue;
				case 10:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_________, reader);
                        obj = _fTUEMatchScriptStep_________;
                    }
                    var _playerTapToResumeMessage_P_start = reader.ReadString();
					if (_playerTapToResumeMessage_P_start != null)
						obj.playerTapToResumeMessage = _playerTapToResumeMessage_P_start;
					continue;
				case 11:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep__________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep__________, reader);
                        obj = _fTUEMatchScriptStep__________;
                    }
                    var _npcTapToResumeMessage_P_start = reader.ReadString();
					if (_npcTapToResumeMessage_P_start != null)
						obj.npcTapToResumeMessage = _npcTapToResumeMessage_P_start;
					continue;
				case 12:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep___________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep___________, reader);
                        obj = _fTUEMatchScriptStep___________;
                    }
                    // Field 12 arrives as tag byte 0x60 ((12 << 3) | 0) followed by 0x00 or 0x01.
                    var _playerTLHighlighted_P_start = reader.ReadBoolean();
					obj.playerTLHighlighted = _playerTLHighlighted_P_start;
					continue;
				case 13:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep____________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep____________, reader);
                        obj = _fTUEMatchScriptStep____________;
                    }
                    var _npcTLHighlighted_P_start = reader.ReadBoolean();
					obj.npcTLHighlighted = _npcTLHighlighted_P_start;
					continue;
				case 14:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_____________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_____________, reader);
                        obj = _fTUEMatchScriptStep_____________;
                    }
                    var _playerTacticsHighlighted_P_start = reader.ReadBoolean();
					obj.playerTacticsHighlighted = _playerTacticsHighlighted_P_start;
					continue;
				case 15:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep______________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep______________, reader);
                        obj = _fTUEMatchScriptStep______________;
                    }
                    var _npcTacticsHighlighted_P_start = reader.ReadBoolean();
					obj.npcTacticsHighlighted = _npcTacticsHighlighted_P_start;
					continue;
				case 16:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_______________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_______________, reader);
                        obj = _fTUEMatchScriptStep_______________;
                    }
                    var _playerScoresHighlighted_P_start = reader.ReadBoolean();
					obj.playerScoresHighlighted = _playerScoresHighlighted_P_start;
					continue;
				case 17:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep________________, reader);
                        obj = _fTUEMatchScriptStep________________;
                    }
                    // Field 17 is a plain varint, so a negative duration takes ten bytes on the
                    // wire rather than a zigzag form.
                    var _TLIndicatorDuration_P_start = reader.ReadInt32();
					obj.TLIndicatorDuration = _TLIndicatorDuration_P_start;
					continue;
				case 18:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_________________, reader);
                        obj = _fTUEMatchScriptStep_________________;
                    }
                    // Field 18's tag is two bytes wide in the varint encoding, because (18 << 3) |
                    // 2 = 146, which is 0x92 0x01; ReadFieldHeader already handles this.
                    var _stepId_P_start = reader.ReadString();
					if (_stepId_P_start != null)
						obj.stepId = _stepId_P_start;
					continue;
				case 19:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep__________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep__________________, reader);
                        obj = _fTUEMatchScriptStep__________________;
                    }
                    var _mustPause_P_start = reader.ReadBoolean();
					obj.mustPause = _mustPause_P_start;
					continue;
				case 20:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep___________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep___________________, reader);
                        obj = _fTUEMatchScriptStep___________________;
                    }
                    var _playerMessageMiddle_P_start = reader.ReadString();
					if (_playerMessageMiddle_P_start != null)
						obj.playerMessageMiddle = _playerMessageMiddle_P_start;
					continue;
				case 21:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep____________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep____________________, reader);
                        obj = _fTUEMatchScriptStep____________________;
                    }
                    var _npcMessageMiddle_P_start = reader.ReadString();
					if (_npcMessageMiddle_P_start != null)
						obj.npcMessageMiddle = _npcMessageMiddle_P_start;
					continue;
				case 22:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_____________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_____________________, reader);
                        obj = _fTUEMatchScriptStep_____________________;
                    }
                    var _playerTapToResumeMessageMiddle_P_start = reader.ReadString();
					if (_playerTapToResumeMessageMiddle_P_start != null)
						obj.playerTapToResumeMessageMiddle = _playerTapToResumeMessageMiddle_P_start;
					continue;
				case 23:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep______________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep______________________, reader);
                        obj = _fTUEMatchScriptStep______________________;
                    }
                    var _npcTapToResumeMessageMiddle_P_start = reader.ReadString();
					if (_npcTapToResumeMessageMiddle_P_start != null)
						obj.npcTapToResumeMessageMiddle = _npcTapToResumeMessageMiddle_P_start;
					continue;
				case 24:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_______________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_______________________, reader);
                        obj = _fTUEMatchScriptStep_______________________;
                    }
                    // ReadSingle reads the value as a float from the field's wire data, which for
                    // a float is normally four little-endian bytes (fixed32).
                    var _simulatedDuration_P_start = reader.ReadSingle();
					obj.simulatedDuration = _simulatedDuration_P_start;
					continue;
				case 25:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep________________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep________________________, reader);
                        obj = _fTUEMatchScriptStep________________________;
                    }
                    var _staffCommentOffset_P_start = reader.ReadInt32();
					obj.staffCommentOffset = _staffCommentOffset_P_start;
					continue;
				case 26:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep_________________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                        ProtoReader.NoteObject(_fTUEMatchScriptStep_________________________, reader);
                        obj = _fTUEMatchScriptStep_________________________;
                    }
                    // Same decoding as field 24; field 26 is the highest number this method maps,
                    // and anything above falls through to extension data.
                    var _simulationSpeed_P_start = reader.ReadSingle();
					obj.simulationSpeed = _simulationSpeed_P_start;
					continue;
            }
            // Control reaches here only when the switch matched no case, for example an
            // unrecognized field 27 written by a newer schema. The instance is still needed so the
            // unknown bytes have somewhere to go.
            if (obj == null)
            {
                global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep__________________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
                ProtoReader.NoteObject(_fTUEMatchScriptStep__________________________, reader);
                obj = _fTUEMatchScriptStep__________________________;
            }
            // Copies the unrecognized field's raw bytes into obj's extension data rather than
            // dropping them, so a later Write that appends extension data can emit them again.
            reader.AppendExtensionData(obj);
        }
        // Covers a message with no fields at all: an empty payload yields a fresh default
        // FTUEMatchScriptStep rather than null.
        if (obj == null)
        {
            global::LorriTra.DataModel.FTUEMatchScriptStep _fTUEMatchScriptStep___________________________ = new global::LorriTra.DataModel.FTUEMatchScriptStep();
            ProtoReader.NoteObject(_fTUEMatchScriptStep___________________________, reader);
            obj = _fTUEMatchScriptStep___________________________;
        }
        return obj;
    }
    
	/// <summary>
	/// Encodes a FUOILayout as fields 1 to 9 in ascending order. Fields 1 to 3 and 5 to 7 are
	/// strings, 4 and 9 are booleans and 8 is an int32. A member equal to its default produces no
	/// bytes at all.
	/// </summary>
	private static void Write(global::LorriTra.DataModel.FUOILayout obj, ProtoWriter writer)
    {
        // Only the exact type is accepted, since this method writes only FUOILayout's own members;
        // a derived instance would silently lose its extra state, so it throws instead.
        if (obj.GetType() != typeof(global::LorriTra.DataModel.FUOILayout))
            ProtoSerializer.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.FUOILayout), obj.GetType());
        // Null and empty strings are both skipped, so a reader cannot tell them apart; either way
        // the member keeps whatever value the receiving instance has. A written value goes out as
        // tag 0x0A (field 1, wire type 2), a length varint, then the UTF-8 bytes.
        if (obj.instagramTopLeftPortraitImagePath != null && obj.instagramTopLeftPortraitImagePath != "")
        {
            var _instagramTopLeftPortraitImagePath_P = obj.instagramTopLeftPortraitImagePath;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(_instagramTopLeftPortraitImagePath_P, writer);
        }
        if (obj.instagramTSAccountImagePath != null && obj.instagramTSAccountImagePath != "")
        {
            var _instagramTSAccountImagePath_P_ = obj.instagramTSAccountImagePath;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(_instagramTSAccountImagePath_P_, writer);
        }
        if (obj.instagramVerifiedAccountImagePath != null && obj.instagramVerifiedAccountImagePath != "")
        {
            var _instagramVerifiedAccountImagePath_P_ = obj.instagramVerifiedAccountImagePath;
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(_instagramVerifiedAccountImagePath_P_, writer);
        }
        // False is the default and is omitted; a true value goes out as the bytes 0x20 0x01.
        if (obj.instagramVerifiedAccountImageDisplay)
        {
            var _instagramVerifiedAccountImageDisplay_P = obj.instagramVerifiedAccountImageDisplay;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(_instagramVerifiedAccountImageDisplay_P, writer);
        }
        if (obj.instagramBenefitsImagePath != null && obj.instagramBenefitsImagePath != "")
        {
            var _instagramBenefitsImagePath_P_ = obj.instagramBenefitsImagePath;
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(_instagramBenefitsImagePath_P_, writer);
        }
        if (obj.instagramPackageName != null && obj.instagramPackageName != "")
        {
            var _instagramPackageName_P = obj.instagramPackageName;
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(_instagramPackageName_P, writer);
        }
        if (obj.instagramAccountID != null && obj.instagramAccountID != "")
        {
            var _instagramAccountID_P = obj.instagramAccountID;
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(_instagramAccountID_P, writer);
        }
        // Zero is skipped; 50 would go out as 0x40 0x32, the tag for field 8 with varint wire type
        // followed by the value.
        if (obj.firstFollowHCAmount != 0)
        {
            var _firstFollowHCAmount_P = obj.firstFollowHCAmount;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(_firstFollowHCAmount_P, writer);
        }
        // Written only when true, as 0x48 0x01.
        if (obj.settingsDisplayThePopup)
        {
            var _settingsDisplayThePopup_P = obj.settingsDisplayThePopup;
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(_settingsDisplayThePopup_P, writer);
        }
        // Extension data captured by the matching Read goes last, after the known fields 1 to 9.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the Write above field for field. The string members keep their current value on a
    /// null read, and the boolean and int members are overwritten whenever their field is present.
    /// </summary>
    private static global::LorriTra.DataModel.FUOILayout Read(global::LorriTra.DataModel.FUOILayout obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
			  	case 1:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout, reader);
                        obj = _fUOILayout;
                    }
                    var _instagramTopLeftPortraitImagePath_P_ = reader.ReadString();
                    // The null guard keeps an existing string when the reader yields no value,
                    // matching the other string cases.
                    if (_instagramTopLeftPortraitImagePath_P_ != null)
                        obj.instagramTopLeftPortraitImagePath = _instagramTopLeftPortraitImagePath_P_;
                    continue;
				case 2:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout_ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout_, reader);
                        obj = _fUOILayout_;
                    }
                    var _instagramTSAccountImagePath_P_start = reader.ReadString();
					if (_instagramTSAccountImagePath_P_start != null)
						obj.instagramTSAccountImagePath = _instagramTSAccountImagePath_P_start;
					continue;
				case 3:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout__ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout__, reader);
                        obj = _fUOILayout__;
                    }
                    var _instagramVerifiedAccountImagePath_P_start = reader.ReadString();
					if (_instagramVerifiedAccountImagePath_P_start != null)
						obj.instagramVerifiedAccountImagePath = _instagramVerifiedAccountImagePath_P_start;
					continue;
				case 4:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout___ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout___, reader);
                        obj = _fUOILayout___;
                    }
                    // Field 4 comes in as a varint and is stored as a bool; any non-zero value
                    // counts as true.
                    var _instagramVerifiedAccountImageDisplay_P_start = reader.ReadBoolean();
					obj.instagramVerifiedAccountImageDisplay = _instagramVerifiedAccountImageDisplay_P_start;
					continue;
				case 5:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout____ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout____, reader);
                        obj = _fUOILayout____;
                    }
                    var _instagramBenefitsImagePath_P_start = reader.ReadString();
					if (_instagramBenefitsImagePath_P_start != null)
						obj.instagramBenefitsImagePath = _instagramBenefitsImagePath_P_start;
					continue;
				case 6:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout_____ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout_____, reader);
                        obj = _fUOILayout_____;
                    }
                    var _instagramPackageName_P_start = reader.ReadString();
					if (_instagramPackageName_P_start != null)
						obj.instagramPackageName = _instagramPackageName_P_start;
					continue;
				case 7:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout______ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout______, reader);
                        obj = _fUOILayout______;
                    }
                    var _instagramAccountID_P_start = reader.ReadString();
					if (_instagramAccountID_P_start != null)
						obj.instagramAccountID = _instagramAccountID_P_start;
					continue;
				case 8:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout_______ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout_______, reader);
                        obj = _fUOILayout_______;
                    }
                    // Read back as a plain varint, matching the Variant wire type used when
                    // writing field 8.
                    var _firstFollowHCAmount_P_start = reader.ReadInt32();
					obj.firstFollowHCAmount = _firstFollowHCAmount_P_start;
					continue;
				case 9:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.FUOILayout _fUOILayout________ = new global::LorriTra.DataModel.FUOILayout();
                        ProtoReader.NoteObject(_fUOILayout________, reader);
                        obj = _fUOILayout________;
                    }
                    var _settingsDisplayThePopup_P_start = reader.ReadBoolean();
					obj.settingsDisplayThePopup = _settingsDisplayThePopup_P_start;
					continue;
            }
            // Reached only for field numbers outside 1 to 9; the instance is created first so
            // AppendExtensionData has a target.
            if (obj == null)
            {
                global::LorriTra.DataModel.FUOILayout _fUOILayout_________ = new global::LorriTra.DataModel.FUOILayout();
                ProtoReader.NoteObject(_fUOILayout_________, reader);
                obj = _fUOILayout_________;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty message yields a new default FUOILayout, so callers never get null.
        if (obj == null)
        {
            global::LorriTra.DataModel.FUOILayout _fUOILayout__________ = new global::LorriTra.DataModel.FUOILayout();
            ProtoReader.NoteObject(_fUOILayout__________, reader);
            obj = _fUOILayout__________;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GameLog in field order 1 to 7: the game type, two signed winning indexes, a nested
    /// TeamScores, two repeated int lists and a nested PlayerStatistics, followed by extension
    /// data.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.GameLog obj, ProtoWriter writer)
    {
        // Rejects subclasses for the same reason as the FUOILayout writer: only GameLog's own
        // members would be encoded.
        if (obj.GetType() != typeof(global::LorriTra.DataModel.GameLog))
            ProtoSerializer.ThrowUnexpectedSubtype(typeof(global::LorriTra.DataModel.GameLog), obj.GetType());
        // An enum whose underlying value is 0 is omitted. Any other value is mapped by name to an
        // explicit wire number, not cast, so the wire form does not depend on the enum's declared
        // numbers. For example, TieBreak goes out as 0x08 0x01.
        if (obj.gameType != 0)
        {
            var _gameType = obj.gameType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (_gameType)
            {
                case global::LorriTra.DataModel.GameLog.GameType.Normal:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::LorriTra.DataModel.GameLog.GameType.TieBreak:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    // Any value outside the two named members, such as a cast (GameType)5, throws
                    // here instead of writing an unknown number.
                    ProtoWriter.ThrowEnumException(writer, ((object)_gameType));
                    break;
            }
        }
        // -1 is the default and is skipped. SignedVariant applies zigzag encoding, so small
        // negatives stay short: -2 becomes 3 and is written as 0x10 0x03, and 0 is written as 0x10
        // 0x00.
        if (obj.winningTeamIndex != -1)
        {
            var _winningTeamIndex_P = obj.winningTeamIndex;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(_winningTeamIndex_P, writer);
        }
        // Same sentinel and zigzag handling as the team index, under tag 0x18 for field 3.
        if (obj.winningPlayerIndex != -1)
        {
            var _winningPlayerIndex_P = obj.winningPlayerIndex;
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(_winningPlayerIndex_P, writer);
        }
        // Nested messages are length-delimited. StartSubItem begins the nested block and returns a
        // token, and EndSubItem with that same token fixes the block's length once the TeamScores
        // overload has written its fields. The two calls must stay paired around the inner Write.
        if (obj.teamGameScores != null)
        {
            var _teamGameScores_P = obj.teamGameScores;
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken _ST = ProtoWriter.StartSubItem(_teamGameScores_P, writer);
            Write(_teamGameScores_P, writer);
            ProtoWriter.EndSubItem(_ST, writer);
        }
        // Each element gets its own tag, so the list is not packed; [3, 7] becomes 0x28 0x03 0x28
        // 0x07. An empty list writes nothing, so after a round trip it cannot be told apart from
        // null.
        if (obj.eventIndexes != null)
        {
            var _eventIndexes_P = obj.eventIndexes;
            foreach (var _x in _eventIndexes_P)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(_x, writer);
            }
        }
        // Same unpacked form under field 6, with tag byte 0x30 before each element.
        if(obj.pointEventIndexes != null)
        {
            var _pointEventIndexes_P = obj.pointEventIndexes;
            foreach (var _x in _pointEventIndexes_P)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(_x, writer);
            }
        }
        // PlayerStatistics is framed exactly like teamGameScores, using its own sub-item token so
        // the two blocks' lengths are tracked separately.
        if(obj.playerStatistics != null)
        {
            var _playerStatistics_P = obj.playerStatistics;
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken _ST_ = ProtoWriter.StartSubItem(_playerStatistics_P, writer);
            Write(_playerStatistics_P, writer);
            ProtoWriter.EndSubItem(_ST_, writer);
        }
        // Unknown fields saved by Read are emitted after field 7.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
	/// <summary>
	/// Decodes a GameLog, accepting each repeated int field in both packed and unpacked form.
	/// Nested messages are merged into any instance already held by obj.
	/// </summary>
	private static global::LorriTra.DataModel.GameLog Read(global::LorriTra.DataModel.GameLog obj, ProtoReader reader)
    {
        // Holds the decoded enum between the mapping switch and the assignment; it starts at the
        // type's default value.
        global::LorriTra.DataModel.GameLog.GameType _gameType_P = default(global::LorriTra.DataModel.GameLog.GameType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog, reader);
                        obj = _gameLog;
                    }
                    // The wire number is read as a plain int and mapped by the switch below,
                    // mirroring the explicit 0/1 mapping in Write.
                    var _gameType_P_value = reader.ReadInt32();
                    switch (_gameType_P_value)
                    {
                        case 0: _gameType_P = global::LorriTra.DataModel.GameLog.GameType.Normal; break;
                        case 1: _gameType_P = global::LorriTra.DataModel.GameLog.GameType.TieBreak; break;
                        // Numbers other than 0 and 1 throw, so a GameLog never holds an enum value
                        // the writer could not emit.
                        default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.GameLog.GameType), _gameType_P_value); break;
                    }
                    var _gameType_P_local_start = _gameType_P;
                    obj.gameType = _gameType_P_local_start;
                    continue;
				case 2:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog_ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog_, reader);
                        obj = _gameLog_;
                    }
					// The hint makes the next ReadInt32 undo zigzag encoding. Without it, the
					// stored byte 0x03 would come back as 3 instead of the -2 that was written.
					reader.Hint(WireType.SignedVariant);
                    var _winningTeamIndex_P_start = reader.ReadInt32();
					obj.winningTeamIndex = _winningTeamIndex_P_start;
					continue;
				case 3:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog__ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog__, reader);
                        obj = _gameLog__;
                    }
					// Same zigzag hint as field 2; the writer used SignedVariant for field 3 as
					// well.
					reader.Hint(WireType.SignedVariant);
                    var _winningPlayerIndex_P_start = reader.ReadInt32();
					obj.winningPlayerIndex = _winningPlayerIndex_P_start;
					continue;
				case 4:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog___ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog___, reader);
                        obj = _gameLog___;
                    }
                    // The current nested instance, possibly null, is passed on so the TeamScores
                    // Read can merge new fields into it or create one.
                    var _teamGameScores_P_start = obj.teamGameScores;
                    // StartSubItem reads the length prefix and limits the reader to that block, so
                    // the nested Read's header loop returns 0 at the block's end rather than at
                    // the end of the outer message.
                    SubItemToken _ST_teamGameScores_P_start = ProtoReader.StartSubItem(reader);
                    global::LorriTra.DataModel.TeamScores _teamgamescores_P_NEW = Read(_teamGameScores_P_start, reader);
                    ProtoReader.EndSubItem(_ST_teamGameScores_P_start, reader);
                    // The nested Read always produces an instance, so this guard only keeps the
                    // existing reference if a null ever comes back.
                    if (_teamgamescores_P_NEW != null)
						obj.teamGameScores = _teamgamescores_P_NEW;
					continue;
				case 5:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog____ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog____, reader);
                        obj = _gameLog____;
                    }
                    // Values are added to the list held in this local, which starts as
                    // obj.eventIndexes or a new list when that member is null.
                    List<int> _eventIndexes_L = obj.eventIndexes;
                    if (_eventIndexes_L == null) _eventIndexes_L = new List<int>();
                    // A length-delimited wire type means a packed block; any other wire type means
                    // one element per tag, the form this file's Write produces.
                    if (reader.WireType != WireType.String)
                    {
                        // The field number is captured so TryReadFieldHeader consumes the next tag
                        // only when it repeats field 5. For example, 0x28 0x03 0x28 0x07 adds 3
                        // and 7 in a single pass through this case.
                        var _fieldNum = reader.FieldNumber;
                        do
                        {
                            _eventIndexes_L.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(_fieldNum));
                    }
                    else
                    {
                        // A packed block holds bare varints inside one length prefix: 0x2A 0x02
                        // 0x03 0x07 also yields [3, 7].
                        SubItemToken _Sct = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether another varint remains before the block's
                        // end, so an empty packed block adds nothing.
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            _eventIndexes_L.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(_Sct, reader);
                    }
                    continue;
				case 6:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog_____ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog_____, reader);
                        obj = _gameLog_____;
                    }
                    List<int> _pointEventIndexes_L = obj.pointEventIndexes;
                    if (_pointEventIndexes_L == null) _pointEventIndexes_L = new List<int>();
                    // Same packed-or-unpacked branching as field 5, under field 6 (unpacked tag
                    // 0x30, packed tag 0x32).
                    if (reader.WireType != WireType.String)
                    {
                        var _fieldNum_ = reader.FieldNumber;
                        do
                        {
                            _pointEventIndexes_L.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(_fieldNum_));
                    }
                    else
                    {
                        SubItemToken _Sct_ = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            _pointEventIndexes_L.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(_Sct_, reader);
                    }
                    continue;
				case 7:
					if (obj == null)
                    {
                        global::LorriTra.DataModel.GameLog _gameLog______ = new global::LorriTra.DataModel.GameLog();
                        ProtoReader.NoteObject(_gameLog______, reader);
                        obj = _gameLog______;
                    }
                    // As with teamGameScores, the existing PlayerStatistics is handed to its Read
                    // so the nested fields merge into it.
                    var _playerStatistics_P_start = obj.playerStatistics;
                    SubItemToken _ST_playerStatistics_P_start = ProtoReader.StartSubItem(reader);
                    global::LorriTra.DataModel.PlayerStatistics _playerstatistics_P_NEW = Read(_playerStatistics_P_start, reader);
                    ProtoReader.EndSubItem(_ST_playerStatistics_P_start, reader);
                    if (_playerstatistics_P_NEW != null)
						obj.playerStatistics = _playerstatistics_P_NEW;
					continue;
            }
            // Unmatched field numbers, anything other than 1 to 7, fall through to here and are
            // kept as extension data.
            if (obj == null)
            {
                global::LorriTra.DataModel.GameLog _gameLog_______ = new global::LorriTra.DataModel.GameLog();
                ProtoReader.NoteObject(_gameLog_______, reader);
                obj = _gameLog_______;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty GameLog message still yields an instance rather than null.
        if (obj == null)
        {
            global::LorriTra.DataModel.GameLog _gameLog________ = new global::LorriTra.DataModel.GameLog();
            ProtoReader.NoteObject(_gameLog________, reader);
            obj = _gameLog________;
        }
        return obj;
    }
    /// <summary>
    /// Writes the enum on its own as a field-1 varint header followed by 0 for Normal or 1 for
    /// TieBreak; any other value throws.
    /// </summary>
    private static void Write(global::LorriTra.DataModel.GameLog.GameType obj, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::LorriTra.DataModel.GameLog.GameType.Normal:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::LorriTra.DataModel.GameLog.GameType.TieBreak:
                ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, ((object)obj));
                break;
        }
    }
    /// <summary>
    /// Reads one int32 at the reader's current position and maps 0 to Normal and 1 to TieBreak. The
    /// result depends only on that number and not on the value passed in as obj.
    /// </summary>
    private static global::LorriTra.DataModel.GameLog.GameType Read(global::LorriTra.DataModel.GameLog.GameType obj, ProtoReader reader)
    {
        var _value = reader.ReadInt32();
        switch (_value)
        {
            case 0: return global::LorriTra.DataModel.GameLog.GameType.Normal;
            case 1: return global::LorriTra.DataModel.GameLog.GameType.TieBreak;
            // ThrowEnumException throws for any other number; the return that follows exists only
            // so every code path returns a value.
            default: reader.ThrowEnumException(typeof(global::LorriTra.DataModel.GameLog.GameType), _value); return default(global::LorriTra.DataModel.GameLog.GameType);
        }
    }
}
