using System;
using System.Drawing;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Base of the adjust dialogs. A dialog overrides Apply with its change; ShowResult previews
    /// that change on the editor's frame, OK writes it into every frame of the selection (Undo
    /// brings them back), and Cancel leaves the frames as they are on disk.
    /// </summary>
    public class IWorkForm : Form
    {
        /// <summary>
        /// Returns the changed image. It may return the bitmap it was given, or dispose that one
        /// and return a new one, so the caller only uses what comes back.
        /// </summary>
        protected virtual Bitmap Apply(Bitmap frame)
        {
            return frame;
        }

        /// <summary>
        /// Shows the change on a copy of the selected frame, read from its file, so the previews
        /// never pile up on each other.
        /// </summary>
        protected void ShowResult()
        {
            string FileName = frmMain.Instance.SliderScreenshotImages[frmMain.Instance.SelectedFrame];
            Bitmap copy = ImageLoader.ImageFromFile(FileName) as Bitmap;
            frmMain.Instance.picMain.Image = Apply(copy);
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                // Apply gets a clone, so the frame as loaded is disposed on its own.
                frmMain.Instance.ChangeSelectedFrames(frame => Apply((Bitmap)frame.Clone()));
            }
            finally
            {
                Cursor = null;
                Enabled = true;
                frmMain.Instance.UpdateSelectedFrame();
            }
            Close();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // The preview may still be on screen, so the frame is shown again from its file.
            frmMain.Instance.UpdateSelectedFrame();
            Close();
        }
    }
}
