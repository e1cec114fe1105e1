using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Licensing;
using ScreenRecorder4dots;
using ScreenRecorder4dots.Properties;
using Xunit;

namespace ScreenRecorder4dots.Tests
{
    // Recording starts behind the licence check: frmMain is created as ValidateLicense does, and
    // frmRecord is driven through what its Load does after AppShutdown.CheckRegistration.
    [Collection("Forms")]
    public class RecordTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initialisers run before the constructor, so this holds the path from before it is
        /// moved to the temporary folder.
        /// </summary>
        readonly string oldPath = frmMain.ApplicationPath;

        public RecordTests()
        {
            Directory.CreateDirectory(dir);
            frmMain.ApplicationPath = dir;
            // Area capture with no indicator and no audio makes the frames depend only on the area
            // and on the overlays each test sets.
            Settings.Default.CaptureEntireScreen = false;
            Settings.Default.CaptureArea = true;
            Settings.Default.CaptureWindow = false;
            Settings.Default.HandleSize = 10;
            Settings.Default.ShowIndicator = false;
            Settings.Default.CaptureComputerAudio = false;
        }

        public void Dispose()
        {
            Settings.Default.Reset(); // Stop's close saves the settings: back to the defaults
            frmMain.ApplicationPath = oldPath;
            // A file still held open must not fail the test.
            try { Directory.Delete(dir, true); } catch { }
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// These reach private members by name. A wrong name yields null and a
        /// NullReferenceException rather than a clear failure.
        /// </summary>
        static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

        /// <summary>
        /// The stored frame is 10 px larger than the captured area on every side: Area(30, 40, 101,
        /// 61) stores 20, 30, 121 and 81.
        /// </summary>
        static void Area(int left, int top, int width, int height)
        {
            Settings.Default.fLeft = left - 10; Settings.Default.fTop = top - 10;
            Settings.Default.fWidth = width + 20; Settings.Default.fHeight = height + 20;
        }

        static Bitmap Capture(frmMain m, bool mouseDown = false)
        {
            // Set before the capture so that it sees the press state.
            m.ControlMouseDownLeft = mouseDown;
            // Runs the capture timer's tick handler directly, once, without starting the timer.
            Call(m, "CaptureScreenshot", null, EventArgs.Empty);
            return (Bitmap)ImageLoader.ImageFromFile(m.ActiveScreenshotImage);
        }

        static int Diff(Color a, Color b) { return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B); }

        /// <summary>
        /// An odd width or height is rounded up to even, so 101x61 gives 102x62. Even sizes are
        /// kept.
        /// </summary>
        [Theory]
        [InlineData(101, 61, 102, 62)]
        [InlineData(100, 60, 100, 60)]
        public void CaptureWritesAnEvenSizedFrameOfTheArea(int w, int h, int expW, int expH)
        {
            Area(30, 40, w, h);
            using (var m = new frmMain())
            using (Bitmap frame = Capture(m))
            {
                Assert.StartsWith(Path.Combine(ImageLoader.CaptureFolder, "LAST_SCREENSHOT_"), m.ActiveScreenshotImage);
                Assert.Equal(new Size(expW, expH), frame.Size);
            }
        }

