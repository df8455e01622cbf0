// Stand-in for Fabric SDK's Fabric.Crashlytics.Crashlytics: crash reporting; a forced crash is thrown as an exception.
using System;

namespace Fabric.Crashlytics
{
    public static class Crashlytics
    {
        /// <summary>The test crash: throws, where the SDK would end the app.</summary>
        public static void Crash()
        {
            throw new InvalidOperationException("Crashlytics test crash");
        }
    }
}
