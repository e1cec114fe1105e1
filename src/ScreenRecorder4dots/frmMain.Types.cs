/*
 * Small helper types for frmMain: a record of one mouse click and two parameterless delegate
 * types.
 */
using ScreenRecorder4dots.Properties;
using System.Windows.Forms;
using System.Web;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Media;
namespace ScreenRecorder4dots
{
    public class RecordMouseClick
    {
        /// <summary>
        /// Starts at -1 until a time is assigned.
        /// </summary>
        public int Time = -1;
        public bool LeftButton = false;
        public bool RightButton = false;  
    }

    public partial class frmMain : CustomForm2
    {

        private delegate void SimpleCallback();


        private delegate void SimpleAction();
    }
}