        // The pointer sits at (100, 100) of a 200x200 area at (50, 50); dx/dy is the pixel
        // looked at, relative to the pointer (up-left, clear of the cursor image).
        [Theory]
        [InlineData("circle", -8, -8)]
        [InlineData("highlight", -8, -8)]
        [InlineData("wave", -3, -3)]
        [InlineData("zoom", -60, 0)]
        [InlineData("datetime", 0, 0)]
        [InlineData("elapsed", 0, 0)]
        public void EachOverlayChangesTheFrameAsItsSettingSays(string overlay, int dx, int dy)
        {
            Area(50, 50, 200, 200);
            Settings.Default.MouseCircleRadius = 40;
            Settings.Default.MouseCircleColor = Color.Yellow;
            Settings.Default.MouseCircleOpacity = 200;
            Settings.Default.MouseDownWaveFrames = 5;
            Settings.Default.MouseDownWaveColor = Color.Red;
            Settings.Default.ZoomMouseDownWidth = 100;
            Settings.Default.ZoomMouseDownHeight = 60;
            Settings.Default.ZoomMouseDownScale = 2;
            Settings.Default.ZoomMouseDownFrames = 5;
            Settings.Default.PrintDateTimeLocation = 8; // bottom right
            Settings.Default.PrintDateTimeFontColor = Color.White;
            Cursor.Position = new Point(150, 150);
            Application.DoEvents();

            Bitmap plain;
            // The reference frame comes from a separate editor before any overlay is switched on.
            using (var m = new frmMain()) plain = Capture(m);

            Settings.Default.DrawMouseCircle = overlay == "circle";
            Settings.Default.HighlightMouseCircle = overlay == "highlight";
            Settings.Default.MouseDownWave = overlay == "wave";
            Settings.Default.ZoomMouseDown = overlay == "zoom";
            Settings.Default.PrintDateTime = overlay == "datetime";
            // One assignment sets both flags, because the elapsed time and the frame number go
            // together here.
            Settings.Default.PrintDateTimeElapsedTime = Settings.Default.PrintFrameNumber = overlay == "datetime" || overlay == "elapsed";
            Bitmap marked;
            using (new frmRecord()) // the elapsed time and frame number are read from it
            using (var m = new frmMain())
            {
                if (overlay == "wave") Capture(m, true).Dispose(); // the press starts the wave
                // The zoom only shows while the button is down.
                marked = Capture(m, overlay == "zoom");
            }

            Assert.Equal(plain.Size, marked.Size);
            if (overlay == "datetime" || overlay == "elapsed")
            {
                // The three lines (two without the date; 16 px font) lie inside the frame, the
                // block's right and bottom edges PrintDateTimeX/YOffset (10) from the frame's, give
                // or take the glyphs' margins.
                int right = 0, top = plain.Height, bottom = 0;
                // Takes the bounding box of the pixels whose summed channel change passes 120,
                // which leaves small shifts out.
                for (int x = 0; x < plain.Width; x++)
                    for (int y = 0; y < plain.Height; y++)
                        if (Diff(plain.GetPixel(x, y), marked.GetPixel(x, y)) > 120)
                        {
                            right = Math.Max(right, x); top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                        }
                Assert.InRange(plain.Width - 1 - right, 8, 16);
                Assert.InRange(plain.Height - 1 - bottom, 8, 16);
                // Three text lines are taller than 40 px, and two are taller than 20 px.
                Assert.True(bottom - top > (overlay == "datetime" ? 40 : 20), "text from " + top + " to " + bottom);
            }
            else
            {
                Point p = new Point(100 + dx, 100 + dy);
                Assert.True(Diff(plain.GetPixel(p.X, p.Y), marked.GetPixel(p.X, p.Y)) > 60,
                    plain.GetPixel(p.X, p.Y) + " vs " + marked.GetPixel(p.X, p.Y));
                Assert.True(Diff(plain.GetPixel(5, 195), marked.GetPixel(5, 195)) < 40); // far corner untouched
            }
            plain.Dispose();
            marked.Dispose();
        }

        // No zoom box before a press; held for ZoomMouseDownFrames (5) frames it grows to the full
        // scale, and after the release it shrinks to nothing. Read as the box's half-width on the
        // pointer's row.
        [Fact]
        public void ZoomBoxFollowsThePressAndShrinksToNothing()
        {
            Area(50, 50, 200, 200);
            Settings.Default.ZoomMouseDownWidth = 100;
            Settings.Default.ZoomMouseDownScale = 2;
            Settings.Default.ZoomMouseDownFrames = 5;
            Cursor.Position = new Point(150, 150);
            Application.DoEvents();
            Bitmap plain;
            using (var m = new frmMain()) plain = Capture(m);

            Settings.Default.ZoomMouseDown = true;
            var widths = new List<int>();
            // One editor captures all eleven frames, so the zoom's state carries over from frame
            // to frame.
            using (var m = new frmMain())
                foreach (char c in "-#####-----")
                    using (Bitmap b = Capture(m, c == '#'))
                    {
                        int x = 0;
                        while (x < 100 && Diff(plain.GetPixel(x, 100), b.GetPixel(x, 100)) < 60) x++;
                        widths.Add(100 - x);
                    }
            plain.Dispose();
            // From 60 the half-width grows by 10 each pressed frame to 100. It then drops by 10 a
            // frame and is gone on the fifth released frame. Each value may be off by 3 px.
            int[] expected = { 0, 60, 70, 80, 90, 100, 90, 80, 70, 60, 0 };
            Assert.True(expected.Zip(widths, (e, w) => Math.Abs(e - w) <= 3).All(ok => ok), string.Join(", ", widths));
        }

