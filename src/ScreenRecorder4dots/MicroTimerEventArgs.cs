using System;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The arguments of a fine-grained timer tick; the capture handler reads none of them.
    /// </summary>
    public class MicroTimerEventArgs : EventArgs
    {
    }
}
