using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Licensing;
using NAudio.Wave;
using ScreenRecorder4dots;
using ScreenRecorder4dots.Properties;
using Xunit;

/// <summary>
/// Export (issue 5): RecordingController.BuildVideoFile, the format chosen under Options and the
/// folder opened on finish. Needs stubs/ first on PATH (ffmpeg.exe, ffmpeg64.exe, explorer.exe).
/// </summary>
[Collection("Forms")]
public class ExportTests : IDisposable
{
    /// <summary>
    /// Also used as timFix.Interval, so the export's frame time matches the spacing of WriteFrames.
    /// </summary>
    const int FrameTime = 100;

    readonly string dir;
    readonly frmMain main;
    /// <summary>
    /// Every setting the tests change is kept here and written back and saved in Dispose.
    /// </summary>
    readonly bool oldClickSound = Settings.Default.MouseClickSound;
    readonly string oldClickFile = Settings.Default.MouseClickWavFile;
    readonly int oldFFMPEG64Bit = Settings.Default.FFMPEG64Bit;
    readonly string oldFormat = Settings.Default.OutputFormat;

    public ExportTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "ExportTests_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        main = new frmMain();
        // Empty means no microphone track. Each test that wants one sets it.
        MicrophoneHelper.RecordTempFile = "";
        Settings.Default.MouseClickSound = false;
        // Cleared so an error left by an earlier test cannot pass for this one's.
        ImageLoader.FFMpegError = string.Empty;
    }

    public void Dispose()
    {
        main.Dispose();
        MicrophoneHelper.RecordTempFile = "";
        RecordingController.WidthError = false;
        Settings.Default.MouseClickSound = oldClickSound;
        Settings.Default.MouseClickWavFile = oldClickFile;
        Settings.Default.FFMPEG64Bit = oldFFMPEG64Bit;
        Settings.Default.OutputFormat = oldFormat;
        Settings.Default.Save();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Frames as the frame fix leaves them: a file each, one frame time apart, frame i in a colour
    /// of its own (FrameIndices reads it back); the turned ones height x width.
    /// </summary>
    void WriteFrames(int count, int width, int height, params int[] turned)
    {
        main.timFix.Interval = FrameTime;
        main.SliderScreenshotImages.Clear();
        main.SliderScreenshotTime.Clear();
        for (int i = 0; i < count; i++)
        {
            // Seven digits to match the img%07d pattern in
            // CutOfAVideoFileKeepsWhatLiesBeforeAndAfterTheCut.
            string f = Path.Combine(dir, "img" + i.ToString("0000000") + ".jpg");
            using (Bitmap b = turned.Contains(i) ? new Bitmap(height, width) : new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(Color.FromArgb(i * 12, 255 - i * 12, 128));
                b.Save(f, ImageFormat.Jpeg);
            }
            main.SliderScreenshotImages.Add(f);
            main.SliderScreenshotTime.Add(i * FrameTime);
        }
    }

    static string WriteTone(string path, int ms)
    {
        using (WaveFileWriter w = new WaveFileWriter(path, new WaveFormat(48000, 2)))
        {
            // 48 samples per ms at 48 kHz. Each is written twice, once per stereo channel: a 440
            // Hz sine at half amplitude.
            for (int i = 0; i < 48 * ms; i++)
            {
                float s = (float)(0.5 * Math.Sin(i * 2 * Math.PI * 440 / 48000));
                w.WriteSample(s);
                w.WriteSample(s);
            }
        }
        return path;
    }

    static string Run(string program, string arguments)
    {
        ProcessStartInfo psi = new ProcessStartInfo(program, arguments);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        using (Process p = Process.Start(psi))
        {
            // Stderr is read asynchronously while stdout is read, so a full stderr pipe cannot
            // block the process before it exits.
            string err = p.StandardError.ReadToEndAsync().Result;
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output + err;
        }
    }

    /// <summary>ffprobe's streams: codec_type, then width,height,duration (video) or duration (audio).</summary>
    static List<string[]> Streams(string file)
    {
        return Run("ffprobe", "-v error -show_entries stream=codec_type,width,height,duration -of csv=p=0 \"" + file + "\"")
            .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(l => l.Trim().Split(',')).ToList();
    }

    static double Seconds(string s)
    {
        // Invariant culture, because ffprobe and ffmpeg print '.' as the decimal point.
        return double.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>Which of WriteFrames' frames each frame of the video shows, by its colour.</summary>
    List<int> FrameIndices(string video)
    {
        string rgb = Path.Combine(dir, "frames.rgb");
        // scale=1:1 averages each frame into one pixel, so the file holds 3 bytes of rgb24 per
        // frame.
        Run("ffmpeg", "-y -v error -i \"" + video + "\" -vf scale=1:1 -f rawvideo -pix_fmt rgb24 \"" + rgb + "\"");
        byte[] b = File.ReadAllBytes(rgb);
        // Rounding absorbs the colour drift of JPEG and the encoder, which stays well under the 24
        // between neighbouring frames.
        return Enumerable.Range(0, b.Length / 3).Select(i => (int)Math.Round((b[3 * i] + 255 - b[3 * i + 1]) / 24.0)).ToList();
    }

    void Cut(int start, int end)
    {
        main.picSelector.StartFrame = start; main.picSelector.EndFrame = end;
        // Times are start * FrameTime, which holds only while no earlier cut has shifted the list.
        main.picSelector.StartTime = start * FrameTime; main.picSelector.EndTime = end * FrameTime;
        VideoActions.CutSelected(main.picSelector);
    }

    [Theory]
    [InlineData("mp4", 0)]
    [InlineData("avi", 1)]
    public void VideoFromFramesHasTheirSizeAndTheKeptFramesDuration(string extension, int ffmpeg64)
    {
        Settings.Default.FFMPEG64Bit = ffmpeg64;
        WriteFrames(13, 64, 48);
        // Frames 4 to 7 inclusive, 4 frames, leaving 9: 0.9 s.
        Cut(4, 7);
        string video = Path.Combine(dir, "out." + extension);

        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);

        List<string[]> streams = Streams(video);
        string[] v = Assert.Single(streams);
        Assert.Equal("video", v[0]);
        Assert.Equal("64", v[1]);
        Assert.Equal("48", v[2]);
        // The 9 frames left, one frame time each.
        Assert.Equal(0.9, Seconds(v[3]), 2);
        Assert.Equal(new[] { 0, 1, 2, 3, 8, 9, 10, 11, 12 }, FrameIndices(video));

        // Undo brings the whole recording back, redo cuts it again.
        VideoActions.UndoCutSelected(main.picSelector);
        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);
        Assert.Equal(Enumerable.Range(0, 13), FrameIndices(video));
        VideoActions.RedoCutSelected(main.picSelector);
        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);
        Assert.Equal(new[] { 0, 1, 2, 3, 8, 9, 10, 11, 12 }, FrameIndices(video));
    }

    // The cut in a video file (VideoActions.Cut's ffmpeg step) joins what lies before and after
    // the cut; a cut of the whole video keeps the file as it is.
    [Fact]
    public void CutOfAVideoFileKeepsWhatLiesBeforeAndAfterTheCut()
    {
        WriteFrames(20, 64, 48);
        string input = Path.Combine(dir, "in.avi");
        // 10 frames per second gives 100 ms per frame. qscale 2 keeps the colours close enough for
        // FrameIndices.
        Run("ffmpeg", "-y -v error -framerate 10 -i \"" + Path.Combine(dir, "img%07d.jpg") + "\" -qscale:v 2 \"" + input + "\"");
        string oldPath = frmMain.ApplicationPath;
        frmMain.ApplicationPath = dir;
        try
        {
            MethodInfo cut = typeof(VideoActions).GetMethod("ffMakeChangesToMovie", BindingFlags.Static | BindingFlags.NonPublic);
            // At 100 ms a frame, 500 to 1500 ms of the 2000 ms video are frames 5 to 14. Frames 0
            // to 4 and 15 to 19 are left.
            Assert.True((bool)cut.Invoke(null, new object[] { input, 500, 1500, 2000 }));
            Assert.Equal(Enumerable.Range(0, 5).Concat(Enumerable.Range(15, 5)), FrameIndices(input));

            byte[] whole = File.ReadAllBytes(input);
            // The video is now 10 frames (1000 ms). 0 to 900 ms covers all of them, so the call
            // fails and the file must stay unchanged.
            Assert.False((bool)cut.Invoke(null, new object[] { input, 0, 900, 1000 }));
            Assert.Equal(whole, File.ReadAllBytes(input));
        }
        finally
        {
            frmMain.ApplicationPath = oldPath;
        }
    }

    [Fact]
    public void FramesOfAnotherSizeKeepTheirPlaceAtTheFirstFramesSize()
    {
        // Frames 2 and 3 are 48x64.
        WriteFrames(6, 64, 48, 2, 3);
        string video = Path.Combine(dir, "out.mp4");

        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);

        string[] v = Assert.Single(Streams(video));
        Assert.Equal(new[] { "video", "64", "48" }, v.Take(3));
        Assert.Equal(Enumerable.Range(0, 6), FrameIndices(video));
    }

    [Fact]
    public void ClickAfterACutSoundsUnderTheSameFrame()
    {
        WriteFrames(13, 64, 48);
        Settings.Default.MouseClickWavFile = WriteTone(Path.Combine(dir, "click.wav"), 50);
        Settings.Default.MouseClickSound = true;
        // Under frame 10, which follows the cut frames 4 to 7: frame 6 of the video.
        main.RecordMouseClicks.Add(new RecordMouseClick { LeftButton = true, Time = 1000 });
        Cut(4, 7);
        string video = Path.Combine(dir, "out.mp4");

        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);

        string[] audio = Assert.Single(Streams(video), s => s[0] == "audio");
        Assert.Equal(0.9, Seconds(audio[1]), 1);
        // The first silence_end marks where the click starts. Silence is taken as below -40 dB for
        // at least 0.1 s.
        Match click = Regex.Match(Run("ffmpeg", "-hide_banner -i \"" + video + "\" -map 0:a -af silencedetect=n=-40dB:d=0.1 -f null -"),
                                  @"silence_end: ([\d.]+)");
        Assert.True(click.Success);
        Assert.Equal(0.6, Seconds(click.Groups[1].Value), 1);
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    [InlineData(true, true)]
    public void RecordedAudioAndClickSoundGiveAnAudioStreamOfTheRecordingsLength(bool microphone, bool clicks)
    {
        WriteFrames(10, 64, 48);
        if (microphone)
            MicrophoneHelper.RecordTempFile = WriteTone(Path.Combine(dir, "mic.wav"), 300);
        if (clicks)
        {
            Settings.Default.MouseClickWavFile = WriteTone(Path.Combine(dir, "click.wav"), 50);
            Settings.Default.MouseClickSound = true;
            main.RecordMouseClicks.Add(new RecordMouseClick { LeftButton = true, Time = 300 });
            main.RecordMouseClicks.Add(new RecordMouseClick { LeftButton = true, Time = 600 });
        }
        string video = Path.Combine(dir, "out.mp4");

        Assert.True(RecordingController.BuildVideoFile(video), ImageLoader.FFMpegError);

        string[] audio = Assert.Single(Streams(video), s => s[0] == "audio");
        Assert.Equal(1.0, Seconds(audio[1]), 1);
        // The tone made it into the track (silence reads about -91 dB).
        Match max = Regex.Match(Run("ffmpeg", "-hide_banner -i \"" + video + "\" -map 0:a -af volumedetect -f null -"),
                                @"max_volume: (-?[\d.]+) dB");
        Assert.True(max.Success);
        // A sine at amplitude 0.5 peaks near -6 dB, well above -20.
        Assert.True(Seconds(max.Groups[1].Value) > -20);
        // The click track is a temporary file of the export.
        Assert.Empty(Directory.GetFiles(ImageLoader.VideoFolder, "*.wav"));
    }

    [Theory]
    [InlineData(63, false)]
    [InlineData(64, true)]
    public void FailedExportWritesNothingAndTellsWhy(int width, bool missingFolder)
    {
        WriteFrames(3, width, 48);
        // Width 63 fails on the odd width. Width 64 into a folder that does not exist fails in the
        // encoder.
        string video = missingFolder ? Path.Combine(dir, "missing", "out.mp4") : Path.Combine(dir, "out.mp4");

        Assert.False(RecordingController.BuildVideoFile(video));

        Assert.False(File.Exists(video));
        // An odd width stops before the encoder; an encoder failure leaves its message.
        Assert.Equal(!missingFolder, RecordingController.WidthError);
        Assert.Equal(missingFolder, ImageLoader.FFMpegError != string.Empty);

        // The next export of even frames is not held back by the last one.
        WriteFrames(3, 64, 48);
        Assert.True(RecordingController.BuildVideoFile(Path.Combine(dir, "next.mp4")), ImageLoader.FFMpegError);
        Assert.False(RecordingController.WidthError);
    }

    [Fact]
    public void FormatChosenInOptionsIsTheExportsExtension()
    {
        Settings.Default.OutputFormat = "mp4";
        // PerformClick below opens the dialog modally and blocks. This timer ticks inside the
        // modal loop, answers the dialog, and stops so it answers only once.
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) =>
        {
            frmOutputFormat dialog = Application.OpenForms.OfType<frmOutputFormat>().FirstOrDefault();
            if (dialog == null)
                return;
            answer.Stop();
            dialog.Controls.OfType<ComboBox>().Single().SelectedItem = "avi";
            dialog.btnOK_Click(null, null);
        };
        answer.Start();

        main.tsbOptions.PerformClick();
        answer.Dispose();

        // As the export reads it.
        frmOutputFormat frm = new frmOutputFormat(true);
        frm.Show();
        frm.btnOK_Click(null, null);
        frm.Close();
        Assert.Equal("avi", frm.Extension);
    }

    [Fact]
    public void ExploreOnFinishOpensTheFolderWithTheVideoSelected()
    {
        string log = Path.Combine(dir, "stubs.log");
        // The stub's command line is expected in this log.
        Environment.SetEnvironmentVariable("STUBS_LOG", log);
        try
        {
            main.outputFilePath = Path.Combine(dir, "out.mp4");

            main.ExploreLastVideo();

            // Explorer starts as a separate process, so the log is polled for up to 5 s (50 x 100
            // ms).
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains("/select," + main.outputFilePath, File.ReadAllText(log));
        }
        finally
        {
            Environment.SetEnvironmentVariable("STUBS_LOG", null);
        }
    }
}
