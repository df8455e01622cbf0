using UnityEngine;

namespace LorriTra {
    /// <summary>
    /// Defines base stats for the NPC.
    /// </summary>
    [CreateAssetMenu (fileName="NPCConfigurationObject", menuName="Dorrobex/NPC Configuration Object", order=10000)]
    public class NPCConfigurationObject : ScriptableObject {
        // NPC retirement ages
        [SerializeField]
        public RetirementAgeObject retirementAgeObject;
        // NPC potentials ranks
        [SerializeField]
        public RankingPotentialsNPCObject rankingPotentialsNPCObject;
        // ProfileCountryObject is dedicated with countries infos
        [SerializeField]
        public ProfileCountriesObject profileCountryObject;

        /// <summary>
        /// Ethnic group weights are kept per country, so a group can only be drawn once the country
        /// code is known.
        /// </summary>
        [SerializeField]
        public ProfileEthnicGroupsPerCountryObject profileEthnicGroupsPerCountryObject;

        // ProfileNameObject is dedicated with names info
        [SerializeField]
        public ProfileNamesObject profileNameObject;

        /// <summary>
        /// The height table is drawn first; the weight table is then looked up with that height, so
        /// the order of these two matters.
        /// </summary>
        [SerializeField]
        public ProfileHeightObject profileHeightObject;

        [SerializeField]
        public ProfileWeightObject profileWeightObject;

        [SerializeField]
        public ProfileCharacteristicsObject profileCharacteristicsObject;

    }
}
