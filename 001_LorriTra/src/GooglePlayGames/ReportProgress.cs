/*
 * Callback type that takes an id, a double progress value and an Action<bool> to receive the
 * result.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(
        string id,
        double progress,
        Action<bool> callback);
}
