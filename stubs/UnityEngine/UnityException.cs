// Stand-in for the Unity engine's UnityEngine.UnityException: an error raised by the engine.
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