        [Theory]
        [InlineData(true, 0, 0, true, true, true)]      // the date and time now
        [InlineData(true, 1, 0, true, false, false)]    // tomorrow at this time
        [InlineData(false, -3, 0, true, true, true)]    // any date, today listed
        [InlineData(false, -3, 0, false, false, true)]  // today not listed: the end has no weekday check
        [InlineData(false, 0, 1, true, false, false)]   // another hour
        public void ScheduleTimesMatchDateOrListedWeekday(bool dateOnly, int days, int hours, bool todayListed, bool start, bool end)
        {
            while (DateTime.Now.Millisecond > 700) System.Threading.Thread.Sleep(20);
            DateTime t = DateTime.Now.AddDays(days).AddHours(hours);
            int today = (int)DateTime.Now.DayOfWeek;
            // The listed day is today or tomorrow. (6 + 1) % 7 wraps Saturday round to Sunday.
            var week = new List<int> { todayListed ? today : (today + 1) % 7 };
            using (var f = new frmRecord())
            {
                Assert.Equal(start, f.IsCurrentStartTime(t, week, dateOnly));
                Assert.Equal(end, f.IsCurrentEndTime(t, dateOnly));
            }
        }

        [Fact]
        public void RecordWindowSettingsSurviveSavingAndReload()
        {
            using (var f = new frmRecord())
            {
                // Loaded first so that saving does not write back whatever the unloaded controls
                // hold.
                Call(f, "LoadSettingsToControls");
                F<CheckBox>(f, "chkDrawMouseCircle").Checked = true;
                F<TrackBar>(f, "trkOpacity").Value = 200;
                F<NumericUpDown>(f, "nudWidth").Value = 300;
                F<RadioButton>(f, "optCaptureEntireScreen").Checked = true;
                F<CheckBox>(f, "chkSundayA").Checked = true;    // Sunday, schedule A
                F<CheckBox>(f, "chkFridayA").Checked = true; // Friday
                F<ComboBox>(f, "cboPrintDateTimeLocation").SelectedIndex = 7;
                F<TextBox>(f, "txtPrintDateTimeFormat").Text = "HH-mm";
                var sound = F<ComboBox>(f, "cboMouseClickSound");
                sound.SelectedIndex = sound.Items.Count - 1;
                F<CheckBox>(f, "chkMouseClickSound").Checked = true;
                Call(f, "SaveControlsToSettings");

                // The trackbar value is stored the other way round: 255 − 200 = 55.
                Assert.Equal(55, Settings.Default.MouseCircleOpacity);
                // The width gets the 10 px border on each side: 300 + 20 = 320.
                Assert.Equal(320, Settings.Default.fWidth);
                Assert.True(Settings.Default.CaptureEntireScreen && !Settings.Default.CaptureArea);
                // Checked days are stored as DayOfWeek numbers joined by '|', with Sunday as 0 and
                // Friday as 5.
                Assert.Equal("0|5", Settings.Default.CaptureScheduleWeekA);
                // The click sound chosen in the form is the one the recording reads.
                Assert.Equal(sound.Text, Settings.Default.MouseClickSoundFile);
                Assert.True(File.Exists(Settings.Default.MouseClickSoundFile));
            }
            using (var g = new frmRecord())
            {
                Call(g, "LoadSettingsToControls");
                Assert.True(F<CheckBox>(g, "chkDrawMouseCircle").Checked);
                Assert.Equal(200, F<TrackBar>(g, "trkOpacity").Value);
                Assert.Equal(300, F<NumericUpDown>(g, "nudWidth").Value);
                Assert.True(F<RadioButton>(g, "optCaptureEntireScreen").Checked);
                Assert.True(F<CheckBox>(g, "chkSundayA").Checked && F<CheckBox>(g, "chkFridayA").Checked);
                Assert.False(F<CheckBox>(g, "chkMondayA").Checked);
                Assert.Equal(7, F<ComboBox>(g, "cboPrintDateTimeLocation").SelectedIndex);
                Assert.Equal("HH-mm", F<TextBox>(g, "txtPrintDateTimeFormat").Text);
                Assert.Equal(Settings.Default.MouseClickWavFile, F<ComboBox>(g, "cboMouseClickSound").Text);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(4)]
        public void FrameFixGivesEveryEntryItsOwnFileOrAborts(int entries)
        {
            using (var m = new frmMain())
            using (var f = new frmRecord())
            {
                Directory.CreateDirectory(ImageLoader.CaptureFolder);
                string a = Path.Combine(ImageLoader.CaptureFolder, "LAST_SCREENSHOT_00000001.jpg");
                string b = Path.Combine(ImageLoader.CaptureFolder, "LAST_SCREENSHOT_00000002.jpg");
                File.WriteAllText(a, "a");
                File.WriteAllText(b, "b");
                // 0 entries gives an empty list. 4 entries give a three times and then b, so one
                // file stands behind several entries.
                var listed = new[] { a, a, a, b }.Take(entries).ToList();
                m.ActiveScreenshotImages.AddRange(listed);
                m.SliderScreenshotImages.AddRange(listed);
                m.UndoSliderScreenshotImages.AddRange(listed);
                // The flag is static and would otherwise carry over from another test.
                RecordingController.FixingAborted = false;

                // The worker's handler is called directly, so the frames are handled synchronously
                // on this thread.
                Call(f, "OnFixFramesDoWork", null, new DoWorkEventArgs(null));

                // An empty list counts as aborted.
                Assert.Equal(entries == 0, RecordingController.FixingAborted);
                string folder = Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName);
                // Each entry now has its own path, including the entries that shared a. Each path
                // is in the images folder and keeps its source's content.
                Assert.Equal(entries, m.SliderScreenshotImages.Distinct().Count());
                for (int i = 0; i < entries; i++)
                {
                    Assert.Equal(folder, Path.GetDirectoryName(m.SliderScreenshotImages[i]));
                    Assert.Equal(File.ReadAllText(listed[i]), File.ReadAllText(m.SliderScreenshotImages[i]));
                }
                // All three lists end up naming the same files.
                Assert.Equal(m.SliderScreenshotImages, m.ActiveScreenshotImages);
                Assert.Equal(m.SliderScreenshotImages, m.UndoSliderScreenshotImages);
            }
        }

