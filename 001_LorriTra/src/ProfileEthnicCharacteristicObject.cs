/*
 * Builds the list of portrait part ids for an NPC face. Only the skin id depends on the ethnic
 * group passed in; every other part, from nose to tennis cap, is a fixed id, so two calls with the
 * same group give equal lists and nothing is drawn at random. A fresh list is returned on each
 * call, so a caller may change it without affecting later results.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra {

    public class ProfileEthnicCharacteristicObject : ScriptableObject {

        [SerializeField, CSVImporter("NPC.ethnicCharacteristics")]
        private ProfileEthnicCharacteristic[] m_Definitions = new ProfileEthnicCharacteristic[0];

        public ProfileEthnicCharacteristic[] definitions { get { return m_Definitions; } }

        public List<PlayerBodyPart> GetRandomBodyParts(int ethnicGroup) {
            // The group number is appended as text, so group 3 gives "ID_PLAYER_SKIN_3"; no check
            // is made that such a skin id exists.
            string _skin = "ID_PLAYER_SKIN_" + ethnicGroup;
            // Skin comes first, then the face parts and the jersey, then the accessories; callers
            // receive the parts in this order.
            return new List<PlayerBodyPart>() {
                new PlayerBodyPart() { playerPortraitId = _skin } // SKIN

                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_NOSE_2_SHAPE_3" } // NOSE
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_MOUTH_2_SHAPE_1" } // MOUTH
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_EYES_3_SHAPE_5" } // EYES
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_HAIR_BACK_5_SHAPE_4" } // HAIR BACK
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_HAIR_FRONT_5_SHAPE_4" } // HAIR FRONT
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_FACIAL_HAIR_5_SHAPE_1" } // FACIAL HAIR
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_EYEBROWS_4_SHAPE_4" } // EYEBROWS
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_MORPHOLOGY_2_SHAPE_2" } // MORPHOLOGY
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_EARS_2_SHAPE_2" } // EARS
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_JAW_2_SHAPE_2" } // JAW
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_JERSEY_3_SHAPE_1" } // JERSEY

                // ACCESSORIES,
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_HEADBAND_2_SHAPE_0" } // HEADBAND
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_SUNGLASSES_3_SHAPE_0" } // SUNGLASSES
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_NECKLACE_0" } // NECKLACE
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_FACIAL_TATOO_0" } // FACIAL TATOO
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_NECK_TATOO_0" } // NECK TATOO
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_EARRINGS_0" } // EARRINGS
                ,new PlayerBodyPart() { playerPortraitId="ID_PLAYER_TENNISCAP_1" } // TENNISCAP
            };
        }
    }
}
