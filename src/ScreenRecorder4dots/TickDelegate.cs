namespace ScreenRecorder4dots
{
    /// <summary>
    /// A call without arguments queued to the UI thread, such as the recording clock update.
    /// </summary>
    public delegate void TickDelegate();
}
