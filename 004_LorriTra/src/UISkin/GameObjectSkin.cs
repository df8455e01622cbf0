/*
 * Base for skins that report their SkinType and copy the properties selected in an enum mask onto
 * a target object.
 */
using System;
using UnityEngine;

namespace LorriTra.UISkin
{
    /// <summary>
    /// Prototype only
    /// </summary>
    [Obsolete("Prototype only")]
    public abstract class GameObjectSkin : MonoBehaviour
    {
        public abstract SkinType skinType { get; }

        public abstract void ApplyTo(GameObject target, Enum properties);

    }
}
