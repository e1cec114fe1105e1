using System;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// Edit distance between two strings.
    /// </summary>
    public class Levenshtein
    {
        /// <summary>
        /// The least number of single-character insertions, deletions and substitutions that
        /// turn s into t.
        /// </summary>
        public int iLD(string s, string t)
        {
            int n = s.Length;
            int m = t.Length;
            int[] previous = new int[m + 1];
            int[] current = new int[m + 1];

            for (int j = 0; j <= m; j++) previous[j] = j;

            for (int i = 1; i <= n; i++)
            {
                current[0] = i;
                for (int j = 1; j <= m; j++)
                {
                    int cost = s[i - 1] == t[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[m];
        }
    }
}
