/*
 * A ScriptableObject describing one sticker: its name, playback rate, repeat count, index,
 * sequence flag and frame textures, with a copy method.
 */
namespace Agens.Stickers
{
    using UnityEngine;
    using System.Collections.Generic;

    public class Sticker : ScriptableObject
    {
        [Tooltip("Name of the sticker")]
        public string Name;
        [Tooltip("Frames per second. Apple recommends 15+ FPS")]
        public int Fps = 15;
        [Tooltip("Number of repetitions (0 being infinite cycles")]
        public int Repetitions = 0;
        public int Index;
        public bool Sequence;
        public List<Texture2D> Frames;

        /// <summary>
        /// Takes every field from the source except Index, which comes from i; Frames is assigned
        /// by reference, so both stickers share one list.
        /// </summary>
        public void CopyFrom(Sticker sticker, int i)
        {
            // Sets the Unity object name as well as Name, so both show the same name.
            this.name = sticker.Name;
            this.Name = sticker.Name;
            this.Fps = sticker.Fps;
            this.Repetitions = sticker.Repetitions;
            this.Index = i;
            this.Sequence = sticker.Sequence;
            this.Frames = sticker.Frames;
        }
    }
}