        // Pumps messages for ms, and on until the condition holds (at most 20 s more).
        static void Pump(int ms, Func<bool> until = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms), limit = end.AddSeconds(20);
            while (DateTime.Now < end || (until != null && !until() && DateTime.Now < limit))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // Stop shows the editor again (the record window had taken it off the taskbar and
        // minimized it): cut stays on, and the text panel shown afterwards has its windows.
        [Fact]
        public void AfterStopTheTextPanelCanBeUsedAndCutStaysOn()
        {
            Area(20, 20, 160, 120);
            using (var m = new frmMain())
            {
                m.Show();
                m.EnableImageEditingMenu(); // a recording before this one
                m.ShowInTaskbar = false; // as ShowRecordWindow leaves it
                Pump(300); // while the record window is open
                Assert.True(m.btnCut.Enabled);
                // Not in a using block, because Stop disposes it.
                var f = new frmRecord();
                Call(f, "LoadSettingsToControls");
                m.timScreenshotTag = "Stop";
                f.tsbRecord_Click(null, null);
                // Waits at least 600 ms, and then until a frame is listed.
                Pump(600, () => m.SliderScreenshotImages.Count > 0);
                f.tsbStopRecording_Click(null, null);

                Call(m, "BeginRegionSelection", null, EventArgs.Empty);
                Pump(100);
                Assert.All(m.TextToolPanel.Controls.Cast<Control>(), c => Assert.True(c.IsHandleCreated, c.Name));
            }
        }

        // A surround capture is written under its own six-channel format, so its bytes go in as
        // they came.
        [Fact]
        public void AudioOfSixChannelsIsWrittenAsCaptured()
        {
            string file = Path.Combine(dir, "audio.wav");
            var format = NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(48000, 6);
            // 48 bytes make two frames of six 4-byte float samples.
            byte[] buffer = Enumerable.Range(1, 48).Select(i => (byte)i).ToArray();
            var mic = new MicrophoneHelper { recordingFormat = format, writer = new NAudio.Wave.WaveFileWriter(file, format) };
            Call(mic, "waveIn_DataAvailable", null, new NAudio.Wave.WaveInEventArgs(buffer, buffer.Length));
            // Disposing the writer completes the header, so the reader sees the data length.
            mic.writer.Dispose();
            using (var reader = new NAudio.Wave.WaveFileReader(file))
            {
                byte[] read = new byte[96];
                // The buffer has room for twice as much, so the file must hold exactly these 48
                // bytes, in order.
                Assert.Equal(buffer, read.Take(reader.Read(read, 0, read.Length)));
            }
        }

