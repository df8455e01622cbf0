/*
 * Holds one daily rewards entry for protobuf-net and Unity serialization: an id, a rank, two int
 * lists named SC and HC, and four string lists of audio ids. The class only stores values and does
 * not check that the lists have matching lengths. It also does not tie a position in one list to
 * the same position in another. Unknown wire fields are kept in the extension object for round
 * trips.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

namespace LorriTra.DataModel
{
    [global::System.Serializable, ProtoContract(Name = @"DailyRewards")]
    public class DailyRewards : global::ProtoBuf.IExtensible
    {
        public static implicit operator bool(DailyRewards exists) { return exists != null; }
        
        private global::ProtoBuf.IExtension extensionObject;
        
        [UnityEngine.SerializeField]
        private string _dailyRewardsId = "";
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"dailyRewardsId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string dailyRewardsId
        {
            get { return _dailyRewardsId; }
            set { _dailyRewardsId = value; }
        }
        [UnityEngine.SerializeField]
        private int _dailyRewardsRank = 0;
        /// <summary>
        /// Defaults to 0, which is not written; any int is accepted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dailyRewardsRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dailyRewardsRank
        {
            get { return _dailyRewardsRank; }
            set { _dailyRewardsRank = value; }
        }
        
        [UnityEngine.SerializeField]
        private List<int> _dailyRewardsSC = new List<int>();
        /// <summary>
        /// The int lists are written unpacked as one varint per element, tag 3 here and tag 4 for
        /// dailyRewardsHC. Order is kept, so index n in the stored list is still index n after
        /// reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"dailyRewardsSC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> dailyRewardsSC { get { return _dailyRewardsSC; } set { _dailyRewardsSC = value; } }
        
        [UnityEngine.SerializeField]
        private List<int> _dailyRewardsHC = new List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"dailyRewardsHC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> dailyRewardsHC { get { return _dailyRewardsHC; } set { _dailyRewardsHC = value; } }
        
        [UnityEngine.SerializeField]
        private List<string> _audioIDAppears = new List<string>();
        /// <summary>
        /// The four audio lists use tags 5 to 8. Each can be replaced through its setter or filled
        /// in place, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"audioIDAppears", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> audioIDAppears { get { return _audioIDAppears; } set { _audioIDAppears = value; } }
        
        [UnityEngine.SerializeField]
        private List<string> _audioIDInPosition = new List<string>();
        [global::ProtoBuf.ProtoMember(6, Name = @"audioIDInPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> audioIDInPosition { get { return _audioIDInPosition; } set { _audioIDInPosition = value; } }
        
        [UnityEngine.SerializeField]
        private List<string> _audioIDNextAppears = new List<string>();
        [global::ProtoBuf.ProtoMember(7, Name = @"audioIDNextAppears", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> audioIDNextAppears { get { return _audioIDNextAppears; } set { _audioIDNextAppears = value; } }
        
        [UnityEngine.SerializeField]
        private List<string> _audioIDNextInPosition = new List<string>();
        [global::ProtoBuf.ProtoMember(8, Name = @"audioIDNextInPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> audioIDNextInPosition { get { return _audioIDNextInPosition; } set { _audioIDNextInPosition = value; } }

        /// <summary>
        /// Explicit IExtensible member; extensionObject stays null until protobuf-net asks for it
        /// with createIfMissing set.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
