/*
 * Describes one level of a mental skill: its ids, skill type, level, cooldown, trigger
 * probability, the skill value required, and two lists of StateImpact entries that change states
 * for the player and for the opponent. protobuf-net and Unity serialize the scalar fields
 * directly. The two private CSV methods fill the impact lists from text: each parsed pair becomes
 * either a numeric level change or a cancel marker. The nested StateImpact class is the element
 * type of both lists.
 */
using ProtoBuf;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LorriTra.DataModel
{
    [Serializable]
    [ProtoContract(Name = @"MatchMentalSkillLevel")]
    public class MatchMentalSkillLevel : IExtensible
    {
        public static implicit operator bool(MatchMentalSkillLevel exists)
        {
            return exists != null;
        }

        private IExtension extensionObject;

        /// <summary>
        /// The string fields default to "", and protobuf-net does not write a value equal to that
        /// default.
        /// </summary>
        [SerializeField]
        private string _mentalSkillLevelId = "";
        [ProtoMember(1, IsRequired = false, Name = @"mentalSkillLevelId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string mentalSkillLevelId
        {
            get { return _mentalSkillLevelId; }
            set { _mentalSkillLevelId = value; }
        }

        /// <summary>
        /// Serve is both the initializer and the DefaultValue, so a Serve skill type is never
        /// written and an absent field reads back as Serve.
        /// </summary>
        [SerializeField]
        private SkillType _skillType = SkillType.Serve;
        [ProtoMember(2, IsRequired = false, Name = @"skillType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SkillType.Serve)]
        public SkillType skillType
        {
            get { return _skillType; }
            set { _skillType = value; }
        }

        [SerializeField]
        private string _iconId = "";
        [ProtoMember(3, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        /// <summary>
        /// level, cooldown and requiredSkillValue use ZigZag encoding, which keeps small negative
        /// values short, unlike the TwosComplement counters elsewhere in the model.
        /// </summary>
        [SerializeField]
        private int _level = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        [SerializeField]
        private int _cooldown = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"cooldown", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int cooldown
        {
            get { return _cooldown; }
            set { _cooldown = value; }
        }

        /// <summary>
        /// Nothing here bounds the probability, so values are stored exactly as set.
        /// </summary>
        [SerializeField]
        private float _probability = default(float);
        [ProtoMember(6, IsRequired = false, Name = @"probability", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float probability
        {
            get { return _probability; }
            set { _probability = value; }
        }

        /// <summary>
        /// These getter-only lists are appended to by the CSV methods and filled in place by
        /// protobuf-net.
        /// </summary>
        [SerializeField]
        private List<StateImpact> _playerStateImpacts = new List<StateImpact>();
        [ProtoMember(7, Name = @"playerStateImpacts", DataFormat = DataFormat.Default)]
        public List<StateImpact> playerStateImpacts
        {
            get { return _playerStateImpacts; }
        }

        [SerializeField]
        private List<StateImpact> _opponentStateImpacts = new List<StateImpact>();
        [ProtoMember(8, Name = @"opponentStateImpacts", DataFormat = DataFormat.Default)]
        public List<StateImpact> opponentStateImpacts
        {
            get { return _opponentStateImpacts; }
        }

        [SerializeField]
        private int _requiredSkillValue = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"requiredSkillValue", DataFormat = DataFormat.ZigZag)]
        [DefaultValue(default(int))]
        public int requiredSkillValue
        {
            get { return _requiredSkillValue; }
            set { _requiredSkillValue = value; }
        }

        [SerializeField]
        private string _titleId = "";
        [ProtoMember(10, IsRequired = false, Name = @"titleId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string titleId
        {
            get { return _titleId; }
            set { _titleId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Passes the text to Helpers.ParseJoinHeader with the '|' and ',' separators and receives
        /// (stateId, levelDelta) string pairs. The list is not cleared first, so a second call
        /// appends duplicate impacts.
        /// </summary>
        private void PlayerStateImpactCSVDeserialize(string value)
        {
            Helpers.ParseJoinHeader<string,string>((value), (stateId, levelDelta) =>
            {
                var valueToAdd = 0;
                // The marker "X" yields cancelImpact true with levelDelta 0. Any other text goes
                // through int.Parse, which throws on non-numeric or empty text. For example,
                // ("s","X") gives cancel with delta 0, and ("s","-2") gives delta -2 with no
                // cancel.
                var cancelImpact = levelDelta == "X";

                if (levelDelta != "X")
                {
                    valueToAdd = int.Parse(levelDelta);
                }

                playerStateImpacts.Add(new StateImpact()
                {
                    levelDelta = valueToAdd,
                    stateId = stateId,
                    cancelImpact = cancelImpact
                });
            },'|', ',');
        }

        /// <summary>
        /// Identical to PlayerStateImpactCSVDeserialize except that it fills opponentStateImpacts;
        /// a change to one parsing rule belongs in both.
        /// </summary>
        private void OpponentStateImpactCSVDeserialize(string value)
        {
            Helpers.ParseJoinHeader<string,string>((value), (stateId, levelDelta) =>
            {
                var valueToAdd = 0;
                var cancelImpact = levelDelta == "X";

                if (levelDelta != "X")
                {
                    valueToAdd = int.Parse(levelDelta);
                }

                opponentStateImpacts.Add(new StateImpact()
                {
                    levelDelta = valueToAdd,
                    stateId = stateId,
                    cancelImpact = cancelImpact
                });
            },'|', ',');
        }
        /// <summary>
        /// One change to a named state. When cancelImpact is true, the CSV path leaves levelDelta
        /// at 0, so readers should test the cancel flag before applying the delta.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = @"StateImpact")]
        public class StateImpact : IExtensible
        {
            public static implicit operator bool(StateImpact exists)
            {
                return exists != null;
            }

            private IExtension extensionObject;

            [SerializeField]
            private string _stateId = "";
            [ProtoMember(1, IsRequired = false, Name = @"stateId", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string stateId
            {
                get { return _stateId; }
                set { _stateId = value; }
            }

            [SerializeField]
            private int _levelDelta = default(int);
            /// <summary>
            /// Deltas can be negative, as in "-2" from CSV text, and ZigZag keeps such values to
            /// one byte.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"levelDelta", DataFormat = DataFormat.ZigZag)]
            [DefaultValue(default(int))]
            public int levelDelta
            {
                get { return _levelDelta; }
                set { _levelDelta = value; }
            }

            [SerializeField]
            private bool _cancelImpact = false;
            [ProtoMember(3, IsRequired = false, Name = @"cancelImpact", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool cancelImpact
            {
                get { return _cancelImpact; }
                set { _cancelImpact = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
