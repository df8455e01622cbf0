/*
 * A MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

namespace LorriTra
{
    public class ResolvedTournamentAppFlowView : MonoBehaviour
    {
    }
}
