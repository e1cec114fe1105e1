using System.Windows.Forms;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// The base of the program's main windows.
    /// </summary>
    public class CustomForm2 : Form
    {
    }
}
