/*
 * Declares a double-precision point struct and the enumerations for license messages, recording
 * state and text alignment used across the recorder.
 */
using System.Windows.Forms;
using ScreenRecorder4dots.Properties;
using NAudio.Wave;
using System.Security.Cryptography;
using System.Web;

namespace ScreenRecorder4dots
{
    #region CLASSE COORDINATE

    /// <summary>
    /// Its fields are public and settable; assigning the struct copies both coordinates.
    /// </summary>
    public struct FloatPoint
    {
        public double X;
        public double Y;
    }
    #endregion

    #region ENUMERATORI

    public enum DisplayMessageType1
    {
        License_Expired,
        License_N_Days_Remaining
    }

    /// <summary>
    /// Stopped is the default value, since it is declared first and takes 0.
    /// </summary>
    public enum RecordingState
    {
        Stopped,
        Recording,
        RequestedStop,
        Paused
    }

    public enum LineVerticalAlign
    {
        Top,
        Middle,
        Bottom
    }

    public enum CaptionOrizontalAlign
    {
        Left,
        Center,
        Right
    }

    #endregion
}
