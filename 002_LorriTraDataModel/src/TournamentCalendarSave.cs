/*
 * Holds one saved tournament calendar entry: a season and week number, a definition id, a group
 * id, and two lists of child records carried as repeated protobuf fields 4 and 5. protobuf-net and
 * Unity both go through the same private fields, so a value set through a property is what either
 * serializer stores. The list properties have no setter. Callers and the deserializer fill the
 * lists created at construction rather than replacing them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace LorriTra.DataModel
{
    [ProtoBuf.ProtoContract(Name = @"TournamentCalendarSave")]
    [System.Serializable]
    public class TournamentCalendarSave : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unknown tags read from a stream are kept here so they survive re-serialization; null
        /// until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// seasonNumber and weekNumber start at 0, matching DefaultValue, so 0 is never written and
        /// an absent field reads back as 0. As TwosComplement varints, 12 takes one byte, while -1
        /// takes ten.
        /// </summary>
        [UnityEngine.SerializeField]
        private int _seasonNumber = default(int);
        [UnityEngine.SerializeField]
        private int _weekNumber = default(int);
        [UnityEngine.SerializeField]
        private string _tournamentDefinitionId = "";
        [UnityEngine.SerializeField]
        private List<TournamentMatchCalendarSave> _playerTournamentMatchs = new List<TournamentMatchCalendarSave>();
        [UnityEngine.SerializeField]
        private List<GroupPlayerResult> _playerGroupResult = new List<GroupPlayerResult>();
        [UnityEngine.SerializeField]
        private string _playerGroupId = "";

        public TournamentCalendarSave()
        {
        }

        /// <summary>
        /// True for any non-null instance, even with empty lists and ids.
        /// </summary>
        public static implicit operator bool(TournamentCalendarSave exists)
        {
            return exists != null;
        }

        [ProtoMember(1, IsRequired = false, Name = @"seasonNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int seasonNumber
        {
            get { return _seasonNumber; }
            set { _seasonNumber = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"weekNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int weekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"tournamentDefinitionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string tournamentDefinitionId
        {
            get { return _tournamentDefinitionId; }
            set { _tournamentDefinitionId = value; }
        }

        /// <summary>
        /// An empty list writes nothing, and each element is written as its own length-delimited
        /// entry under tag 4.
        /// </summary>
        [ProtoMember(4, Name = @"playerTournamentMatchs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TournamentMatchCalendarSave> playerTournamentMatchs
        {
            get { return _playerTournamentMatchs; }
        }

        [ProtoMember(5, Name = @"playerGroupResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GroupPlayerResult> playerGroupResult
        {
            get { return _playerGroupResult; }
        }

        /// <summary>
        /// Tag 6 follows the list tags although this field is declared beside the other scalars;
        /// protobuf-net matches fields by number, not by declaration order.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"playerGroupId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string playerGroupId
        {
            get { return _playerGroupId; }
            set { _playerGroupId = value; }
        }

        /// <summary>
        /// Returns the stored extension, creating it only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