        // "resume": Record, Pause, Record, Stop, with the countdowns and the stop indicator;
        // "paused": Stop while paused; "stopfirst": Stop before any Record, then Record and Stop.
        [Theory]
        [InlineData("resume", true)]
        [InlineData("paused", false)]
        [InlineData("stopfirst", false)]
        public void RecordThenStopLeavesTheRecordingInTheEditor(string steps, bool indicator)
        {
            Area(20, 20, 160, 120);
            Settings.Default.ShowIndicator = indicator;
            // StayMinimized is static, so it is reset in finally whatever happens.
            ImageLoader.StayMinimized = true;
            try
            {
                using (var m = new frmMain())
                {
                    var f = new frmRecord();
                    Call(f, "LoadSettingsToControls");
                    m.timScreenshotTag = "Stop"; // as ShowRecordWindow leaves it
                    m.CutStartTime.Add(500); // a cut of the last recording, which the export would leave out
                    m.undoToolStripMenuItem.Enabled = m.redoToolStripMenuItem.Enabled = true; // as its cut and undo left them
                    if (steps == "stopfirst") f.tsbStopRecording_Click(null, null); // nothing recorded

                    f.tsbRecord_Click(null, null);
                    Assert.Equal("Start", m.timScreenshotTag);
                    // Recording installs the low-level mouse hook. Its private static handle is
                    // read by reflection.
                    Assert.NotEqual(IntPtr.Zero, typeof(InterceptMouse).GetField("_hookID", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                    // Waits at least 1200 ms, and then until the first frame is listed.
                    Pump(1200, () => m.SliderScreenshotImages.Count > 0);
                    if (steps != "stopfirst")
                    {
                        f.tsbRecord_Click(null, null); // pause
                        Assert.Equal("Pause", m.timScreenshotTag);
                        int paused = m.SliderScreenshotImages.Count;
                        Assert.True(paused > 0);
                        // No frames may be added while paused.
                        Pump(600);
                        Assert.Equal(paused, m.SliderScreenshotImages.Count);
                        if (steps == "resume")
                        {
                            f.tsbRecord_Click(null, null);
                            Assert.Equal("Start", m.timScreenshotTag);
                            Pump(800, () => m.SliderScreenshotImages.Count > paused);
                            Assert.True(m.SliderScreenshotImages.Count > paused);
                        }
                    }

                    f.tsbStopRecording_Click(null, null);

                    // Stop disposes the record window, clears the earlier cut and undo/redo, and
                    // switches both timers off.
                    Assert.True(f.IsDisposed);
                    Assert.Empty(m.CutStartTime);
                    Assert.False(m.undoToolStripMenuItem.Enabled || m.redoToolStripMenuItem.Enabled);
                    Assert.Equal("Frame", m.timScreenshotTag);
                    Assert.False(m.timScreenshot.Enabled || m.timFix.Enabled);
                    // The final list names no file twice, and every file exists.
                    Assert.Equal(m.SliderScreenshotImages.Count, m.SliderScreenshotImages.Distinct().Count());
                    Assert.True(m.SliderScreenshotImages.All(File.Exists));
                    // The fixed frames keep their capture's name: the last capture is listed once,
                    // or twice when a listing tick came before the next capture.
                    string last = Path.GetFileName(m.SliderScreenshotImages.Last()).Substring(0, 24);
                    Assert.InRange(m.SliderScreenshotImages.Count(s => Path.GetFileName(s).StartsWith(last)), 1, 2);
                    Assert.NotNull(m.picMain.Image);
                    // The editor shows a frame of the area's size, 160x120, which is already even.
                    Assert.Equal(new Size(160, 120), m.picMain.Image.Size);
                }
            }
            finally
            {
                ImageLoader.StayMinimized = false;
            }
        }
    }
}
