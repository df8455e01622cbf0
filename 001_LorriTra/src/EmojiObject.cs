/*
 * Looks up an emoji by id in CSV-imported rows and turns that row's four decimal codes into a
 * UTF-8 string.
 */
using System.Text;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class EmojiObject : ScriptableObject
    {
        [CSVImporter("EmojiList")]
        [SerializeField]
        private EmojiDefinition[] m_Definitions = new EmojiDefinition[0];

        public EmojiDefinition[] definitions
        {
            get { return m_Definitions; }
        }

        /// <summary>
        /// Returns the string for the first row whose emojiId matches, or string.Empty when no row
        /// does.
        /// </summary>
        public string GetEmoji(string emojiId)
        {
            string emojiValue = string.Empty;
            for (int i = 0; i < m_Definitions.Length; i++)
            {
                if (m_Definitions[i].emojiId == emojiId)
                {
                    // Each code is cast to a byte, so only its low eight bits are kept.
                    byte[] emojiByteArray = new byte[4];
                    emojiByteArray[0] = (byte)m_Definitions[i].emojiDecimalCode1;
                    emojiByteArray[1] = (byte)m_Definitions[i].emojiDecimalCode2;
                    emojiByteArray[2] = (byte)m_Definitions[i].emojiDecimalCode3;
                    emojiByteArray[3] = (byte)m_Definitions[i].emojiDecimalCode4;

                    //to remove the empty values bytes
                    int index = emojiByteArray.Length - 1;
                    // Scans back from the last byte while bytes are zero, but stops at index 0, so
                    // at least one byte is always decoded. For example, if only the fourth code is
                    // zero, index stops at 2 and the first three bytes are decoded.
                    for (; index > 0; index--)
                        if (emojiByteArray[index] != 0)
                            break;

                    if (index != -1)
                        emojiValue = Encoding.UTF8.GetString(emojiByteArray, 0, index + 1);

                    return emojiValue;
                }
            }
            return emojiValue;
        }
    }
}
