using System;

namespace Licensing
{
    /// <summary>
    /// Stand-in for the table of encrypted strings, which is not part of this source: every id
    /// answers string.Empty.
    /// </summary>
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// A new unique file name.
        /// </summary>
        public static string GenerateTemporaryFilename(int id)
        {
            return Guid.NewGuid().ToString();
        }
    }
}
