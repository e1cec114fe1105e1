/*
 * Holds a static flag that the license check sets before some exits.
 */
namespace ScreenRecorder4dots
{
    public class SettingsHelper
    {
        public static bool RenMove = false;
    }
}
