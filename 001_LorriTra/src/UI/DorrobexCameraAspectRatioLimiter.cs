using UnityEngine;

namespace LorriTra.UI
{
    /// <summary>
    /// Adds letterbox bars based on the ratio specified in the
    /// Game's constants
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class DorrobexCameraAspectRatioLimiter : MonoBehaviour
    {
        void OnEnable()
        {
            UpdateCameraRect();
        }

        /// <summary>
        /// Updates the camera's rect (the clipping area), based on the ratio being used thru
        /// the game. Anything out of the rect area is letterboxed
        /// </summary>
        private void UpdateCameraRect()
        {
            var camera = GetComponent<Camera>();

            // A ratio of zero leaves the camera rect unchanged.
            if (camera != null && DorrobexConstants.GetRatioToUse() != 0)
            {
                // The ratio is split evenly between top and bottom; for 0.2 the view starts at 0.1
                // and is 0.8 tall, leaving 10% bars.
                camera.rect = new Rect(0f, DorrobexConstants.GetRatioToUse() / 2, 1f, 1f - DorrobexConstants.GetRatioToUse());
            }
        }
    }
}
