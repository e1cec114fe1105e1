namespace Licensing
{
    /// <summary>
    /// Keys of the words the countdown window shows.
    /// </summary>
    public static class Strings
    {
        public const string Start = "Start";
        public const string Stop = "Stop";
        public const string Pause = "Pause";
        public const string Resume = "Resume";
    }
}
