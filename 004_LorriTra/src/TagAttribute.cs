using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Add me to string parameter to display a dropdown of tags instead
    /// </summary>
    public class TagAttribute : PropertyAttribute
    {

        /// <summary>
        /// Marker for a string field; the dropdown comes from its drawer.
        /// </summary>
        public TagAttribute()
        {
        }
    }
}
