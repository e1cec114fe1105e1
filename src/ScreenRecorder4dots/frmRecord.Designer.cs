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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecord));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbRecord = new System.Windows.Forms.ToolStripButton();
            this.tsbStopRecording = new System.Windows.Forms.ToolStripButton();
            this.tsbPause = new System.Windows.Forms.ToolStripSeparator();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRecord = new System.Windows.Forms.TabPage();
            this.cbRecordMode = new System.Windows.Forms.ComboBox();
            this.cbShowRectangleWhenRecording = new System.Windows.Forms.CheckBox();
            this.cbShowRecordingIconOnTray = new System.Windows.Forms.CheckBox();
            this.panelArea = new System.Windows.Forms.Panel();
            this.nudTop = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudLeft = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudBottom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudRight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDefaultSettings = new System.Windows.Forms.Button();
            this.tabPageScreenshot = new System.Windows.Forms.TabPage();
            this.chkPlayAudio = new System.Windows.Forms.CheckBox();
            this.cbSoundVolume = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSoundVolume = new System.Windows.Forms.TrackBar();
            this.labelSoundVolume = new System.Windows.Forms.Label();
            this.btnScreenshotDefaultSettings = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.nudBorderSize = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cbHideDesktopIcons = new System.Windows.Forms.CheckBox();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.nudFPS = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDefaultOutput = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cbPressMouseButtonWhenTakingPreview = new System.Windows.Forms.CheckBox();
            this.tabPageWatermark = new System.Windows.Forms.TabPage();
            this.wmMiddleMarginVertical = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.wmTransparency = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.wmMiddleMarginHorizontal = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.wmVerticalMargin = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.cbTransp = new System.Windows.Forms.CheckBox();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.btnCheckForUpdates = new System.Windows.Forms.Button();
            this.cbCheckForUpdatesEveryNumberOfDays = new System.Windows.Forms.ComboBox();
            this.chkAutomaticallyCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.cdiUpdateToDevVersions = new System.Windows.Forms.CheckBox();
            this.tabPageCheckWhenToRecord = new System.Windows.Forms.TabPage();
            this.chkRecordDurationSpecificTime = new System.Windows.Forms.CheckBox();
            this.tabPageJoinScreenshots = new System.Windows.Forms.TabPage();
            this.cbJoinScreenshotsEnabled = new System.Windows.Forms.CheckBox();
            this.cbJoinScreenshotsSuperimpose = new System.Windows.Forms.CheckBox();
            this.joinScreenshotsFolderHistory = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.joinScreenshotsFolder = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.joinScreenshotsStatus = new System.Windows.Forms.TextBox();
            this.btnJoinScreenshots = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBoxDayFrom = new System.Windows.Forms.GroupBox();
            this.cbPreviewByMonth = new System.Windows.Forms.CheckBox();
            this.chkSpecificMonth = new System.Windows.Forms.CheckBox();
            this.chkSpecificDayFrom = new System.Windows.Forms.Label();
            this.permanent = new System.Windows.Forms.CheckBox();
            this.czasOstatnie5Min = new System.Windows.Forms.CheckBox();
            this.czasOstatnie15Min = new System.Windows.Forms.CheckBox();
            this.czasOstatnie30Min = new System.Windows.Forms.CheckBox();
            this.czasOstatnie1H = new System.Windows.Forms.CheckBox();
            this.czasOstatnie2H = new System.Windows.Forms.CheckBox();
            this.czasOstatniDzien = new System.Windows.Forms.CheckBox();
            this.dtpDayFrom = new System.Windows.Forms.DateTimePicker();
            this.cbM = new System.Windows.Forms.Label();
            this.dtpMonthFrom = new System.Windows.Forms.DateTimePicker();
            this.groupBoxHourFrom = new System.Windows.Forms.GroupBox();
            this.cbJoinPreviewByYear = new System.Windows.Forms.CheckBox();
            this.chkYearSpecificFrom = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbJoinLast5Minutes = new System.Windows.Forms.CheckBox();
            this.cbJoinLast15Minutes = new System.Windows.Forms.CheckBox();
            this.cbJoinLast30Minutes = new System.Windows.Forms.CheckBox();
            this.cbJoinLast1Hour = new System.Windows.Forms.CheckBox();
            this.cbJoinLast2Hours = new System.Windows.Forms.CheckBox();
            this.cbJoinLastDay = new System.Windows.Forms.CheckBox();
            this.cbJoinPreviewByMonth = new System.Windows.Forms.CheckBox();
            this.dtpYearFrom = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.dtpTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.tabPageHelp = new System.Windows.Forms.TabPage();
            this.panelHelp = new System.Windows.Forms.Panel();
            this.lbHelpTopicsList = new System.Windows.Forms.ListBox();
            this.tabPageFollowHistory = new System.Windows.Forms.TabPage();
            this.followHistory = new System.Windows.Forms.CheckBox();
            this.tabPageForbear = new System.Windows.Forms.TabPage();
            this.CBcheckForExistingNewerVersion = new System.Windows.Forms.CheckBox();
            this.autoCloseTime = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.autoCloseEnabled = new System.Windows.Forms.CheckBox();
            this.butForbear = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.nudShowEvery5MinutesAfterDays = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.nudShowEvery15MinutesAfterDays = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.nudShowOneScreenshotPer30MinutesAfterDay = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.IP = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.forbearList = new System.Windows.Forms.ComboBox();
            this.forbearOnPause = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbRecord1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbStop = new System.Windows.Forms.ToolStripMenuItem();
            this.rMouse = new System.Windows.Forms.RadioButton();
            this.rMouseDragging = new System.Windows.Forms.RadioButton();
            this.rHowToRecord_FullScreen = new System.Windows.Forms.RadioButton();
            this.cbDisableDragging = new System.Windows.Forms.CheckBox();
            this.tsMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).BeginInit();
            this.tabPageScreenshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSoundVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).BeginInit();
            this.tabPageOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFPS)).BeginInit();
            this.tabPageWatermark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmMiddleMarginVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmMiddleMarginHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmVerticalMargin)).BeginInit();
            this.tabPageUpdate.SuspendLayout();
            this.tabPageCheckWhenToRecord.SuspendLayout();
            this.tabPageJoinScreenshots.SuspendLayout();
            this.groupBoxDayFrom.SuspendLayout();
            this.groupBoxHourFrom.SuspendLayout();
            this.tabPageHelp.SuspendLayout();
            this.tabPageFollowHistory.SuspendLayout();
            this.tabPageForbear.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowEvery5MinutesAfterDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowEvery15MinutesAfterDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowOneScreenshotPer30MinutesAfterDay)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRecord,
            this.tsbStopRecording,
            this.tsbPause});
            this.tsMain.Name = "tsMain";
            // 
            // tsbRecord
            // 
            resources.ApplyResources(this.tsbRecord, "tsbRecord");
            this.tsbRecord.Image = global::Licensing.ImageResources.nav_plain_blue;
            this.tsbRecord.Name = "tsbRecord";
            this.tsbRecord.Click += new System.EventHandler(this.tsbRecord_Click);
            // 
            // tsbStopRecording
            // 
            resources.ApplyResources(this.tsbStopRecording, "tsbStopRecording");
            this.tsbStopRecording.Image = global::Licensing.ImageResources.media_stop1;
            this.tsbStopRecording.Name = "tsbStopRecording";
            this.tsbStopRecording.Click += new System.EventHandler(this.tsbStopRecording_Click);
            // 
            // tsbPause
            // 
            this.tsbPause.Name = "tsbPause";
            resources.ApplyResources(this.tsbPause, "tsbPause");
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRecord);
            this.tabControlMain.Controls.Add(this.tabPageScreenshot);
            this.tabControlMain.Controls.Add(this.tabPageOutput);
            this.tabControlMain.Controls.Add(this.tabPageWatermark);
            this.tabControlMain.Controls.Add(this.tabPageUpdate);
            this.tabControlMain.Controls.Add(this.tabPageCheckWhenToRecord);
            this.tabControlMain.Controls.Add(this.tabPageJoinScreenshots);
            this.tabControlMain.Controls.Add(this.tabPageHelp);
            this.tabControlMain.Controls.Add(this.tabPageFollowHistory);
            this.tabControlMain.Controls.Add(this.tabPageForbear);
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            // 
            // tabPageRecord
            // 
            this.tabPageRecord.Controls.Add(this.rHowToRecord_FullScreen);
            this.tabPageRecord.Controls.Add(this.rMouseDragging);
            this.tabPageRecord.Controls.Add(this.rMouse);
            this.tabPageRecord.Controls.Add(this.cbRecordMode);
            this.tabPageRecord.Controls.Add(this.cbDisableDragging);
            this.tabPageRecord.Controls.Add(this.cbShowRectangleWhenRecording);
            this.tabPageRecord.Controls.Add(this.cbShowRecordingIconOnTray);
            this.tabPageRecord.Controls.Add(this.panelArea);
            this.tabPageRecord.Controls.Add(this.nudTop);
            this.tabPageRecord.Controls.Add(this.label4);
            this.tabPageRecord.Controls.Add(this.nudLeft);
            this.tabPageRecord.Controls.Add(this.label2);
            this.tabPageRecord.Controls.Add(this.nudBottom);
            this.tabPageRecord.Controls.Add(this.label1);
            this.tabPageRecord.Controls.Add(this.nudRight);
            this.tabPageRecord.Controls.Add(this.label3);
            this.tabPageRecord.Controls.Add(this.btnDefaultSettings);
            resources.ApplyResources(this.tabPageRecord, "tabPageRecord");
            this.tabPageRecord.Name = "tabPageRecord";
            this.tabPageRecord.UseVisualStyleBackColor = true;
            // 
            // cbRecordMode
            // 
            this.cbRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbRecordMode, "cbRecordMode");
            this.cbRecordMode.FormattingEnabled = true;
            this.cbRecordMode.Name = "cbRecordMode";
            // 
            // cbShowRectangleWhenRecording
            // 
            resources.ApplyResources(this.cbShowRectangleWhenRecording, "cbShowRectangleWhenRecording");
            this.cbShowRectangleWhenRecording.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbShowRectangleWhenRecording.Name = "cbShowRectangleWhenRecording";
            this.cbShowRectangleWhenRecording.UseVisualStyleBackColor = true;
            // 
            // cbShowRecordingIconOnTray
            // 
            resources.ApplyResources(this.cbShowRecordingIconOnTray, "cbShowRecordingIconOnTray");
            this.cbShowRecordingIconOnTray.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbShowRecordingIconOnTray.Name = "cbShowRecordingIconOnTray";
            this.cbShowRecordingIconOnTray.UseVisualStyleBackColor = true;
            // 
            // panelArea
            // 
            this.panelArea.AllowDrop = true;
            this.panelArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panelArea.BackgroundImage = global::Licensing.ImageResources.target_red_32;
            resources.ApplyResources(this.panelArea, "panelArea");
            this.panelArea.Name = "panelArea";
            this.panelArea.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPreviewPanelPaint);
            this.panelArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTargetMouseDown);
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
            resources.ApplyResources(this.nudBottom, "nudBottom");
            this.nudBottom.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudBottom.Name = "nudBottom";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nudRight
            // 
            resources.ApplyResources(this.nudRight, "nudRight");
            this.nudRight.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudRight.Name = "nudRight";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnDefaultSettings
            // 
            resources.ApplyResources(this.btnDefaultSettings, "btnDefaultSettings");
            this.btnDefaultSettings.Name = "btnDefaultSettings";
            this.btnDefaultSettings.UseVisualStyleBackColor = true;
            this.btnDefaultSettings.Click += new System.EventHandler(this.OnSelectAreaClick);
            // 
            // tabPageScreenshot
            // 
            this.tabPageScreenshot.Controls.Add(this.chkPlayAudio);
            this.tabPageScreenshot.Controls.Add(this.cbSoundVolume);
            this.tabPageScreenshot.Controls.Add(this.label5);
            this.tabPageScreenshot.Controls.Add(this.tbSoundVolume);
            this.tabPageScreenshot.Controls.Add(this.labelSoundVolume);
            this.tabPageScreenshot.Controls.Add(this.btnScreenshotDefaultSettings);
            this.tabPageScreenshot.Controls.Add(this.label7);
            this.tabPageScreenshot.Controls.Add(this.nudBorderSize);
            this.tabPageScreenshot.Controls.Add(this.label8);
            this.tabPageScreenshot.Controls.Add(this.cbHideDesktopIcons);
            resources.ApplyResources(this.tabPageScreenshot, "tabPageScreenshot");
            this.tabPageScreenshot.Name = "tabPageScreenshot";
            this.tabPageScreenshot.UseVisualStyleBackColor = true;
            // 
            // chkPlayAudio
            // 
            resources.ApplyResources(this.chkPlayAudio, "chkPlayAudio");
            this.chkPlayAudio.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkPlayAudio.Name = "chkPlayAudio";
            this.chkPlayAudio.UseVisualStyleBackColor = true;
            // 
            // cbSoundVolume
            // 
            resources.ApplyResources(this.cbSoundVolume, "cbSoundVolume");
            this.cbSoundVolume.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbSoundVolume.Name = "cbSoundVolume";
            this.cbSoundVolume.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbSoundVolume
            // 
            resources.ApplyResources(this.tbSoundVolume, "tbSoundVolume");
            this.tbSoundVolume.Maximum = 255;
            this.tbSoundVolume.Name = "tbSoundVolume";
            this.tbSoundVolume.Scroll += new System.EventHandler(this.OnSoundVolumeScroll);
            // 
            // labelSoundVolume
            // 
            resources.ApplyResources(this.labelSoundVolume, "labelSoundVolume");
            this.labelSoundVolume.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelSoundVolume.Name = "labelSoundVolume";
            // 
            // btnScreenshotDefaultSettings
            // 
            resources.ApplyResources(this.btnScreenshotDefaultSettings, "btnScreenshotDefaultSettings");
            this.btnScreenshotDefaultSettings.Name = "btnScreenshotDefaultSettings";
            this.btnScreenshotDefaultSettings.UseVisualStyleBackColor = true;
            this.btnScreenshotDefaultSettings.Click += new System.EventHandler(this.OnScreenshotDefaultSettingsClick);
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // nudBorderSize
            // 
            resources.ApplyResources(this.nudBorderSize, "nudBorderSize");
            this.nudBorderSize.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudBorderSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudBorderSize.Name = "nudBorderSize";
            this.nudBorderSize.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.cbHideDesktopIcons, "cbHideDesktopIcons");
            this.cbHideDesktopIcons.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbHideDesktopIcons.Name = "cbHideDesktopIcons";
            this.cbHideDesktopIcons.UseVisualStyleBackColor = true;
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.nudFPS);
            this.tabPageOutput.Controls.Add(this.label9);
            this.tabPageOutput.Controls.Add(this.btnDefaultOutput);
            this.tabPageOutput.Controls.Add(this.label10);
            this.tabPageOutput.Controls.Add(this.cbPressMouseButtonWhenTakingPreview);
            resources.ApplyResources(this.tabPageOutput, "tabPageOutput");
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // nudFPS
            // 
            resources.ApplyResources(this.nudFPS, "nudFPS");
            this.nudFPS.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudFPS.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudFPS.Name = "nudFPS";
            this.nudFPS.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.btnDefaultOutput, "btnDefaultOutput");
            this.btnDefaultOutput.Name = "btnDefaultOutput";
            this.btnDefaultOutput.UseVisualStyleBackColor = true;
            this.btnDefaultOutput.Click += new System.EventHandler(this.OnMouseDownWaveColorClick);
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbPressMouseButtonWhenTakingPreview
            // 
            resources.ApplyResources(this.cbPressMouseButtonWhenTakingPreview, "cbPressMouseButtonWhenTakingPreview");
            this.cbPressMouseButtonWhenTakingPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbPressMouseButtonWhenTakingPreview.Name = "cbPressMouseButtonWhenTakingPreview";
            this.cbPressMouseButtonWhenTakingPreview.UseVisualStyleBackColor = true;
            // 
            // tabPageWatermark
            // 
            this.tabPageWatermark.Controls.Add(this.wmMiddleMarginVertical);
            this.tabPageWatermark.Controls.Add(this.label12);
            this.tabPageWatermark.Controls.Add(this.wmTransparency);
            this.tabPageWatermark.Controls.Add(this.label13);
            this.tabPageWatermark.Controls.Add(this.wmMiddleMarginHorizontal);
            this.tabPageWatermark.Controls.Add(this.label14);
            this.tabPageWatermark.Controls.Add(this.wmVerticalMargin);
            this.tabPageWatermark.Controls.Add(this.label15);
            this.tabPageWatermark.Controls.Add(this.cbTransp);
            resources.ApplyResources(this.tabPageWatermark, "tabPageWatermark");
            this.tabPageWatermark.Name = "tabPageWatermark";
            this.tabPageWatermark.UseVisualStyleBackColor = true;
            // 
            // wmMiddleMarginVertical
            // 
            resources.ApplyResources(this.wmMiddleMarginVertical, "wmничMiddleMarginVertical");
            this.wmMiddleMarginVertical.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.wmMiddleMarginVertical.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.wmMiddleMarginVertical.Name = "wmничMiddleMarginVertical";
            this.wmMiddleMarginVertical.Value = new decimal(new int[] {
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
            this.wmTransparency.DecimalPlaces = 1;
            resources.ApplyResources(this.wmTransparency, "wmTransparency");
            this.wmTransparency.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.wmTransparency.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            65536});
            this.wmTransparency.Name = "wmTransparency";
            this.wmTransparency.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.wmMiddleMarginHorizontal, "wmMiddleMarginHorizontal");
            this.wmMiddleMarginHorizontal.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.wmMiddleMarginHorizontal.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.wmMiddleMarginHorizontal.Name = "wmMiddleMarginHorizontal";
            this.wmMiddleMarginHorizontal.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.wmVerticalMargin, "wmVerticalMargin");
            this.wmVerticalMargin.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.wmVerticalMargin.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.wmVerticalMargin.Name = "wmVerticalMargin";
            this.wmVerticalMargin.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.cbTransp, "cbTransp");
            this.cbTransp.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbTransp.Name = "cbTransp";
            this.cbTransp.UseVisualStyleBackColor = true;
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.Controls.Add(this.btnCheckForUpdates);
            this.tabPageUpdate.Controls.Add(this.cbCheckForUpdatesEveryNumberOfDays);
            this.tabPageUpdate.Controls.Add(this.chkAutomaticallyCheckForUpdates);
            this.tabPageUpdate.Controls.Add(this.cdiUpdateToDevVersions);
            resources.ApplyResources(this.tabPageUpdate, "tabPageUpdate");
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.UseVisualStyleBackColor = true;
            // 
            // btnCheckForUpdates
            // 
            resources.ApplyResources(this.btnCheckForUpdates, "btnCheckForUpdates");
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.UseVisualStyleBackColor = true;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.OnBrowseFileClick);
            // 
            // cbCheckForUpdatesEveryNumberOfDays
            // 
            this.cbCheckForUpdatesEveryNumberOfDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCheckForUpdatesEveryNumberOfDays, "cbCheckForUpdatesEveryNumberOfDays");
            this.cbCheckForUpdatesEveryNumberOfDays.FormattingEnabled = true;
            this.cbCheckForUpdatesEveryNumberOfDays.Name = "cbCheckForUpdatesEveryNumberOfDays";
            // 
            // chkAutomaticallyCheckForUpdates
            // 
            resources.ApplyResources(this.chkAutomaticallyCheckForUpdates, "chkAutomaticallyCheckForUpdates");
            this.chkAutomaticallyCheckForUpdates.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkAutomaticallyCheckForUpdates.Name = "chkAutomaticallyCheckForUpdates";
            this.chkAutomaticallyCheckForUpdates.UseVisualStyleBackColor = true;
            // 
            // cdiUpdateToDevVersions
            // 
            resources.ApplyResources(this.cdiUpdateToDevVersions, "cdiUpdateToDevVersions");
            this.cdiUpdateToDevVersions.ForeColor = System.Drawing.Color.DarkBlue;
            this.cdiUpdateToDevVersions.Name = "cdiUpdateToDevVersions";
            this.cdiUpdateToDevVersions.UseVisualStyleBackColor = true;
            // 
            // tabPageCheckWhenToRecord
            // 
            this.tabPageCheckWhenToRecord.Controls.Add(this.chkRecordDurationSpecificTime);
            resources.ApplyResources(this.tabPageCheckWhenToRecord, "tabPageCheckWhenToRecord");
            this.tabPageCheckWhenToRecord.Name = "tabPageCheckWhenToRecord";
            this.tabPageCheckWhenToRecord.UseVisualStyleBackColor = true;
            // 
            // chkRecordDurationSpecificTime
            // 
            resources.ApplyResources(this.chkRecordDurationSpecificTime, "chkRecordDurationSpecificTime");
            this.chkRecordDurationSpecificTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkRecordDurationSpecificTime.Name = "chkRecordDurationSpecificTime";
            this.chkRecordDurationSpecificTime.UseVisualStyleBackColor = true;
            // 
            // tabPageJoinScreenshots
            // 
            this.tabPageJoinScreenshots.Controls.Add(this.cbJoinScreenshotsEnabled);
            this.tabPageJoinScreenshots.Controls.Add(this.cbJoinScreenshotsSuperimpose);
            this.tabPageJoinScreenshots.Controls.Add(this.joinScreenshotsFolderHistory);
            this.tabPageJoinScreenshots.Controls.Add(this.label18);
            this.tabPageJoinScreenshots.Controls.Add(this.joinScreenshotsFolder);
            this.tabPageJoinScreenshots.Controls.Add(this.label17);
            this.tabPageJoinScreenshots.Controls.Add(this.joinScreenshotsStatus);
            this.tabPageJoinScreenshots.Controls.Add(this.btnJoinScreenshots);
            this.tabPageJoinScreenshots.Controls.Add(this.label16);
            this.tabPageJoinScreenshots.Controls.Add(this.groupBoxDayFrom);
            this.tabPageJoinScreenshots.Controls.Add(this.groupBoxHourFrom);
            resources.ApplyResources(this.tabPageJoinScreenshots, "tabPageJoinScreenshots");
            this.tabPageJoinScreenshots.Name = "tabPageJoinScreenshots";
            this.tabPageJoinScreenshots.UseVisualStyleBackColor = true;
            // 
            // cbJoinScreenshotsEnabled
            // 
            resources.ApplyResources(this.cbJoinScreenshotsEnabled, "cbJoinScreenshotsEnabled");
            this.cbJoinScreenshotsEnabled.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinScreenshotsEnabled.Name = "cbJoinScreenshotsEnabled";
            this.cbJoinScreenshotsEnabled.UseVisualStyleBackColor = true;
            // 
            // cbJoinScreenshotsSuperimpose
            // 
            resources.ApplyResources(this.cbJoinScreenshotsSuperimpose, "cbJoinScreenshotsSuperimpose");
            this.cbJoinScreenshotsSuperimpose.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinScreenshotsSuperimpose.Name = "cbJoinScreenshotsSuperimpose";
            this.cbJoinScreenshotsSuperimpose.UseVisualStyleBackColor = true;
            // 
            // joinScreenshotsFolderHistory
            // 
            resources.ApplyResources(this.joinScreenshotsFolderHistory, "joinScreenshotsFolderhostory");
            this.joinScreenshotsFolderHistory.Name = "joinScreenshotsFolderhostory";
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // joinScreenshotsFolder
            // 
            resources.ApplyResources(this.joinScreenshotsFolder, "joinScreenshotsFolder");
            this.joinScreenshotsFolder.Name = "joinScreenshotsFolder";
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // joinScreenshotsStatus
            // 
            resources.ApplyResources(this.joinScreenshotsStatus, "joinScreenshotsStatus");
            this.joinScreenshotsStatus.Name = "joinScreenshotsStatus";
            this.joinScreenshotsStatus.ReadOnly = true;
            // 
            // btnJoinScreenshots
            // 
            resources.ApplyResources(this.btnJoinScreenshots, "btnJoinScreenshots");
            this.btnJoinScreenshots.Name = "btnJoinScreenshots";
            this.btnJoinScreenshots.UseVisualStyleBackColor = true;
            this.btnJoinScreenshots.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // groupBoxDayFrom
            // 
            this.groupBoxDayFrom.Controls.Add(this.cbPreviewByMonth);
            this.groupBoxDayFrom.Controls.Add(this.chkSpecificMonth);
            this.groupBoxDayFrom.Controls.Add(this.chkSpecificDayFrom);
            this.groupBoxDayFrom.Controls.Add(this.permanent);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatnie5Min);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatnie15Min);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatnie30Min);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatnie1H);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatnie2H);
            this.groupBoxDayFrom.Controls.Add(this.czasOstatniDzien);
            this.groupBoxDayFrom.Controls.Add(this.dtpDayFrom);
            this.groupBoxDayFrom.Controls.Add(this.cbM);
            this.groupBoxDayFrom.Controls.Add(this.dtpMonthFrom);
            resources.ApplyResources(this.groupBoxDayFrom, "c5cd863ca816ac0240b6708edb5899327");
            this.groupBoxDayFrom.Name = "c5cd863ca816ac0240b6708edb5899327";
            this.groupBoxDayFrom.TabStop = false;
            // 
            // cbPreviewByMonth
            // 
            resources.ApplyResources(this.cbPreviewByMonth, "cbPreviewByMonth");
            this.cbPreviewByMonth.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbPreviewByMonth.Name = "cbPreviewByMonth";
            this.cbPreviewByMonth.UseVisualStyleBackColor = true;
            // 
            // chkSpecificMonth
            // 
            resources.ApplyResources(this.chkSpecificMonth, "chkSpecificMonth");
            this.chkSpecificMonth.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSpecificMonth.Name = "chkSpecificMonth";
            this.chkSpecificMonth.UseVisualStyleBackColor = true;
            // 
            // chkSpecificDayFrom
            // 
            resources.ApplyResources(this.chkSpecificDayFrom, "chkSpecificDayFrom");
            this.chkSpecificDayFrom.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSpecificDayFrom.Name = "chkSpecificDayFrom";
            // 
            // permanent
            // 
            resources.ApplyResources(this.permanent, "permanent");
            this.permanent.ForeColor = System.Drawing.Color.DarkBlue;
            this.permanent.Name = "permanent";
            this.permanent.Tag = "-1";
            this.permanent.UseVisualStyleBackColor = true;
            // 
            // czasOstatnie5Min
            // 
            resources.ApplyResources(this.czasOstatnie5Min, "czasOstatnie5Min");
            this.czasOstatnie5Min.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatnie5Min.Name = "czasOstatnie5Min";
            this.czasOstatnie5Min.Tag = "5";
            this.czasOstatnie5Min.UseVisualStyleBackColor = true;
            // 
            // czasOstatnie15Min
            // 
            resources.ApplyResources(this.czasOstatnie15Min, "czasOstatnie15Min");
            this.czasOstatnie15Min.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatnie15Min.Name = "czasOstatnie15Min";
            this.czasOstatnie15Min.Tag = "15";
            this.czasOstatnie15Min.UseVisualStyleBackColor = true;
            // 
            // czasOstatnie30Min
            // 
            resources.ApplyResources(this.czasOstatnie30Min, "czasOstatnie30Min");
            this.czasOstatnie30Min.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatnie30Min.Name = "czasOstatnie30Min";
            this.czasOstatnie30Min.Tag = "30";
            this.czasOstatnie30Min.UseVisualStyleBackColor = true;
            // 
            // czasOstatnie1H
            // 
            resources.ApplyResources(this.czasOstatnie1H, "czasOstatnie1H");
            this.czasOstatnie1H.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatnie1H.Name = "czasOstatnie1H";
            this.czasOstatnie1H.Tag = "60";
            this.czasOstatnie1H.UseVisualStyleBackColor = true;
            // 
            // czasOstatnie2H
            // 
            resources.ApplyResources(this.czasOstatnie2H, "czasOstatnie2H");
            this.czasOstatnie2H.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatnie2H.Name = "czasOstatnie2H";
            this.czasOstatnie2H.Tag = "120";
            this.czasOstatnie2H.UseVisualStyleBackColor = true;
            // 
            // czasOstatniDzien
            // 
            resources.ApplyResources(this.czasOstatniDzien, "czasOstatniDzień");
            this.czasOstatniDzien.ForeColor = System.Drawing.Color.DarkBlue;
            this.czasOstatniDzien.Name = "czasOstatniDzień";
            this.czasOstatniDzien.Tag = "1440";
            this.czasOstatniDzien.UseVisualStyleBackColor = true;
            // 
            // dtpDayFrom
            // 
            this.dtpDayFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpDayFrom, "dtpDayFrom");
            this.dtpDayFrom.Name = "dtpDayFrom";
            // 
            // cbM
            // 
            resources.ApplyResources(this.cbM, "cbM");
            this.cbM.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbM.Name = "cbM";
            // 
            // dtpMonthFrom
            // 
            this.dtpMonthFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpMonthFrom, "dtpMonthFrom");
            this.dtpMonthFrom.Name = "dtpMonthFrom";
            // 
            // groupBoxHourFrom
            // 
            this.groupBoxHourFrom.Controls.Add(this.cbJoinPreviewByYear);
            this.groupBoxHourFrom.Controls.Add(this.chkYearSpecificFrom);
            this.groupBoxHourFrom.Controls.Add(this.label25);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLast5Minutes);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLast15Minutes);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLast30Minutes);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLast1Hour);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLast2Hours);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinLastDay);
            this.groupBoxHourFrom.Controls.Add(this.cbJoinPreviewByMonth);
            this.groupBoxHourFrom.Controls.Add(this.dtpYearFrom);
            this.groupBoxHourFrom.Controls.Add(this.label26);
            this.groupBoxHourFrom.Controls.Add(this.dtpTimeFrom);
            resources.ApplyResources(this.groupBoxHourFrom, "groupBoxHourFrom");
            this.groupBoxHourFrom.Name = "groupBoxHourFrom";
            this.groupBoxHourFrom.TabStop = false;
            // 
            // cbJoinPreviewByYear
            // 
            resources.ApplyResources(this.cbJoinPreviewByYear, "cbJoinPreviewByYear");
            this.cbJoinPreviewByYear.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinPreviewByYear.Name = "cbJoinPreviewByYear";
            this.cbJoinPreviewByYear.UseVisualStyleBackColor = true;
            // 
            // chkYearSpecificFrom
            // 
            resources.ApplyResources(this.chkYearSpecificFrom, "chkYearSpecificFrom");
            this.chkYearSpecificFrom.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkYearSpecificFrom.Name = "chkYearSpecificFrom";
            this.chkYearSpecificFrom.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.DarkBlue;
            this.label25.Name = "label25";
            // 
            // cbJoinLast5Minutes
            // 
            resources.ApplyResources(this.cbJoinLast5Minutes, "cbJoinLast5Minutes");
            this.cbJoinLast5Minutes.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLast5Minutes.Name = "cbJoinLast5Minutes";
            this.cbJoinLast5Minutes.Tag = "-1";
            this.cbJoinLast5Minutes.UseVisualStyleBackColor = true;
            // 
            // cbJoinLast15Minutes
            // 
            resources.ApplyResources(this.cbJoinLast15Minutes, "cbJoinLast15Minutes");
            this.cbJoinLast15Minutes.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLast15Minutes.Name = "cbJoinLast15Minutes";
            this.cbJoinLast15Minutes.Tag = "5";
            this.cbJoinLast15Minutes.UseVisualStyleBackColor = true;
            // 
            // cbJoinLast30Minutes
            // 
            resources.ApplyResources(this.cbJoinLast30Minutes, "cbJoinLast30Minutes");
            this.cbJoinLast30Minutes.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLast30Minutes.Name = "cbJoinLast30Minutes";
            this.cbJoinLast30Minutes.Tag = "15";
            this.cbJoinLast30Minutes.UseVisualStyleBackColor = true;
            // 
            // cbJoinLast1Hour
            // 
            resources.ApplyResources(this.cbJoinLast1Hour, "cbJoinLast1Hour");
            this.cbJoinLast1Hour.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLast1Hour.Name = "cbJoinLast1Hour";
            this.cbJoinLast1Hour.Tag = "30";
            this.cbJoinLast1Hour.UseVisualStyleBackColor = true;
            // 
            // cbJoinLast2Hours
            // 
            resources.ApplyResources(this.cbJoinLast2Hours, "cbJoinLast2Hours");
            this.cbJoinLast2Hours.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLast2Hours.Name = "cbJoinLast2Hours";
            this.cbJoinLast2Hours.Tag = "60";
            this.cbJoinLast2Hours.UseVisualStyleBackColor = true;
            // 
            // cbJoinLastDay
            // 
            resources.ApplyResources(this.cbJoinLastDay, "cbJoinLastDay");
            this.cbJoinLastDay.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinLastDay.Name = "cbJoinLastDay";
            this.cbJoinLastDay.Tag = "120";
            this.cbJoinLastDay.UseVisualStyleBackColor = true;
            // 
            // cbJoinPreviewByMonth
            // 
            resources.ApplyResources(this.cbJoinPreviewByMonth, "cbJoinPreviewByMonth");
            this.cbJoinPreviewByMonth.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbJoinPreviewByMonth.Name = "cbJoinPreviewByMonth";
            this.cbJoinPreviewByMonth.Tag = "1440";
            this.cbJoinPreviewByMonth.UseVisualStyleBackColor = true;
            // 
            // dtpYearFrom
            // 
            this.dtpYearFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpYearFrom, "dtpYearFrom");
            this.dtpYearFrom.Name = "dtpYearFrom";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.DarkBlue;
            this.label26.Name = "label26";
            // 
            // dtpTimeFrom
            // 
            this.dtpTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpTimeFrom, "dtpTimeFrom");
            this.dtpTimeFrom.Name = "dtpTimeFrom";
            // 
            // tabPageHelp
            // 
            this.tabPageHelp.Controls.Add(this.panelHelp);
            this.tabPageHelp.Controls.Add(this.lbHelpTopicsList);
            resources.ApplyResources(this.tabPageHelp, "control69Help");
            this.tabPageHelp.Name = "control69Help";
            this.tabPageHelp.UseVisualStyleBackColor = true;
            // 
            // panelHelp
            // 
            this.panelHelp.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.panelHelp, "control2");
            this.panelHelp.Name = "control2";
            // 
            // lbHelpTopicsList
            // 
            resources.ApplyResources(this.lbHelpTopicsList, "lb69HelpTopicsList");
            this.lbHelpTopicsList.FormattingEnabled = true;
            this.lbHelpTopicsList.Name = "lb69HelpTopicsList";
            this.lbHelpTopicsList.SelectedIndexChanged += new System.EventHandler(this.OnSelectedPageChanged);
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
            this.tabPageForbear.Controls.Add(this.CBcheckForExistingNewerVersion);
            this.tabPageForbear.Controls.Add(this.autoCloseTime);
            this.tabPageForbear.Controls.Add(this.label28);
            this.tabPageForbear.Controls.Add(this.autoCloseEnabled);
            this.tabPageForbear.Controls.Add(this.butForbear);
            this.tabPageForbear.Controls.Add(this.label27);
            this.tabPageForbear.Controls.Add(this.nudShowEvery5MinutesAfterDays);
            this.tabPageForbear.Controls.Add(this.label20);
            this.tabPageForbear.Controls.Add(this.nudShowEvery15MinutesAfterDays);
            this.tabPageForbear.Controls.Add(this.label21);
            this.tabPageForbear.Controls.Add(this.nudShowOneScreenshotPer30MinutesAfterDay);
            this.tabPageForbear.Controls.Add(this.label22);
            this.tabPageForbear.Controls.Add(this.IP);
            this.tabPageForbear.Controls.Add(this.label23);
            this.tabPageForbear.Controls.Add(this.label24);
            this.tabPageForbear.Controls.Add(this.forbearList);
            this.tabPageForbear.Controls.Add(this.forbearOnPause);
            resources.ApplyResources(this.tabPageForbear, "tabPageForbear");
            this.tabPageForbear.Name = "tabPageForbear";
            this.tabPageForbear.UseVisualStyleBackColor = true;
            // 
            // CBcheckForExistingNewerVersion
            // 
            resources.ApplyResources(this.CBcheckForExistingNewerVersion, "CBcheckForExistingNewerVersion");
            this.CBcheckForExistingNewerVersion.ForeColor = System.Drawing.Color.DarkBlue;
            this.CBcheckForExistingNewerVersion.Name = "CBcheckForExistingNewerVersion";
            this.CBcheckForExistingNewerVersion.UseVisualStyleBackColor = true;
            // 
            // autoCloseTime
            // 
            resources.ApplyResources(this.autoCloseTime, "autoCloseTime");
            this.autoCloseTime.Name = "autoCloseTime";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.DarkBlue;
            this.label28.Name = "label28";
            // 
            // autoCloseEnabled
            // 
            resources.ApplyResources(this.autoCloseEnabled, "autoCloseEnabled");
            this.autoCloseEnabled.ForeColor = System.Drawing.Color.DarkBlue;
            this.autoCloseEnabled.Name = "autoCloseEnabled";
            this.autoCloseEnabled.UseVisualStyleBackColor = true;
            // 
            // butForbear
            // 
            resources.ApplyResources(this.butForbear, "butForbear");
            this.butForbear.Name = "butForbear";
            this.butForbear.UseVisualStyleBackColor = true;
            this.butForbear.Click += new System.EventHandler(this.OnChooseColorClick);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.DarkBlue;
            this.label27.Name = "label27";
            // 
            // nudShowEvery5MinutesAfterDays
            // 
            resources.ApplyResources(this.nudShowEvery5MinutesAfterDays, "nudShowEvery5MinutesAfterDays");
            this.nudShowEvery5MinutesAfterDays.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudShowEvery5MinutesAfterDays.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudShowEvery5MinutesAfterDays.Name = "nudShowEvery5MinutesAfterDays";
            this.nudShowEvery5MinutesAfterDays.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.nudShowEvery15MinutesAfterDays, "nudShowEvery15MinutesAfterDays");
            this.nudShowEvery15MinutesAfterDays.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudShowEvery15MinutesAfterDays.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudShowEvery15MinutesAfterDays.Name = "nudShowEvery15MinutesAfterDays";
            this.nudShowEvery15MinutesAfterDays.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.nudShowOneScreenshotPer30MinutesAfterDay, "nudShowOneScreenshotPer30MinutesAfterDay");
            this.nudShowOneScreenshotPer30MinutesAfterDay.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.nudShowOneScreenshotPer30MinutesAfterDay.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudShowOneScreenshotPer30MinutesAfterDay.Name = "nudShowOneScreenshotPer30MinutesAfterDay";
            this.nudShowOneScreenshotPer30MinutesAfterDay.Value = new decimal(new int[] {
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
            resources.ApplyResources(this.IP, "IP");
            this.IP.Name = "IP";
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
            this.forbearList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.forbearList, "forbearList");
            this.forbearList.FormattingEnabled = true;
            this.forbearList.Name = "forbearList";
            // 
            // forbearOnPause
            // 
            resources.ApplyResources(this.forbearOnPause, "forbearOnPause");
            this.forbearOnPause.ForeColor = System.Drawing.Color.DarkBlue;
            this.forbearOnPause.Name = "forbearOnPause";
            this.forbearOnPause.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.DarkBlue;
            this.label19.Name = "label19";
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
            this.tsbRecord1,
            this.tsbStop});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // tsbRecord1
            // 
            this.tsbRecord1.Name = "tsbRecord1";
            resources.ApplyResources(this.tsbRecord1, "tsbRecord1");
            this.tsbRecord1.Click += new System.EventHandler(this.tsbRecord_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.Name = "tsbStop";
            resources.ApplyResources(this.tsbStop, "tsbStop");
            this.tsbStop.Click += new System.EventHandler(this.tsbStopRecording_Click);
            // 
            // rMouse
            // 
            resources.ApplyResources(this.rMouse, "rMouse");
            this.rMouse.ForeColor = System.Drawing.Color.DarkBlue;
            this.rMouse.Name = "rMouse";
            this.rMouse.TabStop = true;
            this.rMouse.UseVisualStyleBackColor = true;
            // 
            // rMouseDragging
            // 
            resources.ApplyResources(this.rMouseDragging, "rMouseDragging");
            this.rMouseDragging.ForeColor = System.Drawing.Color.DarkBlue;
            this.rMouseDragging.Name = "rMouseDragging";
            this.rMouseDragging.TabStop = true;
            this.rMouseDragging.UseVisualStyleBackColor = true;
            // 
            // rHowToRecord_FullScreen
            // 
            resources.ApplyResources(this.rHowToRecord_FullScreen, "rHowToRecord_FullScreen");
            this.rHowToRecord_FullScreen.ForeColor = System.Drawing.Color.DarkBlue;
            this.rHowToRecord_FullScreen.Name = "rHowToRecord_FullScreen";
            this.rHowToRecord_FullScreen.TabStop = true;
            this.rHowToRecord_FullScreen.UseVisualStyleBackColor = true;
            // 
            // cbDisableDragging
            // 
            resources.ApplyResources(this.cbDisableDragging, "cbDisableDragging");
            this.cbDisableDragging.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbDisableDragging.Name = "cbDisableDragging";
            this.cbDisableDragging.UseVisualStyleBackColor = true;
            // 
            // frmRecord
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tabControlMain);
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
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRecord.ResumeLayout(false);
            this.tabPageRecord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).EndInit();
            this.tabPageScreenshot.ResumeLayout(false);
            this.tabPageScreenshot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSoundVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBorderSize)).EndInit();
            this.tabPageOutput.ResumeLayout(false);
            this.tabPageOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFPS)).EndInit();
            this.tabPageWatermark.ResumeLayout(false);
            this.tabPageWatermark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wmMiddleMarginVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmMiddleMarginHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wmVerticalMargin)).EndInit();
            this.tabPageUpdate.ResumeLayout(false);
            this.tabPageUpdate.PerformLayout();
            this.tabPageCheckWhenToRecord.ResumeLayout(false);
            this.tabPageCheckWhenToRecord.PerformLayout();
            this.tabPageJoinScreenshots.ResumeLayout(false);
            this.tabPageJoinScreenshots.PerformLayout();
            this.groupBoxDayFrom.ResumeLayout(false);
            this.groupBoxDayFrom.PerformLayout();
            this.groupBoxHourFrom.ResumeLayout(false);
            this.groupBoxHourFrom.PerformLayout();
            this.tabPageHelp.ResumeLayout(false);
            this.tabPageFollowHistory.ResumeLayout(false);
            this.tabPageFollowHistory.PerformLayout();
            this.tabPageForbear.ResumeLayout(false);
            this.tabPageForbear.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowEvery5MinutesAfterDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowEvery15MinutesAfterDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowOneScreenshotPer30MinutesAfterDay)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
    }
}
