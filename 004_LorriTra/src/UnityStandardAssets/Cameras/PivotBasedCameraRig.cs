using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class PivotBasedCameraRig : AbstractTargetFollower
    {
        // This script is designed to be placed on the root object of a camera rig,
        // comprising 3 gameobjects, each parented to the next:

        // 	Camera Rig
        // 		Pivot
        // 			Camera

        protected Transform m_Cam; // the transform of the camera
        protected Transform m_Pivot; // the point at which the camera pivots around
        protected Vector3 m_LastTargetPosition;

        /// <summary>
        /// Virtual so derived rigs can extend it; they should call base.Awake() so m_Cam and
        /// m_Pivot get set.
        /// </summary>
        protected virtual void Awake()
        {
            m_Cam = GetComponentInChildren<Camera>().transform;
            // The pivot is the camera's parent, so the hierarchy above is required. Without a
            // Camera child this throws.
            m_Pivot = m_Cam.parent;
        }
    }
}
