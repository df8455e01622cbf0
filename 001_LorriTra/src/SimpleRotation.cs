/*
 * Spins the attached object every frame about a configurable axis, turning m_Velocity degrees per
 * second in self or world space.
 */
using UnityEngine;

namespace LorriTra
{
    public class SimpleRotation : MonoBehaviour
    {
        private Transform m_Transform;
        [SerializeField, Tooltip("Degree")]
        private float m_Velocity = 1f;
        [SerializeField]
        private Vector3 m_Axis = Vector3.forward;
        [SerializeField]
        private Space m_Space = Space.Self;

        private void Awake()
        {
            m_Transform = transform;
        }

        private void Update()
        {
            // Scaling by Time.deltaTime keeps the speed frame-rate independent: at 1 degree per
            // second and 60 fps, each frame turns about 0.0167 degrees.
            m_Transform.Rotate(m_Axis, m_Velocity * Time.deltaTime, m_Space);
        }
    }
}
