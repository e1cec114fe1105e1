#pragma warning disable 1591

#pragma warning restore 1591

namespace ScreenRecorder4dots
{
    public partial class frmRecord
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecord));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.cmdRecord = new System.Windows.Forms.ToolStripButton();
            this.cmdStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabCapture = new System.Windows.Forms.TabPage();
            this.cboMouseClickSound = new System.Windows.Forms.ComboBox();
            this.chkPlayMouseClickSound = new System.Windows.Forms.CheckBox();
            this.chkCaptureWindowResize = new System.Windows.Forms.CheckBox();
            this.panelTarget = new System.Windows.Forms.Panel();
            this.nudTop = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudLeft = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSelectArea = new System.Windows.Forms.Button();
            this.tabDisplay = new System.Windows.Forms.TabPage();
            this.chkDrawMouseCircle = new System.Windows.Forms.CheckBox();
            this.chkGrayscaleMouseCircle = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.trkOpacity = new System.Windows.Forms.TrackBar();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.cmdMouseCircleColor = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.nudCircleSize = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkHighlightMouseCircle = new System.Windows.Forms.CheckBox();
            this.tabClickWave = new System.Windows.Forms.TabPage();
            this.nudWaveFrames = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.cmdWaveColor = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.chkMouseDownWave = new System.Windows.Forms.CheckBox();
            this.tabZoom = new System.Windows.Forms.TabPage();
            this.nudZoomFrames = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.nudZoomScale = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudZoomWidth = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.nudZoomHeight = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.chkMouseDownZoomInOut = new System.Windows.Forms.CheckBox();
            this.tabAudio = new System.Windows.Forms.TabPage();
            this.cmdBrowseBatchFile = new System.Windows.Forms.Button();
            this.tbBatchFile = new System.Windows.Forms.TextBox();
            this.cboAudioDevices = new System.Windows.Forms.ComboBox();
            this.chkKeyStrokeSound = new System.Windows.Forms.CheckBox();
            this.chkAudioCaptureComputerAudio = new System.Windows.Forms.CheckBox();
            this.tabStartup = new System.Windows.Forms.TabPage();
            this.chkStartup = new System.Windows.Forms.CheckBox();
            this.tabSchedule = new System.Windows.Forms.TabPage();
            this.chkCaptureScheduleStealthMode = new System.Windows.Forms.CheckBox();
            this.chkShowIndicator = new System.Windows.Forms.CheckBox();
            this.txtCaptureScheduleFilenameDate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCaptureScheduleFilenamePrefix = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtScheduleFolder = new System.Windows.Forms.TextBox();
            this.cmdBrowseScheduleFolder = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.grpCaptureScheduleWeekA = new System.Windows.Forms.GroupBox();
            this.chkCaptureScheduleA = new System.Windows.Forms.CheckBox();
            this.chkCaptureScheduleDateOnlyA = new System.Windows.Forms.CheckBox();
            this.lblCaptureScheduleStartA = new System.Windows.Forms.Label();
            this.chkSundayA = new System.Windows.Forms.CheckBox();
            this.chkMondayA = new System.Windows.Forms.CheckBox();
            this.chkTuesdayA = new System.Windows.Forms.CheckBox();
            this.chkWednesdayA = new System.Windows.Forms.CheckBox();
            this.chkThursdayA = new System.Windows.Forms.CheckBox();
            this.chkFridayA = new System.Windows.Forms.CheckBox();
            this.chkSaturdayA = new System.Windows.Forms.CheckBox();
            this.dtpCaptureScheduleStartA = new System.Windows.Forms.DateTimePicker();
            this.lblCaptureScheduleEndA = new System.Windows.Forms.Label();
            this.dtpCaptureScheduleEndA = new System.Windows.Forms.DateTimePicker();
            this.grpCaptureScheduleWeekB = new System.Windows.Forms.GroupBox();
            this.chkCaptureScheduleB = new System.Windows.Forms.CheckBox();
            this.chkCaptureScheduleDateOnlyB = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.chkSundayB = new System.Windows.Forms.CheckBox();
            this.chkMondayB = new System.Windows.Forms.CheckBox();
            this.chkTuesdayB = new System.Windows.Forms.CheckBox();
            this.chkWednesdayB = new System.Windows.Forms.CheckBox();
            this.chkThursdayB = new System.Windows.Forms.CheckBox();
            this.chkFridayB = new System.Windows.Forms.CheckBox();
            this.chkSaturdayB = new System.Windows.Forms.CheckBox();
            this.dtpCaptureScheduleStartB = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpCaptureScheduleEndB = new System.Windows.Forms.DateTimePicker();
            this.tabNavigator = new System.Windows.Forms.TabPage();
            this.panelInternalTabControl = new System.Windows.Forms.Panel();
            this.cboGoToTab = new System.Windows.Forms.ListBox();
            this.tabPageFollowHistory = new System.Windows.Forms.TabPage();
            this.followHistory = new System.Windows.Forms.CheckBox();
            this.tabPrintText = new System.Windows.Forms.TabPage();
            this.chkPrintDateTime = new System.Windows.Forms.CheckBox();
            this.txtPrintDateTimeFormat = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.chkPrintDateTimeElapsedTime = new System.Windows.Forms.CheckBox();
            this.cmdPrintDateTimeFontColor = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.nudPrintDateTimeFontSize = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPrintDateTimeElapsedTimeFormat = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cboPrintDateTimeLocation = new System.Windows.Forms.ComboBox();
            this.chkPrintFrameNumber = new System.Windows.Forms.CheckBox();
            this.lblRecordingTime = new System.Windows.Forms.Label();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optCaptureArea = new System.Windows.Forms.RadioButton();
            this.optCaptureWindow = new System.Windows.Forms.RadioButton();
            this.optCaptureEntireScreen = new System.Windows.Forms.RadioButton();
            this.timTimerRecord = new System.Windows.Forms.Timer(this.components);
            this.timStopRecording = new System.Windows.Forms.Timer(this.components);
            this.timTimerStop = new System.Windows.Forms.Timer(this.components);
            this.bwFixFrames = new System.ComponentModel.BackgroundWorker();
            this.chkMouseClickSound = new System.Windows.Forms.CheckBox();
            this.tsMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabCapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.tabDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCircleSize)).BeginInit();
            this.tabClickWave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveFrames)).BeginInit();
            this.tabZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).BeginInit();
            this.tabAudio.SuspendLayout();
            this.tabStartup.SuspendLayout();
            this.tabSchedule.SuspendLayout();
            this.grpCaptureScheduleWeekA.SuspendLayout();
            this.grpCaptureScheduleWeekB.SuspendLayout();
            this.tabNavigator.SuspendLayout();
            this.tabPageFollowHistory.SuspendLayout();
            this.tabPrintText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintDateTimeFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdRecord,
            this.cmdStop,
            this.toolStripSeparator1});
            this.tsMain.Name = "tsMain";
            // 
            // tsbRecord
            // 
            resources.ApplyResources(this.cmdRecord, "tsbRecord");
            this.cmdRecord.Image = global::Licensing.ImageResources.nav_plain_blue;
            this.cmdRecord.Name = "tsbRecord";
            this.cmdRecord.Click += new System.EventHandler(this.tsbRecord_Click);
            // 
            // tsbStopRecording
            // 
            resources.ApplyResources(this.cmdStop, "tsbStopRecording");
            this.cmdStop.Image = global::Licensing.ImageResources.media_stop1;
            this.cmdStop.Name = "tsbStopRecording";
            this.cmdStop.Click += new System.EventHandler(this.tsbStopRecording_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "tsbPause";
            resources.ApplyResources(this.toolStripSeparator1, "tsbPause");
            // 
            // tabControlMain
            // 
            this.tabMain.Controls.Add(this.tabCapture);
            this.tabMain.Controls.Add(this.tabDisplay);
            this.tabMain.Controls.Add(this.tabClickWave);
            this.tabMain.Controls.Add(this.tabZoom);
            this.tabMain.Controls.Add(this.tabAudio);
            this.tabMain.Controls.Add(this.tabStartup);
            this.tabMain.Controls.Add(this.tabSchedule);
            this.tabMain.Controls.Add(this.tabNavigator);
            this.tabMain.Controls.Add(this.tabPageFollowHistory);
            this.tabMain.Controls.Add(this.tabPrintText);
            resources.ApplyResources(this.tabMain, "tabControlMain");
            this.tabMain.Name = "tabControlMain";
            this.tabMain.SelectedIndex = 0;
            // 
            // tabPageRecord
            // 
            this.tabCapture.Controls.Add(this.optCaptureEntireScreen);
            this.tabCapture.Controls.Add(this.optCaptureWindow);
            this.tabCapture.Controls.Add(this.optCaptureArea);
            this.tabCapture.Controls.Add(this.cboMouseClickSound);
            this.tabCapture.Controls.Add(this.chkMouseClickSound);
            this.tabCapture.Controls.Add(this.chkPlayMouseClickSound);
            this.tabCapture.Controls.Add(this.chkCaptureWindowResize);
            this.tabCapture.Controls.Add(this.panelTarget);
            this.tabCapture.Controls.Add(this.nudTop);
            this.tabCapture.Controls.Add(this.label4);
            this.tabCapture.Controls.Add(this.nudLeft);
            this.tabCapture.Controls.Add(this.label2);
            this.tabCapture.Controls.Add(this.nudHeight);
            this.tabCapture.Controls.Add(this.label1);
            this.tabCapture.Controls.Add(this.nudWidth);
            this.tabCapture.Controls.Add(this.label3);
            this.tabCapture.Controls.Add(this.cmdSelectArea);
            resources.ApplyResources(this.tabCapture, "tabPageRecord");
            this.tabCapture.Name = "tabPageRecord";
            this.tabCapture.UseVisualStyleBackColor = true;
            // 
            // cbRecordMode
            // 
            this.cboMouseClickSound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboMouseClickSound, "cbRecordMode");
            this.cboMouseClickSound.FormattingEnabled = true;
            this.cboMouseClickSound.Name = "cbRecordMode";
            // 
            // cbShowRectangleWhenRecording
            // 
            resources.ApplyResources(this.chkPlayMouseClickSound, "cbShowRectangleWhenRecording");
            this.chkPlayMouseClickSound.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkPlayMouseClickSound.Name = "cbShowRectangleWhenRecording";
            this.chkPlayMouseClickSound.UseVisualStyleBackColor = true;
            // 
            // cbShowRecordingIconOnTray
            // 
            resources.ApplyResources(this.chkCaptureWindowResize, "cbShowRecordingIconOnTray");
            this.chkCaptureWindowResize.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureWindowResize.Name = "cbShowRecordingIconOnTray";
            this.chkCaptureWindowResize.UseVisualStyleBackColor = true;
            // 
            // panelTarget
            // 
            this.panelTarget.AllowDrop = true;
            this.panelTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelTarget.BackgroundImage = global::Licensing.ImageResources.target_red_32;
            resources.ApplyResources(this.panelTarget, "panelArea");
            this.panelTarget.Name = "panelArea";
            this.panelTarget.Paint += new System.Windows.Forms.PaintEventHandler(this.OnTargetPanelPaint);
            this.panelTarget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTargetMouseDown);
            // 
            // nudTop
            // 
            resources.ApplyResources(this.nudTop, "nudTop");
            this.nudTop.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudTop.Name = "nudTop";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // nudLeft
            // 
            resources.ApplyResources(this.nudLeft, "nudLeft");
            this.nudLeft.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudLeft.Name = "nudLeft";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudBottom
            // 
            resources.ApplyResources(this.nudHeight, "nudBottom");
            this.nudHeight.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudHeight.Name = "nudBottom";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudRight
            // 
            resources.ApplyResources(this.nudWidth, "nudRight");
            this.nudWidth.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudWidth.Name = "nudRight";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmdSelectArea
            // 
            resources.ApplyResources(this.cmdSelectArea, "btnDefaultSettings");
            this.cmdSelectArea.Name = "btnDefaultSettings";
            this.cmdSelectArea.UseVisualStyleBackColor = true;
            this.cmdSelectArea.Click += new System.EventHandler(this.OnSelectAreaClick);
            // 
            // tabPageScreenshot
            // 
            this.tabDisplay.Controls.Add(this.chkDrawMouseCircle);
            this.tabDisplay.Controls.Add(this.chkGrayscaleMouseCircle);
            this.tabDisplay.Controls.Add(this.label5);
            this.tabDisplay.Controls.Add(this.trkOpacity);
            this.tabDisplay.Controls.Add(this.lblOpacity);
            this.tabDisplay.Controls.Add(this.cmdMouseCircleColor);
            this.tabDisplay.Controls.Add(this.label7);
            this.tabDisplay.Controls.Add(this.nudCircleSize);
            this.tabDisplay.Controls.Add(this.label8);
            this.tabDisplay.Controls.Add(this.chkHighlightMouseCircle);
            resources.ApplyResources(this.tabDisplay, "tabPageScreenshot");
            this.tabDisplay.Name = "tabPageScreenshot";
            this.tabDisplay.UseVisualStyleBackColor = true;
            // 
            // chkPlayAudio
            // 
            resources.ApplyResources(this.chkDrawMouseCircle, "chkPlayAudio");
            this.chkDrawMouseCircle.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDrawMouseCircle.Name = "chkPlayAudio";
            this.chkDrawMouseCircle.UseVisualStyleBackColor = true;
            // 
            // cbSoundVolume
            // 
            resources.ApplyResources(this.chkGrayscaleMouseCircle, "cbSoundVolume");
            this.chkGrayscaleMouseCircle.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkGrayscaleMouseCircle.Name = "cbSoundVolume";
            this.chkGrayscaleMouseCircle.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbSoundVolume
            // 
            resources.ApplyResources(this.trkOpacity, "tbSoundVolume");
            this.trkOpacity.Maximum = 255;
            this.trkOpacity.Name = "tbSoundVolume";
            this.trkOpacity.Scroll += new System.EventHandler(this.trkOpacity_ValueChanged);
            // 
            // lblOpacity
            // 
            resources.ApplyResources(this.lblOpacity, "labelSoundVolume");
            this.lblOpacity.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblOpacity.Name = "labelSoundVolume";
            // 
            // btnScreenshotDefaultSettings
            // 
            resources.ApplyResources(this.cmdMouseCircleColor, "btnScreenshotDefaultSettings");
            this.cmdMouseCircleColor.Name = "btnScreenshotDefaultSettings";
            this.cmdMouseCircleColor.UseVisualStyleBackColor = true;
            this.cmdMouseCircleColor.Click += new System.EventHandler(this.OnMouseCircleColorClick);
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // nudBorderSize
            // 
            resources.ApplyResources(this.nudCircleSize, "nudBorderSize");
            this.nudCircleSize.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudCircleSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudCircleSize.Name = "nudBorderSize";
            this.nudCircleSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbHideDesktopIcons
            // 
            resources.ApplyResources(this.chkHighlightMouseCircle, "cbHideDesktopIcons");
            this.chkHighlightMouseCircle.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkHighlightMouseCircle.Name = "cbHideDesktopIcons";
            this.chkHighlightMouseCircle.UseVisualStyleBackColor = true;
            // 
            // tabPageOutput
            // 
            this.tabClickWave.Controls.Add(this.nudWaveFrames);
            this.tabClickWave.Controls.Add(this.label9);
            this.tabClickWave.Controls.Add(this.cmdWaveColor);
            this.tabClickWave.Controls.Add(this.label10);
            this.tabClickWave.Controls.Add(this.chkMouseDownWave);
            resources.ApplyResources(this.tabClickWave, "tabPageOutput");
            this.tabClickWave.Name = "tabPageOutput";
            this.tabClickWave.UseVisualStyleBackColor = true;
            // 
            // nudFPS
            // 
            resources.ApplyResources(this.nudWaveFrames, "nudFPS");
            this.nudWaveFrames.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudWaveFrames.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudWaveFrames.Name = "nudFPS";
            this.nudWaveFrames.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnDefaultOutput
            // 
            resources.ApplyResources(this.cmdWaveColor, "btnDefaultOutput");
            this.cmdWaveColor.Name = "btnDefaultOutput";
            this.cmdWaveColor.UseVisualStyleBackColor = true;
            this.cmdWaveColor.Click += new System.EventHandler(this.OnMouseDownWaveColorClick);
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbPressMouseButtonWhenTakingPreview
            // 
            resources.ApplyResources(this.chkMouseDownWave, "cbPressMouseButtonWhenTakingPreview");
            this.chkMouseDownWave.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMouseDownWave.Name = "cbPressMouseButtonWhenTakingPreview";
            this.chkMouseDownWave.UseVisualStyleBackColor = true;
            // 
            // tabPageWatermark
            // 
            this.tabZoom.Controls.Add(this.nudZoomFrames);
            this.tabZoom.Controls.Add(this.label12);
            this.tabZoom.Controls.Add(this.nudZoomScale);
            this.tabZoom.Controls.Add(this.label13);
            this.tabZoom.Controls.Add(this.nudZoomWidth);
            this.tabZoom.Controls.Add(this.label14);
            this.tabZoom.Controls.Add(this.nudZoomHeight);
            this.tabZoom.Controls.Add(this.label15);
            this.tabZoom.Controls.Add(this.chkMouseDownZoomInOut);
            resources.ApplyResources(this.tabZoom, "tabPageWatermark");
            this.tabZoom.Name = "tabPageWatermark";
            this.tabZoom.UseVisualStyleBackColor = true;
            // 
            // wmMiddleMarginVertical
            // 
            resources.ApplyResources(this.nudZoomFrames, "wmничMiddleMarginVertical");
            this.nudZoomFrames.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudZoomFrames.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudZoomFrames.Name = "wmничMiddleMarginVertical";
            this.nudZoomFrames.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // wmTransparency
            // 
            this.nudZoomScale.DecimalPlaces = 1;
            resources.ApplyResources(this.nudZoomScale, "wmTransparency");
            this.nudZoomScale.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudZoomScale.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            65536});
            this.nudZoomScale.Name = "wmTransparency";
            this.nudZoomScale.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // wmMiddleMarginHorizontal
            // 
            resources.ApplyResources(this.nudZoomWidth, "wmMiddleMarginHorizontal");
            this.nudZoomWidth.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudZoomWidth.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudZoomWidth.Name = "wmMiddleMarginHorizontal";
            this.nudZoomWidth.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // wmVerticalMargin
            // 
            resources.ApplyResources(this.nudZoomHeight, "wmVerticalMargin");
            this.nudZoomHeight.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudZoomHeight.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudZoomHeight.Name = "wmVerticalMargin";
            this.nudZoomHeight.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cbTransp
            // 
            resources.ApplyResources(this.chkMouseDownZoomInOut, "cbTransp");
            this.chkMouseDownZoomInOut.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMouseDownZoomInOut.Name = "cbTransp";
            this.chkMouseDownZoomInOut.UseVisualStyleBackColor = true;
            // 
            // tabPageUpdate
            // 
            this.tabAudio.Controls.Add(this.cmdBrowseBatchFile);
            this.tabAudio.Controls.Add(this.tbBatchFile);
            this.tabAudio.Controls.Add(this.cboAudioDevices);
            this.tabAudio.Controls.Add(this.chkKeyStrokeSound);
            this.tabAudio.Controls.Add(this.chkAudioCaptureComputerAudio);
            resources.ApplyResources(this.tabAudio, "tabPageUpdate");
            this.tabAudio.Name = "tabPageUpdate";
            this.tabAudio.UseVisualStyleBackColor = true;
            // 
            // cmdBrowseBatchFile
            // 
            resources.ApplyResources(this.cmdBrowseBatchFile, "btnCheckForUpdates");
            this.cmdBrowseBatchFile.Name = "btnCheckForUpdates";
            this.cmdBrowseBatchFile.UseVisualStyleBackColor = true;
            this.cmdBrowseBatchFile.Click += new System.EventHandler(this.OnBrowseFileClick);
            // 
            // tbBatchFile
            // 
            resources.ApplyResources(this.tbBatchFile, "tbBatchFile");
            this.tbBatchFile.Name = "tbBatchFile";
            // 
            // cbCheckForUpdatesEveryNumberOfDays
            // 
            this.cboAudioDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAudioDevices, "cbCheckForUpdatesEveryNumberOfDays");
            this.cboAudioDevices.FormattingEnabled = true;
            this.cboAudioDevices.Name = "cbCheckForUpdatesEveryNumberOfDays";
            // 
            // chkAutomaticallyCheckForUpdates
            // 
            resources.ApplyResources(this.chkKeyStrokeSound, "chkAutomaticallyCheckForUpdates");
            this.chkKeyStrokeSound.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkKeyStrokeSound.Name = "chkAutomaticallyCheckForUpdates";
            this.chkKeyStrokeSound.UseVisualStyleBackColor = true;
            // 
            // cdiUpdateToDevVersions
            // 
            resources.ApplyResources(this.chkAudioCaptureComputerAudio, "cdiUpdateToDevVersions");
            this.chkAudioCaptureComputerAudio.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAudioCaptureComputerAudio.Name = "cdiUpdateToDevVersions";
            this.chkAudioCaptureComputerAudio.UseVisualStyleBackColor = true;
            // 
            // tabStartup
            // 
            this.tabStartup.Controls.Add(this.chkStartup);
            resources.ApplyResources(this.tabStartup, "tabPageCheckWhenToRecord");
            this.tabStartup.Name = "tabPageCheckWhenToRecord";
            this.tabStartup.UseVisualStyleBackColor = true;
            // 
            // chkRecordDurationSpecificTime
            // 
            resources.ApplyResources(this.chkStartup, "chkRecordDurationSpecificTime");
            this.chkStartup.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkStartup.Name = "chkRecordDurationSpecificTime";
            this.chkStartup.UseVisualStyleBackColor = true;
            // 
            // tabPageJoinScreenshots
            // 
            this.tabSchedule.Controls.Add(this.chkCaptureScheduleStealthMode);
            this.tabSchedule.Controls.Add(this.chkShowIndicator);
            this.tabSchedule.Controls.Add(this.txtCaptureScheduleFilenameDate);
            this.tabSchedule.Controls.Add(this.label18);
            this.tabSchedule.Controls.Add(this.txtCaptureScheduleFilenamePrefix);
            this.tabSchedule.Controls.Add(this.label17);
            this.tabSchedule.Controls.Add(this.txtScheduleFolder);
            this.tabSchedule.Controls.Add(this.cmdBrowseScheduleFolder);
            this.tabSchedule.Controls.Add(this.label16);
            this.tabSchedule.Controls.Add(this.grpCaptureScheduleWeekA);
            this.tabSchedule.Controls.Add(this.grpCaptureScheduleWeekB);
            resources.ApplyResources(this.tabSchedule, "tabPageJoinScreenshots");
            this.tabSchedule.Name = "tabPageJoinScreenshots";
            this.tabSchedule.UseVisualStyleBackColor = true;
            // 
            // cbJoinScreenshotsEnabled
            // 
            resources.ApplyResources(this.chkCaptureScheduleStealthMode, "cbJoinScreenshotsEnabled");
            this.chkCaptureScheduleStealthMode.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureScheduleStealthMode.Name = "cbJoinScreenshotsEnabled";
            this.chkCaptureScheduleStealthMode.UseVisualStyleBackColor = true;
            // 
            // cbJoinScreenshotsSuperimpose
            // 
            resources.ApplyResources(this.chkShowIndicator, "cbJoinScreenshotsSuperimpose");
            this.chkShowIndicator.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkShowIndicator.Name = "cbJoinScreenshotsSuperimpose";
            this.chkShowIndicator.UseVisualStyleBackColor = true;
            // 
            // joinScreenshotsFolderHistory
            // 
            resources.ApplyResources(this.txtCaptureScheduleFilenameDate, "joinScreenshotsFolderhostory");
            this.txtCaptureScheduleFilenameDate.Name = "joinScreenshotsFolderhostory";
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // joinScreenshotsFolder
            // 
            resources.ApplyResources(this.txtCaptureScheduleFilenamePrefix, "joinScreenshotsFolder");
            this.txtCaptureScheduleFilenamePrefix.Name = "joinScreenshotsFolder";
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // joinScreenshotsStatus
            // 
            resources.ApplyResources(this.txtScheduleFolder, "joinScreenshotsStatus");
            this.txtScheduleFolder.Name = "joinScreenshotsStatus";
            this.txtScheduleFolder.ReadOnly = true;
            // 
            // cmdBrowseScheduleFolder
            // 
            resources.ApplyResources(this.cmdBrowseScheduleFolder, "btnJoinScreenshots");
            this.cmdBrowseScheduleFolder.Name = "btnJoinScreenshots";
            this.cmdBrowseScheduleFolder.UseVisualStyleBackColor = true;
            this.cmdBrowseScheduleFolder.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // groupBoxDayFrom
            // 
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkCaptureScheduleA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkCaptureScheduleDateOnlyA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.lblCaptureScheduleStartA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkSundayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkMondayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkTuesdayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkWednesdayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkThursdayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkFridayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.chkSaturdayA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.dtpCaptureScheduleStartA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.lblCaptureScheduleEndA);
            this.grpCaptureScheduleWeekA.Controls.Add(this.dtpCaptureScheduleEndA);
            resources.ApplyResources(this.grpCaptureScheduleWeekA, "c5cd863ca816ac0240b6708edb5899327");
            this.grpCaptureScheduleWeekA.Name = "c5cd863ca816ac0240b6708edb5899327";
            this.grpCaptureScheduleWeekA.TabStop = false;
            // 
            // cbPreviewByMonth
            // 
            resources.ApplyResources(this.chkCaptureScheduleA, "cbPreviewByMonth");
            this.chkCaptureScheduleA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureScheduleA.Name = "cbPreviewByMonth";
            this.chkCaptureScheduleA.UseVisualStyleBackColor = true;
            // 
            // chkSpecificMonth
            // 
            resources.ApplyResources(this.chkCaptureScheduleDateOnlyA, "chkSpecificMonth");
            this.chkCaptureScheduleDateOnlyA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureScheduleDateOnlyA.Name = "chkSpecificMonth";
            this.chkCaptureScheduleDateOnlyA.UseVisualStyleBackColor = true;
            // 
            // lblCaptureScheduleStartA
            // 
            resources.ApplyResources(this.lblCaptureScheduleStartA, "chkSpecificDayFrom");
            this.lblCaptureScheduleStartA.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCaptureScheduleStartA.Name = "chkSpecificDayFrom";
            // 
            // chkSundayA
            // 
            resources.ApplyResources(this.chkSundayA, "permanent");
            this.chkSundayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSundayA.Name = "permanent";
            this.chkSundayA.Tag = "0";
            this.chkSundayA.UseVisualStyleBackColor = true;
            // 
            // chkMondayA
            // 
            resources.ApplyResources(this.chkMondayA, "czasOstatnie5Min");
            this.chkMondayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMondayA.Name = "czasOstatnie5Min";
            this.chkMondayA.Tag = "1";
            this.chkMondayA.UseVisualStyleBackColor = true;
            // 
            // chkTuesdayA
            // 
            resources.ApplyResources(this.chkTuesdayA, "czasOstatnie15Min");
            this.chkTuesdayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkTuesdayA.Name = "czasOstatnie15Min";
            this.chkTuesdayA.Tag = "2";
            this.chkTuesdayA.UseVisualStyleBackColor = true;
            // 
            // chkWednesdayA
            // 
            resources.ApplyResources(this.chkWednesdayA, "czasOstatnie30Min");
            this.chkWednesdayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkWednesdayA.Name = "czasOstatnie30Min";
            this.chkWednesdayA.Tag = "3";
            this.chkWednesdayA.UseVisualStyleBackColor = true;
            // 
            // chkThursdayA
            // 
            resources.ApplyResources(this.chkThursdayA, "czasOstatnie1H");
            this.chkThursdayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkThursdayA.Name = "czasOstatnie1H";
            this.chkThursdayA.Tag = "4";
            this.chkThursdayA.UseVisualStyleBackColor = true;
            // 
            // chkFridayA
            // 
            resources.ApplyResources(this.chkFridayA, "czasOstatnie2H");
            this.chkFridayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkFridayA.Name = "czasOstatnie2H";
            this.chkFridayA.Tag = "5";
            this.chkFridayA.UseVisualStyleBackColor = true;
            // 
            // chkSaturdayA
            // 
            resources.ApplyResources(this.chkSaturdayA, "czasOstatniDzień");
            this.chkSaturdayA.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSaturdayA.Name = "czasOstatniDzień";
            this.chkSaturdayA.Tag = "6";
            this.chkSaturdayA.UseVisualStyleBackColor = true;
            // 
            // dtpDayFrom
            // 
            this.dtpCaptureScheduleStartA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpCaptureScheduleStartA, "dtpDayFrom");
            this.dtpCaptureScheduleStartA.Name = "dtpDayFrom";
            // 
            // lblCaptureScheduleEndA
            // 
            resources.ApplyResources(this.lblCaptureScheduleEndA, "cbM");
            this.lblCaptureScheduleEndA.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCaptureScheduleEndA.Name = "cbM";
            // 
            // dtpMonthFrom
            // 
            this.dtpCaptureScheduleEndA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpCaptureScheduleEndA, "dtpMonthFrom");
            this.dtpCaptureScheduleEndA.Name = "dtpMonthFrom";
            // 
            // groupBoxHourFrom
            // 
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkCaptureScheduleB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkCaptureScheduleDateOnlyB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.label25);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkSundayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkMondayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkTuesdayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkWednesdayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkThursdayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkFridayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.chkSaturdayB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.dtpCaptureScheduleStartB);
            this.grpCaptureScheduleWeekB.Controls.Add(this.label26);
            this.grpCaptureScheduleWeekB.Controls.Add(this.dtpCaptureScheduleEndB);
            resources.ApplyResources(this.grpCaptureScheduleWeekB, "groupBoxHourFrom");
            this.grpCaptureScheduleWeekB.Name = "groupBoxHourFrom";
            this.grpCaptureScheduleWeekB.TabStop = false;
            // 
            // cbJoinPreviewByYear
            // 
            resources.ApplyResources(this.chkCaptureScheduleB, "cbJoinPreviewByYear");
            this.chkCaptureScheduleB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureScheduleB.Name = "cbJoinPreviewByYear";
            this.chkCaptureScheduleB.UseVisualStyleBackColor = true;
            // 
            // chkYearSpecificFrom
            // 
            resources.ApplyResources(this.chkCaptureScheduleDateOnlyB, "chkYearSpecificFrom");
            this.chkCaptureScheduleDateOnlyB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkCaptureScheduleDateOnlyB.Name = "chkYearSpecificFrom";
            this.chkCaptureScheduleDateOnlyB.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.DarkBlue;
            this.label25.Name = "label25";
            // 
            // chkSundayB
            // 
            resources.ApplyResources(this.chkSundayB, "cbJoinLast5Minutes");
            this.chkSundayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSundayB.Name = "cbJoinLast5Minutes";
            this.chkSundayB.Tag = "0";
            this.chkSundayB.UseVisualStyleBackColor = true;
            // 
            // chkMondayB
            // 
            resources.ApplyResources(this.chkMondayB, "cbJoinLast15Minutes");
            this.chkMondayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMondayB.Name = "cbJoinLast15Minutes";
            this.chkMondayB.Tag = "1";
            this.chkMondayB.UseVisualStyleBackColor = true;
            // 
            // chkTuesdayB
            // 
            resources.ApplyResources(this.chkTuesdayB, "cbJoinLast30Minutes");
            this.chkTuesdayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkTuesdayB.Name = "cbJoinLast30Minutes";
            this.chkTuesdayB.Tag = "2";
            this.chkTuesdayB.UseVisualStyleBackColor = true;
            // 
            // chkWednesdayB
            // 
            resources.ApplyResources(this.chkWednesdayB, "cbJoinLast1Hour");
            this.chkWednesdayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkWednesdayB.Name = "cbJoinLast1Hour";
            this.chkWednesdayB.Tag = "3";
            this.chkWednesdayB.UseVisualStyleBackColor = true;
            // 
            // chkThursdayB
            // 
            resources.ApplyResources(this.chkThursdayB, "cbJoinLast2Hours");
            this.chkThursdayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkThursdayB.Name = "cbJoinLast2Hours";
            this.chkThursdayB.Tag = "4";
            this.chkThursdayB.UseVisualStyleBackColor = true;
            // 
            // chkFridayB
            // 
            resources.ApplyResources(this.chkFridayB, "cbJoinLastDay");
            this.chkFridayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkFridayB.Name = "cbJoinLastDay";
            this.chkFridayB.Tag = "5";
            this.chkFridayB.UseVisualStyleBackColor = true;
            // 
            // chkSaturdayB
            // 
            resources.ApplyResources(this.chkSaturdayB, "cbJoinPreviewByMonth");
            this.chkSaturdayB.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSaturdayB.Name = "cbJoinPreviewByMonth";
            this.chkSaturdayB.Tag = "6";
            this.chkSaturdayB.UseVisualStyleBackColor = true;
            // 
            // dtpYearFrom
            // 
            this.dtpCaptureScheduleStartB.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpCaptureScheduleStartB, "dtpYearFrom");
            this.dtpCaptureScheduleStartB.Name = "dtpYearFrom";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.DarkBlue;
            this.label26.Name = "label26";
            // 
            // dtpTimeFrom
            // 
            this.dtpCaptureScheduleEndB.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpCaptureScheduleEndB, "dtpTimeFrom");
            this.dtpCaptureScheduleEndB.Name = "dtpTimeFrom";
            // 
            // tabNavigator
            // 
            this.tabNavigator.Controls.Add(this.panelInternalTabControl);
            this.tabNavigator.Controls.Add(this.cboGoToTab);
            resources.ApplyResources(this.tabNavigator, "control69Help");
            this.tabNavigator.Name = "control69Help";
            this.tabNavigator.UseVisualStyleBackColor = true;
            // 
            // panelHelp
            // 
            this.panelInternalTabControl.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.panelInternalTabControl, "control2");
            this.panelInternalTabControl.Name = "control2";
            // 
            // lbHelpTopicsList
            // 
            resources.ApplyResources(this.cboGoToTab, "lb69HelpTopicsList");
            this.cboGoToTab.FormattingEnabled = true;
            this.cboGoToTab.Name = "lb69HelpTopicsList";
            this.cboGoToTab.SelectedIndexChanged += new System.EventHandler(this.OnSelectedPageChanged);
            // 
            // tabPageFollowHistory
            // 
            this.tabPageFollowHistory.Controls.Add(this.followHistory);
            resources.ApplyResources(this.tabPageFollowHistory, "tabPageFollowHistory");
            this.tabPageFollowHistory.Name = "tabPageFollowHistory";
            this.tabPageFollowHistory.UseVisualStyleBackColor = true;
            // 
            // followHistory
            // 
            resources.ApplyResources(this.followHistory, "followHistory");
            this.followHistory.ForeColor = System.Drawing.Color.DarkBlue;
            this.followHistory.Name = "followHistory";
            this.followHistory.UseVisualStyleBackColor = true;
            // 
            // tabPageForbear
            // 
            this.tabPrintText.Controls.Add(this.chkPrintDateTime);
            this.tabPrintText.Controls.Add(this.txtPrintDateTimeFormat);
            this.tabPrintText.Controls.Add(this.label28);
            this.tabPrintText.Controls.Add(this.chkPrintDateTimeElapsedTime);
            this.tabPrintText.Controls.Add(this.cmdPrintDateTimeFontColor);
            this.tabPrintText.Controls.Add(this.label27);
            this.tabPrintText.Controls.Add(this.nudPrintDateTimeFontSize);
            this.tabPrintText.Controls.Add(this.label20);
            this.tabPrintText.Controls.Add(this.nudX);
            this.tabPrintText.Controls.Add(this.label21);
            this.tabPrintText.Controls.Add(this.nudY);
            this.tabPrintText.Controls.Add(this.label22);
            this.tabPrintText.Controls.Add(this.txtPrintDateTimeElapsedTimeFormat);
            this.tabPrintText.Controls.Add(this.label23);
            this.tabPrintText.Controls.Add(this.label24);
            this.tabPrintText.Controls.Add(this.cboPrintDateTimeLocation);
            this.tabPrintText.Controls.Add(this.chkPrintFrameNumber);
            resources.ApplyResources(this.tabPrintText, "tabPageForbear");
            this.tabPrintText.Name = "tabPageForbear";
            this.tabPrintText.UseVisualStyleBackColor = true;
            // 
            // CBcheckForExistingNewerVersion
            // 
            resources.ApplyResources(this.chkPrintDateTime, "CBcheckForExistingNewerVersion");
            this.chkPrintDateTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkPrintDateTime.Name = "CBcheckForExistingNewerVersion";
            this.chkPrintDateTime.UseVisualStyleBackColor = true;
            // 
            // autoCloseTime
            // 
            resources.ApplyResources(this.txtPrintDateTimeFormat, "autoCloseTime");
            this.txtPrintDateTimeFormat.Name = "autoCloseTime";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.DarkBlue;
            this.label28.Name = "label28";
            // 
            // autoCloseEnabled
            // 
            resources.ApplyResources(this.chkPrintDateTimeElapsedTime, "autoCloseEnabled");
            this.chkPrintDateTimeElapsedTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkPrintDateTimeElapsedTime.Name = "autoCloseEnabled";
            this.chkPrintDateTimeElapsedTime.UseVisualStyleBackColor = true;
            // 
            // butForbear
            // 
            resources.ApplyResources(this.cmdPrintDateTimeFontColor, "butForbear");
            this.cmdPrintDateTimeFontColor.Name = "butForbear";
            this.cmdPrintDateTimeFontColor.UseVisualStyleBackColor = true;
            this.cmdPrintDateTimeFontColor.Click += new System.EventHandler(this.OnChooseColorClick);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.DarkBlue;
            this.label27.Name = "label27";
            // 
            // nudShowEvery5MinutesAfterDays
            // 
            resources.ApplyResources(this.nudPrintDateTimeFontSize, "nudShowEvery5MinutesAfterDays");
            this.nudPrintDateTimeFontSize.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudPrintDateTimeFontSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudPrintDateTimeFontSize.Name = "nudShowEvery5MinutesAfterDays";
            this.nudPrintDateTimeFontSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // nudShowEvery15MinutesAfterDays
            // 
            resources.ApplyResources(this.nudX, "nudShowEvery15MinutesAfterDays");
            this.nudX.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudX.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudX.Name = "nudShowEvery15MinutesAfterDays";
            this.nudX.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // nudShowOneScreenshotPer30MinutesAfterDay
            // 
            resources.ApplyResources(this.nudY, "nudShowOneScreenshotPer30MinutesAfterDay");
            this.nudY.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudY.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudY.Name = "nudShowOneScreenshotPer30MinutesAfterDay";
            this.nudY.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label22
            // 
            this.label22.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // IP
            // 
            resources.ApplyResources(this.txtPrintDateTimeElapsedTimeFormat, "IP");
            this.txtPrintDateTimeElapsedTimeFormat.Name = "IP";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.DarkBlue;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.DarkBlue;
            this.label24.Name = "label24";
            // 
            // forbearList
            // 
            this.cboPrintDateTimeLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboPrintDateTimeLocation, "forbearList");
            this.cboPrintDateTimeLocation.FormattingEnabled = true;
            this.cboPrintDateTimeLocation.Name = "forbearList";
            // 
            // forbearOnPause
            // 
            resources.ApplyResources(this.chkPrintFrameNumber, "forbearOnPause");
            this.chkPrintFrameNumber.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkPrintFrameNumber.Name = "forbearOnPause";
            this.chkPrintFrameNumber.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.lblRecordingTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRecordingTime, "label19");
            this.lblRecordingTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblRecordingTime.Name = "label19";
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            resources.ApplyResources(this.menuStrip2, "menuStrip2");
            this.menuStrip2.Name = "menuStrip2";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Name = "tsbRecord1";
            resources.ApplyResources(this.recordToolStripMenuItem, "tsbRecord1");
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.tsbRecord_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "tsbStop";
            resources.ApplyResources(this.stopToolStripMenuItem, "tsbStop");
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.tsbStopRecording_Click);
            // 
            // rMouse
            // 
            resources.ApplyResources(this.optCaptureArea, "rMouse");
            this.optCaptureArea.ForeColor = System.Drawing.Color.DarkBlue;
            this.optCaptureArea.Name = "rMouse";
            this.optCaptureArea.TabStop = true;
            this.optCaptureArea.UseVisualStyleBackColor = true;
            this.optCaptureArea.CheckedChanged += new System.EventHandler(this.OnAreaCheckedChanged);
            // 
            // rMouseDragging
            // 
            resources.ApplyResources(this.optCaptureWindow, "rMouseDragging");
            this.optCaptureWindow.ForeColor = System.Drawing.Color.DarkBlue;
            this.optCaptureWindow.Name = "rMouseDragging";
            this.optCaptureWindow.TabStop = true;
            this.optCaptureWindow.UseVisualStyleBackColor = true;
            this.optCaptureWindow.CheckedChanged += new System.EventHandler(this.OnWindowCheckedChanged);
            // 
            // rHowToRecord_FullScreen
            // 
            resources.ApplyResources(this.optCaptureEntireScreen, "rHowToRecord_FullScreen");
            this.optCaptureEntireScreen.ForeColor = System.Drawing.Color.DarkBlue;
            this.optCaptureEntireScreen.Name = "rHowToRecord_FullScreen";
            this.optCaptureEntireScreen.TabStop = true;
            this.optCaptureEntireScreen.UseVisualStyleBackColor = true;
            this.optCaptureEntireScreen.CheckedChanged += new System.EventHandler(this.OnEntireScreenCheckedChanged);
            // 
            // cbDisableDragging
            // 
            resources.ApplyResources(this.chkMouseClickSound, "cbDisableDragging");
            this.chkMouseClickSound.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkMouseClickSound.Name = "cbDisableDragging";
            this.chkMouseClickSound.UseVisualStyleBackColor = true;
            // 
            // timTimerRecord
            // 
            this.timTimerRecord.Interval = 1000;
            this.timTimerRecord.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // timStopRecording
            // 
            this.timStopRecording.Interval = 1000;
            // 
            // timTimerStop
            // 
            this.timTimerStop.Interval = 1000;
            // 
            // bwFixFrames
            // 
            this.bwFixFrames.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnFixFramesDoWork);
            // 
            // frmRecord
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblRecordingTime);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.menuStrip2);
            this.MainMenuStrip = this.menuStrip2;
            this.Name = "frmRecord";
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.frmRecord_Load);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.OnTargetGiveFeedback);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.OnTargetQueryContinueDrag);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabCapture.ResumeLayout(false);
            this.tabCapture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.tabDisplay.ResumeLayout(false);
            this.tabDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCircleSize)).EndInit();
            this.tabClickWave.ResumeLayout(false);
            this.tabClickWave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveFrames)).EndInit();
            this.tabZoom.ResumeLayout(false);
            this.tabZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).EndInit();
            this.tabAudio.ResumeLayout(false);
            this.tabAudio.PerformLayout();
            this.tabStartup.ResumeLayout(false);
            this.tabStartup.PerformLayout();
            this.tabSchedule.ResumeLayout(false);
            this.tabSchedule.PerformLayout();
            this.grpCaptureScheduleWeekA.ResumeLayout(false);
            this.grpCaptureScheduleWeekA.PerformLayout();
            this.grpCaptureScheduleWeekB.ResumeLayout(false);
            this.grpCaptureScheduleWeekB.PerformLayout();
            this.tabNavigator.ResumeLayout(false);
            this.tabPageFollowHistory.ResumeLayout(false);
            this.tabPageFollowHistory.PerformLayout();
            this.tabPrintText.ResumeLayout(false);
            this.tabPrintText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintDateTimeFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton cmdRecord;
        private System.Windows.Forms.ToolStripButton cmdStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabCapture;
        private System.Windows.Forms.ComboBox cboMouseClickSound;
        private System.Windows.Forms.CheckBox chkPlayMouseClickSound;
        private System.Windows.Forms.CheckBox chkCaptureWindowResize;
        private System.Windows.Forms.Panel panelTarget;
        private System.Windows.Forms.NumericUpDown nudTop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudLeft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdSelectArea;
        private System.Windows.Forms.TabPage tabDisplay;
        private System.Windows.Forms.CheckBox chkDrawMouseCircle;
        private System.Windows.Forms.CheckBox chkGrayscaleMouseCircle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trkOpacity;
        private System.Windows.Forms.Label lblOpacity;
        private System.Windows.Forms.Button cmdMouseCircleColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudCircleSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkHighlightMouseCircle;
        private System.Windows.Forms.TabPage tabClickWave;
        private System.Windows.Forms.NumericUpDown nudWaveFrames;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button cmdWaveColor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkMouseDownWave;
        private System.Windows.Forms.TabPage tabZoom;
        private System.Windows.Forms.NumericUpDown nudZoomFrames;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudZoomScale;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudZoomWidth;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nudZoomHeight;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkMouseDownZoomInOut;
        private System.Windows.Forms.TabPage tabAudio;
        private System.Windows.Forms.Button cmdBrowseBatchFile;
        private System.Windows.Forms.TextBox tbBatchFile;
        private System.Windows.Forms.ComboBox cboAudioDevices;
        private System.Windows.Forms.CheckBox chkKeyStrokeSound;
        private System.Windows.Forms.CheckBox chkAudioCaptureComputerAudio;
        private System.Windows.Forms.TabPage tabStartup;
        private System.Windows.Forms.CheckBox chkStartup;
        private System.Windows.Forms.TabPage tabSchedule;
        private System.Windows.Forms.CheckBox chkCaptureScheduleStealthMode;
        private System.Windows.Forms.CheckBox chkShowIndicator;
        private System.Windows.Forms.TextBox txtCaptureScheduleFilenameDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtCaptureScheduleFilenamePrefix;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtScheduleFolder;
        private System.Windows.Forms.Button cmdBrowseScheduleFolder;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grpCaptureScheduleWeekA;
        private System.Windows.Forms.CheckBox chkCaptureScheduleA;
        private System.Windows.Forms.CheckBox chkCaptureScheduleDateOnlyA;
        private System.Windows.Forms.Label lblCaptureScheduleStartA;
        private System.Windows.Forms.CheckBox chkSundayA;
        private System.Windows.Forms.CheckBox chkMondayA;
        private System.Windows.Forms.CheckBox chkTuesdayA;
        private System.Windows.Forms.CheckBox chkWednesdayA;
        private System.Windows.Forms.CheckBox chkThursdayA;
        private System.Windows.Forms.CheckBox chkFridayA;
        private System.Windows.Forms.CheckBox chkSaturdayA;
        private System.Windows.Forms.DateTimePicker dtpCaptureScheduleStartA;
        private System.Windows.Forms.Label lblCaptureScheduleEndA;
        private System.Windows.Forms.DateTimePicker dtpCaptureScheduleEndA;
        private System.Windows.Forms.GroupBox grpCaptureScheduleWeekB;
        private System.Windows.Forms.CheckBox chkCaptureScheduleB;
        private System.Windows.Forms.CheckBox chkCaptureScheduleDateOnlyB;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkSundayB;
        private System.Windows.Forms.CheckBox chkMondayB;
        private System.Windows.Forms.CheckBox chkTuesdayB;
        private System.Windows.Forms.CheckBox chkWednesdayB;
        private System.Windows.Forms.CheckBox chkThursdayB;
        private System.Windows.Forms.CheckBox chkFridayB;
        private System.Windows.Forms.CheckBox chkSaturdayB;
        private System.Windows.Forms.DateTimePicker dtpCaptureScheduleStartB;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DateTimePicker dtpCaptureScheduleEndB;
        private System.Windows.Forms.TabPage tabNavigator;
        private System.Windows.Forms.Panel panelInternalTabControl;
        private System.Windows.Forms.ListBox cboGoToTab;
        private System.Windows.Forms.TabPage tabPageFollowHistory;
        private System.Windows.Forms.CheckBox followHistory;
        private System.Windows.Forms.TabPage tabPrintText;
        private System.Windows.Forms.CheckBox chkPrintDateTime;
        private System.Windows.Forms.TextBox txtPrintDateTimeFormat;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox chkPrintDateTimeElapsedTime;
        private System.Windows.Forms.Button cmdPrintDateTimeFontColor;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown nudPrintDateTimeFontSize;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudX;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nudY;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtPrintDateTimeElapsedTimeFormat;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cboPrintDateTimeLocation;
        private System.Windows.Forms.CheckBox chkPrintFrameNumber;
        private System.Windows.Forms.Label lblRecordingTime;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.RadioButton optCaptureArea;
        private System.Windows.Forms.RadioButton optCaptureWindow;
        private System.Windows.Forms.RadioButton optCaptureEntireScreen;
        private System.Windows.Forms.Timer timTimerRecord;
        private System.Windows.Forms.Timer timStopRecording;
        private System.Windows.Forms.Timer timTimerStop;
        private System.ComponentModel.BackgroundWorker bwFixFrames;
        private System.Windows.Forms.CheckBox chkMouseClickSound;
        private System.ComponentModel.IContainer components = null;
    }
}
