/*
 * Marks a field as holding a skin id of a given SkinType, keeping that type in a readonly field
 * set by the constructor.
 */
using System;
using UnityEngine;

namespace LorriTra.UISkin
{
    /// <summary>
    /// Prototype only
    /// </summary>
    [Obsolete("Prototype only")]
    public class SkinIdAttribute : PropertyAttribute
    {
        public readonly SkinType skinType;

        public SkinIdAttribute(SkinType skinType)
        {
            this.skinType = skinType;
        }
    }
}
