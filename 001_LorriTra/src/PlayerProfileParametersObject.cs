/*
 * Wraps one CSV-imported PlayerProfileParameters record and turns its priceEditName list into the
 * price of a given edit attempt.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PlayerProfileParametersObject : ScriptableObject
    {
        [CSVImporter("PlayerProfileParameters")]
        [SerializeField]
        private PlayerProfileParameters m_Definition = new PlayerProfileParameters();

        public PlayerProfileParameters definition
        {
            get { return m_Definition; }
        }

        /// <summary>
        /// The argument is the attempt index. A negative index gives -1, and past the end the last
        /// price repeats; for example, prices 0, 50, 100 give 100 for index 5.
        /// </summary>
        public int GetPriceForEditTime(int nbTimesTryToBuy)
        {
            if(nbTimesTryToBuy < 0)
            {
                return -1;
            }
            
            if(nbTimesTryToBuy >= definition.priceEditName.Count)
            {
                return definition.priceEditName[definition.priceEditName.Count - 1];
            }
            return definition.priceEditName[nbTimesTryToBuy];
        }
    }
}
