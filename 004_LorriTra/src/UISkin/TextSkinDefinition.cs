/*
 * Text skin that uses its own Text, and optional Outline, as the template. ApplyTo finds the Text
 * on a target object and copies each property whose bit is set in the mask. Nothing happens if the
 * target or the template Text is missing, or if the target has no Text. With the Outline bit set,
 * the target gains or updates an Outline when the template has one, and loses it when the template
 * has none.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UISkin
{
    [RequireComponent(typeof(Text))]
    [Obsolete("Prototype only")]
    public class TextSkinDefinition : GameObjectSkin
    {
        [Flags]
        public enum Properties
        {
            /// <summary>
            /// Each member is a single bit, so masks combine with |. For example, Font | FontSize
            /// is 1 + 4 = 5.
            /// </summary>
            Font = (1 << 0),
            FontStyle = (1 << 1),
            FontSize = (1 << 2),
            LineSpacing = (1 << 3),
            RichText = (1 << 4),
            Alignment = (1 << 5),
            AlignByGeometry = (1 << 6),
            HorizontalOverflow = (1 << 7),
            VerticalOverflow = (1 << 8),
            BestFit = (1 << 9),
            Color = (1 << 10),
            Material = (1 << 11),
            Outline = (1 << 12),
            OutlineColor = (1 << 13),
            OutlineDistance = (1 << 14),
        }

        public override SkinType skinType { get { return SkinType.Text; } }

        private Text m_Text;
        /// <summary>
        /// Caches the Text. The Equals(null) test catches a destroyed component, which is then
        /// fetched again with GetComponent.
        /// </summary>
        private Text text { get { return (m_Text != null && !m_Text.Equals(null)) ? m_Text : m_Text = GetComponent<Text>(); } }
        private Outline m_Outline;
        private Outline outline { get { return (m_Outline != null && !m_Outline.Equals(null)) ? m_Outline : m_Outline = GetComponent<Outline>(); } }

        public override void ApplyTo(GameObject target, Enum properties)
        {
            if (!target || !text)
                return;

            var ppt = (Properties)properties;
            var textTarget = target.GetComponent<Text>();
            if (textTarget)
            {
                ApplyTo(textTarget, ppt);
            }
        }

        private void ApplyTo(Text target, Properties ppt)
        {
            if ((ppt & Properties.Font) != 0)
                target.font = text.font;

            if ((ppt & Properties.FontStyle) != 0)
                target.fontStyle = text.fontStyle;

            if ((ppt & Properties.FontSize) != 0)
                target.fontSize = text.fontSize;

            if ((ppt & Properties.Alignment) != 0)
                target.alignment = text.alignment;

            if ((ppt & Properties.Color) != 0)
                target.color = text.color;

            if ((ppt & Properties.LineSpacing) != 0)
                target.lineSpacing = text.lineSpacing;

            if ((ppt & Properties.Material) != 0)
                target.material = text.material;

            if ((ppt & Properties.BestFit) != 0)
                target.resizeTextForBestFit = text.resizeTextForBestFit;

            if ((ppt & Properties.HorizontalOverflow) != 0)
                target.horizontalOverflow = text.horizontalOverflow;

            if ((ppt & Properties.VerticalOverflow) != 0)
                target.verticalOverflow = text.verticalOverflow;

            // OutlineColor and OutlineDistance only take effect when the Outline bit is also set.
            // For example, a mask of OutlineColor alone (8192) copies nothing to the outline.
            if ((ppt & Properties.Outline) != 0)
            {
                if (outline)
                {
                    var targetOutline = target.GetComponent<Outline>();
                    if (!targetOutline)
                    {
                        // A target without an Outline gets one added, so a later call finds it and
                        // updates it.
                        targetOutline = target.gameObject.AddComponent<Outline>();
                    }

                    if ((ppt & Properties.OutlineColor) != 0)
                        targetOutline.effectColor = outline.effectColor;
                    if ((ppt & Properties.OutlineDistance) != 0)
                        targetOutline.effectDistance = outline.effectDistance;
                }
                else
                {
                    var targetToRemove = target.GetComponent<Outline>();
                    if (targetToRemove)
                    {
                        // DestroyImmediate removes the component at once rather than at the end of
                        // the frame.
                        DestroyImmediate(targetToRemove);
                    }
                }
            }
        }
    }
}
