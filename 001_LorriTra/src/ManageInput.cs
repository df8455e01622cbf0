/*
 * Copies the inspector multitouch flag into Unity's global Input setting on Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

public class ManageInput : MonoBehaviour
{
    [SerializeField]
    bool multitouchEnabled;

    void Awake()
    {
        Input.multiTouchEnabled = multitouchEnabled;
    }
}
