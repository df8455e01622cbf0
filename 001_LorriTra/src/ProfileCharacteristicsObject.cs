/*
 * Draws an NPC's backhand style and main hand from two fixed two-entry tables whose probabilities
 * come from the CSV-imported definition. Both tables are built together on the first draw and kept
 * for the life of the asset, so later changes to the definition's probabilities do not reach
 * tables already built. Each draw passes the two weights to Tennis.Helpers.RandomIn and uses the
 * returned index to read back the style stored at that slot.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {

    public class ProfileCharacteristicsObject : ScriptableObject {

        /// <summary>
        /// Pairs a backhand style with its weight, so the index chosen from the weights maps
        /// straight back to the style.
        /// </summary>
        private class ProfileBackHandStyle {
            public PlayerProfile.PersonalInformation.BackHand backHandStyle;
            public float weight;

            public ProfileBackHandStyle(PlayerProfile.PersonalInformation.BackHand _backHandStyle, float _weight) {
                weight = _weight;
                backHandStyle = _backHandStyle;
            }
        }
        ProfileBackHandStyle[] m_BackHandWeights;

        private class ProfileMainHandStyle {
            public PlayerProfile.PersonalInformation.MainHand mainHandStyle;
            public float weight;

            public ProfileMainHandStyle(PlayerProfile.PersonalInformation.MainHand _mainHandStyle, float _weight) {
                weight = _weight;
                mainHandStyle = _mainHandStyle;
            }
        }
        ProfileMainHandStyle[] m_MainHandWeights;

        [SerializeField, CSVImporter("NPC.profileCharacteristics")]
        private ProfileCharacteristics m_Definition = new ProfileCharacteristics();

        public ProfileCharacteristics definition { get { return m_Definition; } }

        /// <summary>
        /// Slot order matters: index 0 holds one-handed or left-handed and index 1 two-handed or
        /// right-handed, matching the order in which the getters pass the weights to RandomIn.
        /// </summary>
        private void InitArray() {
            // Each backhand style takes its own probability.
            m_BackHandWeights = new ProfileBackHandStyle[2];
            m_BackHandWeights[0] = new ProfileBackHandStyle(PlayerProfile.PersonalInformation.BackHand.OneHanded, m_Definition.oneHandedBackhandProbability);
            m_BackHandWeights[1] = new ProfileBackHandStyle(PlayerProfile.PersonalInformation.BackHand.TwoHanded, m_Definition.twoHandedBackhandProbability);

            m_MainHandWeights = new ProfileMainHandStyle[2];
            m_MainHandWeights[0] = new ProfileMainHandStyle(PlayerProfile.PersonalInformation.MainHand.LeftHanded, m_Definition.leftHandedProbability);
            m_MainHandWeights[1] = new ProfileMainHandStyle(PlayerProfile.PersonalInformation.MainHand.RightHanded, m_Definition.rightHandedProbability);
        }

        public PlayerProfile.PersonalInformation.BackHand GetRandomBackhand() {
            if (m_BackHandWeights == null) InitArray();
            int _selectedWeight = Tennis.Helpers.RandomIn(
                m_BackHandWeights[0].weight,
                m_BackHandWeights[1].weight);
           PlayerProfile.PersonalInformation.BackHand _result = m_BackHandWeights[_selectedWeight].backHandStyle;

            return _result;
        }

        public PlayerProfile.PersonalInformation.MainHand GetRandomMainhand() {
            // Either getter rebuilds both tables when its own table is missing.
            if (m_MainHandWeights == null) InitArray();
            int _selectedWeight = Tennis.Helpers.RandomIn(
                m_MainHandWeights[0].weight,
                m_MainHandWeights[1].weight);
            PlayerProfile.PersonalInformation.MainHand _result = m_MainHandWeights[_selectedWeight].mainHandStyle;

            return _result;
        }

    }
}
