using System;
using System.Drawing;
using System.Windows.Forms;
using NAudio.Wave;
using Licensing;

namespace ScreenRecorder4dots
{
    public partial class frmRecord : CustomForm2
    {
        public static frmRecord Instance;

        public MicrophoneHelper MicrophoneHelper;

        // The window picked with the target, and the program that owns it.
        public IntPtr RecordWindowHandle = IntPtr.Zero;
        public string RecordApplication = string.Empty;

        // Set when the first frame is captured; the overlays print the elapsed time and frame
        // number from them.
        public DateTime RecordingStartDateTime = DateTime.Now;
        public int RecordingFrameNumber = 1;

        private int CountdownCount = 0;
        // Seconds shown by lblRecordingTime.
        private int _recordingSeconds = 0;
        // -1 until a page is shown.
        private int ActiveTabIndexOptions = -1;

        // The editor's window state before recording, given back after Stop.
        private FormWindowState _editorWindowState = FormWindowState.Normal;

        // Schedules A and B: the file-name stamps, whether a scheduled recording runs, and the
        // days (DayOfWeek values) on which each starts.
        public string CaptureStartFilenameDateA = string.Empty;
        public string CaptureStartFilenameDateB = string.Empty;
        public string CaptureEndFilenameDateA = string.Empty;
        public string CaptureEndFilenameDateB = string.Empty;
        private bool CaptureScheduleRecordingA = false;
        private bool CaptureScheduleRecordingB = false;
        private bool CaptureScheduleStartNowA = false;
        private System.Collections.Generic.List<int> CaptureScheduleWeekDaysA = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<int> CaptureScheduleWeekDaysB = new System.Collections.Generic.List<int>();

        // The countdown sound that loops while a recording with audio starts; WaveProcessor holds
        // it, and its Stop ends it.
        private System.Media.SoundPlayer SoundPlayerRecording { get { return WaveProcessor.Player; } }

        public frmRecord()
        {
            InitializeComponent();
            Instance = this;
        }

        public void frmRecord_Load(object sender, EventArgs e)
        {
            if (!ImageLoader.IsRegistered) AppShutdown.CheckRegistration();

            LoadSettingsToControls();

            // Each page's title goes into the combo, and the page is then taken off tabMain. The
            // order of these Adds fixes which combo index stands for which page, 0 through 6.
            this.cboGoToTab.Items.Add(this.tabCapture.Text);
            this.tabMain.TabPages.Remove(tabCapture);

            this.cboGoToTab.Items.Add(this.tabDisplay.Text);
            this.tabMain.TabPages.Remove(tabDisplay);

            this.cboGoToTab.Items.Add(this.tabClickWave.Text);
            this.tabMain.TabPages.Remove(tabClickWave);

            this.cboGoToTab.Items.Add(this.tabZoom.Text);
            this.tabMain.TabPages.Remove(tabZoom);

            this.cboGoToTab.Items.Add(this.tabAudio.Text);
            this.tabMain.TabPages.Remove(tabAudio);

            this.cboGoToTab.Items.Add(this.tabSchedule.Text);
            this.tabMain.TabPages.Remove(tabSchedule);

            this.cboGoToTab.Items.Add(this.tabPrintText.Text);
            this.tabMain.TabPages.Remove(tabPrintText);

            this.cboGoToTab.SelectedIndex = 0; // capture

            // Invoked with nulls to apply the initial selection.
            OnSelectedPageChanged(null, null);

            MicrophoneHelper = new MicrophoneHelper();
            this.MicrophoneHelper.EnumerateAudioDevices();

            for (int i = 0; i < MicrophoneHelper.DeviceFriendlyNames.Count; i++)
            {
                this.cboAudioDevices.Items.Add(MicrophoneHelper.DeviceFriendlyNames[i]);
            }

            if (this.cboAudioDevices.Items.Count > 0)
            {
                // The combo indices match DeviceFriendlyNames, and the same saved index is passed
                // to Record. The saved index must be below the device count.
                this.cboAudioDevices.SelectedIndex = Properties.Settings.Default.AudioSourceIndex;
            }
            else
            {
                // With no devices, audio capture is unticked and cannot be ticked.
                chkAudioCaptureComputerAudio.Checked = false;
                chkAudioCaptureComputerAudio.Enabled = false;
            }

        }

