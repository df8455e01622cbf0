/*
 * Draws each contact normal and logs the other body's position on every collision contact.
 */
using UnityEngine;

public class DebugBalls : MonoBehaviour {
    void OnCollisionEnter(Collision collision)
    {
        foreach (var contact in collision.contacts)
        {
            Debug.DrawRay(contact.point, contact.normal, Color.white);
            Debug.Log("enter : " + collision.transform.position);
        }
    }
}
