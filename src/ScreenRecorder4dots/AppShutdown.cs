using System;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    public static class AppShutdown
    {
        /// <summary>
        /// Runs the licence check and ends the program when it fails.
        /// </summary>
        public static void CheckRegistration()
        {
            try
            {
                LicenseValidator.CheckLicense();
            }
            catch
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Stops what the record form started: the mouse hook and the audio capture. Each step
        /// ignores its errors.
        /// </summary>
        public static void Cleanup()
        {
            try
            {
                InterceptMouse.UnHookAll();
            }
            catch
            {
            }
            try
            {
                if (frmRecord.Instance != null && frmRecord.Instance.MicrophoneHelper != null)
                    frmRecord.Instance.MicrophoneHelper.StopRecording();
            }
            catch
            {
            }
            try
            {
                WaveProcessor.Stop();
            }
            catch
            {
            }
        }
    }
}
