/*
 * A Unity component with empty Start and Update methods; attaching it adds no behavior.
 */
using UnityEngine;

public class NPCTestingToolAppFlow : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
