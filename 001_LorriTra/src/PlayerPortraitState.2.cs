/*
 * Lists the portrait display modes: record, stats, or neither.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GDK;

namespace LorriTra
{
    public enum PlayerPortraitState
    {
        Record,
        Stats,
        None
    }
}
