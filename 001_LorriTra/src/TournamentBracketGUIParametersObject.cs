/*
 * A ScriptableObject asset that holds bracket GUI parameters imported from CSV and turns a surface
 * id into the color of the player's bracket path. GetPlayerPathColor picks the hex string for the
 * surface and parses its first six characters as red, green and blue pairs.
 */
using System;
using UnityEngine;
namespace LorriTra
{
    public class TournamentBracketGUIParametersObject : ScriptableObject
    {
        [CSVImporter("BracketGUIParameters")]
        [SerializeField]
        DataModel.TournamentBracketGUIParameters m_Definition = new DataModel.TournamentBracketGUIParameters();

        public DataModel.TournamentBracketGUIParameters definitions
        {
            get { return m_Definition; }
        }

        private string GetColorDefinitionByID(string surfaceID)
        {
            // Unknown surface ids fall back to the clay color.
            string personalizedColor = m_Definition.colorPlayerPathClay;
            switch (surfaceID)
            {
                case "id_SURFACE_CLAY":
                    personalizedColor = m_Definition.colorPlayerPathClay;
                    break;
                case "id_SURFACE_HARD":
                    personalizedColor = m_Definition.colorPlayerPathHard;
                    break;
                case "id_SURFACE_INDOOR":
                    personalizedColor = m_Definition.colorPlayerPathIndoor;
                    break;
                case "id_SURFACE_GRASS":
                    personalizedColor = m_Definition.colorPlayerPathGrass;
                    break;
            }
            return personalizedColor;
        }

        public Color GetPlayerPathColor(string surfaceID)
        {
            Color tempColor = Color.white;

            try
            {
                var colorString = GetColorDefinitionByID(surfaceID);

                // from hex to byte
                var r = byte.Parse(colorString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                var g = byte.Parse(colorString.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                var b = byte.Parse(colorString.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

                // For example, "FF8000" gives r 255, g 128, b 0. Alpha is always 255, and any
                // characters after the sixth are ignored.
                tempColor = new Color32(r, g, b, 255);

            }
            catch (Exception e)
            {
                // A null, short or non-hex string throws above; the message is logged and white is
                // returned.
                Debug.LogError(e.Message);
            }

            return tempColor;
        }
    }
}
