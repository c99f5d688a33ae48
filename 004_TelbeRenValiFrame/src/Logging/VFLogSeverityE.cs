namespace TelbeRen.ValiFrame.Logging
{
    /// <summary>
    /// Higher is more severe; only warnings and criticals rank above Info.
    /// </summary>
    public enum VFLogSeverityE
    {
        Tracing,
        Internal,
        DebugInfo,
        DebugProgress,
        DebugWarning,
        Progress,
        Info,
        Warning,
        Critical
    }
}
