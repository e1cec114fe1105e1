using System.Media;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Holds the player of the sound that loops from the start of a recording with audio, so
    /// that Stop can end it.
    /// </summary>
    public static class WaveProcessor
    {
        public static SoundPlayer Player = new SoundPlayer();

        public static void Stop()
        {
            Player.Stop();
        }
    }
}
