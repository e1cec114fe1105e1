/*
 * Runs the recording window's events: stopping a capture, a per-second tick that shows elapsed
 * time and starts or ends scheduled recordings, picking a target window by dragging, keeping the
 * three capture options exclusive, switching option pages, and the frame fix after a stop. Most
 * state lives on frmMain.Instance: its capture timers, the timScreenshotTag string and the
 * screenshot path lists. A scheduled end calls tsbStopRecording_Click and then
 * RecordingController.BuildVideoFile. The stop handler runs the bwFixFrames worker, and
 * OnFixFramesDoWork has the DoWork signature. Waits on other forms and on that worker poll
 * Application.DoEvents, so the calling handler returns only when they finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Licensing;

namespace ScreenRecorder4dots
{
	public partial class frmRecord : CustomForm2
	{
         #region Private Methods

        /// <summary>
        /// Stops capture, stores the recording's length and frame count, closes this form, restores
        /// the editor and waits for the frame fix. It also runs from UpdateRecordingTimer with null
        /// arguments when a schedule ends.
        /// </summary>
        public void tsbStopRecording_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is cleared in the finally block, which also covers the early
                // return below and any exception.
                Cursor = Cursors.WaitCursor;
                timStopRecording.Enabled = true;
                
                // If nothing is being recorded (capture off and not paused), only the image and
                // timers are reset, and the tag goes back to "Stop" so that Record starts a new
                // recording. No totals are stored and no frame fix runs, but timStopRecording is
                // still enabled above.
                if (frmMain.Instance.timScreenshot.Enabled == false && frmMain.Instance.timScreenshotTag != "Pause")
                {
                    frmMain.Instance.timScreenshotTag = "Stop";
                    cmdRecord.Image = ImageResources.nav_plain_blue;
                    timTimerStop.Enabled = false;
                    timTimerRecord.Enabled = false;
                    return;
                } 
                
                // When computer audio is captured, WaveProcessor is stopped here and
                // MicrophoneHelper further down, after the timers.
                if (Properties.Settings.Default.CaptureComputerAudio)
                {
                    WaveProcessor.Stop();
                }
                // The tag becomes "Frame" here, where the idle path above sets "Stop".
                frmMain.Instance.timScreenshotTag = "Frame";
                // Capture and listing stop before the clock and frame number are read, so the
                // stored totals describe the finished recording and the stop indicator adds no
                // entry.
                frmMain.Instance.timScreenshot.Enabled = false;
                frmMain.Instance.timFix.Enabled = false;

                // Wall-clock time since RecordingStartDateTime, truncated to whole milliseconds.
                // For example, a stop 12.5 s after the start stores 12500.
                TimeSpan ts = (DateTime.Now - RecordingStartDateTime);
                frmMain.Instance.LastRecordingTime = (int)(ts.TotalMilliseconds);
                // One less than RecordingFrameNumber is stored, so a counter of 101 gives 100
                // frames. The cut totals and the selector start out equal to the full totals.
                frmMain.Instance.LastRecordingFrameCount = RecordingFrameNumber - 1;
                frmMain.Instance.LastCutRecordingTime = (int)(ts.TotalMilliseconds);
                frmMain.Instance.LastCutRecordingFrameCount = RecordingFrameNumber - 1;
                frmMain.Instance.picSelector.TotalTime = (int)(ts.TotalMilliseconds);
                frmMain.Instance.picSelector.TotalFrames = RecordingFrameNumber - 1;

                cmdRecord.Image = ImageResources.nav_plain_blue;
                timTimerStop.Enabled = false;
                timTimerRecord.Enabled = false;

                if (Properties.Settings.Default.CaptureComputerAudio)
                {
                    MicrophoneHelper.StopRecording();
                }

                if (Properties.Settings.Default.ShowIndicator)
                { 
                    frmCountdown indicator = new frmCountdown(frmCountdown.CountDownMode.StopRecording);
                    indicator.TopMost = true;
                    indicator.Show();
                    // Blocks this handler until the indicator's Count reaches 0, pumping messages
                    // so the indicator can run and paint.
                    while (indicator.Count != 0)
                    {
                        Application.DoEvents();
                    }
                }

            try
            {
                // A failing unhook is ignored so the stop still closes the form and runs the frame
                // fix.
                InterceptMouse.UnHookAll();
            }
            catch
            {
            }


                // This form is closed and disposed before the editor is shown again.
                Close();
                Dispose();
                // With StayMinimized the editor is not restored or shown.
                if (!ImageLoader.StayMinimized)
                {
                    // The state is restored first: under Mono, ShowInTaskbar rebuilds the window,
                    // and one rebuilt while minimized leaves controls shown later without one.
                    frmMain.Instance.WindowState = _editorWindowState;
                    frmMain.Instance.ShowInTaskbar = true;
                    frmMain.Instance.Show();
                    frmMain.Instance.BringToFront();
                }
                // Reset before the worker starts so that an earlier abort does not hide the first
                // frame. OnFixFramesDoWork sets it again when there are no frames.
                RecordingController.FixingAborted = false;
                // The marquee is owned by the editor and stays open until the worker finishes.
                frmMarquee marquee = new frmMarquee(1);

                marquee.Show(frmMain.Instance);
                
              bwFixFrames.RunWorkerAsync();
            
            // Polls the worker with DoEvents so the UI and marquee keep painting; the handler does
            // not go on until the fix is done.
            while (bwFixFrames.IsBusy)
            {
                Application.DoEvents();
            }
            marquee.Close();
            
            // Only when frames were fixed is the first one shown and image editing enabled.
            if (RecordingController.FixingAborted == false)
            {
                ShowFirstSliderFrame();
                frmMain.Instance.EnableImageEditingMenu();
            }
            }
            finally
            {
                Cursor = null;
            }
        }

        /// <summary>
        /// Called once per timer tick. While capture runs, it counts seconds, updates the label and
        /// checks the end times of schedules A and B. Otherwise it checks their start times. A call
        /// from another thread is re-queued on the UI thread.
        /// </summary>
        private void UpdateRecordingTimer(){
            if (InvokeRequired)
            {
                // BeginInvoke queues the same method on the UI thread and returns at once, so the
                // branches below run only on the UI thread.
                BeginInvoke(new TickDelegate(UpdateRecordingTimer));
            }
            else if (frmMain.Instance.timScreenshot.Enabled)
            {
                // Each tick adds one second. For example, _recordingSeconds 3725 shows "1:2:5"; the fields are
                // not zero-padded.
                _recordingSeconds++;
                // Set the time difference and store in seconds variable
                TimeSpan ts = new TimeSpan(0, 0, _recordingSeconds);
                // With StayMinimized the label is not updated, but the counter still advances.
                if (!ImageLoader.StayMinimized)
                {
                    if (ts.Days > 0)
                    {
                        // Days appear only past 86399 seconds. For example, 90061 seconds shows
                        // "1:1:1:1".
                        lblRecordingTime.Text = ts.Days + ":" + ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds;
                    }
                    else if (ts.Hours > 0)
                    {
                        lblRecordingTime.Text = ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds;
                    }
                    else
                    {
                        lblRecordingTime.Text = ts.Minutes + ":" + ts.Seconds;
                    }
                }
                // Schedule A's end is checked only while its recording flag is set. The file is
                // named prefix + start stamp + "_" + end stamp + ".avi" in the schedule folder,
                // with both stamps in the CaptureScheduleFilenameDate format.
                if (CaptureScheduleRecordingA){
                    if(IsCurrentEndTime(Properties.Settings.Default.CaptureScheduleEndA,Properties.Settings.Default.CaptureScheduleDateOnlyA)) {
                        this.CaptureEndFilenameDateA = DateTime.Now.ToString(Properties.Settings.Default.CaptureScheduleFilenameDate);
                        string videoPath = Path.Combine(Properties.Settings.Default.CaptureScheduleFolder,
                                                Properties.Settings.Default.CaptureScheduleFilenamePrefix +
                                                CaptureStartFilenameDateA + "_" + CaptureEndFilenameDateA +
                                                ".avi");
                        // The stop runs synchronously, including the frame fix, so the frames are
                        // final before the video is built below.
                        this.tsbStopRecording_Click(null, null);

                        CaptureScheduleRecordingA = false;
                        // The folder is created only when missing, just before the video file is
                        // written into it.
                        if (Directory.Exists(Properties.Settings.Default.CaptureScheduleFolder) == false)
                        {
                            Directory.CreateDirectory(Properties.Settings.Default.CaptureScheduleFolder);
                        }

                        RecordingController.BuildVideoFile(videoPath);
                    }
                }
                // Schedule B mirrors A with its own flag, end time and filename stamps.
                if (CaptureScheduleRecordingB){
                    if(IsCurrentEndTime(Properties.Settings.Default.CaptureScheduleEndB,Properties.Settings.Default.CaptureScheduleDateOnlyB)) {
                        this.CaptureEndFilenameDateB = DateTime.Now.ToString(Properties.Settings.Default.CaptureScheduleFilenameDate);
                        string videoPath = Path.Combine(Properties.Settings.Default.CaptureScheduleFolder,
                                                Properties.Settings.Default.CaptureScheduleFilenamePrefix +
                                                CaptureStartFilenameDateB + "_" + CaptureEndFilenameDateB +
                                                ".avi");
                        this.tsbStopRecording_Click(null, null);

                        CaptureScheduleRecordingB = false;
                        if (Directory.Exists(Properties.Settings.Default.CaptureScheduleFolder) == false)
                        {
                            Directory.CreateDirectory(Properties.Settings.Default.CaptureScheduleFolder);
                        }
                        RecordingController.BuildVideoFile(videoPath);
                    }                
                }
            }
            else
            {
                // Start times are checked only while capture is off. A match needs a tick that
                // falls within the scheduled second, because the comparison is to the second.
                if (ScreenRecorder4dots.Properties.Settings.Default.CaptureScheduleA)
                {
                    // CaptureScheduleStartNowA starts A at once, whatever its time, and is cleared
                    // on use. Schedule B has no such flag.
                    if (CaptureScheduleStartNowA ||
                        IsCurrentStartTime(Properties.Settings.Default.CaptureScheduleStartA, CaptureScheduleWeekDaysA, Properties.Settings.Default.CaptureScheduleDateOnlyA))
                    {
                        CaptureScheduleStartNowA = false;
                        this.CaptureStartFilenameDateA = DateTime.Now.ToString(Properties.Settings.Default.CaptureScheduleFilenameDate);
                        // The start stamp is taken before recording starts, and the flag is set
                        // after, so the end check begins on a later tick.
                        tsbRecord_Click(null, null);
                        CaptureScheduleRecordingA = true;
                    }
                }
                if (ScreenRecorder4dots.Properties.Settings.Default.CaptureScheduleB)
                {
                    if (IsCurrentStartTime(Properties.Settings.Default.CaptureScheduleStartB, CaptureScheduleWeekDaysB, Properties.Settings.Default.CaptureScheduleDateOnlyB))
                    {
                        this.CaptureStartFilenameDateB = DateTime.Now.ToString(Properties.Settings.Default.CaptureScheduleFilenameDate);
                        tsbRecord_Click(null, null);
                        CaptureScheduleRecordingB = true;
                    }
                }
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Forwards each timer tick to UpdateRecordingTimer.
            UpdateRecordingTimer();
        }
  
        private void OnBrowseFileClick(object sender, EventArgs e)
        {
            // The filter string comes from Language.BatchFilesExe. A cancelled dialog leaves
            // tbBatchFile unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Language.BatchFilesExe;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbBatchFile.Text = ofd.FileName;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleanup and unhooking are each guarded on their own, so a failure in either still
            // lets the settings below be saved.
            try
            {
                AppShutdown.Cleanup();
            }
            catch
            {
            }
            try
            {
                InterceptMouse.UnHookAll();
            }
            catch
            {
            }
            // The controls are copied into the settings before they are saved to disk.
            SaveControlsToSettings();
            Properties.Settings.Default.Save();
            
        }
        private void OnSelectAreaClick(object sender, EventArgs e)
        {
            // Both windows are hidden so they stay out of the selection, then the loop waits until
            // the selector is hidden.
            Instance.Hide();
            frmMain.Instance.Hide();
            frmSelectArea selector = new frmSelectArea();
            selector.TopMost = true;
            selector.Show();
            while (selector.Visible)
            {
                Application.DoEvents();
            }
            frmMain.Instance.Show();
            frmMain.Instance.BringToFront();

            Instance.Show();
            Instance.BringToFront();

            if (selector.DialogResult == DialogResult.OK)
            {
                // The saved frame includes a handle on each side. For example, fWidth 800 with
                // HandleSize 5 gives width 790, and fLeft 100 gives left 105. NumericUpDown throws
                // if a value is outside its Minimum and Maximum.
                nudHeight.Value = Properties.Settings.Default.fHeight - 2*Properties.Settings.Default.HandleSize;
                nudWidth.Value = Properties.Settings.Default.fWidth - 2*Properties.Settings.Default.HandleSize;
                nudTop.Value = Properties.Settings.Default.fTop + Properties.Settings.Default.HandleSize;
                nudLeft.Value = Properties.Settings.Default.fLeft + Properties.Settings.Default.HandleSize;
            }
        }

        private void OnTargetPanelPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnTargetMouseDown(object sender, MouseEventArgs e)
        {
            // DoDragDrop blocks until the drop or cancel; meanwhile OnTargetQueryContinueDrag and
            // OnTargetGiveFeedback fire.
            CursorManager.ChangeSystemCursor(ImageResources.target_red_321);
            DoDragDrop(this, DragDropEffects.Link);
        }

        private void OnTargetQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // On drop or cancel the custom cursor is removed and the window under the pointer is
            // stored.
            if (e.Action == DragAction.Drop || e.Action == DragAction.Cancel)
            {
                CursorManager.ClearCursor();

                // The window under the cursor at drop or cancel becomes the recording target, and
                // the option is switched to optCaptureWindow.
                IntPtr hWnd = Win32Api.WindowFromPoint(Win32Api.GetCursorPosition());
                
                RecordWindowHandle = hWnd;

                uint pid = 0;
                Win32Api.GetWindowThreadProcessId(hWnd, out pid);
                // When no process id is found, only the handle is stored and RecordApplication
                // keeps its earlier value.
                if (pid != 0)
                {
                    Process process = Process.GetProcessById((int)pid);
                    string name = "";
                    try
                    {
                        // The executable's lower-case file name, such as "notepad.exe", is stored.
                        // If reading MainModule throws, RecordApplication is left unchanged.
                        name = System.IO.Path.GetFileName(process.MainModule.FileName).ToLower();
                        RecordApplication = name;
                    }
                    catch
                    {

                    }
                    // The Process object is disposed whether or not the name could be read.
                    process.Dispose();

                }
                optCaptureWindow.Checked = true;
            }
            else if (e.Action == DragAction.Continue)
            {
                CursorManager.ChangeSystemCursor(ImageResources.target_red_321);
                
                // While the drag continues, each query outlines the window now under the pointer.
                IntPtr hWnd = Win32Api.WindowFromPoint(Win32Api.GetCursorPosition());
                RECT pRect;
                Win32Api.GetWindowRect(hWnd, out pRect);
                Rectangle rectangle = pRect.ToRectangle();
                Win32Api.DrawReversibleFrame(rectangle);
            }
        }

        private void OnTargetGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turning off the default drag cursors keeps the cursor set through CursorManager.
            e.UseDefaultCursors = false;
        }

        private void OnEntireScreenCheckedChanged(object sender, EventArgs e)
        {
            // Checking one option clears the other two, and clearing the last checked one checks
            // it again. For example, checking Area clears Entire and Window; if that runs their
            // handlers, each finds Area checked and does nothing.
            if (optCaptureEntireScreen.Checked)
            {
                optCaptureArea.Checked = false;
                optCaptureWindow.Checked = false;
            }
            else if (!optCaptureArea.Checked && !optCaptureWindow.Checked)
            {
                optCaptureEntireScreen.Checked = true;
            }
        }

        /// <summary>
        /// Same rule as OnEntireScreenCheckedChanged, for the area option.
        /// </summary>
        private void OnAreaCheckedChanged(object sender, EventArgs e)
        {
            if (optCaptureArea.Checked)
            {
                optCaptureEntireScreen.Checked = false;
                optCaptureWindow.Checked = false;
            }
            else if (!optCaptureEntireScreen.Checked && !optCaptureWindow.Checked)
            {
                optCaptureArea.Checked = true;
            }
        }

        /// <summary>
        /// Same rule as OnEntireScreenCheckedChanged, for the window option.
        /// </summary>
        private void OnWindowCheckedChanged(object sender, EventArgs e)
        {
            if (optCaptureWindow.Checked)
            {
                optCaptureEntireScreen.Checked = false;
                optCaptureArea.Checked = false;
            }
            else if (!optCaptureEntireScreen.Checked && !optCaptureArea.Checked)
            {
                optCaptureWindow.Checked = true;
            }
        }

        private void OnBrowseFolderClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog starts in the current folder only when that folder exists. A cancel
            // leaves the text unchanged.
            if (Directory.Exists(txtScheduleFolder.Text))
            {
                dlg.SelectedPath = txtScheduleFolder.Text;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtScheduleFolder.Text = dlg.SelectedPath;
            }
        }
        #region Schedule times
        /// <summary>
        /// Compares the parts of the two dates one by one rather than the whole values. For
        /// example, 09:30:00 with weekDays {1, 5} and dateOnly false matches at 09:30:00 on any
        /// Monday or Friday.
        /// </summary>
        public bool IsCurrentStartTime(DateTime scheduled,List<int> weekDays,bool dateOnly)
        {
            DateTime now = DateTime.Now;
            // With dateOnly the full date must match; otherwise the time of day repeats on the
            // listed weekdays. Milliseconds are ignored.
            if (dateOnly)
            {
                if (scheduled.Year == now.Year &&
                    scheduled.Month == now.Month &&
                    scheduled.Day == now.Day &&
                    scheduled.Hour == now.Hour &&
                    scheduled.Minute == now.Minute &&
                    scheduled.Second == now.Second)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // DayOfWeek cast to int gives 0 for Sunday through 6 for Saturday, the same
                // numbers weekDays holds.
                int today = (int) now.DayOfWeek;
                if (scheduled.Hour == now.Hour &&
                    scheduled.Minute == now.Minute &&
                    scheduled.Second == now.Second)
                {
                    // weekDays holds DayOfWeek values, 0 for Sunday to 6 for Saturday. An empty list
                    // never matches.
                    for (int i = 0; i < weekDays.Count; i++)
                    {
                        if(today == weekDays[i])
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Same comparison as IsCurrentStartTime without weekdays. Without dateOnly it matches at
        /// that time on every day.
        /// </summary>
        public bool IsCurrentEndTime(DateTime scheduled, bool dateOnly)
        {
            DateTime now = DateTime.Now;
            if (dateOnly)
            {
                if (scheduled.Year == now.Year &&
                    scheduled.Month == now.Month &&
                    scheduled.Day == now.Day &&
                    scheduled.Hour == now.Hour &&
                    scheduled.Minute == now.Minute &&
                    scheduled.Second == now.Second)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else{
            if (scheduled.Hour == now.Hour &&
                scheduled.Minute == now.Minute &&
                scheduled.Second == now.Second)
                {
                    return true;
                }
            return false;
            }
        }
        #endregion
        /// <summary>
        /// A combo box chooses the option page, and panelInternalTabControl shows that page's
        /// controls. Leaving a page saves the settings and moves its controls back to their tab
        /// page. The new page's controls are then moved into the panel and reloaded from the
        /// settings.
        /// </summary>
        private void OnSelectedPageChanged(object sender, EventArgs e)
        {
          
            // ActiveTabIndexOptions -1 means no page has been shown yet, so there is nothing to
            // move back.
            if (ActiveTabIndexOptions != -1)
            {
                SaveControlsToSettings();
                TabPage leavingPage = null;
                if (ActiveTabIndexOptions == 0)
                    leavingPage = tabCapture;
                if (ActiveTabIndexOptions == 1)
                    leavingPage = tabDisplay;
                if (ActiveTabIndexOptions == 2)
                    leavingPage = tabClickWave;
                if (ActiveTabIndexOptions == 3)
                    leavingPage = tabZoom;
                if (ActiveTabIndexOptions == 4)
                    leavingPage = tabAudio;
                if (ActiveTabIndexOptions == 5)
                    leavingPage = tabSchedule;
                if (ActiveTabIndexOptions == 6)
                    leavingPage = tabPrintText;

                // The controls are copied to a list first because setting Parent removes each one
                // from the panel's collection. Walking the live collection by index would skip
                // every second control.
                List<Control> leavingControls = new List<Control>();
                for (int i = 0; i < panelInternalTabControl.Controls.Count; i++)
                {
                    leavingControls.Add(panelInternalTabControl.Controls[i]);
                }
                for (int i = 0; i < leavingControls.Count; i++)
                {
                    leavingControls[i].Parent = leavingPage;
                }
            }

            // SelectedIndex must be 0 to 6; any other value leaves shownPage null.
            TabPage shownPage = null;
            if (cboGoToTab.SelectedIndex == 0)
                shownPage = tabCapture;
            if (cboGoToTab.SelectedIndex == 1)
                shownPage = tabDisplay;
            if (cboGoToTab.SelectedIndex == 2)
                shownPage = tabClickWave;
            if (cboGoToTab.SelectedIndex == 3)
                shownPage = tabZoom;
            if (cboGoToTab.SelectedIndex == 4)
                shownPage = tabAudio;
            if (cboGoToTab.SelectedIndex == 5)
                shownPage = tabSchedule;
            if (cboGoToTab.SelectedIndex == 6)
                shownPage = tabPrintText;
            // Copied for the same reason as leavingControls, since reparenting empties
            // shownPage.Controls.
            List<Control> shownControls = new List<Control>();
            for (int i = 0; i < shownPage.Controls.Count; i++)
            {
                shownControls.Add(shownPage.Controls[i]);
            }
            for (int i = 0; i < shownControls.Count; i++)
            {
                shownControls[i].Parent = panelInternalTabControl;
            }

            // Stored so that the next switch knows which page to give the controls back to.
            ActiveTabIndexOptions = cboGoToTab.SelectedIndex;
            LoadSettingsToControls();
            ResizeControls();
        }
        /// <summary>
        /// Fits the page just moved into the panel: the panel scrolls to every one of its
        /// controls.
        /// </summary>
        private void ResizeControls()
        {
            int right = 0, bottom = 0;
            for (int i = 0; i < panelInternalTabControl.Controls.Count; i++)
            {
                right = Math.Max(right, panelInternalTabControl.Controls[i].Right);
                bottom = Math.Max(bottom, panelInternalTabControl.Controls[i].Bottom);
            }
            panelInternalTabControl.AutoScroll = true;
            // For example, controls whose farthest Right is 640 and Bottom is 900 give a minimum
            // size of 640×900, and a smaller panel scrolls.
            panelInternalTabControl.AutoScrollMinSize = new Size(right, bottom);
        }

        /// <summary>
        /// The frame fix after Stop. The timFix tick may list one capture file several times, so
        /// every entry of the active, slider and undo lists gets a file of its own in the folder
        /// that Undo moves files back into; editing one frame then changes that frame alone. With
        /// no frame the fix is aborted.
        /// </summary>
        private void OnFixFramesDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread while the stop handler pumps messages. With no frames it
            // only sets the abort flag.
            if (frmMain.Instance.SliderScreenshotImages.Count == 0)
            {
                RecordingController.FixingAborted = true;
                return;
            }

            string FramesFolder = Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName);
            if (!Directory.Exists(FramesFolder))
            {
                Directory.CreateDirectory(FramesFolder);
            }

            // ActiveScreenshotImages and UndoSliderScreenshotImages need at least as many entries
            // as SliderScreenshotImages, because all three are written at index i.
            for (int i = 0; i < frmMain.Instance.SliderScreenshotImages.Count; i++)
            {
                // The capture name is unique per frame captured, and the index per entry.
                string source = frmMain.Instance.SliderScreenshotImages[i];
                // For example, source "cap123.png" at index 7 becomes "cap123_00000007.png". The
                // copy overwrites a file left from an earlier run.
                string frame = Path.Combine(FramesFolder, Path.GetFileNameWithoutExtension(source) + "_" + i.ToString("D8") + Path.GetExtension(source));
                File.Copy(source, frame, true);

                // All three lists then point at the same per-entry copy.
                frmMain.Instance.ActiveScreenshotImages[i] = frame;
                frmMain.Instance.SliderScreenshotImages[i] = frame;
                frmMain.Instance.UndoSliderScreenshotImages[i] = frame;
            }
        }

        private void OnChooseColorClick(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.FullOpen = true;
            // The dialog opens on the button's current colour, and a cancel leaves both the button
            // and the setting unchanged.
            dlg.Color = cmdPrintDateTimeFontColor.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                cmdPrintDateTimeFontColor.BackColor = dlg.Color;
                // The colour goes to both the button and the saved setting.
                ScreenRecorder4dots.Properties.Settings.Default.PrintDateTimeFontColor = dlg.Color;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container if one was created, then lets the base form
            // release the window.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
