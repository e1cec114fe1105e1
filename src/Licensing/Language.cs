namespace Licensing
{
    /// <summary>
    /// Texts of the record form's dialogs.
    /// </summary>
    public static class Language
    {
        public const string BatchFilesExe = "Batch files (*.bat;*.cmd;*.exe)|*.bat;*.cmd;*.exe";
    }
}
