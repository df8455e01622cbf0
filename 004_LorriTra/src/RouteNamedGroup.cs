/*
 * Pairs a regex named-group name with an event that receives that group's captured text when the
 * group succeeds.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra {

    [Serializable]
    public class RouteNamedGroup
    {
        [Serializable]
        public class StringEvent : UnityEvent<string> { }

        public string namedGroup = string.Empty;
        public StringEvent onTrigger = new StringEvent();
    }
}
