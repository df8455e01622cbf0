/*
 * Empty MonoBehaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class NotificationTopBannerController : MonoBehaviour
{
    public NotificationTopBannerController()
    {

    }

    void Start()
    {

    }

    void Update()
    {

    }
}
