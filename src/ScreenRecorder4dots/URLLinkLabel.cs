using System.Diagnostics;
using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// A link label that opens the address it shows when it is clicked. A label whose form handles
    /// LinkClicked itself leaves the opening to that handler.
    /// </summary>
    public class URLLinkLabel : LinkLabel
    {
        public new event LinkLabelLinkClickedEventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, e);
            }
            else
            {
                Process.Start("explorer.exe", Text);
            }
        }
    }
}
