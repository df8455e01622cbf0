using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The surface picked for a test match; empty until one is picked.
    /// </summary>
    public class SurfaceChose : MonoBehaviour
    {
        public string m_Surface = string.Empty;
    }
}
