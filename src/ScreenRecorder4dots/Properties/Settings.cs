namespace ScreenRecorder4dots.Properties
{
    /// <summary>
    /// The user's settings, kept per user by ApplicationSettingsBase and written by Save().
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The click sound that the record form chose, while its click-sound box is ticked; empty otherwise.
        /// </summary>
        public string MouseClickSoundFile
        {
            get
            {
                return this.MouseClickSound ? this.MouseClickWavFile : string.Empty;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AudioSourceIndex
        {
            get
            {
                return ((int)(this["AudioSourceIndex"]));
            }
            set
            {
                this["AudioSourceIndex"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CaptureEntireScreen
        {
            get
            {
                return ((bool)(this["CaptureEntireScreen"]));
            }
            set
            {
                this["CaptureEntireScreen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureArea
        {
            get
            {
                return ((bool)(this["CaptureArea"]));
            }
            set
            {
                this["CaptureArea"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureWindow
        {
            get
            {
                return ((bool)(this["CaptureWindow"]));
            }
            set
            {
                this["CaptureWindow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureComputerAudio
        {
            get
            {
                return ((bool)(this["CaptureComputerAudio"]));
            }
            set
            {
                this["CaptureComputerAudio"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureWindowResize
        {
            get
            {
                return ((bool)(this["CaptureWindowResize"]));
            }
            set
            {
                this["CaptureWindowResize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureScheduleA
        {
            get
            {
                return ((bool)(this["CaptureScheduleA"]));
            }
            set
            {
                this["CaptureScheduleA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureScheduleB
        {
            get
            {
                return ((bool)(this["CaptureScheduleB"]));
            }
            set
            {
                this["CaptureScheduleB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureScheduleDateOnlyA
        {
            get
            {
                return ((bool)(this["CaptureScheduleDateOnlyA"]));
            }
            set
            {
                this["CaptureScheduleDateOnlyA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureScheduleDateOnlyB
        {
            get
            {
                return ((bool)(this["CaptureScheduleDateOnlyB"]));
            }
            set
            {
                this["CaptureScheduleDateOnlyB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01 09:00:00")]
        public global::System.DateTime CaptureScheduleStartA
        {
            get
            {
                return ((global::System.DateTime)(this["CaptureScheduleStartA"]));
            }
            set
            {
                this["CaptureScheduleStartA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01 17:00:00")]
        public global::System.DateTime CaptureScheduleEndA
        {
            get
            {
                return ((global::System.DateTime)(this["CaptureScheduleEndA"]));
            }
            set
            {
                this["CaptureScheduleEndA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01 09:00:00")]
        public global::System.DateTime CaptureScheduleStartB
        {
            get
            {
                return ((global::System.DateTime)(this["CaptureScheduleStartB"]));
            }
            set
            {
                this["CaptureScheduleStartB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01 17:00:00")]
        public global::System.DateTime CaptureScheduleEndB
        {
            get
            {
                return ((global::System.DateTime)(this["CaptureScheduleEndB"]));
            }
            set
            {
                this["CaptureScheduleEndB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CaptureScheduleWeekA
        {
            get
            {
                return ((string)(this["CaptureScheduleWeekA"]));
            }
            set
            {
                this["CaptureScheduleWeekA"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CaptureScheduleWeekB
        {
            get
            {
                return ((string)(this["CaptureScheduleWeekB"]));
            }
            set
            {
                this["CaptureScheduleWeekB"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyy-MM-dd HH-mm-ss")]
        public string CaptureScheduleFilenameDate
        {
            get
            {
                return ((string)(this["CaptureScheduleFilenameDate"]));
            }
            set
            {
                this["CaptureScheduleFilenameDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Schedule ")]
        public string CaptureScheduleFilenamePrefix
        {
            get
            {
                return ((string)(this["CaptureScheduleFilenamePrefix"]));
            }
            set
            {
                this["CaptureScheduleFilenamePrefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CaptureScheduleFolder
        {
            get
            {
                return ((string)(this["CaptureScheduleFolder"]));
            }
            set
            {
                this["CaptureScheduleFolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureScheduleStealthMode
        {
            get
            {
                return ((bool)(this["CaptureScheduleStealthMode"]));
            }
            set
            {
                this["CaptureScheduleStealthMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DrawMouseCircle
        {
            get
            {
                return ((bool)(this["DrawMouseCircle"]));
            }
            set
            {
                this["DrawMouseCircle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExploreVideoOnFinish
        {
            get
            {
                return ((bool)(this["ExploreVideoOnFinish"]));
            }
            set
            {
                this["ExploreVideoOnFinish"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FFMPEG64Bit
        {
            get
            {
                return ((int)(this["FFMPEG64Bit"]));
            }
            set
            {
                this["FFMPEG64Bit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GrayscaleMouseCircle
        {
            get
            {
                return ((bool)(this["GrayscaleMouseCircle"]));
            }
            set
            {
                this["GrayscaleMouseCircle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int HandleSize
        {
            get
            {
                return ((int)(this["HandleSize"]));
            }
            set
            {
                this["HandleSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HighlightMouseCircle
        {
            get
            {
                return ((bool)(this["HighlightMouseCircle"]));
            }
            set
            {
                this["HighlightMouseCircle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KeyStrokeSound
        {
            get
            {
                return ((bool)(this["KeyStrokeSound"]));
            }
            set
            {
                this["KeyStrokeSound"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color MouseCircleColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["MouseCircleColor"]));
            }
            set
            {
                this["MouseCircleColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public int MouseCircleOpacity
        {
            get
            {
                return ((int)(this["MouseCircleOpacity"]));
            }
            set
            {
                this["MouseCircleOpacity"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int MouseCircleRadius
        {
            get
            {
                return ((int)(this["MouseCircleRadius"]));
            }
            set
            {
                this["MouseCircleRadius"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MouseClickSound
        {
            get
            {
                return ((bool)(this["MouseClickSound"]));
            }
            set
            {
                this["MouseClickSound"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MouseClickWav
        {
            get
            {
                return ((bool)(this["MouseClickWav"]));
            }
            set
            {
                this["MouseClickWav"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MouseClickWavFile
        {
            get
            {
                return ((string)(this["MouseClickWavFile"]));
            }
            set
            {
                this["MouseClickWavFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MouseDownWave
        {
            get
            {
                return ((bool)(this["MouseDownWave"]));
            }
            set
            {
                this["MouseDownWave"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color MouseDownWaveColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["MouseDownWaveColor"]));
            }
            set
            {
                this["MouseDownWaveColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MouseDownWaveFrames
        {
            get
            {
                return ((int)(this["MouseDownWaveFrames"]));
            }
            set
            {
                this["MouseDownWaveFrames"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("mp4")]
        public string OutputFormat
        {
            get
            {
                return ((string)(this["OutputFormat"]));
            }
            set
            {
                this["OutputFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PickColorMode
        {
            get
            {
                return ((int)(this["PickColorMode"]));
            }
            set
            {
                this["PickColorMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PreviewHSL
        {
            get
            {
                return ((bool)(this["PreviewHSL"]));
            }
            set
            {
                this["PreviewHSL"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrintDateTime
        {
            get
            {
                return ((bool)(this["PrintDateTime"]));
            }
            set
            {
                this["PrintDateTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrintDateTimeElapsedTime
        {
            get
            {
                return ((bool)(this["PrintDateTimeElapsedTime"]));
            }
            set
            {
                this["PrintDateTimeElapsedTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HH:mm:ss")]
        public string PrintDateTimeElapsedTimeFormat
        {
            get
            {
                return ((string)(this["PrintDateTimeElapsedTimeFormat"]));
            }
            set
            {
                this["PrintDateTimeElapsedTimeFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color PrintDateTimeFontColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["PrintDateTimeFontColor"]));
            }
            set
            {
                this["PrintDateTimeFontColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int PrintDateTimeFontSize
        {
            get
            {
                return ((int)(this["PrintDateTimeFontSize"]));
            }
            set
            {
                this["PrintDateTimeFontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("yyyy-MM-dd HH:mm:ss")]
        public string PrintDateTimeFormat
        {
            get
            {
                return ((string)(this["PrintDateTimeFormat"]));
            }
            set
            {
                this["PrintDateTimeFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PrintDateTimeLocation
        {
            get
            {
                return ((int)(this["PrintDateTimeLocation"]));
            }
            set
            {
                this["PrintDateTimeLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int PrintDateTimeXOffset
        {
            get
            {
                return ((int)(this["PrintDateTimeXOffset"]));
            }
            set
            {
                this["PrintDateTimeXOffset"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int PrintDateTimeYOffset
        {
            get
            {
                return ((int)(this["PrintDateTimeYOffset"]));
            }
            set
            {
                this["PrintDateTimeYOffset"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrintFrameNumber
        {
            get
            {
                return ((bool)(this["PrintFrameNumber"]));
            }
            set
            {
                this["PrintFrameNumber"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowIndicator
        {
            get
            {
                return ((bool)(this["ShowIndicator"]));
            }
            set
            {
                this["ShowIndicator"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextBold
        {
            get
            {
                return ((bool)(this["TextBold"]));
            }
            set
            {
                this["TextBold"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial")]
        public string TextFont
        {
            get
            {
                return ((string)(this["TextFont"]));
            }
            set
            {
                this["TextFont"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color TextFontColor
        {
            get
            {
                return ((global::System.Drawing.Color)(this["TextFontColor"]));
            }
            set
            {
                this["TextFontColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int TextFontSize
        {
            get
            {
                return ((int)(this["TextFontSize"]));
            }
            set
            {
                this["TextFontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextItalics
        {
            get
            {
                return ((bool)(this["TextItalics"]));
            }
            set
            {
                this["TextItalics"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextStrikethrough
        {
            get
            {
                return ((bool)(this["TextStrikethrough"]));
            }
            set
            {
                this["TextStrikethrough"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextUnderline
        {
            get
            {
                return ((bool)(this["TextUnderline"]));
            }
            set
            {
                this["TextUnderline"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TextVertical
        {
            get
            {
                return ((bool)(this["TextVertical"]));
            }
            set
            {
                this["TextVertical"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZoomMouseDown
        {
            get
            {
                return ((bool)(this["ZoomMouseDown"]));
            }
            set
            {
                this["ZoomMouseDown"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int ZoomMouseDownFrames
        {
            get
            {
                return ((int)(this["ZoomMouseDownFrames"]));
            }
            set
            {
                this["ZoomMouseDownFrames"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int ZoomMouseDownHeight
        {
            get
            {
                return ((int)(this["ZoomMouseDownHeight"]));
            }
            set
            {
                this["ZoomMouseDownHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.5")]
        public double ZoomMouseDownScale
        {
            get
            {
                return ((double)(this["ZoomMouseDownScale"]));
            }
            set
            {
                this["ZoomMouseDownScale"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int ZoomMouseDownWidth
        {
            get
            {
                return ((int)(this["ZoomMouseDownWidth"]));
            }
            set
            {
                this["ZoomMouseDownWidth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int fHeight
        {
            get
            {
                return ((int)(this["fHeight"]));
            }
            set
            {
                this["fHeight"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int fLeft
        {
            get
            {
                return ((int)(this["fLeft"]));
            }
            set
            {
                this["fLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int fTop
        {
            get
            {
                return ((int)(this["fTop"]));
            }
            set
            {
                this["fTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        public int fWidth
        {
            get
            {
                return ((int)(this["fWidth"]));
            }
            set
            {
                this["fWidth"] = value;
            }
        }
    }
}
