using System;
using System.ComponentModel;
using ProtoBuf;
using UnityEngine;

namespace LorriTra.DataModel
{
    public partial class PlayerProfile
    {
        /// <summary>
        /// Energy, moral, health, rank and score of a profile.
        /// </summary>
        [Serializable]
        [ProtoContract(Name=@"GameplayState")]
        public partial class GameplayState : IExtensible
        {
            /// <summary>
            /// IsRequired = false together with DefaultValue means protobuf-net does not write an
            /// energy of 0. On load the field keeps its initializer of 0, so the initializer and
            /// DefaultValue must stay equal.
            /// </summary>
            [SerializeField]
            private float _energy = default(float);
            /// <summary>
            /// Field numbers are how saved profiles find each member, here and in every member
            /// below. Renumbering or reusing one makes existing data load into the wrong field.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name=@"energy", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(default(float))]
            public float energy
            {
                get { return _energy; }
                set { _energy = value; }
            }

            [SerializeField]
            private float _moral = default(float);
            [ProtoMember(2, IsRequired = false, Name=@"moral", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(default(float))]
            public float moral
            {
                get { return _moral; }
                set { _moral = value; }
            }

            [SerializeField]
            private float _health = default(float);
            [ProtoMember(3, IsRequired = false, Name=@"health", DataFormat = DataFormat.FixedSize)]
            [DefaultValue(default(float))]
            public float health
            {
                get { return _health; }
                set { _health = value; }
            }

            [SerializeField]
            private int _rank = default(int);
            /// <summary>
            /// With TwosComplement, a negative rank or score is written as a ten-byte varint.
            /// Switching to ZigZag would change how values that are already stored decode.
            /// </summary>
            [ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }

            [SerializeField]
            private int _score = default(int);
            [ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }

            [SerializeField]
            private int _unlimitedEnergyMatches = default(int);
            [ProtoMember(6, IsRequired = false, Name=@"unlimitedEnergyMatches", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int unlimitedEnergyMatches
            {
                get { return _unlimitedEnergyMatches; }
                set { _unlimitedEnergyMatches = value; }
            }

            /// <summary>
            /// Null check only, so callers can write if (!gameplayState).
            /// </summary>
            public static implicit operator bool(GameplayState exists)
            {
                // This is a plain reference comparison, because the class defines no == or != of
                // its own.
                return exists != null;
            }

            /// <summary>
            /// This holds fields read from data that this class has no member for, so a load
            /// followed by a save writes them back. It has no SerializeField, so Unity's own
            /// serializer does not keep it.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
