using NAudio.CoreAudioApi;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The active render devices (speakers, headphones), in the order NAudio lists them. Without
    /// Windows' audio COM objects this throws, as MMDeviceEnumerator does, and callers find no
    /// device.
    /// </summary>
    public static class NAudioSpeakersEnumerator
    {
        public static MMDeviceCollection EnumNAudioSpeakers
        {
            get
            {
                MMDeviceEnumerator enumerator = new MMDeviceEnumerator();
                return enumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
            }
        }
    }
}