        private void LoadSettingsToControls()
        {
            #region Mouse settings

            this.chkDrawMouseCircle.Checked = Properties.Settings.Default.DrawMouseCircle;
            this.chkMouseDownWave.Checked = Properties.Settings.Default.MouseDownWave;
            this.chkMouseDownZoomInOut.Checked = Properties.Settings.Default.ZoomMouseDown;
            this.cmdMouseCircleColor.BackColor = Properties.Settings.Default.MouseCircleColor;
            // The trackbar runs opposite to the stored opacity. A saved opacity of 55 shows as
            // 200.
            this.trkOpacity.Value = 255 - Properties.Settings.Default.MouseCircleOpacity;
            this.nudCircleSize.Value = Properties.Settings.Default.MouseCircleRadius;
            this.cmdWaveColor.BackColor = Properties.Settings.Default.MouseDownWaveColor;
            this.nudWaveFrames.Value = Properties.Settings.Default.MouseDownWaveFrames;
            this.nudZoomFrames.Value = Properties.Settings.Default.ZoomMouseDownFrames;
            this.nudZoomHeight.Value = Properties.Settings.Default.ZoomMouseDownHeight;
            this.nudZoomScale.Value = (decimal)Properties.Settings.Default.ZoomMouseDownScale;
            this.nudZoomWidth.Value = Properties.Settings.Default.ZoomMouseDownWidth;
            // Called directly because the trackbar value was set in code, so whatever depends on
            // it is brought in line.
            trkOpacity_ValueChanged(null, null);

            var Files = ListSystemFiles();
            this.cboMouseClickSound.Items.Clear();
            for (int I = 0; I < Files.Count; I++)
            {
                this.cboMouseClickSound.Items.Add(Files[I]);
            }
            // Index 0 is selected first, then Text is set to the saved file below. That assignment
            // takes effect last.
            this.cboMouseClickSound.SelectedIndex = 0;


            cboMouseClickSound.Text = Properties.Settings.Default.MouseClickWavFile;

            this.chkMouseClickSound.Checked = Properties.Settings.Default.MouseClickSound;
            this.chkPlayMouseClickSound.Checked = Properties.Settings.Default.MouseClickWav;

            #endregion

            #region Capture

            // The stored frame includes a handle border on every side, and the boxes show the
            // inner area. With fWidth 820 and HandleSize 10, nudWidth shows 800. With fLeft 100,
            // nudLeft shows 110.
            this.nudHeight.Value = Properties.Settings.Default.fHeight - (2 * Properties.Settings.Default.HandleSize);
            this.nudWidth.Value = Properties.Settings.Default.fWidth - (2 * Properties.Settings.Default.HandleSize);
            this.nudTop.Value = Properties.Settings.Default.fTop + Properties.Settings.Default.HandleSize;
            this.nudLeft.Value = Properties.Settings.Default.fLeft + Properties.Settings.Default.HandleSize;

            this.optCaptureEntireScreen.Checked = Properties.Settings.Default.CaptureEntireScreen;
            this.optCaptureArea.Checked = Properties.Settings.Default.CaptureArea;
            this.optCaptureWindow.Checked = Properties.Settings.Default.CaptureWindow;
            // A saved window-capture choice is shown as the entire-screen option on load.
            if (optCaptureWindow.Checked) optCaptureEntireScreen.Checked = true;

            this.chkCaptureWindowResize.Checked = Properties.Settings.Default.CaptureWindowResize;
            this.chkKeyStrokeSound.Checked = Properties.Settings.Default.KeyStrokeSound;

            #endregion


            #region Filters

            // This is overridden after the page loads when no audio device is found, so that check
            // must run after this method.
            this.chkAudioCaptureComputerAudio.Checked = Properties.Settings.Default.CaptureComputerAudio;

            this.chkGrayscaleMouseCircle.Checked = Properties.Settings.Default.GrayscaleMouseCircle;
            this.chkHighlightMouseCircle.Checked = Properties.Settings.Default.HighlightMouseCircle;

            #endregion

            #region Schedule

            this.chkCaptureScheduleA.Checked = Properties.Settings.Default.CaptureScheduleA;
            this.chkCaptureScheduleB.Checked = Properties.Settings.Default.CaptureScheduleB;

            this.chkCaptureScheduleDateOnlyA.Checked = Properties.Settings.Default.CaptureScheduleDateOnlyA;
            this.chkCaptureScheduleDateOnlyB.Checked = Properties.Settings.Default.CaptureScheduleDateOnlyB;

            // DateTimePicker.Value throws when outside MinDate..MaxDate. A failure skips only the
            // pickers after it in this order.
            try
            {
                this.dtpCaptureScheduleStartA.Value = Properties.Settings.Default.CaptureScheduleStartA;
                this.dtpCaptureScheduleStartB.Value = Properties.Settings.Default.CaptureScheduleStartB;
                this.dtpCaptureScheduleEndA.Value = Properties.Settings.Default.CaptureScheduleEndA;
                this.dtpCaptureScheduleEndB.Value = Properties.Settings.Default.CaptureScheduleEndB;
            }
            catch { }

            if (Properties.Settings.Default.CaptureScheduleWeekA != string.Empty)
            {
                // The week setting is a "|"-separated list of tags, and empty parts are dropped.
                // Days are only ever ticked here. Boxes not named keep their designer state.
                string[] Days = Properties.Settings.Default.CaptureScheduleWeekA.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                for (int I = 0; I < this.grpCaptureScheduleWeekA.Controls.Count; I++)
                {
                    if (this.grpCaptureScheduleWeekA.Controls[I].Tag != null)
                    {
                        for (int II = 0; II < Days.Length; II++)
                        {
                            if (this.grpCaptureScheduleWeekA.Controls[I].Tag.ToString() == Days[II])
                            {
                                // Every tagged control in the group is cast to CheckBox, so only
                                // check boxes may carry a Tag.
                                CheckBox chk = (CheckBox)this.grpCaptureScheduleWeekA.Controls[I];
                                chk.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (Properties.Settings.Default.CaptureScheduleWeekB != string.Empty)
            {
                string[] Days = Properties.Settings.Default.CaptureScheduleWeekB.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                for (int I = 0; I < this.grpCaptureScheduleWeekB.Controls.Count; I++)
                {
                    if (this.grpCaptureScheduleWeekB.Controls[I].Tag != null)
                    {
                        for (int II = 0; II < Days.Length; II++)
                        {
                            if (this.grpCaptureScheduleWeekB.Controls[I].Tag.ToString() == Days[II])
                            {
                                CheckBox chk = (CheckBox)this.grpCaptureScheduleWeekB.Controls[I];
                                chk.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }

            this.txtCaptureScheduleFilenameDate.Text = Properties.Settings.Default.CaptureScheduleFilenameDate;
            this.txtCaptureScheduleFilenamePrefix.Text = Properties.Settings.Default.CaptureScheduleFilenamePrefix;

            this.txtScheduleFolder.Text = Properties.Settings.Default.CaptureScheduleFolder;
            if (this.txtScheduleFolder.Text == string.Empty)
            {
                // An empty folder setting falls back to Documents\<AppName>Schedule.
                this.txtScheduleFolder.Text = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), ImageLoader.AppName + "Schedule");
            }

            this.chkCaptureScheduleStealthMode.Checked = Properties.Settings.Default.CaptureScheduleStealthMode;

            #endregion

            #region Show indicator

            this.chkShowIndicator.Checked = Properties.Settings.Default.ShowIndicator;

            #endregion

            #region Startup

            Microsoft.Win32.RegistryKey RKey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                // Opened read-only. Any value under the app name in the current user's Run key
                // counts as starting with Windows. The box is only ticked here, never cleared.
                RKey = RKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", false);
                if (RKey != null)
                {
                    if (RKey.GetValue(ImageLoader.AppName) != null) this.chkStartup.Checked = true;
                    RKey.Close();
                }
            }
            catch (Exception ex)
            {
                ImageLoader.ShowError("Error Startup:", ex.Message);
            }

            #endregion

            #region Print text


            // The list is cleared first so a reload does not duplicate entries. The nine entries
            // form a 3x3 grid in row order, so index = row * 3 + column. For example, "Bottom
            // middle" is 2 * 3 + 1 = 7.
            this.cboPrintDateTimeLocation.Items.Clear();
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Top left"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Top middle"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Top right"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Middle left"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Middle middle"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Middle right"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Bottom left"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Bottom middle"));
            this.cboPrintDateTimeLocation.Items.Add(LocalizedStrings.GetLocalizedString("Bottom right"));

            // The saved location must be in 0..8 to match the nine entries above.
            this.cboPrintDateTimeLocation.SelectedIndex = Properties.Settings.Default.PrintDateTimeLocation;

            this.nudPrintDateTimeFontSize.Value = Properties.Settings.Default.PrintDateTimeFontSize;
            this.nudX.Value = Properties.Settings.Default.PrintDateTimeXOffset;
            this.nudY.Value = Properties.Settings.Default.PrintDateTimeYOffset;

            this.cmdPrintDateTimeFontColor.BackColor = Properties.Settings.Default.PrintDateTimeFontColor;
            this.txtPrintDateTimeFormat.Text = Properties.Settings.Default.PrintDateTimeFormat;

            this.chkPrintDateTime.Checked = Properties.Settings.Default.PrintDateTime;
            this.chkPrintDateTimeElapsedTime.Checked = Properties.Settings.Default.PrintDateTimeElapsedTime;
            this.txtPrintDateTimeElapsedTimeFormat.Text = Properties.Settings.Default.PrintDateTimeElapsedTimeFormat;
            this.chkPrintFrameNumber.Checked = Properties.Settings.Default.PrintFrameNumber;

            #endregion
        }

        /// <summary>
        /// Writes back into the settings every value that LoadSettingsToControls puts into a
        /// control, and the start-up Run value for chkStartup. Save is left to the caller.
        /// </summary>
        private void SaveControlsToSettings()
        {
            #region Mouse settings

            Properties.Settings.Default.DrawMouseCircle = this.chkDrawMouseCircle.Checked;
            Properties.Settings.Default.MouseDownWave = this.chkMouseDownWave.Checked;
            Properties.Settings.Default.ZoomMouseDown = this.chkMouseDownZoomInOut.Checked;
            Properties.Settings.Default.MouseCircleColor = this.cmdMouseCircleColor.BackColor;
            Properties.Settings.Default.MouseCircleOpacity = 255 - this.trkOpacity.Value;
            Properties.Settings.Default.MouseCircleRadius = (int)this.nudCircleSize.Value;
            Properties.Settings.Default.MouseDownWaveColor = this.cmdWaveColor.BackColor;
            Properties.Settings.Default.MouseDownWaveFrames = (int)this.nudWaveFrames.Value;
            Properties.Settings.Default.ZoomMouseDownFrames = (int)this.nudZoomFrames.Value;
            Properties.Settings.Default.ZoomMouseDownHeight = (int)this.nudZoomHeight.Value;
            Properties.Settings.Default.ZoomMouseDownScale = (double)this.nudZoomScale.Value;
            Properties.Settings.Default.ZoomMouseDownWidth = (int)this.nudZoomWidth.Value;

            Properties.Settings.Default.MouseClickWavFile = this.cboMouseClickSound.Text;
            Properties.Settings.Default.MouseClickSound = this.chkMouseClickSound.Checked;
            Properties.Settings.Default.MouseClickWav = this.chkPlayMouseClickSound.Checked;

            #endregion

            #region Capture

            // The boxes show the inner area; the stored frame adds the handle border again.
            Properties.Settings.Default.fHeight = (int)this.nudHeight.Value + (2 * Properties.Settings.Default.HandleSize);
            Properties.Settings.Default.fWidth = (int)this.nudWidth.Value + (2 * Properties.Settings.Default.HandleSize);
            Properties.Settings.Default.fTop = (int)this.nudTop.Value - Properties.Settings.Default.HandleSize;
            Properties.Settings.Default.fLeft = (int)this.nudLeft.Value - Properties.Settings.Default.HandleSize;

            Properties.Settings.Default.CaptureEntireScreen = this.optCaptureEntireScreen.Checked;
            Properties.Settings.Default.CaptureArea = this.optCaptureArea.Checked;
            Properties.Settings.Default.CaptureWindow = this.optCaptureWindow.Checked;

            Properties.Settings.Default.CaptureWindowResize = this.chkCaptureWindowResize.Checked;
            Properties.Settings.Default.KeyStrokeSound = this.chkKeyStrokeSound.Checked;

            #endregion

            #region Filters

            Properties.Settings.Default.CaptureComputerAudio = this.chkAudioCaptureComputerAudio.Checked;
            Properties.Settings.Default.GrayscaleMouseCircle = this.chkGrayscaleMouseCircle.Checked;
            Properties.Settings.Default.HighlightMouseCircle = this.chkHighlightMouseCircle.Checked;

            #endregion

            #region Schedule

            Properties.Settings.Default.CaptureScheduleA = this.chkCaptureScheduleA.Checked;
            Properties.Settings.Default.CaptureScheduleB = this.chkCaptureScheduleB.Checked;
            Properties.Settings.Default.CaptureScheduleDateOnlyA = this.chkCaptureScheduleDateOnlyA.Checked;
            Properties.Settings.Default.CaptureScheduleDateOnlyB = this.chkCaptureScheduleDateOnlyB.Checked;

            Properties.Settings.Default.CaptureScheduleStartA = this.dtpCaptureScheduleStartA.Value;
            Properties.Settings.Default.CaptureScheduleStartB = this.dtpCaptureScheduleStartB.Value;
            Properties.Settings.Default.CaptureScheduleEndA = this.dtpCaptureScheduleEndA.Value;
            Properties.Settings.Default.CaptureScheduleEndB = this.dtpCaptureScheduleEndB.Value;

            // The same "|"-separated list of day tags that LoadSettingsToControls reads.
            Properties.Settings.Default.CaptureScheduleWeekA = string.Join("|", CheckedWeekDays(this.grpCaptureScheduleWeekA));
            Properties.Settings.Default.CaptureScheduleWeekB = string.Join("|", CheckedWeekDays(this.grpCaptureScheduleWeekB));

            Properties.Settings.Default.CaptureScheduleFilenameDate = this.txtCaptureScheduleFilenameDate.Text;
            Properties.Settings.Default.CaptureScheduleFilenamePrefix = this.txtCaptureScheduleFilenamePrefix.Text;
            Properties.Settings.Default.CaptureScheduleFolder = this.txtScheduleFolder.Text;
            Properties.Settings.Default.CaptureScheduleStealthMode = this.chkCaptureScheduleStealthMode.Checked;

            #endregion

            Properties.Settings.Default.ShowIndicator = this.chkShowIndicator.Checked;

            #region Startup

            Microsoft.Win32.RegistryKey RKey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                // The Run value under the app name starts the program with Windows; unticking the
                // box removes it.
                if (this.chkStartup.Checked)
                {
                    RKey = RKey.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                }
                else
                {
                    RKey = RKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                }
                if (RKey != null)
                {
                    if (this.chkStartup.Checked) RKey.SetValue(ImageLoader.AppName, "\"" + Application.ExecutablePath + "\"");
                    else if (RKey.GetValue(ImageLoader.AppName) != null) RKey.DeleteValue(ImageLoader.AppName, false);
                    RKey.Close();
                }
            }
            catch (Exception ex)
            {
                ImageLoader.ShowError("Error Startup:", ex.Message);
            }

            #endregion

            #region Print text

            Properties.Settings.Default.PrintDateTimeLocation = this.cboPrintDateTimeLocation.SelectedIndex;
            Properties.Settings.Default.PrintDateTimeFontSize = (int)this.nudPrintDateTimeFontSize.Value;
            Properties.Settings.Default.PrintDateTimeXOffset = (int)this.nudX.Value;
            Properties.Settings.Default.PrintDateTimeYOffset = (int)this.nudY.Value;

            Properties.Settings.Default.PrintDateTimeFontColor = this.cmdPrintDateTimeFontColor.BackColor;
            Properties.Settings.Default.PrintDateTimeFormat = this.txtPrintDateTimeFormat.Text;

            Properties.Settings.Default.PrintDateTime = this.chkPrintDateTime.Checked;
            Properties.Settings.Default.PrintDateTimeElapsedTime = this.chkPrintDateTimeElapsedTime.Checked;
            Properties.Settings.Default.PrintDateTimeElapsedTimeFormat = this.txtPrintDateTimeElapsedTimeFormat.Text;
            Properties.Settings.Default.PrintFrameNumber = this.chkPrintFrameNumber.Checked;

            #endregion
        }

        /// <summary>
        /// The days (the Tags "0" Sunday to "6" Saturday) whose boxes are ticked in a schedule
        /// group.
        /// </summary>
        private System.Collections.Generic.List<int> CheckedWeekDays(GroupBox grp)
        {
            var Days = new System.Collections.Generic.List<int>();
            for (int I = 0; I < grp.Controls.Count; I++)
            {
                if (grp.Controls[I].Tag != null && ((CheckBox)grp.Controls[I]).Checked)
                {
                    Days.Add(int.Parse(grp.Controls[I].Tag.ToString()));
                }
            }
            return Days;
        }

        /// <summary>
        /// Stores the form's values into the settings that the recording reads, and builds the
        /// weekday lists of schedules A and B from their ticked day boxes.
        /// </summary>
        private void ApplyRecordingSettings()
        {
            SaveControlsToSettings();
            if (this.cboAudioDevices.SelectedIndex >= 0)
            {
                Properties.Settings.Default.AudioSourceIndex = this.cboAudioDevices.SelectedIndex;
            }

            CaptureScheduleWeekDaysA = CheckedWeekDays(this.grpCaptureScheduleWeekA);
            CaptureScheduleWeekDaysB = CheckedWeekDays(this.grpCaptureScheduleWeekB);
        }

        private void trkOpacity_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar runs opposite to the stored opacity.
            Properties.Settings.Default.MouseCircleOpacity = 255 - this.trkOpacity.Value;
        }

        private System.Collections.Generic.List<string> ListSystemFiles()
        {
            // This is the parent of the System folder plus "media". For example,
            // C:\Windows\System32 gives C:\Windows\media. Full paths of top-level .wav files are
            // returned. Where there is no System folder (Mono), the application's own media folder
            // is read instead.
            string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string folder = systemFolder == string.Empty ? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(frmRecord).Assembly.Location), "media") : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(systemFolder), "media");
            string[] Files = System.IO.Directory.GetFiles(folder, "*.wav", System.IO.SearchOption.TopDirectoryOnly);
            return new System.Collections.Generic.List<string>(Files);
        }

