using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ScreenRecorder4dots;

namespace Licensing
{
    /// <summary>
    /// The program's names, web addresses, working folders and messages.
    /// </summary>
    public static class ImageLoader
    {
        public static string AppName = "ScreenRecorder";
        public static string App_Web_Site = "https://www.product-site.example";
        public static string App_Buy_Web_Site = "https://www.product-site.example/buy";
        /// <summary>
        /// The number that field 7 of the licence is compared with.
        /// </summary>
        public static string FreeTrialDays = "15";
        public static bool DebugMode = false;
        public static bool StayMinimized = false;
        public static string FFMpegError = string.Empty;
        public static List<string> ScreenshotSaveFolders = new List<string>();
        public static List<string> AudioTempFiles = new List<string>();

        public static string App_Version
        {
            // Gives the executing assembly's version in the form major.minor.build.revision.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// True only when a licence key was read.
        /// </summary>
        public static bool IsRegistered
        {
            get { return frmAbout.LicenseKey != string.Empty; }
        }

        public static string CaptureFolder
        {
            get { return Path.Combine(frmMain.ApplicationPath, "Capture"); }
        }

        public static string VideoFolder
        {
            // Reading VideoFolder or TempFolder creates the folder when it is absent;
            // CaptureFolder only builds the path.
            get { return Directory.CreateDirectory(Path.Combine(frmMain.ApplicationPath, "Video")).FullName; }
        }

        public static string TempFolder
        {
            get { return Directory.CreateDirectory(Path.Combine(frmMain.ApplicationPath, "Temp")).FullName; }
        }

        /// <summary>
        /// The working folders under frmMain.ApplicationPath that closing empties and deletes.
        /// </summary>
        public static List<string> Folders
        {
            get
            {
                List<string> folders = new List<string>();
                folders.Add(CaptureFolder);
                // Video and Temp are combined here directly, not through their properties, so
                // listing the folders never creates them.
                folders.Add(Path.Combine(frmMain.ApplicationPath, "Video"));
                folders.Add(Path.Combine(frmMain.ApplicationPath, "Temp"));
                folders.Add(Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName));
                // The second undo folder is the undo folder's name with "2" added.
                folders.Add(Path.Combine(frmMain.ApplicationPath, frmMain.undoImageFolderName + "2"));
                folders.Add(Path.Combine(frmMain.ApplicationPath, frmMain.ImagesFolderName));
                folders.Add(Path.Combine(frmMain.ApplicationPath, frmMain.TempImageFolderName));
                folders.Add(Path.Combine(frmMain.ApplicationPath, frmMain.SliderTempFolderName));
                return folders;
            }
        }

        /// <summary>
        /// Loads an image into memory and closes the file, so that the caller may delete or
        /// rewrite it.
        /// </summary>
        public static Image ImageFromFile(string fileName)
        {
            // ReadAllBytes has closed the file before decoding starts, so the file is free as soon
            // as this line ends.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Image img = Image.FromStream(ms))
            {
                // Image.FromStream needs its stream for the image's whole life, so the picture is
                // copied into a new Bitmap before the stream and the first image are disposed.
                return new Bitmap(img);
            }
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This overload shows the given title instead of AppName.
        /// </summary>
        public static void ShowError(string title, string message)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void SysMessage(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
