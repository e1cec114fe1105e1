namespace ScreenRecorder4dots {
    public partial class frmMain : CustomForm2 {
        /// <summary>
        /// Layout and captions come from the form's resources under each ApplyResources key.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.TextToolPanel = new System.Windows.Forms.Panel();
            this.VerticalTextButton = new System.Windows.Forms.Button();
            this.CancelTextButton = new System.Windows.Forms.Button();
            this.ApplyTextButton = new System.Windows.Forms.Button();
            this.TextCaptionLabel = new System.Windows.Forms.Label();
            this.HiddenFocusBox = new System.Windows.Forms.TextBox();
            this.FontColorButton = new System.Windows.Forms.Button();
            this.StrikethroughButton = new System.Windows.Forms.Button();
            this.UnderlineButton = new System.Windows.Forms.Button();
            this.ItalicsButton = new System.Windows.Forms.Button();
            this.BoldButton = new System.Windows.Forms.Button();
            this.FontSizeBox = new System.Windows.Forms.ComboBox();
            this.FontNameBox = new System.Windows.Forms.ComboBox();
            this.picSelector = new ScreenRecorder4dots.SliderPictureBox();
            this.lblSelectionTime = new System.Windows.Forms.Label();
            this.lblSelectionTimeCaption = new System.Windows.Forms.Label();
            this.lblEndSelection = new System.Windows.Forms.Label();
            this.lblEndSelectionCaption = new System.Windows.Forms.Label();
            this.lblStartSelection = new System.Windows.Forms.Label();
            this.lblStartSelectionCaption = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.lblTotalTimeCaption = new System.Windows.Forms.Label();
            this.btnCut = new System.Windows.Forms.Button();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsbRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exploreOnFinishMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rgbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightnessContrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hslToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeholderAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeholderBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterBlur = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlur3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlur5x5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsGaussianBlur3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsGaussianBlur5x5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSoftenFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMotionBlurFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMotionBlurLeftToRightFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMotionBlurRightToLeftFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur5x5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur5x5At45Degrees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur5x5At135Degrees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur7x7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur7x7At45Degrees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur9x9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur9x9At45Degrees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMotionBlur9x9At135Degrees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMean3x3Average3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMean5x5Average5x5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMean7x7Average7x7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsBlurMean9x9Average9x9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterSharpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMeanRemoval = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSharpenFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSharpen3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSharpen3x3Factor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSharpen5x5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsIntenseSharpenFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterMedian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter11 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMedianFilter13 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterEmboss = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEmbossFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEmboss45DegreeFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEmbossTopLeftBottomRightFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsIntenseEmbossFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterEdgeDetect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectQuick = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectHomogenity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectDifference = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeEnhance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetection45DegreeFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterEdgeOperators = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsLaplacianOfGaussianOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterCompassEdgeDetection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterDistort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsRandomJitter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSwirl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSwirlInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSphere = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSphereInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsTimeWarp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsTimeWarpInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsMoire = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsWater = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsWaterInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsPixelate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsPixelateInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterColorSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsColorSpaceSepia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsColorSpaceNegative = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsColorSpaceGrayscale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewImageActionsSolarize = new System.Windows.Forms.ToolStripMenuItem();
            this.transformToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transformSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rotate90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotate270ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotate180ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allFramesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allFramesHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.canvasAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borderAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColors3840x2160ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColors2160x3840ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColors1280x720ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColors1920x1080ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapColors1080x1920ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscale3840x2160ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscale2160x3840ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscale1280x720ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watermarkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regionSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extraTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpBuyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItemThreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItemFourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItemFiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timScreenshot = new System.Windows.Forms.Timer(this.components);
            this.timFix = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwDelete = new System.ComponentModel.BackgroundWorker();
            this.bwProgress = new System.ComponentModel.BackgroundWorker();
            this.TextToolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.toolStripMain.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextToolPanel
            // 
            this.TextToolPanel.BackColor = System.Drawing.Color.LightGray;
            this.TextToolPanel.Controls.Add(this.VerticalTextButton);
            this.TextToolPanel.Controls.Add(this.CancelTextButton);
            this.TextToolPanel.Controls.Add(this.ApplyTextButton);
            this.TextToolPanel.Controls.Add(this.TextCaptionLabel);
            this.TextToolPanel.Controls.Add(this.HiddenFocusBox);
            this.TextToolPanel.Controls.Add(this.FontColorButton);
            this.TextToolPanel.Controls.Add(this.StrikethroughButton);
            this.TextToolPanel.Controls.Add(this.UnderlineButton);
            this.TextToolPanel.Controls.Add(this.ItalicsButton);
            this.TextToolPanel.Controls.Add(this.BoldButton);
            this.TextToolPanel.Controls.Add(this.FontSizeBox);
            this.TextToolPanel.Controls.Add(this.FontNameBox);
            resources.ApplyResources(this.TextToolPanel, "c86cf0a36860036a294bd4958ec7fedf4");
            this.TextToolPanel.Name = "c86cf0a36860036a294bd4958ec7fedf4";
            // 
            // VerticalTextButton
            // 
            resources.ApplyResources(this.VerticalTextButton, "c8cf7eee251411152109997f268d00d7e");
            this.VerticalTextButton.Name = "c8cf7eee251411152109997f268d00d7e";
            this.VerticalTextButton.UseVisualStyleBackColor = true;
            this.VerticalTextButton.Click += new System.EventHandler(this.ToggleVerticalText);
            // 
            // CancelTextButton
            // 
            resources.ApplyResources(this.CancelTextButton, "c2ffcc53b81ee9ad7003f35b4d584b9cd");
            this.CancelTextButton.Image = global::Licensing.ImageResources.delete;
            this.CancelTextButton.Name = "c2ffcc53b81ee9ad7003f35b4d584b9cd";
            this.CancelTextButton.UseVisualStyleBackColor = true;
            this.CancelTextButton.Click += new System.EventHandler(this.ResetSelection);
            // 
            // ApplyTextButton
            // 
            resources.ApplyResources(this.ApplyTextButton, "cffa9ba1704f34ed92897056f9d4fb5a1");
            this.ApplyTextButton.Image = global::Licensing.ImageResources.check;
            this.ApplyTextButton.Name = "cffa9ba1704f34ed92897056f9d4fb5a1";
            this.ApplyTextButton.UseVisualStyleBackColor = true;
            this.ApplyTextButton.Click += new System.EventHandler(this.ApplyTextToAllFrames);
            // 
            // TextCaptionLabel
            // 
            resources.ApplyResources(this.TextCaptionLabel, "c02c5b33903c48f377d3204fa17c17a8d");
            this.TextCaptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.TextCaptionLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.TextCaptionLabel.Name = "c02c5b33903c48f377d3204fa17c17a8d";
            // 
            // HiddenFocusBox
            // 
            resources.ApplyResources(this.HiddenFocusBox, "cc1cc4ecfcba03a9478286f6ee8702ee3");
            this.HiddenFocusBox.Name = "cc1cc4ecfcba03a9478286f6ee8702ee3";
            this.HiddenFocusBox.TextChanged += new System.EventHandler(this.ChangeTextFontAndSize);
            // 
            // FontColorButton
            // 
            resources.ApplyResources(this.FontColorButton, "c5817b95b7fe241ab9eb85d6326e61599");
            this.FontColorButton.Name = "c5817b95b7fe241ab9eb85d6326e61599";
            this.FontColorButton.UseVisualStyleBackColor = true;
            this.FontColorButton.Click += new System.EventHandler(this.ChooseFontColor);
            // 
            // StrikethroughButton
            // 
            resources.ApplyResources(this.StrikethroughButton, "c01473526b567522df7477fa162e618d8");
            this.StrikethroughButton.Image = global::Licensing.ImageResources.strikethrough_transp_16;
            this.StrikethroughButton.Name = "c01473526b567522df7477fa162e618d8";
            this.StrikethroughButton.UseVisualStyleBackColor = true;
            this.StrikethroughButton.Click += new System.EventHandler(this.ToggleStrikethroughText);
            // 
            // UnderlineButton
            // 
            resources.ApplyResources(this.UnderlineButton, "ce455bd6716bc91b29f217f0b545a676a");
            this.UnderlineButton.Image = global::Licensing.ImageResources.text_underlined;
            this.UnderlineButton.Name = "ce455bd6716bc91b29f217f0b545a676a";
            this.UnderlineButton.UseVisualStyleBackColor = true;
            this.UnderlineButton.Click += new System.EventHandler(this.ToggleUnderlineText);
            // 
            // ItalicsButton
            // 
            resources.ApplyResources(this.ItalicsButton, "ce4af6cd05b2fdf52ea764e87c33c5265");
            this.ItalicsButton.Image = global::Licensing.ImageResources.text_italics;
            this.ItalicsButton.Name = "ce4af6cd05b2fdf52ea764e87c33c5265";
            this.ItalicsButton.UseVisualStyleBackColor = true;
            this.ItalicsButton.Click += new System.EventHandler(this.ToggleItalicText);
            // 
            // BoldButton
            // 
            this.BoldButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.BoldButton, "cca74c9f4919a4859516d7097122860b6");
            this.BoldButton.Image = global::Licensing.ImageResources.text_bold;
            this.BoldButton.Name = "cca74c9f4919a4859516d7097122860b6";
            this.BoldButton.UseVisualStyleBackColor = false;
            this.BoldButton.Click += new System.EventHandler(this.ToggleBoldText);
            // 
            // FontSizeBox
            // 
            this.FontSizeBox.FormattingEnabled = true;
            resources.ApplyResources(this.FontSizeBox, "c2810a782dbd8cea37f2de82d3af155ec");
            this.FontSizeBox.Name = "c2810a782dbd8cea37f2de82d3af155ec";
            this.FontSizeBox.TextChanged += new System.EventHandler(this.ChangeTextFontSize);
            // 
            // FontNameBox
            // 
            this.FontNameBox.FormattingEnabled = true;
            resources.ApplyResources(this.FontNameBox, "cd77923821451bc9c13320804ae8c2e41");
            this.FontNameBox.Name = "cd77923821451bc9c13320804ae8c2e41";
            this.FontNameBox.SelectedIndexChanged += new System.EventHandler(this.ChangeTextFont);
            // 
            // picSelector
            // 
            resources.ApplyResources(this.picSelector, "picSelector");
            this.picSelector.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.picSelector.Name = "picSelector";
            this.picSelector.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSliderMouseClick);
            this.picSelector.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnSliderMouseMove);
            // 
            // lblSelectionTime
            // 
            resources.ApplyResources(this.lblSelectionTime, "lblSelectionTime");
            this.lblSelectionTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectionTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblSelectionTime.Name = "lblSelectionTime";
            // 
            // lblSelectionTimeCaption
            // 
            resources.ApplyResources(this.lblSelectionTimeCaption, "c95b2a0608023c1f4e46dc0d77c915b8a");
            this.lblSelectionTimeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectionTimeCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblSelectionTimeCaption.Name = "c95b2a0608023c1f4e46dc0d77c915b8a";
            // 
            // lblEndSelection
            // 
            resources.ApplyResources(this.lblEndSelection, "lblEndSelection");
            this.lblEndSelection.BackColor = System.Drawing.Color.Transparent;
            this.lblEndSelection.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEndSelection.Name = "lblEndSelection";
            // 
            // lblEndSelectionCaption
            // 
            resources.ApplyResources(this.lblEndSelectionCaption, "cdb19062ee111eadd0e35a88acb0a6de1");
            this.lblEndSelectionCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblEndSelectionCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEndSelectionCaption.Name = "cdb19062ee111eadd0e35a88acb0a6de1";
            // 
            // lblStartSelection
            // 
            resources.ApplyResources(this.lblStartSelection, "lblStartSelection");
            this.lblStartSelection.BackColor = System.Drawing.Color.Transparent;
            this.lblStartSelection.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStartSelection.Name = "lblStartSelection";
            // 
            // lblStartSelectionCaption
            // 
            resources.ApplyResources(this.lblStartSelectionCaption, "ca86d05680ae3d9c8fa12e8bbab0c0a81");
            this.lblStartSelectionCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblStartSelectionCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStartSelectionCaption.Name = "ca86d05680ae3d9c8fa12e8bbab0c0a81";
            // 
            // lblTotalTime
            // 
            resources.ApplyResources(this.lblTotalTime, "lblTotalTime");
            this.lblTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTime.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalTime.Name = "lblTotalTime";
            // 
            // lblTotalTimeCaption
            // 
            resources.ApplyResources(this.lblTotalTimeCaption, "c7853d7cbdd4ec025df45efe42d4a3c68");
            this.lblTotalTimeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTimeCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalTimeCaption.Name = "c7853d7cbdd4ec025df45efe42d4a3c68";
            // 
            // btnCut
            // 
            resources.ApplyResources(this.btnCut, "c425d352f9448d0d69aef2036606a4404");
            this.btnCut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCut.Image = global::Licensing.ImageResources.cut;
            this.btnCut.Name = "c425d352f9448d0d69aef2036606a4404";
            this.btnCut.UseVisualStyleBackColor = false;
            this.btnCut.Click += new System.EventHandler(this.OnCutClick);
            // 
            // picMain
            // 
            resources.ApplyResources(this.picMain, "picMain");
            this.picMain.BackColor = System.Drawing.Color.Black;
            this.picMain.Name = "picMain";
            this.picMain.TabStop = false;
            this.picMain.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPictureMainPaint);
            this.picMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleSelectionMouseDown);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPictureMouseMove);
            this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleSelectionMouseUp);
            // 
            // toolStripMain
            // 
            resources.ApplyResources(this.toolStripMain, "cab30b104324477379d4ca556f97651ba");
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRecord,
            this.toolStripSeparator1,
            this.tsbOptions,
            this.tsbExport});
            this.toolStripMain.Name = "cab30b104324477379d4ca556f97651ba";
            // 
            // tsbRecord
            // 
            this.tsbRecord.Image = global::Licensing.ImageResources.nav_plain_blue;
            resources.ApplyResources(this.tsbRecord, "c927588afd942edab8448e2e7cc9bb8a5");
            this.tsbRecord.Name = "c927588afd942edab8448e2e7cc9bb8a5";
            this.tsbRecord.Click += new System.EventHandler(this.ShowRecordWindow);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "cc179e3506da516c89382462318a23811";
            resources.ApplyResources(this.toolStripSeparator1, "cc179e3506da516c89382462318a23811");
            // 
            // tsbOptions
            // 
            this.tsbOptions.Image = global::Licensing.ImageResources.preferences1;
            resources.ApplyResources(this.tsbOptions, "ce72c996a9caaf744fc3770ba6e5fff0a");
            this.tsbOptions.Name = "ce72c996a9caaf744fc3770ba6e5fff0a";
            this.tsbOptions.Click += new System.EventHandler(this.ShowOptions);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = global::Licensing.ImageResources.disk_blue1;
            resources.ApplyResources(this.tsbExport, "cdecb47db2acdfa72c287a112c38e4bcd");
            this.tsbExport.Name = "cdecb47db2acdfa72c287a112c38e4bcd";
            this.tsbExport.Click += new System.EventHandler(this.OnExportClick);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.actionsToolStripMenuItem,
            this.adjustToolStripMenuItem,
            this.filtersToolStripMenuItem,
            this.transformToolStripMenuItem,
            this.allFramesToolStripMenuItem,
            this.extraToolStripMenuItem,
            this.purchaseMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStripMain, "cb9f4e0826534eb90dd6d0a4069492ddb");
            this.menuStripMain.Name = "cb9f4e0826534eb90dd6d0a4069492ddb";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "cbd27a38b790624b8e6d591bd2979854d";
            resources.ApplyResources(this.fileToolStripMenuItem, "cbd27a38b790624b8e6d591bd2979854d");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::Licensing.ImageResources.exit;
            this.exitToolStripMenuItem.Name = "c6b4a9516cd5c8d3867bcfaacbb69cbb9";
            resources.ApplyResources(this.exitToolStripMenuItem, "c6b4a9516cd5c8d3867bcfaacbb69cbb9");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitClick);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            resources.ApplyResources(this.editToolStripMenuItem, "c0b3522cfdccafb051bc7ae3c34855e98");
            this.editToolStripMenuItem.Name = "c0b3522cfdccafb051bc7ae3c34855e98";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.OnUndoClick);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.OnRedoClick);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingOneToolStripMenuItem,
            this.settingTwoToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.exploreOnFinishMenuItem});
            this.settingsToolStripMenuItem.Name = "c025486ff2c3f86dd47c2a45dd543e923";
            resources.ApplyResources(this.settingsToolStripMenuItem, "c025486ff2c3f86dd47c2a45dd543e923");
            // 
            // settingOneToolStripMenuItem
            // 
            this.settingOneToolStripMenuItem.Name = "cafb7635765b94a90225b3741714bb19d";
            resources.ApplyResources(this.settingOneToolStripMenuItem, "cafb7635765b94a90225b3741714bb19d");
            this.settingOneToolStripMenuItem.Click += new System.EventHandler(this.OnSettingOneClick);
            // 
            // settingTwoToolStripMenuItem
            // 
            this.settingTwoToolStripMenuItem.Name = "c02b653792d4562c4663d54448444b6f9";
            resources.ApplyResources(this.settingTwoToolStripMenuItem, "c02b653792d4562c4663d54448444b6f9");
            this.settingTwoToolStripMenuItem.Click += new System.EventHandler(this.OnSettingTwoClick);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = global::Licensing.ImageResources.preferences;
            this.optionsToolStripMenuItem.Name = "cc773a01c904f7e940c3126b4ecf902a7";
            resources.ApplyResources(this.optionsToolStripMenuItem, "cc773a01c904f7e940c3126b4ecf902a7");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.ShowOptions);
            // 
            // exploreOnFinishMenuItem
            // 
            this.exploreOnFinishMenuItem.CheckOnClick = true;
            this.exploreOnFinishMenuItem.Name = "c1c4e49e6d2c49534f87410e21b492766";
            resources.ApplyResources(this.exploreOnFinishMenuItem, "c1c4e49e6d2c49534f87410e21b492766");
            this.exploreOnFinishMenuItem.CheckedChanged += new System.EventHandler(this.OnExploreOnFinishCheckedChanged);
            // 
            // actionsToolStripMenuItem
            // 
            this.actionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.actionsToolStripMenuItem.Name = "cbbcd7ad2bf67673c8fe705e8b10feda2";
            resources.ApplyResources(this.actionsToolStripMenuItem, "cbbcd7ad2bf67673c8fe705e8b10feda2");
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Image = global::Licensing.ImageResources.nav_plain_blue;
            this.recordToolStripMenuItem.Name = "cc041c69d4eb1c752805163eb1de3f640";
            resources.ApplyResources(this.recordToolStripMenuItem, "cc041c69d4eb1c752805163eb1de3f640");
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.ShowRecordWindow);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::Licensing.ImageResources.disk_blue;
            this.exportToolStripMenuItem.Name = "c95c6984bf20e2ced8384ea7942536a08";
            resources.ApplyResources(this.exportToolStripMenuItem, "c95c6984bf20e2ced8384ea7942536a08");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.OnExportClick);
            // 
            // adjustToolStripMenuItem
            // 
            this.adjustToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rgbToolStripMenuItem,
            this.brightnessContrastToolStripMenuItem,
            this.hslToolStripMenuItem,
            this.placeholderAToolStripMenuItem,
            this.placeholderBToolStripMenuItem});
            resources.ApplyResources(this.adjustToolStripMenuItem, "c0ad0a28a283543501d8000d97e46f9a9");
            this.adjustToolStripMenuItem.Name = "c0ad0a28a283543501d8000d97e46f9a9";
            // 
            // rgbToolStripMenuItem
            // 
            this.rgbToolStripMenuItem.Name = "c6f030a3db9be159a66bc1479111ebcd5";
            resources.ApplyResources(this.rgbToolStripMenuItem, "c6f030a3db9be159a66bc1479111ebcd5");
            this.rgbToolStripMenuItem.Click += new System.EventHandler(this.OpenRedGreenBlueDialog);
            // 
            // brightnessContrastToolStripMenuItem
            // 
            this.brightnessContrastToolStripMenuItem.Name = "c1c936f2110a798b8877c596aa24f52c2";
            resources.ApplyResources(this.brightnessContrastToolStripMenuItem, "c1c936f2110a798b8877c596aa24f52c2");
            this.brightnessContrastToolStripMenuItem.Click += new System.EventHandler(this.OpenBrightnessContrastDialog);
            // 
            // hslToolStripMenuItem
            // 
            this.hslToolStripMenuItem.Name = "c79947d31e5c85a0edb7394d0e64c8f06";
            resources.ApplyResources(this.hslToolStripMenuItem, "c79947d31e5c85a0edb7394d0e64c8f06");
            this.hslToolStripMenuItem.Click += new System.EventHandler(this.OpenHslDialog);
            // 
            // placeholderAToolStripMenuItem
            // 
            this.placeholderAToolStripMenuItem.Name = "c48fb2167de980804d3802c54a390e6e2";
            resources.ApplyResources(this.placeholderAToolStripMenuItem, "c48fb2167de980804d3802c54a390e6e2");
            this.placeholderAToolStripMenuItem.Click += new System.EventHandler(this.HandleNoOpClickA);
            // 
            // placeholderBToolStripMenuItem
            // 
            this.placeholderBToolStripMenuItem.Name = "c8c6bcc540b902253c168c7925eac34aa";
            resources.ApplyResources(this.placeholderBToolStripMenuItem, "c8c6bcc540b902253c168c7925eac34aa");
            this.placeholderBToolStripMenuItem.Click += new System.EventHandler(this.HandleNoOpClickB);
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterBlur,
            this.mnuFilterSharpen,
            this.mnuFilterMedian,
            this.mnuFilterEmboss,
            this.mnuFilterEdgeDetect,
            this.mnuFilterEdgeOperators,
            this.mnuFilterCompassEdgeDetection,
            this.mnuFilterDistort,
            this.mnuFilterColorSpace});
            this.filtersToolStripMenuItem.Name = "c44f38a99a51befd9a8bd7bc87e3f3a35";
            resources.ApplyResources(this.filtersToolStripMenuItem, "c44f38a99a51befd9a8bd7bc87e3f3a35");
            // 
            // mnuFilterBlur
            // 
            this.mnuFilterBlur.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsSmooth,
            this.mnuViewImageActionsBlur3x3,
            this.mnuViewImageActionsBlur5x5,
            this.mnuViewImageActionsGaussianBlur3x3,
            this.mnuViewImageActionsGaussianBlur5x5,
            this.mnuViewImageActionsSoftenFilter,
            this.mnuViewImageActionsMotionBlurFilter,
            this.mnuViewImageActionsMotionBlurLeftToRightFilter,
            this.mnuViewImageActionsMotionBlurRightToLeftFilter,
            this.mnuViewImageActionsBlurMotionBlur5x5,
            this.mnuViewImageActionsBlurMotionBlur5x5At45Degrees,
            this.mnuViewImageActionsBlurMotionBlur5x5At135Degrees,
            this.mnuViewImageActionsBlurMotionBlur7x7,
            this.mnuViewImageActionsBlurMotionBlur7x7At45Degrees,
            this.mnuViewImageActionsBlurMotionBlur9x9,
            this.mnuViewImageActionsBlurMotionBlur9x9At45Degrees,
            this.mnuViewImageActionsBlurMotionBlur9x9At135Degrees,
            this.mnuViewImageActionsBlurMean3x3Average3x3,
            this.mnuViewImageActionsBlurMean5x5Average5x5,
            this.mnuViewImageActionsBlurMean7x7Average7x7,
            this.mnuViewImageActionsBlurMean9x9Average9x9});
            this.mnuFilterBlur.Name = "mnuFilterBlur";
            this.mnuFilterBlur.Text = "Blur";
            // 
            // mnuViewImageActionsSmooth
            // 
            this.mnuViewImageActionsSmooth.Name = "mnuViewImageActionsSmooth";
            this.mnuViewImageActionsSmooth.Text = "Smooth";
            this.mnuViewImageActionsSmooth.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlur3x3
            // 
            this.mnuViewImageActionsBlur3x3.Name = "mnuViewImageActionsBlur3x3";
            this.mnuViewImageActionsBlur3x3.Text = "Blur 3x3";
            this.mnuViewImageActionsBlur3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlur5x5
            // 
            this.mnuViewImageActionsBlur5x5.Name = "mnuViewImageActionsBlur5x5";
            this.mnuViewImageActionsBlur5x5.Text = "Blur 5x5";
            this.mnuViewImageActionsBlur5x5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsGaussianBlur3x3
            // 
            this.mnuViewImageActionsGaussianBlur3x3.Name = "mnuViewImageActionsGaussianBlur3x3";
            this.mnuViewImageActionsGaussianBlur3x3.Text = "Gaussian Blur 3x3";
            this.mnuViewImageActionsGaussianBlur3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsGaussianBlur5x5
            // 
            this.mnuViewImageActionsGaussianBlur5x5.Name = "mnuViewImageActionsGaussianBlur5x5";
            this.mnuViewImageActionsGaussianBlur5x5.Text = "Gaussian Blur 5x5";
            this.mnuViewImageActionsGaussianBlur5x5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSoftenFilter
            // 
            this.mnuViewImageActionsSoftenFilter.Name = "mnuViewImageActionsSoftenFilter";
            this.mnuViewImageActionsSoftenFilter.Text = "Soften Filter";
            this.mnuViewImageActionsSoftenFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMotionBlurFilter
            // 
            this.mnuViewImageActionsMotionBlurFilter.Name = "mnuViewImageActionsMotionBlurFilter";
            this.mnuViewImageActionsMotionBlurFilter.Text = "Motion Blur Filter";
            this.mnuViewImageActionsMotionBlurFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMotionBlurLeftToRightFilter
            // 
            this.mnuViewImageActionsMotionBlurLeftToRightFilter.Name = "mnuViewImageActionsMotionBlurLeftToRightFilter";
            this.mnuViewImageActionsMotionBlurLeftToRightFilter.Text = "Motion Blur Left To Right Filter";
            this.mnuViewImageActionsMotionBlurLeftToRightFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMotionBlurRightToLeftFilter
            // 
            this.mnuViewImageActionsMotionBlurRightToLeftFilter.Name = "mnuViewImageActionsMotionBlurRightToLeftFilter";
            this.mnuViewImageActionsMotionBlurRightToLeftFilter.Text = "Motion Blur Right To Left Filter";
            this.mnuViewImageActionsMotionBlurRightToLeftFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur5x5
            // 
            this.mnuViewImageActionsBlurMotionBlur5x5.Name = "mnuViewImageActionsBlurMotionBlur5x5";
            this.mnuViewImageActionsBlurMotionBlur5x5.Text = "Blur Motion Blur 5x5";
            this.mnuViewImageActionsBlurMotionBlur5x5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur5x5At45Degrees
            // 
            this.mnuViewImageActionsBlurMotionBlur5x5At45Degrees.Name = "mnuViewImageActionsBlurMotionBlur5x5At45Degrees";
            this.mnuViewImageActionsBlurMotionBlur5x5At45Degrees.Text = "Blur Motion Blur 5x5 At 45 Degrees";
            this.mnuViewImageActionsBlurMotionBlur5x5At45Degrees.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur5x5At135Degrees
            // 
            this.mnuViewImageActionsBlurMotionBlur5x5At135Degrees.Name = "mnuViewImageActionsBlurMotionBlur5x5At135Degrees";
            this.mnuViewImageActionsBlurMotionBlur5x5At135Degrees.Text = "Blur Motion Blur 5x5 At 135 Degrees";
            this.mnuViewImageActionsBlurMotionBlur5x5At135Degrees.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur7x7
            // 
            this.mnuViewImageActionsBlurMotionBlur7x7.Name = "mnuViewImageActionsBlurMotionBlur7x7";
            this.mnuViewImageActionsBlurMotionBlur7x7.Text = "Blur Motion Blur 7x7";
            this.mnuViewImageActionsBlurMotionBlur7x7.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur7x7At45Degrees
            // 
            this.mnuViewImageActionsBlurMotionBlur7x7At45Degrees.Name = "mnuViewImageActionsBlurMotionBlur7x7At45Degrees";
            this.mnuViewImageActionsBlurMotionBlur7x7At45Degrees.Text = "Blur Motion Blur 7x7 At 45 Degrees";
            this.mnuViewImageActionsBlurMotionBlur7x7At45Degrees.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur9x9
            // 
            this.mnuViewImageActionsBlurMotionBlur9x9.Name = "mnuViewImageActionsBlurMotionBlur9x9";
            this.mnuViewImageActionsBlurMotionBlur9x9.Text = "Blur Motion Blur 9x9";
            this.mnuViewImageActionsBlurMotionBlur9x9.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur9x9At45Degrees
            // 
            this.mnuViewImageActionsBlurMotionBlur9x9At45Degrees.Name = "mnuViewImageActionsBlurMotionBlur9x9At45Degrees";
            this.mnuViewImageActionsBlurMotionBlur9x9At45Degrees.Text = "Blur Motion Blur 9x9 At 45 Degrees";
            this.mnuViewImageActionsBlurMotionBlur9x9At45Degrees.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMotionBlur9x9At135Degrees
            // 
            this.mnuViewImageActionsBlurMotionBlur9x9At135Degrees.Name = "mnuViewImageActionsBlurMotionBlur9x9At135Degrees";
            this.mnuViewImageActionsBlurMotionBlur9x9At135Degrees.Text = "Blur Motion Blur 9x9 At 135 Degrees";
            this.mnuViewImageActionsBlurMotionBlur9x9At135Degrees.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMean3x3Average3x3
            // 
            this.mnuViewImageActionsBlurMean3x3Average3x3.Name = "mnuViewImageActionsBlurMean3x3/Average3x3";
            this.mnuViewImageActionsBlurMean3x3Average3x3.Text = "Blur Mean 3x3/Average 3x3";
            this.mnuViewImageActionsBlurMean3x3Average3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMean5x5Average5x5
            // 
            this.mnuViewImageActionsBlurMean5x5Average5x5.Name = "mnuViewImageActionsBlurMean5x5/Average5x5";
            this.mnuViewImageActionsBlurMean5x5Average5x5.Text = "Blur Mean 5x5/Average 5x5";
            this.mnuViewImageActionsBlurMean5x5Average5x5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMean7x7Average7x7
            // 
            this.mnuViewImageActionsBlurMean7x7Average7x7.Name = "mnuViewImageActionsBlurMean7x7/Average7x7";
            this.mnuViewImageActionsBlurMean7x7Average7x7.Text = "Blur Mean 7x7/Average 7x7";
            this.mnuViewImageActionsBlurMean7x7Average7x7.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsBlurMean9x9Average9x9
            // 
            this.mnuViewImageActionsBlurMean9x9Average9x9.Name = "mnuViewImageActionsBlurMean9x9/Average9x9";
            this.mnuViewImageActionsBlurMean9x9Average9x9.Text = "Blur Mean 9x9/Average 9x9";
            this.mnuViewImageActionsBlurMean9x9Average9x9.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterSharpen
            // 
            this.mnuFilterSharpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsMeanRemoval,
            this.mnuViewImageActionsSharpenFilter,
            this.mnuViewImageActionsSharpen3x3,
            this.mnuViewImageActionsSharpen3x3Factor,
            this.mnuViewImageActionsSharpen5x5,
            this.mnuViewImageActionsIntenseSharpenFilter});
            this.mnuFilterSharpen.Name = "mnuFilterSharpen";
            this.mnuFilterSharpen.Text = "Sharpen";
            // 
            // mnuViewImageActionsMeanRemoval
            // 
            this.mnuViewImageActionsMeanRemoval.Name = "mnuViewImageActionsMeanRemoval";
            this.mnuViewImageActionsMeanRemoval.Text = "Mean Removal";
            this.mnuViewImageActionsMeanRemoval.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSharpenFilter
            // 
            this.mnuViewImageActionsSharpenFilter.Name = "mnuViewImageActionsSharpenFilter";
            this.mnuViewImageActionsSharpenFilter.Text = "Sharpen Filter";
            this.mnuViewImageActionsSharpenFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSharpen3x3
            // 
            this.mnuViewImageActionsSharpen3x3.Name = "mnuViewImageActionsSharpen3x3";
            this.mnuViewImageActionsSharpen3x3.Text = "Sharpen 3x3";
            this.mnuViewImageActionsSharpen3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSharpen3x3Factor
            // 
            this.mnuViewImageActionsSharpen3x3Factor.Name = "mnuViewImageActionsSharpen3x3Factor";
            this.mnuViewImageActionsSharpen3x3Factor.Text = "Sharpen 3x3 Factor";
            this.mnuViewImageActionsSharpen3x3Factor.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSharpen5x5
            // 
            this.mnuViewImageActionsSharpen5x5.Name = "mnuViewImageActionsSharpen5x5";
            this.mnuViewImageActionsSharpen5x5.Text = "Sharpen 5x5";
            this.mnuViewImageActionsSharpen5x5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsIntenseSharpenFilter
            // 
            this.mnuViewImageActionsIntenseSharpenFilter.Name = "mnuViewImageActionsIntenseSharpenFilter";
            this.mnuViewImageActionsIntenseSharpenFilter.Text = "Intense Sharpen Filter";
            this.mnuViewImageActionsIntenseSharpenFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterMedian
            // 
            this.mnuFilterMedian.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsMedianFilter3,
            this.mnuViewImageActionsMedianFilter5,
            this.mnuViewImageActionsMedianFilter7,
            this.mnuViewImageActionsMedianFilter9,
            this.mnuViewImageActionsMedianFilter11,
            this.mnuViewImageActionsMedianFilter13});
            this.mnuFilterMedian.Name = "mnuFilterMedian";
            this.mnuFilterMedian.Text = "Median";
            // 
            // mnuViewImageActionsMedianFilter3
            // 
            this.mnuViewImageActionsMedianFilter3.Name = "mnuViewImageActionsMedianFilter3";
            this.mnuViewImageActionsMedianFilter3.Text = "Median Filter 3";
            this.mnuViewImageActionsMedianFilter3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMedianFilter5
            // 
            this.mnuViewImageActionsMedianFilter5.Name = "mnuViewImageActionsMedianFilter5";
            this.mnuViewImageActionsMedianFilter5.Text = "Median Filter 5";
            this.mnuViewImageActionsMedianFilter5.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMedianFilter7
            // 
            this.mnuViewImageActionsMedianFilter7.Name = "mnuViewImageActionsMedianFilter7";
            this.mnuViewImageActionsMedianFilter7.Text = "Median Filter 7";
            this.mnuViewImageActionsMedianFilter7.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMedianFilter9
            // 
            this.mnuViewImageActionsMedianFilter9.Name = "mnuViewImageActionsMedianFilter9";
            this.mnuViewImageActionsMedianFilter9.Text = "Median Filter 9";
            this.mnuViewImageActionsMedianFilter9.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMedianFilter11
            // 
            this.mnuViewImageActionsMedianFilter11.Name = "mnuViewImageActionsMedianFilter11";
            this.mnuViewImageActionsMedianFilter11.Text = "Median Filter 11";
            this.mnuViewImageActionsMedianFilter11.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMedianFilter13
            // 
            this.mnuViewImageActionsMedianFilter13.Name = "mnuViewImageActionsMedianFilter13";
            this.mnuViewImageActionsMedianFilter13.Text = "Median Filter 13";
            this.mnuViewImageActionsMedianFilter13.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterEmboss
            // 
            this.mnuFilterEmboss.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsEmbossFilter,
            this.mnuViewImageActionsEmboss45DegreeFilter,
            this.mnuViewImageActionsEmbossTopLeftBottomRightFilter,
            this.mnuViewImageActionsIntenseEmbossFilter});
            this.mnuFilterEmboss.Name = "mnuFilterEmboss";
            this.mnuFilterEmboss.Text = "Emboss";
            // 
            // mnuViewImageActionsEmbossFilter
            // 
            this.mnuViewImageActionsEmbossFilter.Name = "mnuViewImageActionsEmbossFilter";
            this.mnuViewImageActionsEmbossFilter.Text = "Emboss Filter";
            this.mnuViewImageActionsEmbossFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEmboss45DegreeFilter
            // 
            this.mnuViewImageActionsEmboss45DegreeFilter.Name = "mnuViewImageActionsEmboss45DegreeFilter";
            this.mnuViewImageActionsEmboss45DegreeFilter.Text = "Emboss 45 Degree Filter";
            this.mnuViewImageActionsEmboss45DegreeFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEmbossTopLeftBottomRightFilter
            // 
            this.mnuViewImageActionsEmbossTopLeftBottomRightFilter.Name = "mnuViewImageActionsEmbossTopLeftBottomRightFilter";
            this.mnuViewImageActionsEmbossTopLeftBottomRightFilter.Text = "Emboss Top Left Bottom Right Filter";
            this.mnuViewImageActionsEmbossTopLeftBottomRightFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsIntenseEmbossFilter
            // 
            this.mnuViewImageActionsIntenseEmbossFilter.Name = "mnuViewImageActionsIntenseEmbossFilter";
            this.mnuViewImageActionsIntenseEmbossFilter.Text = "Intense Emboss Filter";
            this.mnuViewImageActionsIntenseEmbossFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterEdgeDetect
            // 
            this.mnuFilterEdgeDetect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsEdgeDetectQuick,
            this.mnuViewImageActionsEdgeDetectHorizontal,
            this.mnuViewImageActionsEdgeDetectVertical,
            this.mnuViewImageActionsEdgeDetectHomogenity,
            this.mnuViewImageActionsEdgeDetectDifference,
            this.mnuViewImageActionsEdgeEnhance,
            this.mnuViewImageActionsEdgeDetection45DegreeFilter,
            this.mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter});
            this.mnuFilterEdgeDetect.Name = "mnuFilterEdgeDetect";
            this.mnuFilterEdgeDetect.Text = "Edge Detect";
            // 
            // mnuViewImageActionsEdgeDetectQuick
            // 
            this.mnuViewImageActionsEdgeDetectQuick.Name = "mnuViewImageActionsEdgeDetectQuick";
            this.mnuViewImageActionsEdgeDetectQuick.Text = "Edge Detect Quick";
            this.mnuViewImageActionsEdgeDetectQuick.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetectHorizontal
            // 
            this.mnuViewImageActionsEdgeDetectHorizontal.Name = "mnuViewImageActionsEdgeDetectHorizontal";
            this.mnuViewImageActionsEdgeDetectHorizontal.Text = "Edge Detect Horizontal";
            this.mnuViewImageActionsEdgeDetectHorizontal.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetectVertical
            // 
            this.mnuViewImageActionsEdgeDetectVertical.Name = "mnuViewImageActionsEdgeDetectVertical";
            this.mnuViewImageActionsEdgeDetectVertical.Text = "Edge Detect Vertical";
            this.mnuViewImageActionsEdgeDetectVertical.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetectHomogenity
            // 
            this.mnuViewImageActionsEdgeDetectHomogenity.Name = "mnuViewImageActionsEdgeDetectHomogenity";
            this.mnuViewImageActionsEdgeDetectHomogenity.Text = "Edge Detect Homogenity";
            this.mnuViewImageActionsEdgeDetectHomogenity.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetectDifference
            // 
            this.mnuViewImageActionsEdgeDetectDifference.Name = "mnuViewImageActionsEdgeDetectDifference";
            this.mnuViewImageActionsEdgeDetectDifference.Text = "Edge Detect Difference";
            this.mnuViewImageActionsEdgeDetectDifference.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeEnhance
            // 
            this.mnuViewImageActionsEdgeEnhance.Name = "mnuViewImageActionsEdgeEnhance";
            this.mnuViewImageActionsEdgeEnhance.Text = "Edge Enhance";
            this.mnuViewImageActionsEdgeEnhance.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetection45DegreeFilter
            // 
            this.mnuViewImageActionsEdgeDetection45DegreeFilter.Name = "mnuViewImageActionsEdgeDetection45DegreeFilter";
            this.mnuViewImageActionsEdgeDetection45DegreeFilter.Text = "Edge Detection 45 Degree Filter";
            this.mnuViewImageActionsEdgeDetection45DegreeFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter
            // 
            this.mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter.Name = "mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter";
            this.mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter.Text = "Edge Detection Top Left Bottom Right Filter";
            this.mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterEdgeOperators
            // 
            this.mnuFilterEdgeOperators.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground,
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground,
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3,
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1,
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2,
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground,
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground,
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3,
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1,
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2,
            this.mnuViewImageActionsLaplacianOfGaussianOperator,
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground,
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground,
            this.mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground,
            this.mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground,
            this.mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground,
            this.mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground});
            this.mnuFilterEdgeOperators.Name = "mnuFilterEdgeOperators";
            this.mnuFilterEdgeOperators.Text = "Edge Operators";
            // 
            // mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground
            // 
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground.Name = "mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground";
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground.Text = "Laplacian 3x3 Operator Edges With Existing Image Background";
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground
            // 
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground.Name = "mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground";
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground.Text = "Laplacian 3x3 Operator Edges Without Existing Image Background";
            this.mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3
            // 
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3.Name = "mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3.Text = "Laplacian 3x3 Operator Of Gaussian 3x3";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1
            // 
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1.Name = "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1.Text = "Laplacian 3x3 Operator Of Gaussian 5x5 Type 1";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2
            // 
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2.Name = "mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2.Text = "Laplacian 3x3 Operator Of Gaussian 5x5 Type 2";
            this.mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground
            // 
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground.Name = "mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground";
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground.Text = "Laplacian 5x5 Operator Edges With Existing Image Background";
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground
            // 
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground.Name = "mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground";
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground.Text = "Laplacian 5x5 Operator Edges Without Existing Image Background";
            this.mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3
            // 
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3.Name = "mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3.Text = "Laplacian 5x5 Operator Of Gaussian 3x3";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1
            // 
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1.Name = "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1.Text = "Laplacian 5x5 Operator Of Gaussian 5x5 Type 1";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2
            // 
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2.Name = "mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2.Text = "Laplacian 5x5 Operator Of Gaussian 5x5 Type 2";
            this.mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsLaplacianOfGaussianOperator
            // 
            this.mnuViewImageActionsLaplacianOfGaussianOperator.Name = "mnuViewImageActionsLaplacianOfGaussianOperator";
            this.mnuViewImageActionsLaplacianOfGaussianOperator.Text = "Laplacian Of Gaussian Operator";
            this.mnuViewImageActionsLaplacianOfGaussianOperator.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground
            // 
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground.Name = "mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground";
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground.Text = "Sobel 3x3 Operator Edges With Existing Image Background";
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground
            // 
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground.Name = "mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground";
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground.Text = "Sobel 3x3 Operator Edges Without Existing Image Background";
            this.mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground
            // 
            this.mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground.Name = "mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground";
            this.mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground.Text = "Kirsch Operator Edges With Existing Image Background";
            this.mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground
            // 
            this.mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground.Name = "mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground";
            this.mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground.Text = "Kirsch Operator Edges Without Existing Image Background";
            this.mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground
            // 
            this.mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground.Name = "mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground";
            this.mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground.Text = "Prewitt Operator Edges With Existing Image Background";
            this.mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground
            // 
            this.mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground.Name = "mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground";
            this.mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground.Text = "Prewitt Operator Edges Without Existing Image Background";
            this.mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterCompassEdgeDetection
            // 
            this.mnuFilterCompassEdgeDetection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8,
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8,
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8,
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8,
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4,
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8});
            this.mnuFilterCompassEdgeDetection.Name = "mnuFilterCompassEdgeDetection";
            this.mnuFilterCompassEdgeDetection.Text = "Compass Edge Detection";
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4.Text = "Compass Edge Detection Filter Prewitt 3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8.Name = "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8.Text = "Compass Edge Detection Filter Prewitt 3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4.Text = "Compass Edge Detection Filter Prewitt 5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4.Text = "Compass Edge Detection Filter Sobel 3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8.Name = "mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8.Text = "Compass Edge Detection Filter Sobel 3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4.Text = "Compass Edge Detection Filter Sobel 5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4.Text = "Compass Edge Detection Filter Scharr 3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8.Name = "mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8.Text = "Compass Edge Detection Filter Scharr 3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4.Text = "Compass Edge Detection Filter Scharr 5x5x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4.Text = "Compass Edge Detection Filter Kirsch 3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8.Name = "mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8.Text = "Compass Edge Detection Filter Kirsch 3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4.Name = "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4.Text = "Compass Edge Detection Filter Isotropic 3x3x4";
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8
            // 
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8.Name = "mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8.Text = "Compass Edge Detection Filter Isotropic 3x3x8";
            this.mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterDistort
            // 
            this.mnuFilterDistort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsRandomJitter,
            this.mnuViewImageActionsSwirl,
            this.mnuViewImageActionsSwirlInvert,
            this.mnuViewImageActionsSphere,
            this.mnuViewImageActionsSphereInvert,
            this.mnuViewImageActionsTimeWarp,
            this.mnuViewImageActionsTimeWarpInvert,
            this.mnuViewImageActionsMoire,
            this.mnuViewImageActionsWater,
            this.mnuViewImageActionsWaterInvert,
            this.mnuViewImageActionsPixelate,
            this.mnuViewImageActionsPixelateInvert});
            this.mnuFilterDistort.Name = "mnuFilterDistort";
            this.mnuFilterDistort.Text = "Distort";
            // 
            // mnuViewImageActionsRandomJitter
            // 
            this.mnuViewImageActionsRandomJitter.Name = "mnuViewImageActionsRandomJitter";
            this.mnuViewImageActionsRandomJitter.Text = "Random Jitter";
            this.mnuViewImageActionsRandomJitter.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSwirl
            // 
            this.mnuViewImageActionsSwirl.Name = "mnuViewImageActionsSwirl";
            this.mnuViewImageActionsSwirl.Text = "Swirl";
            this.mnuViewImageActionsSwirl.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSwirlInvert
            // 
            this.mnuViewImageActionsSwirlInvert.Name = "mnuViewImageActionsSwirlInvert";
            this.mnuViewImageActionsSwirlInvert.Text = "Swirl Invert";
            this.mnuViewImageActionsSwirlInvert.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSphere
            // 
            this.mnuViewImageActionsSphere.Name = "mnuViewImageActionsSphere";
            this.mnuViewImageActionsSphere.Text = "Sphere";
            this.mnuViewImageActionsSphere.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSphereInvert
            // 
            this.mnuViewImageActionsSphereInvert.Name = "mnuViewImageActionsSphereInvert";
            this.mnuViewImageActionsSphereInvert.Text = "Sphere Invert";
            this.mnuViewImageActionsSphereInvert.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsTimeWarp
            // 
            this.mnuViewImageActionsTimeWarp.Name = "mnuViewImageActionsTimeWarp";
            this.mnuViewImageActionsTimeWarp.Text = "Time Warp";
            this.mnuViewImageActionsTimeWarp.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsTimeWarpInvert
            // 
            this.mnuViewImageActionsTimeWarpInvert.Name = "mnuViewImageActionsTimeWarpInvert";
            this.mnuViewImageActionsTimeWarpInvert.Text = "Time Warp Invert";
            this.mnuViewImageActionsTimeWarpInvert.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsMoire
            // 
            this.mnuViewImageActionsMoire.Name = "mnuViewImageActionsMoire";
            this.mnuViewImageActionsMoire.Text = "Moire";
            this.mnuViewImageActionsMoire.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsWater
            // 
            this.mnuViewImageActionsWater.Name = "mnuViewImageActionsWater";
            this.mnuViewImageActionsWater.Text = "Water";
            this.mnuViewImageActionsWater.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsWaterInvert
            // 
            this.mnuViewImageActionsWaterInvert.Name = "mnuViewImageActionsWaterInvert";
            this.mnuViewImageActionsWaterInvert.Text = "Water Invert";
            this.mnuViewImageActionsWaterInvert.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsPixelate
            // 
            this.mnuViewImageActionsPixelate.Name = "mnuViewImageActionsPixelate";
            this.mnuViewImageActionsPixelate.Text = "Pixelate";
            this.mnuViewImageActionsPixelate.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsPixelateInvert
            // 
            this.mnuViewImageActionsPixelateInvert.Name = "mnuViewImageActionsPixelateInvert";
            this.mnuViewImageActionsPixelateInvert.Text = "Pixelate Invert";
            this.mnuViewImageActionsPixelateInvert.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuFilterColorSpace
            // 
            this.mnuFilterColorSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewImageActionsColorSpaceSepia,
            this.mnuViewImageActionsColorSpaceNegative,
            this.mnuViewImageActionsColorSpaceGrayscale,
            this.mnuViewImageActionsSolarize});
            this.mnuFilterColorSpace.Name = "mnuFilterColorSpace";
            this.mnuFilterColorSpace.Text = "Color Space";
            // 
            // mnuViewImageActionsColorSpaceSepia
            // 
            this.mnuViewImageActionsColorSpaceSepia.Name = "mnuViewImageActionsColorSpaceSepia";
            this.mnuViewImageActionsColorSpaceSepia.Text = "Color Space Sepia";
            this.mnuViewImageActionsColorSpaceSepia.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsColorSpaceNegative
            // 
            this.mnuViewImageActionsColorSpaceNegative.Name = "mnuViewImageActionsColorSpaceNegative";
            this.mnuViewImageActionsColorSpaceNegative.Text = "Color Space Negative";
            this.mnuViewImageActionsColorSpaceNegative.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsColorSpaceGrayscale
            // 
            this.mnuViewImageActionsColorSpaceGrayscale.Name = "mnuViewImageActionsColorSpaceGrayscale";
            this.mnuViewImageActionsColorSpaceGrayscale.Text = "Color Space Grayscale";
            this.mnuViewImageActionsColorSpaceGrayscale.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // mnuViewImageActionsSolarize
            // 
            this.mnuViewImageActionsSolarize.Name = "mnuViewImageActionsSolarize";
            this.mnuViewImageActionsSolarize.Text = "Solarize";
            this.mnuViewImageActionsSolarize.Click += new System.EventHandler(this.ApplyFilterClick);
            // 
            // transformToolStripMenuItem
            // 
            this.transformToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipHorizontalToolStripMenuItem,
            this.flipVerticalToolStripMenuItem,
            this.transformSeparator,
            this.rotate90ToolStripMenuItem,
            this.rotate270ToolStripMenuItem,
            this.rotate180ToolStripMenuItem});
            this.transformToolStripMenuItem.Name = "c5053399b91edf03a7eb479e4f4e9f3be";
            resources.ApplyResources(this.transformToolStripMenuItem, "c5053399b91edf03a7eb479e4f4e9f3be");
            // 
            // flipHorizontalToolStripMenuItem
            // 
            this.flipHorizontalToolStripMenuItem.Name = "cc254c61a716f6641c6b55ebdf7a99c79";
            resources.ApplyResources(this.flipHorizontalToolStripMenuItem, "cc254c61a716f6641c6b55ebdf7a99c79");
            this.flipHorizontalToolStripMenuItem.Click += new System.EventHandler(this.OnFlipHorizontalClick);
            // 
            // flipVerticalToolStripMenuItem
            // 
            this.flipVerticalToolStripMenuItem.Name = "c35a5434ca9ffcb7852854fd51e03eb06";
            resources.ApplyResources(this.flipVerticalToolStripMenuItem, "c35a5434ca9ffcb7852854fd51e03eb06");
            this.flipVerticalToolStripMenuItem.Click += new System.EventHandler(this.OnFlipVerticalClick);
            // 
            // transformSeparator
            // 
            this.transformSeparator.Name = "c852dad248733ffd58f601ce41f00f556";
            resources.ApplyResources(this.transformSeparator, "c852dad248733ffd58f601ce41f00f556");
            // 
            // rotate90ToolStripMenuItem
            // 
            this.rotate90ToolStripMenuItem.Name = "c61c2926c4a3c60df2c69941d9da90969";
            resources.ApplyResources(this.rotate90ToolStripMenuItem, "c61c2926c4a3c60df2c69941d9da90969");
            this.rotate90ToolStripMenuItem.Click += new System.EventHandler(this.OnRotate90Click);
            // 
            // rotate270ToolStripMenuItem
            // 
            this.rotate270ToolStripMenuItem.Name = "c0019750b26d2842ebe3766ef59ab6ae6";
            resources.ApplyResources(this.rotate270ToolStripMenuItem, "c0019750b26d2842ebe3766ef59ab6ae6");
            this.rotate270ToolStripMenuItem.Click += new System.EventHandler(this.OnRotate270Click);
            // 
            // rotate180ToolStripMenuItem
            // 
            this.rotate180ToolStripMenuItem.Name = "c8c4e096facc7ad757ade86f17cd61c55";
            resources.ApplyResources(this.rotate180ToolStripMenuItem, "c8c4e096facc7ad757ade86f17cd61c55");
            this.rotate180ToolStripMenuItem.Click += new System.EventHandler(this.OnRotate180Click);
            // 
            // allFramesToolStripMenuItem
            // 
            this.allFramesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allFramesHeaderToolStripMenuItem,
            this.canvasAllToolStripMenuItem,
            this.borderAllToolStripMenuItem,
            this.swapColorsToolStripMenuItem,
            this.grayscaleToolStripMenuItem,
            this.watermarkAllToolStripMenuItem,
            this.regionSelectionToolStripMenuItem});
            this.allFramesToolStripMenuItem.Name = "c517a127f7884c577b7f9cc2e7b4162fb";
            resources.ApplyResources(this.allFramesToolStripMenuItem, "c517a127f7884c577b7f9cc2e7b4162fb");
            // 
            // allFramesHeaderToolStripMenuItem
            // 
            this.allFramesHeaderToolStripMenuItem.Name = "ce0878d175c10ca883632139ca969356a";
            resources.ApplyResources(this.allFramesHeaderToolStripMenuItem, "ce0878d175c10ca883632139ca969356a");
            // 
            // canvasAllToolStripMenuItem
            // 
            this.canvasAllToolStripMenuItem.Name = "cc30c087fa843497a906f707adb36aa69";
            resources.ApplyResources(this.canvasAllToolStripMenuItem, "cc30c087fa843497a906f707adb36aa69");
            this.canvasAllToolStripMenuItem.Click += new System.EventHandler(this.ApplyCanvasToAllFrames);
            // 
            // borderAllToolStripMenuItem
            // 
            this.borderAllToolStripMenuItem.Name = "c522186840f38cb7f97eb0cb5542701d4";
            resources.ApplyResources(this.borderAllToolStripMenuItem, "c522186840f38cb7f97eb0cb5542701d4");
            this.borderAllToolStripMenuItem.Click += new System.EventHandler(this.ApplyBorderToAllFrames);
            // 
            // swapColorsToolStripMenuItem
            // 
            this.swapColorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.swapColors3840x2160ToolStripMenuItem,
            this.swapColors2160x3840ToolStripMenuItem,
            this.swapColors1280x720ToolStripMenuItem,
            this.swapColors1920x1080ToolStripMenuItem,
            this.swapColors1080x1920ToolStripMenuItem});
            this.swapColorsToolStripMenuItem.Name = "cdad2cd7be84067d4769280dbb4e919ab";
            resources.ApplyResources(this.swapColorsToolStripMenuItem, "cdad2cd7be84067d4769280dbb4e919ab");
            // 
            // swapColors3840x2160ToolStripMenuItem
            // 
            this.swapColors3840x2160ToolStripMenuItem.Name = "c82c722c1e3c90836e9065a13cb519bfe";
            resources.ApplyResources(this.swapColors3840x2160ToolStripMenuItem, "c82c722c1e3c90836e9065a13cb519bfe");
            this.swapColors3840x2160ToolStripMenuItem.Tag = "0";
            this.swapColors3840x2160ToolStripMenuItem.Click += new System.EventHandler(this.ApplySwapColorsToAllFrames);
            // 
            // swapColors2160x3840ToolStripMenuItem
            // 
            this.swapColors2160x3840ToolStripMenuItem.Name = "ceeadc9981260d445864ead7311ac7f30";
            resources.ApplyResources(this.swapColors2160x3840ToolStripMenuItem, "ceeadc9981260d445864ead7311ac7f30");
            this.swapColors2160x3840ToolStripMenuItem.Tag = "1";
            this.swapColors2160x3840ToolStripMenuItem.Click += new System.EventHandler(this.ApplySwapColorsToAllFrames);
            // 
            // swapColors1280x720ToolStripMenuItem
            // 
            this.swapColors1280x720ToolStripMenuItem.Name = "c29de3175f81c72b0397d638e98bd4ee9";
            resources.ApplyResources(this.swapColors1280x720ToolStripMenuItem, "c29de3175f81c72b0397d638e98bd4ee9");
            this.swapColors1280x720ToolStripMenuItem.Tag = "2";
            this.swapColors1280x720ToolStripMenuItem.Click += new System.EventHandler(this.ApplySwapColorsToAllFrames);
            // 
            // swapColors1920x1080ToolStripMenuItem
            // 
            this.swapColors1920x1080ToolStripMenuItem.Name = "cbe8ee7029624a94c3eb33ef20d3353a9";
            resources.ApplyResources(this.swapColors1920x1080ToolStripMenuItem, "cbe8ee7029624a94c3eb33ef20d3353a9");
            this.swapColors1920x1080ToolStripMenuItem.Tag = "3";
            this.swapColors1920x1080ToolStripMenuItem.Click += new System.EventHandler(this.ApplySwapColorsToAllFrames);
            // 
            // swapColors1080x1920ToolStripMenuItem
            // 
            this.swapColors1080x1920ToolStripMenuItem.Name = "c8a9a8f9ac7d9b84ae33390eb14c344c3";
            resources.ApplyResources(this.swapColors1080x1920ToolStripMenuItem, "c8a9a8f9ac7d9b84ae33390eb14c344c3");
            this.swapColors1080x1920ToolStripMenuItem.Tag = "4";
            this.swapColors1080x1920ToolStripMenuItem.Click += new System.EventHandler(this.ApplySwapColorsToAllFrames);
            // 
            // grayscaleToolStripMenuItem
            // 
            this.grayscaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grayscale3840x2160ToolStripMenuItem,
            this.grayscale2160x3840ToolStripMenuItem,
            this.grayscale1280x720ToolStripMenuItem});
            this.grayscaleToolStripMenuItem.Name = "c1a5afc1a02c1c6e173c2839ded9a87e4";
            resources.ApplyResources(this.grayscaleToolStripMenuItem, "c1a5afc1a02c1c6e173c2839ded9a87e4");
            // 
            // grayscale3840x2160ToolStripMenuItem
            // 
            this.grayscale3840x2160ToolStripMenuItem.Name = "c056db104b383a55b1005a0fa9fdb0d4c";
            resources.ApplyResources(this.grayscale3840x2160ToolStripMenuItem, "c056db104b383a55b1005a0fa9fdb0d4c");
            this.grayscale3840x2160ToolStripMenuItem.Tag = "0";
            this.grayscale3840x2160ToolStripMenuItem.Click += new System.EventHandler(this.ApplyGrayscaleToAllFrames);
            // 
            // grayscale2160x3840ToolStripMenuItem
            // 
            this.grayscale2160x3840ToolStripMenuItem.Name = "c2176c7d475cdafd4ecc00bb513c73bf8";
            resources.ApplyResources(this.grayscale2160x3840ToolStripMenuItem, "c2176c7d475cdafd4ecc00bb513c73bf8");
            this.grayscale2160x3840ToolStripMenuItem.Tag = "1";
            this.grayscale2160x3840ToolStripMenuItem.Click += new System.EventHandler(this.ApplyGrayscaleToAllFrames);
            // 
            // grayscale1280x720ToolStripMenuItem
            // 
            this.grayscale1280x720ToolStripMenuItem.Name = "c655777fc25786db9e8285fb767da1e44";
            resources.ApplyResources(this.grayscale1280x720ToolStripMenuItem, "c655777fc25786db9e8285fb767da1e44");
            this.grayscale1280x720ToolStripMenuItem.Tag = "2";
            this.grayscale1280x720ToolStripMenuItem.Click += new System.EventHandler(this.ApplyGrayscaleToAllFrames);
            // 
            // watermarkAllToolStripMenuItem
            // 
            this.watermarkAllToolStripMenuItem.Name = "c67811db3b52b50a8f7f8f4a6748e31c5";
            resources.ApplyResources(this.watermarkAllToolStripMenuItem, "c67811db3b52b50a8f7f8f4a6748e31c5");
            this.watermarkAllToolStripMenuItem.Click += new System.EventHandler(this.ApplyWatermarkToAllFrames);
            // 
            // regionSelectionToolStripMenuItem
            // 
            this.regionSelectionToolStripMenuItem.Name = "c5b64973c45aada66202e23f98fb3fc9a";
            resources.ApplyResources(this.regionSelectionToolStripMenuItem, "c5b64973c45aada66202e23f98fb3fc9a");
            this.regionSelectionToolStripMenuItem.Click += new System.EventHandler(this.BeginRegionSelection);
            // 
            // extraToolStripMenuItem
            // 
            this.extraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extraOneToolStripMenuItem,
            this.extraTwoToolStripMenuItem});
            this.extraToolStripMenuItem.Name = "ca46f2294b3f769cfe6d02319dd399cb9";
            resources.ApplyResources(this.extraToolStripMenuItem, "ca46f2294b3f769cfe6d02319dd399cb9");
            // 
            // extraOneToolStripMenuItem
            // 
            this.extraOneToolStripMenuItem.Name = "cb9338c4b0e64a40dd868372bb5d90f52";
            resources.ApplyResources(this.extraOneToolStripMenuItem, "cb9338c4b0e64a40dd868372bb5d90f52");
            // 
            // extraTwoToolStripMenuItem
            // 
            this.extraTwoToolStripMenuItem.Name = "cbf14d96fe3de83ba35f03af09bb00ad6";
            resources.ApplyResources(this.extraTwoToolStripMenuItem, "cbf14d96fe3de83ba35f03af09bb00ad6");
            // 
            // purchaseMenuItem
            // 
            this.purchaseMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.purchaseMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.priceMenuItem,
            this.registerToolStripMenuItem});
            resources.ApplyResources(this.purchaseMenuItem, "cf06694da77b3d9247708144cfe1ce9ae");
            this.purchaseMenuItem.Name = "cf06694da77b3d9247708144cfe1ce9ae";
            // 
            // priceMenuItem
            // 
            this.priceMenuItem.BackColor = System.Drawing.Color.Gold;
            this.priceMenuItem.Image = global::Licensing.ImageResources.cart_icon_b_24;
            this.priceMenuItem.Name = "c280129254aa1f096ffa9a492188d4a4b";
            resources.ApplyResources(this.priceMenuItem, "c280129254aa1f096ffa9a492188d4a4b");
            this.priceMenuItem.Click += new System.EventHandler(this.OnBuyClick);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "cad4ac5845e203fa025f168f151f09802";
            resources.ApplyResources(this.registerToolStripMenuItem, "cad4ac5845e203fa025f168f151f09802");
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.OnRegisterClick);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContentsToolStripMenuItem,
            this.helpBuyToolStripMenuItem,
            this.helpItemThreeToolStripMenuItem,
            this.helpItemFourToolStripMenuItem,
            this.helpItemFiveToolStripMenuItem,
            this.helpSeparator,
            this.twitterToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "c82a007aafde6d576e27b79b67e6eb2f3";
            resources.ApplyResources(this.helpToolStripMenuItem, "c82a007aafde6d576e27b79b67e6eb2f3");
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Image = global::Licensing.ImageResources.help2;
            this.helpContentsToolStripMenuItem.Name = "c2ad1a755994cffcce3b464a7f8ddf3da";
            resources.ApplyResources(this.helpContentsToolStripMenuItem, "c2ad1a755994cffcce3b464a7f8ddf3da");
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.OnHelpContentsClick);
            // 
            // helpBuyToolStripMenuItem
            // 
            this.helpBuyToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.helpBuyToolStripMenuItem, "c12ac85354e48cf7842e6ee2da6c40da3");
            this.helpBuyToolStripMenuItem.Name = "c12ac85354e48cf7842e6ee2da6c40da3";
            this.helpBuyToolStripMenuItem.Click += new System.EventHandler(this.OnHelpBuyClick);
            // 
            // helpItemThreeToolStripMenuItem
            // 
            resources.ApplyResources(this.helpItemThreeToolStripMenuItem, "c67de7875cd8f78bfd3542452e1511e1c");
            this.helpItemThreeToolStripMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
            this.helpItemThreeToolStripMenuItem.Name = "c67de7875cd8f78bfd3542452e1511e1c";
            this.helpItemThreeToolStripMenuItem.Click += new System.EventHandler(this.OnHelpItemThreeClick);
            // 
            // helpItemFourToolStripMenuItem
            // 
            this.helpItemFourToolStripMenuItem.Name = "c0ec38b84f0217302f4d7685eda94aff7";
            resources.ApplyResources(this.helpItemFourToolStripMenuItem, "c0ec38b84f0217302f4d7685eda94aff7");
            this.helpItemFourToolStripMenuItem.Click += new System.EventHandler(this.OnHelpItemFourClick);
            // 
            // helpItemFiveToolStripMenuItem
            // 
            this.helpItemFiveToolStripMenuItem.Name = "cc7b707a37c799479b3da2c9895fe43f6";
            resources.ApplyResources(this.helpItemFiveToolStripMenuItem, "cc7b707a37c799479b3da2c9895fe43f6");
            this.helpItemFiveToolStripMenuItem.Click += new System.EventHandler(this.OnHelpItemFiveClick);
            // 
            // helpSeparator
            // 
            this.helpSeparator.Name = "c4f0912c519ba6a13731eca9183990ddd";
            resources.ApplyResources(this.helpSeparator, "c4f0912c519ba6a13731eca9183990ddd");
            // 
            // twitterToolStripMenuItem
            // 
            this.twitterToolStripMenuItem.Image = global::Licensing.ImageResources.twitter_32;
            this.twitterToolStripMenuItem.Name = "c0e91e31ca88d8246b97417a100697195";
            resources.ApplyResources(this.twitterToolStripMenuItem, "c0e91e31ca88d8246b97417a100697195");
            this.twitterToolStripMenuItem.Click += new System.EventHandler(this.OnTwitterClick);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Image = global::Licensing.ImageResources.earth;
            this.websiteToolStripMenuItem.Name = "c16c9f151fd5c6deb580a4bc2761a4f26";
            resources.ApplyResources(this.websiteToolStripMenuItem, "c16c9f151fd5c6deb580a4bc2761a4f26");
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.OnWebsiteClick);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "ce371c5424f7b91ce8b3c6e7f922bcc5e";
            resources.ApplyResources(this.aboutToolStripMenuItem, "ce371c5424f7b91ce8b3c6e7f922bcc5e");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // timScreenshot
            // 
            this.timScreenshot.Interval = 100;
            this.timScreenshot.Tick += new System.EventHandler(this.CaptureScreenshot);
            // 
            // timFix
            // 
            this.timFix.Interval = 100;
            this.timFix.Tick += new System.EventHandler(this.OnSnapshotTimerTick);
            // 
            // bwDelete
            // 
            this.bwDelete.WorkerReportsProgress = true;
            this.bwDelete.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnDeleteDoWork);
            this.bwDelete.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnDeleteProgressChanged);
            // 
            // bwProgress
            // 
            this.bwProgress.WorkerSupportsCancellation = true;
            this.bwProgress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnProgressDoWork);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextToolPanel);
            this.Controls.Add(this.picSelector);
            this.Controls.Add(this.lblSelectionTime);
            this.Controls.Add(this.lblSelectionTimeCaption);
            this.Controls.Add(this.lblEndSelection);
            this.Controls.Add(this.lblEndSelectionCaption);
            this.Controls.Add(this.lblStartSelection);
            this.Controls.Add(this.lblStartSelectionCaption);
            this.Controls.Add(this.lblTotalTime);
            this.Controls.Add(this.lblTotalTimeCaption);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Name = "frmMain";
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.TextToolPanel.ResumeLayout(false);
            this.TextToolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Panel TextToolPanel;
        internal System.Windows.Forms.Button VerticalTextButton;
        internal System.Windows.Forms.Button CancelTextButton;
        internal System.Windows.Forms.Button ApplyTextButton;
        internal System.Windows.Forms.Label TextCaptionLabel;
        internal System.Windows.Forms.TextBox HiddenFocusBox;
        internal System.Windows.Forms.Button FontColorButton;
        internal System.Windows.Forms.Button StrikethroughButton;
        internal System.Windows.Forms.Button UnderlineButton;
        internal System.Windows.Forms.Button ItalicsButton;
        internal System.Windows.Forms.Button BoldButton;
        internal System.Windows.Forms.ComboBox FontSizeBox;
        internal System.Windows.Forms.ComboBox FontNameBox;
        internal ScreenRecorder4dots.SliderPictureBox picSelector;
        internal System.Windows.Forms.Label lblSelectionTime;
        internal System.Windows.Forms.Label lblSelectionTimeCaption;
        internal System.Windows.Forms.Label lblEndSelection;
        internal System.Windows.Forms.Label lblEndSelectionCaption;
        internal System.Windows.Forms.Label lblStartSelection;
        internal System.Windows.Forms.Label lblStartSelectionCaption;
        internal System.Windows.Forms.Label lblTotalTime;
        internal System.Windows.Forms.Label lblTotalTimeCaption;
        internal System.Windows.Forms.Button btnCut;
        internal System.Windows.Forms.PictureBox picMain;
        internal System.Windows.Forms.ToolStrip toolStripMain;
        internal System.Windows.Forms.ToolStripButton tsbRecord;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton tsbOptions;
        internal System.Windows.Forms.ToolStripButton tsbExport;
        internal System.Windows.Forms.MenuStrip menuStripMain;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem settingOneToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem settingTwoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exploreOnFinishMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem adjustToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem rgbToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem brightnessContrastToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem hslToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem placeholderAToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem placeholderBToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterBlur;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSmooth;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlur3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlur5x5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsGaussianBlur3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsGaussianBlur5x5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSoftenFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMotionBlurFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMotionBlurLeftToRightFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMotionBlurRightToLeftFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur5x5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur5x5At45Degrees;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur5x5At135Degrees;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur7x7;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur7x7At45Degrees;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur9x9;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur9x9At45Degrees;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMotionBlur9x9At135Degrees;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMean3x3Average3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMean5x5Average5x5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMean7x7Average7x7;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsBlurMean9x9Average9x9;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterSharpen;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMeanRemoval;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSharpenFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSharpen3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSharpen3x3Factor;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSharpen5x5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsIntenseSharpenFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterMedian;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter5;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter7;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter9;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter11;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMedianFilter13;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterEmboss;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEmbossFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEmboss45DegreeFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEmbossTopLeftBottomRightFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsIntenseEmbossFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterEdgeDetect;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectQuick;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectHorizontal;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectVertical;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectHomogenity;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectDifference;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeEnhance;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetection45DegreeFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsEdgeDetectionTopLeftBottomRightFilter;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterEdgeOperators;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian3x3OperatorEdgesWithExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian3x3OperatorEdgesWithoutExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian3x3OperatorOfGaussian3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type1;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian3x3OperatorOfGaussian5x5Type2;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian5x5OperatorEdgesWithExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian5x5OperatorEdgesWithoutExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian5x5OperatorOfGaussian3x3;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type1;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacian5x5OperatorOfGaussian5x5Type2;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsLaplacianOfGaussianOperator;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSobel3x3OperatorEdgesWithExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSobel3x3OperatorEdgesWithoutExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsKirschOperatorEdgesWithExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsKirschOperatorEdgesWithoutExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsPrewittOperatorEdgesWithExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsPrewittOperatorEdgesWithoutExistingImageBackground;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterCompassEdgeDetection;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterPrewitt3x3x8;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterPrewitt5x5x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterSobel3x3x8;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterSobel5x5x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterScharr3x3x8;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterScharr5x5x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterKirsch3x3x8;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x4;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsCompassEdgeDetectionFilterIsotropic3x3x8;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterDistort;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsRandomJitter;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSwirl;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSwirlInvert;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSphere;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSphereInvert;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsTimeWarp;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsTimeWarpInvert;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsMoire;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsWater;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsWaterInvert;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsPixelate;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsPixelateInvert;
        internal System.Windows.Forms.ToolStripMenuItem mnuFilterColorSpace;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsColorSpaceSepia;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsColorSpaceNegative;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsColorSpaceGrayscale;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewImageActionsSolarize;
        internal System.Windows.Forms.ToolStripMenuItem transformToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem flipHorizontalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem flipVerticalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator transformSeparator;
        internal System.Windows.Forms.ToolStripMenuItem rotate90ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem rotate270ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem rotate180ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem allFramesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem allFramesHeaderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem canvasAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem borderAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColorsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColors3840x2160ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColors2160x3840ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColors1280x720ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColors1920x1080ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem swapColors1080x1920ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem grayscaleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem grayscale3840x2160ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem grayscale2160x3840ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem grayscale1280x720ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem watermarkAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem regionSelectionToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem extraToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem extraOneToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem extraTwoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem purchaseMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem priceMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpBuyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpItemThreeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpItemFourToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpItemFiveToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator helpSeparator;
        internal System.Windows.Forms.ToolStripMenuItem twitterToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        internal System.Windows.Forms.Timer timScreenshot;
        internal System.Windows.Forms.Timer timFix;
        internal System.Windows.Forms.Timer timer1;
        internal System.ComponentModel.BackgroundWorker bwDelete;
        internal System.ComponentModel.BackgroundWorker bwProgress;
    }
}
