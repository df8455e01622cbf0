/*
 * A UI graphic that draws nothing: its mesh is always cleared and material and vertex dirty calls
 * are ignored, so it keeps a rect without visible geometry.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class NonDrawingGraphic : Graphic
    {
        public override void SetMaterialDirty() { return; }
        public override void SetVerticesDirty() { return; }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }
}
