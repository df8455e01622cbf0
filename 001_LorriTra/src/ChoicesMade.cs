/*
 * Holds a set of simulation or season options as public fields with starting values. Log prints
 * all of them in one Unity debug message.
 */
namespace LorriTra {

    using UnityEngine;

    public class ChoicesMade
    {
        public bool UsePlayer = false;
        public bool UseUniqueBonus = false;
        public int SeasonNumber = 1;
        public string Category = string.Empty;
        public string Surface = string.Empty;
        public string Tournament = string.Empty;
        public int CustomRank = 1;
        public bool UseNormalSeed = true;
        public int CustomSeed = 1;
        public bool UseNormalTL = true;
        public float CustomTL = 1.0f;
        public bool UseNPCTags = true;
        public int NumberSimulation = 1;
        public bool UseAutoBalancing = true;

        /// <summary>
        /// Builds one multi-line string, one field per line, so a whole set of choices appears as a
        /// single console entry.
        /// </summary>
        public void Log()
        {
            Debug.Log("Choices : SeasonNumber " + SeasonNumber +
                "\n Surface " + Surface +
                "\n Category " + Category +
                "\n Tournament " + Tournament +
                "\n UsePlayer " + UsePlayer +
                "\n UseUniqueBonus " + UseUniqueBonus +
                "\n UseAutoBalancing " + UseAutoBalancing +
                "\n CustomRank " + CustomRank +
                "\n UseNormalSeed " + UseNormalSeed +
                "\n CustomSeed " + CustomSeed +
                "\n UseNormalTL " + UseNormalTL +
                "\n CustomTL " + CustomTL +
                "\n UseNPCTags " + UseNPCTags +
                "\n NumberSimulation " + NumberSimulation);
        }
    }
}
