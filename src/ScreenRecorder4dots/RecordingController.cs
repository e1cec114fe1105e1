using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Writes the editor's recording (the frames of the slider lists, the recorded audio and the
    /// click-sound track) into a video file with ffmpeg.
    /// </summary>
    public static class RecordingController
    {
        /// <summary>
        /// Set by the last BuildVideoFile when the frames' width is odd, which the encoder cannot
        /// take; nothing is written then.
        /// </summary>
        public static bool WidthError = false;

        /// <summary>
        /// Set by the frame fix after Stop when there was no frame to fix.
        /// </summary>
        public static bool FixingAborted = false;

        /// <summary>
        /// Frame i is shown from its time in SliderScreenshotTime (ms) until the next frame's time,
        /// the first from the start of the recording and the last for one frame time (timFix).
        /// The output's format follows the extension of path. Returns whether the file was written.
        /// </summary>
        public static bool BuildVideoFile(string path)
        {
            WidthError = false;

            List<string> frames = frmMain.Instance.SliderScreenshotImages;
            List<int> times = frmMain.Instance.SliderScreenshotTime;

            if (frames.Count == 0)
            {
                return false;
            }

            // The frames share one size; the encoders need an even width.
            using (Image first = ImageLoader.ImageFromFile(frames[0]))
            {
                if (first.Width % 2 != 0)
                {
                    WidthError = true;
                    return false;
                }
            }

            int frameTime = (int)frmMain.Instance.timFix.Interval;
            int totalMs = times[times.Count - 1] + frameTime;

            // The concat demuxer's list: each file with how long it is shown. The last file is
            // named twice so that its duration counts.
            string listFile = Path.Combine(ImageLoader.MyTempDirectory, Guid.NewGuid().ToString() + ".txt");
            StringBuilder list = new StringBuilder();
            list.AppendLine("ffconcat version 1.0");
            for (int i = 0; i < frames.Count; i++)
            {
                int end = (i + 1 < frames.Count) ? times[i + 1] : totalMs;
                int start = (i == 0) ? 0 : times[i];

                list.AppendLine("file '" + frames[i].Replace("'", "'\\''") + "'");
                list.AppendLine("duration " + ((decimal)(end - start) / 1000).ToString("0.######", CultureInfo.InvariantCulture));
            }
            list.AppendLine("file '" + frames[frames.Count - 1].Replace("'", "'\\''") + "'");
            File.WriteAllText(listFile, list.ToString());

            List<string> audioFiles = new List<string>();

            if (MicrophoneHelper.RecordTempFile != string.Empty && File.Exists(MicrophoneHelper.RecordTempFile))
            {
                audioFiles.Add(MicrophoneHelper.RecordTempFile);
            }

            string clickAudio = null;
            if (Properties.Settings.Default.MouseClickSoundFile != string.Empty && frmMain.Instance.RecordMouseClicks.Count > 0)
            {
                clickAudio = frmMain.Instance.BuildMouseClickAudio();
                if (clickAudio != null)
                {
                    audioFiles.Add(clickAudio);
                }
            }

            string seconds = ((decimal)totalMs / 1000).ToString("0.######", CultureInfo.InvariantCulture);

            string arguments = " -y -f concat -safe 0 -i \"" + listFile + "\"";
            for (int i = 0; i < audioFiles.Count; i++)
            {
                arguments += " -i \"" + audioFiles[i] + "\"";
            }

            // One output frame a frame time up to the end of the last frame; the audio is padded
            // with silence and cut there too.
            string filter = "[0:v]fps=1000/" + frameTime + ",trim=duration=" + seconds + "[v]";
            if (audioFiles.Count == 2)
            {
                filter += ";[1:a][2:a]amix=inputs=2:duration=longest,apad[a]";
            }
            else if (audioFiles.Count == 1)
            {
                filter += ";[1:a]apad[a]";
            }
            arguments += " -filter_complex \"" + filter + "\" -map \"[v]\"";
            if (audioFiles.Count > 0)
            {
                arguments += " -map \"[a]\"";
            }

            // The streams keep their start at 0 so that the frames keep their times in every
            // container.
            arguments += " -pix_fmt yuv420p -avoid_negative_ts disabled -t " + seconds + " \"" + path + "\"";

            Process p = new Process();
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
            {
                p.StartInfo.FileName = "ffmpeg64.exe";
            }
            else
            {
                p.StartInfo.FileName = "ffmpeg.exe";
            }
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.Arguments = arguments;

            bool written = false;
            try
            {
                p.Start();

                string stdErr = p.StandardError.ReadToEnd();
                string stdOut = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                written = (p.ExitCode == 0 && File.Exists(path));
                if (!written)
                {
                    ImageLoader.FFMpegError = stdErr;
                }
            }
            catch (Exception ex)
            {
                ImageLoader.FFMpegError = ex.Message;
            }
            finally
            {
                File.Delete(listFile);
                if (clickAudio != null)
                {
                    File.Delete(clickAudio);
                }
            }

            return written;
        }
    }
}
