/*
 * A ScriptableObject asset that holds the training class definitions imported from the
 * trainingClass CSV and exposes them through definitions.
 */
using UnityEngine;

namespace LorriTra._Trainings
{
    public class TrainingClassObject : ScriptableObject
    {
        [CSVImporter("trainingClass")]
        [SerializeField]
        DataModel.TrainingClass[] m_Definitions = new DataModel.TrainingClass[0];

        public DataModel.TrainingClass[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
