/*
 * Lets callers such as animation events start or stop one of a serialized list of particle systems
 * by index.
 */
using UnityEngine;
namespace LorriTra
{
public class ParticleSystemAnimatorAPI : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem[] m_ParticleSystems;

    /// <summary>
    /// Passing true plays the system's child systems too; an index out of range only logs a
    /// warning.
    /// </summary>
    public void PlayParticleSystemWithChildren(int index)
    {
        if (index < 0 || index >= m_ParticleSystems.Length)
        {
            Debug.LogWarning("Invalid index: " + index);
            return;
        }
        m_ParticleSystems[index].Play(true);
    }

    public void StopParticleSystemWithChildren(int index)
    {
        if (index < 0 || index >= m_ParticleSystems.Length)
        {
            Debug.LogWarning("Invalid index: " + index);
            return;
        }
        m_ParticleSystems[index].Stop(true);
    }
}
}
