using System;

namespace CronDesigner
{
    /// <summary>
    /// Les options d'une tâche automatique, enregistrées en entier dans crontab.options.
    /// </summary>
    [Flags]
    public enum CronTabOptions
    {
        SendReportIfError = 1,
        DebugMode = 2,
        OnScreenDisplayCurrentConnectedUser = 4,
        OnScreenDisplayOwner = 8,
        OnScreenDisplayAll = 16,
        DeleteIfNoMoreExecute = 32,
        CancelIfInLate = 64
    }
}
