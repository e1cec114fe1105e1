/*
 * Reads an encrypted license file from the common application data folder, decrypts it with
 * TripleDES and splits it into fields: a key, an activation code, start and last-run timestamps
 * and a version. It then builds an expected signature from the key and a volume serial number, and
 * decrypts the activation code a number of times derived from that signature. It compares the two
 * with Levenshtein distance. Only an exact match skips the trial checks. Otherwise the process
 * exits when the clock is earlier than either timestamp or the trial period has passed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
namespace Licensing
{
    internal class LicenseValidator
    {
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(
        string rootPathName,
        StringBuilder volumeNameBuffer,
        uint volumeNameSize,
        ref uint volumeSerialNumber,
        ref uint maximumComponentLength,
        ref uint fileSystemFlags,
        StringBuilder fileSystemNameBuffer,
        uint fileSystemNameSize);
        public static string LicenseKey = "";
        public static string LicenseStatus = "";
        /// <summary>
        /// Returns normally when the license matches or the trial is still running, and ends the
        /// process on clock or trial failures. Read, decrypt and parse errors surface as an
        /// exception.
        /// </summary>
        public static void CheckLicense()
        {
            try
            {
                string licenseText = "";
                try
                {
                    // The folder path and the table string are joined by plain concatenation, so
                    // the table string must carry its own leading path separator.
                    using (var reader = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LocalizedStrings.GetLocalizedString(StringTable.GetString(287))))
                    {
                        licenseText = reader.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(360));
                }
                string volumeRoot = LocalizedStrings.GetLocalizedString(StringTable.GetString(385));
                uint serialNumber = 0, maximumComponentLength = 0;
                // The buffer capacities are passed as the sizes, so the API never writes past 256
                // characters into either buffer.
                StringBuilder volumeNameBuffer = new StringBuilder(256);
                uint fileSystemFlags = 0;
                StringBuilder fileSystemNameBuffer = new StringBuilder(256);
                try
                {
                    // Only serialNumber is used later, and only as part of the signature. The
                    // API's return value is not checked here.
                    GetVolumeInformation(volumeRoot, volumeNameBuffer, (uint)volumeNameBuffer.Capacity, ref serialNumber, ref maximumComponentLength, ref fileSystemFlags, fileSystemNameBuffer, (uint)fileSystemNameBuffer.Capacity);
                }
                catch
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(420));
                }
                try
                {
                    byte[] licenseBytes = Convert.FromBase64String(licenseText);
                    licenseText = Encoding.ASCII.GetString(licenseBytes);
                    byte[] key = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(443)));
                    byte[] vector = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(472)));
                    byte[] inputBytes = licenseBytes;
                    byte[] outputBytes = new byte[0x0];
                    TripleDES tripleDes = TripleDES.Create();
                    tripleDes.IV = vector;
                    tripleDes.Key = key;
                    tripleDes.Mode = CipherMode.CBC;
                    // Zeros padding leaves trailing NUL bytes in the decrypted text after the last
                    // real field.
                    tripleDes.Padding = PaddingMode.Zeros;
                    ICryptoTransform transform = tripleDes.CreateDecryptor();
                    outputBytes = transform.TransformFinalBlock(inputBytes, 0x0, inputBytes.Length);
                    licenseText = Encoding.ASCII.GetString(outputBytes);
                }
                catch (Exception)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(517));
                }
                // Indices 0 through 4 must exist or the outer catch replaces the error. Index 7 is
                // read inside its own try, so a missing version field only forces a date reset.
                string[] parts = licenseText.Split(new string[] { LocalizedStrings.GetLocalizedString(StringTable.GetString(540)) }, StringSplitOptions.None);
                string licenseKey = parts[0x0];
                ScreenRecorder4dots.frmAbout.LicenseKey = licenseKey;
                string activationCode = parts[0x1];
                string volumeSerial = Convert.ToString(serialNumber);
                string startDate = parts[0x2];
                string lastRunDate = parts[0x3];
                string extraField = parts[0x4];
                string versionText = "";
                bool resetDates = false;
                try
                {
                    // An empty, non-numeric or missing version resets the dates, and so does one
                    // lower than the value parsed from ImageLoader.FreeTrialDays. For example, a
                    // version of 3 against 4 resets the dates, while 4 against 4 keeps the stored
                    // ones.
                    versionText = parts[0x7].Trim();
                    if (versionText == string.Empty)
                    {
                        resetDates = true;
                    }
                    else
                    {
                        int licensedVersion = int.Parse(versionText);
                        int currentVersion = int.Parse(ImageLoader.FreeTrialDays);
                        if (currentVersion > licensedVersion)
                        {
                            resetDates = true;
                        }
                    }
                }
                catch
                {
                    resetDates = true;
                }
                if (resetDates)
                {
                    // The format strings must yield a 4-digit year and 2-digit month, day, hour,
                    // minute and second, because ParseDate reads these 14 characters by fixed
                    // position.
                    DateTime now = DateTime.Now;
                    startDate = now.Year.ToString(StringTable.GetString(955)) + now.Month.ToString(StringTable.GetString(960)) + now.Day.ToString(StringTable.GetString(960)) + now.Hour.ToString(StringTable.GetString(960)) + now.Minute.ToString(StringTable.GetString(960)) + now.Second.ToString(StringTable.GetString(960));
                    lastRunDate = startDate;
                }
                // Separator 579 surrounds each of the key, the volume serial and a fixed table
                // string, which ties the expected signature to this volume.
                string plainSignature = LocalizedStrings.GetLocalizedString(StringTable.GetString(579)) + licenseKey + LocalizedStrings.GetLocalizedString(StringTable.GetString(579)) + volumeSerial + LocalizedStrings.GetLocalizedString(StringTable.GetString(579)) + LocalizedStrings.GetLocalizedString(StringTable.GetString(604)) + LocalizedStrings.GetLocalizedString(StringTable.GetString(579));
                string signature = "";
                try
                {
                    byte[] key = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(635)));
                    byte[] vector = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(672)));
                    byte[] inputBytes = Encoding.ASCII.GetBytes(plainSignature);
                    byte[] outputBytes = new byte[0x0];
                    TripleDES tripleDes = TripleDES.Create();
                    tripleDes.IV = vector;
                    tripleDes.Key = key;
                    tripleDes.Mode = CipherMode.CBC;
                    tripleDes.Padding = PaddingMode.Zeros;
                    // The key, IV and input are fixed for a given key and serial, so the base64
                    // signature is the same on every run on the same volume.
                    ICryptoTransform transform = tripleDes.CreateEncryptor();
                    outputBytes = transform.TransformFinalBlock(inputBytes, 0x0, inputBytes.Length);
                    signature = Convert.ToBase64String(outputBytes);
                }
                catch (Exception)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(43572)));
                }
                int scaleOffset = -230, scaleAdjust = 42;
                // The length is -(-230 + 42) / 2 + 6 = 94 + 6 = 100, so the upper bound is 99. The
                // array is used only for that bound.
                string[] similarityScale = new string[-(scaleOffset + scaleAdjust) / 2 + 6];
                // char.Parse on a one-character substring gives that character's code. These
                // indices need a signature of at least 13 characters.
                int firstChar = char.Parse(signature.Substring(3, 1));
                int secondChar = char.Parse(signature.Substring(12, 1));
                int thirdChar = char.Parse(signature.Substring(signature.Length - 3, 1));
                int fourthChar = char.Parse(signature.Substring(signature.Length - 12, 1));
                // % binds tighter than ^, so this is thirdChar ^ (firstChar % 5), and the result
                // falls between 3 and 14. Example: 'A', 'B', 'C' as first, third and fourth give
                // 66 % 24 = 18, then (18 + 67 % 12) % 12 + 3 = 4 passes.
                int decryptPasses = ((thirdChar ^ firstChar % 5) % 24 + fourthChar % 12) % 12 + 3;
                do
                {
                    try
                    {
                        // Each pass base64-decodes the previous pass's output, so a valid code is
                        // nested exactly decryptPasses times.
                        byte[] codeBytes = Convert.FromBase64String(activationCode);
                        byte[] key = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(744)));
                        byte[] vector = Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(783)));
                        TripleDES tripleDes = TripleDES.Create();
                        tripleDes.IV = vector;
                        tripleDes.Key = key;
                        tripleDes.Mode = CipherMode.CBC;
                        tripleDes.Padding = PaddingMode.Zeros;
                        ICryptoTransform transform = tripleDes.CreateDecryptor();
                        byte[] outputBytes = transform.TransformFinalBlock(codeBytes, 0x0, codeBytes.Length);
                        activationCode = Encoding.ASCII.GetString(outputBytes).Trim(new char[] { '\0' });
                    }
                    catch (Exception)
                    {
                        // A failed pass replaces the code with a table string and stops the loop.
                        // That string then goes into the comparison below.
                        activationCode = StringTable.GetString(43621);
                        break;
                    }
                    decryptPasses--;
                }
                while (decryptPasses > 0);
                ScreenRecorder4dots.Levenshtein levenshtein =
                new ScreenRecorder4dots.Levenshtein();
                // Similarity is 100 minus the edit distance between the suffixed signature and the
                // decrypted code.
                int similarity = 100 - levenshtein.iLD(signature + LocalizedStrings.GetLocalizedString(StringTable.GetString(816)), activationCode);
                // The test is true whenever similarity is not 100, so only a distance of 0 skips
                // the trial checks. For example, a distance of 1 gives 99 - 1 = 98 < 99, and the
                // checks run.
                if (similarity - 1 < similarityScale.GetUpperBound(0) || similarity - 1 > similarityScale.GetUpperBound(0))
                {
                    DateTime startTime = System.DateTime.Now;
                    try
                    {
                        // If the start date cannot be parsed, the process exits when the registry
                        // subkey exists. Otherwise startTime stays at the current time.
                        startTime = ParseDate(startDate);
                    }
                    catch
                    {
                        Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser;
                        registryKey = registryKey.OpenSubKey(LocalizedStrings.GetLocalizedString(StringTable.GetString(34289)));
                        if (registryKey != null)
                        {
                            Environment.Exit(0x0);
                        }
                    }
                    DateTime lastRunTime = System.DateTime.Now;
                    try
                    {
                        lastRunTime = ParseDate(lastRunDate);
                    }
                    catch
                    {
                        Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser;
                        registryKey = registryKey.OpenSubKey(LocalizedStrings.GetLocalizedString(StringTable.GetString(34289)));
                        if (registryKey != null)
                        {
                            Environment.Exit(0x0);
                        }
                    }
                    DateTime currentTime = System.DateTime.Now;
                    // A clock set earlier than the recorded start or last run ends the process.
                    if (currentTime.CompareTo(startTime) < 0)
                    {
                        // RenMove is set before these three exits but not before the registry-path
                        // exits above.
                        ScreenRecorder4dots.SettingsHelper.RenMove = true;
                        Environment.Exit(0x0);
                    }
                    currentTime = System.DateTime.Now;
                    if (currentTime.CompareTo(lastRunTime) < 0)
                    {
                        ScreenRecorder4dots.SettingsHelper.RenMove = true;
                        Environment.Exit(0x0);
                    }
                    // The trial length in days comes from a table string, and the process exits
                    // once start plus that many days is earlier than now.
                    DateTime trialEnd = startTime.AddDays(int.Parse(LocalizedStrings.GetLocalizedString(StringTable.GetString(34310))));
                    if (trialEnd.CompareTo(System.DateTime.Now) < 0)
                    {
                        ScreenRecorder4dots.SettingsHelper.RenMove = true;
                        Environment.Exit(0x0);
                    }
                }
            }
            catch
            {
                // Any exception from the steps above, including the stage-specific ones, is
                // replaced here, so callers see only this message.
                throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(876));
            }
        }
        /// <summary>
        /// Reads six fixed-width numbers from a string of at least 14 characters. Shorter text or
        /// an out-of-range part such as month 13 throws, and the callers catch it.
        /// </summary>
        private static DateTime ParseDate(string dateText)
        {
            DateTime dir = new DateTime(int.Parse(dateText.Substring(0, 4)), int.Parse(dateText.Substring(4, 2)), int.Parse(dateText.Substring(6, 2)), int.Parse(dateText.Substring(8, 2)), int.Parse(dateText.Substring(10, 2)), int.Parse(dateText.Substring(12, 2)));
            return dir;
        }
    }
}
