// Stand-in for Unity Standard Assets' UnityStandardAssets.Cameras.AbstractTargetFollower: the base of the camera rigs.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class AbstractTargetFollower : MonoBehaviour
    {
    }
}
