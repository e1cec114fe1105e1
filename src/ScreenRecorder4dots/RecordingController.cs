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
        /// What the cuts took out (frmMain.CutStartTime: a cut's first frame's time) is left out of
        /// the video and the audio: a cut ends the frame before it. The output's format follows the
        /// extension of path. Returns whether the file was written.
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

            // Frames of another size take the first frame's size; the encoders need an even width.
            using (Image first = ImageLoader.ImageFromFile(frames[0]))
            {
                if (first.Width % 2 != 0)
                {
                    WidthError = true;
                    return false;
                }
            }

            int frameTime = frmMain.Instance.timFix.Interval;
            List<int> cutStarts = frmMain.Instance.CutStartTime;
            int totalMs = 0;
            // The spans of the recording (ms) that the frames left show, joined where they meet.
            List<int[]> kept = new List<int[]>();

            // The concat demuxer's list: each file with how long it is shown. The last file is
            // named twice so that its duration counts.
            string listFile = Path.Combine(ImageLoader.TempFolder, Guid.NewGuid().ToString() + ".txt");
            StringBuilder list = new StringBuilder();
            list.AppendLine("ffconcat version 1.0");
            for (int i = 0; i < frames.Count; i++)
            {
                int end = (i + 1 < frames.Count) ? times[i + 1] : times[i] + frameTime;
                int start = (i == 0 && !cutStarts.Exists(t => t <= times[0])) ? 0 : times[i];
                foreach (int cutStart in cutStarts)
                {
                    if (cutStart > times[i] && cutStart < end)
                    {
                        end = cutStart;
                    }
                }

                list.AppendLine("file '" + frames[i].Replace("'", "'\\''") + "'");
                list.AppendLine("duration " + Seconds(end - start));

                totalMs += end - start;
                if (kept.Count > 0 && kept[kept.Count - 1][1] == start)
                {
                    kept[kept.Count - 1][1] = end;
                }
                else
                {
                    kept.Add(new int[] { start, end });
                }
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

            string seconds = Seconds(totalMs);

            // The filters keep their first frame's size when the size changes, so that no frame is
            // dropped.
            string arguments = " -y -reinit_filter 0 -f concat -safe 0 -i \"" + listFile + "\"";
            for (int i = 0; i < audioFiles.Count; i++)
            {
                arguments += " -i \"" + audioFiles[i] + "\"";
            }

            // One output frame a frame time up to the end of the last frame; the audio keeps the
            // frames' spans, is padded with silence and cut there too.
            string filter = "[0:v]fps=1000/" + frameTime + ",trim=duration=" + seconds + "[v]";
            if (audioFiles.Count == 2)
            {
                filter += ";" + KeptAudio(1, kept) + ";" + KeptAudio(2, kept) + ";[a1][a2]amix=inputs=2:duration=longest,apad[a]";
            }
            else if (audioFiles.Count == 1)
            {
                filter += ";" + KeptAudio(1, kept) + ";[a1]apad[a]";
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

        /// <summary>
        /// The filter that takes the spans of kept (ms of the recording) out of audio input n and
        /// joins them, labelled a and n ([a1] for input 1).
        /// </summary>
        static string KeptAudio(int n, List<int[]> kept)
        {
            string split = "[" + n + ":a]asplit=" + kept.Count;
            string trims = "";
            string joined = "";
            for (int k = 0; k < kept.Count; k++)
            {
                string label = n + "_" + k + "]";
                split += "[s" + label;
                trims += ";[s" + label + "atrim=" + Seconds(kept[k][0]) + ":" + Seconds(kept[k][1]) + ",asetpts=PTS-STARTPTS[k" + label;
                joined += "[k" + label;
            }
            return split + trims + ";" + joined + "concat=n=" + kept.Count + ":v=0:a=1[a" + n + "]";
        }

        /// <summary>
        /// ms as seconds with a dot, for ffmpeg: 1500 gives "1.5".
        /// </summary>
        static string Seconds(int ms)
        {
            return ((decimal)ms / 1000).ToString("0.######", CultureInfo.InvariantCulture);
        }
    }
}