        private void OnMouseDownWaveColorClick(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.FullOpen = true;
            dlg.Color = this.cmdWaveColor.BackColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.cmdWaveColor.BackColor = dlg.Color;
                // This writes only to the in-memory settings. This method does not save them.
                Properties.Settings.Default.MouseDownWaveColor = dlg.Color;
            }
        }

        private void OnMouseCircleColorClick(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.FullOpen = true;
            dlg.Color = this.cmdMouseCircleColor.BackColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.cmdMouseCircleColor.BackColor = dlg.Color;
                // This writes only to the in-memory settings. This method does not save them.
                Properties.Settings.Default.MouseCircleColor = dlg.Color;
            }
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The tag values "Stop", "Start" and "Pause" on the main form decide whether a click
        /// starts, resumes or pauses. Only the cursor is restored in finally, and tabMain stays
        /// disabled after return.
        /// </summary>
        public void tsbRecord_Click(object sender, EventArgs e)
        {
            try
            {
                this.tabMain.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                frmCountdown CountdownDlg;

                if (chkCaptureScheduleA.Checked || chkCaptureScheduleB.Checked)
                {
                    #region Scheduled start

                    // With a schedule on and capture idle, the click only arms the timers and
                    // marks the tag "Start". There is no countdown, audio or list reset.
                    if (frmMain.Instance.timScreenshotTag == "Stop")
                    {
                        ApplyRecordingSettings();
                        this.timTimerRecord.Enabled = true;
                        this.cmdRecord.Image = ImageResources.media_pause1;
                        this.cmdStop.Enabled = true;
                        frmMain.Instance.timScreenshotTag = "Start";
                        return;
                    }

                    #endregion
                }

                #region Start recording

                // "Stop", and "Start" while capture is idle (a schedule armed above), take this path;
                // "Start" while capturing pauses below.
                if (frmMain.Instance.timScreenshotTag == "Stop" || (frmMain.Instance.timScreenshotTag == "Start" && !frmMain.Instance.timScreenshot.Enabled))
                {
                    // Frame capture is off while the lists are cleared. It is turned back on only
                    // after the countdown and audio are ready.
                    frmMain.Instance.timScreenshot.Enabled = false;

                    ImageLoader.FFMpegError = string.Empty;

                    ApplyRecordingSettings();

                    frmMain.Instance.ActiveScreenshotImage = "";

                    if (Properties.Settings.Default.CaptureComputerAudio)
                    {
                        SoundPlayerRecording.SoundLocation = System.IO.Path.Combine(Application.StartupPath, @"media\countdown.wav");
                        SoundPlayerRecording.PlayLooping();
                    }
                    // This blocks the UI thread for one second.
                    System.Threading.Thread.Sleep(1000);
                    CountdownCount = 0;

                    frmMain.Instance.RecordMouseClicks.Clear();

                    if (!ImageLoader.IsRegistered)
                    {
                        InterceptMouse.HookMouse();
                    }

                    WaveFormat waveFormat = null;
                    if (Properties.Settings.Default.CaptureComputerAudio)
                    {
                        try
                        {
                            // 48,000 Hz, 2 channels, 16-bit PCM. On failure this returns before
                            // any list is cleared or the tag changes.
                            waveFormat = new WaveFormat(48000, 2);
                        }
                        catch
                        {
                            ImageLoader.ShowError("Error WaveFormat");
                            return;
                        }
                    }

                    // The image lists and time lists for the active, slider and undo sets are all
                    // cleared together, so they stay the same length.
                    frmMain.Instance.ActiveScreenshotImages.Clear();
                    frmMain.Instance.SliderScreenshotImages.Clear();
                    frmMain.Instance.UndoSliderScreenshotImages.Clear();
                    frmMain.Instance.ActiveScreenshotTime.Clear();
                    frmMain.Instance.SliderScreenshotTime.Clear();
                    frmMain.Instance.UndoSliderScreenshotTime.Clear();
                    // The last recording's cuts, which the export leaves out, go with its frames, and so do undo and redo.
                    frmMain.Instance.CutStartFrame.Clear();
                    frmMain.Instance.CutEndFrame.Clear();
                    frmMain.Instance.CutStartTime.Clear();
                    frmMain.Instance.CutEndTime.Clear();
                    frmMain.Instance.undoToolStripMenuItem.Enabled = false;
                    frmMain.Instance.redoToolStripMenuItem.Enabled = false;
                    frmMain.Instance.TickCount = 0;

                    frmMain.Instance.timScreenshotTag = "Start";
                    this.cmdStop.Enabled = true;
                    this.cmdRecord.Image = ImageResources.media_pause1;
                    CountdownCount = 0;
                    if (Properties.Settings.Default.ShowIndicator)
                    {
                        CountdownDlg = new frmCountdown(frmCountdown.CountDownMode.Countdown);
                        CountdownDlg.TopMost = true;
                        CountdownDlg.Show();
                        while (CountdownDlg.Count != 0) Application.DoEvents();
                    }

                    #region Enable Microphone

                    if (Properties.Settings.Default.CaptureComputerAudio)
                    {
                        // Cleared before Record so the wait below sees this session's ready signal
                        // rather than a leftover true.
                        this.MicrophoneHelper.RecordingReady = false;
                        this.MicrophoneHelper.Record(Properties.Settings.Default.AudioSourceIndex, waveFormat, true);
                        while (!this.MicrophoneHelper.RecordingReady) Application.DoEvents();
                    }

                    #endregion

                    // The start time and frame 1 are set after the countdown and audio start, so
                    // elapsed time and frame numbers begin at the first captured frame.
                    RecordingStartDateTime = DateTime.Now;
                    RecordingFrameNumber = 1;
                    frmMain.Instance.timScreenshot.Enabled = true;


                    this.timTimerRecord.Enabled = true;
                    frmMain.Instance.timFix.Enabled = true;

                    // The main window's state is kept before it may be minimized.
                    _editorWindowState = frmMain.Instance.WindowState;
                    if (!ImageLoader.IsRegistered)
                    {
                        try
                        {
                            frmMain.Instance.WindowState = FormWindowState.Minimized;
                        }
                        catch { }
                    }

                    this.WindowState = FormWindowState.Minimized;
                    return;
                }

                #endregion

                #region Resume

                if (frmMain.Instance.timScreenshotTag == "Pause")
                {
                    if (Properties.Settings.Default.ShowIndicator)
                    {
                        CountdownDlg = new frmCountdown(frmCountdown.CountDownMode.ResumeRecording);
                        CountdownDlg.TopMost = true;
                        CountdownDlg.Show();
                        while (CountdownDlg.Count != 0) Application.DoEvents();
                    }

                    // Timers restart only after the resume countdown ends. Audio resumes after
                    // frame capture.
                    frmMain.Instance.timScreenshotTag = "Start";
                    frmMain.Instance.timScreenshot.Enabled = true;
                    this.cmdStop.Enabled = true;
                    this.cmdRecord.Image = ImageResources.media_pause1;



                    this.timTimerRecord.Enabled = true;
                    frmMain.Instance.timFix.Enabled = true;

                    if (Properties.Settings.Default.CaptureComputerAudio)
                    {
                        this.MicrophoneHelper.ResumeRecording();
                    }
                }

                #endregion

                #region Pause

                else
                {
                    frmMain.Instance.timScreenshotTag = "Pause";
                    // Frame capture, timers and audio stop before the pause indicator shows.
                    frmMain.Instance.timScreenshot.Enabled = false;
                    this.cmdRecord.Image = ImageResources.nav_plain_blue;

                    this.timTimerRecord.Enabled = false;
                    frmMain.Instance.timFix.Enabled = false;

                    if (Properties.Settings.Default.CaptureComputerAudio)
                    {
                        this.MicrophoneHelper.PauseRecording();
                    }

                    if (Properties.Settings.Default.ShowIndicator)
                    {
                        CountdownDlg = new frmCountdown(frmCountdown.CountDownMode.PauseRecording);
                        CountdownDlg.TopMost = true;
                        CountdownDlg.Show();
                        while (CountdownDlg.Count != 0) Application.DoEvents();
                    }
                }

                #endregion
            }
            finally
            {
                this.Cursor = null;
            }
        }

        private void ShowFirstSliderFrame()
        {
            // Needs at least one slider frame.
            Image loaded = ImageLoader.ImageFromFile(frmMain.Instance.SliderScreenshotImages[0]);
            // The clone lets the loaded image be disposed while picMain keeps its own copy.
            Image shown = (Image)loaded.Clone();
            loaded.Dispose();

            frmMain.Instance.picMain.Image = shown;

            frmMain.Instance.lblStartSelection.Text = frmMain.Instance.MsToTimeString(0);
            frmMain.Instance.lblTotalTime.Text = frmMain.Instance.MsToTimeString(frmMain.Instance.LastRecordingTime);
        }
    }
}
