using System;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    static class Program
    {
        /// <summary>
        /// The licence check runs the editor window when the licence or the trial allows it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                LicenseValidator2.ValidateLicense();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("The licence check refused the start. " + ex.Message);
                Environment.Exit(1);
            }
        }
    }
}
