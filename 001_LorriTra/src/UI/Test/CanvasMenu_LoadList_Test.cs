/*
 * Builds a scene name from three dropdown choices and loads that scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace LorriTra.UI.Test
{
    using Tennis;

    public class CanvasMenu_LoadList_Test : MonoBehaviour
    {
        [SerializeField]
        UnityEngine.UI.Dropdown m_Scroll;
        [SerializeField]
        UnityEngine.UI.Dropdown m_Ordering;
        [SerializeField]
        UnityEngine.UI.Dropdown m_Insert;

        [SerializeField]
        string[] m_ScrollValues = new string[0];
        [SerializeField]
        string[] m_OrderingValues = new string[0];
        [SerializeField]
        string[] m_InsertValues = new string[0];
        
        public void LoadScene()
        {
            // Each dropdown's value indexes its own string array, so every option needs an entry.
            // The order is scroll, insert, ordering: choices X, Y, Z give "UIList_X_Y_Z_Test".
            string sceneName = string.Format("UIList_{0}_{1}_{2}_Test",
                m_ScrollValues[m_Scroll.value],
                m_InsertValues[m_Insert.value],
                m_OrderingValues[m_Ordering.value]);

            SceneManager.LoadScene(sceneName);
        }
    }
}
