/*
 * Feeds test rows into a UIListBase one at a time with a delay between rows. Each row is either
 * appended at the end or inserted at the front, and the list scrolls to it right away. Once all
 * rows are in, it can teleport and then scroll to chosen indexes. Generate, from the context menu,
 * replaces the rows with names and descriptions formatted from their index.
 */
using UnityEngine;
using System.Collections;

namespace LorriTra.UI
{
    public class ListData_Test : MonoBehaviour
    {
        [System.Serializable]
        public struct TestData
        {
            public string name;
            public float preferredHeight;
            public float preferredWidth;
            public string description;
            public Sprite sprite;
        }

        [SerializeField]
        UIListBase m_List;
        [SerializeField]
        float m_DelayBetweenInsert = 0.2f;
        [SerializeField]
        bool m_Append = true;
        [SerializeField]
        int m_TeleportToOnComplete = -1;
        [SerializeField]
        float m_TeleportAnchor = 0.5f;
        [SerializeField]
        int m_ScrollToOnComplete = -1;
        [SerializeField]
        float m_ScrollToAnchor = 0.5f;
        [SerializeField]
        int m_GenerateCount = 10;
        [SerializeField]
        string m_NameFormat = "Test {0}";
        [SerializeField]
        string m_DescriptionFormat = "test{0}";

        [SerializeField]
        TestData[] m_TestData = new TestData[] { };

        [ContextMenu("Generate")]
        void Generate()
        {
            // A negative count keeps the existing rows; zero leaves an empty array.
            if (m_GenerateCount < 0)
                return;

            m_TestData = new TestData[m_GenerateCount];

            for( int i = 0; i < m_TestData.Length; ++i)
            {
                // Only name and description are set, so sizes stay 0 and sprite stays null; with
                // the default formats index 3 gives "Test 3" and "test3".
                m_TestData[i] = new TestData()
                {
                    name = string.Format(m_NameFormat, i),
                    description = string.Format(m_DescriptionFormat, i)
                };
            }
        }

        /// <summary>
        /// Returning IEnumerator makes Unity run Start as a coroutine, which allows the waits
        /// between inserts.
        /// </summary>
        IEnumerator Start()
        {
            for( int i = 0; i < m_TestData.Length; i++ )
            {
                if( m_Append )
                {
                    m_List.TryInsertAt(m_List.dataCount, m_TestData[i]);
                    // After an append, dataCount - 1 is the new row's index, and it is scrolled to
                    // with anchor 0.
                    m_List.ScrollTo( m_List.dataCount - 1, 0.0f );
                }
                else
                {
                    m_List.TryInsertAt(0, m_TestData[i]);
                    m_List.ScrollTo( 0, 0.0f );
                }

                yield return new WaitForSeconds(m_DelayBetweenInsert);
            }

            // The default of -1 turns each step off. When both are set, the teleport runs first
            // and the scroll follows.
            if( m_TeleportToOnComplete >= 0 )
            {
                m_List.TeleportTo( m_TeleportToOnComplete, m_TeleportAnchor );
            }

            if( m_ScrollToOnComplete >= 0 )
            {
                m_List.ScrollTo( m_ScrollToOnComplete, m_ScrollToAnchor );
            }
        }
    }
}
