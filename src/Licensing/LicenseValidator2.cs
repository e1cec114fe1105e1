/*
 * Checks a license file kept under the common application data folder, and decides whether to
 * start the main form, show a trial or expiry dialog, or exit. ValidateLicense decrypts the file
 * and rebuilds a machine value from the license key and the volume serial number. It then unwraps
 * an embedded field through several decryption passes and compares the two, handing over to
 * CheckTrialStatus on a failed pass or a mismatch. CheckTrialStatus rereads the same file and uses
 * its date and day fields to pick the dialog. SaveLicenseFile writes a record in the layout both
 * readers split, using the same file-level key and IV.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using ScreenRecorder4dots;

namespace Licensing
{
    class LicenseValidator2
    {
        /// <summary>
        /// Win32 call that fills volume details for a root path; only VolumeSerialNumber is read
        /// here, and the name buffers and flags are discarded.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength,
        ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);
        public static string LicenseStatus = "";
        public static string LicenseData = "";
        public static bool IsLicenseValid = false;
        /// <summary>
        /// Set from field 7 of the decrypted record; it keeps its previous value when that field is
        /// missing.
        /// </summary>
        public static string RemainingDays = "";

        /// <summary>
        /// Any exception inside is replaced by a generic one from the outer catch, so callers lose
        /// the original cause and stack. That includes exceptions raised while the main form runs
        /// under Application.Run.
        /// </summary>
        public static void ValidateLicense()
        {
            try
            {
                string S = "";
                // Built from the localized name minus its first character, unlike the read path
                // below, which uses the whole name.
                string LicFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LocalizedStrings.GetLocalizedString(StringTable.GetString(287)).Substring(1);

                string CopyLicFilePath = null;
                try
                {
                    CopyLicFilePath = File.ReadAllText(LicFilePath);
                }
                catch (Exception EP) { }

                // Any read failure leaves this null and copies the bundled license file from the
                // application folder. File.Copy throws if the target already exists, and the outer
                // catch turns that into the generic error.
                if (CopyLicFilePath == null)
                {
                    File.Copy(Application.StartupPath + StringTable.GetString(318), LicFilePath);
                }

                try
                {
                    using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LocalizedStrings.GetLocalizedString(StringTable.GetString(287))))
                    {
                        S = sr.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(360));
                }

                string strSRHW1 = LocalizedStrings.GetLocalizedString(StringTable.GetString(385));
                uint serialNum, Dummy2;
                serialNum = 0; Dummy2 = 0;
                StringBuilder StrOS = new StringBuilder(256), Dummy3 = new StringBuilder(256);
                uint Dummy4 = 0;

                long LongValue = 0;

                try
                {
                    // The return value is not checked, so a failed call leaves serialNum at 0 and
                    // the machine value below is built from that zero.
                    LongValue = GetVolumeInformation(strSRHW1, StrOS, (uint)StrOS.Capacity, ref serialNum, ref Dummy2, ref Dummy4, Dummy3, (uint)Dummy3.Capacity);
                }
                catch
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(420));
                }

                try
                {
                    byte[] bytes = System.Convert.FromBase64String(S);
                    S = System.Text.Encoding.ASCII.GetString(bytes);


                    string plainText = S;
                    byte[] TDESKey = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(443)));
                    byte[] IV = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(472)));
                    byte[] encrypted = bytes;
                    byte[] decrypted = new byte[0];
                    TripleDES cryptoProvider = TripleDES.Create();
                    cryptoProvider.IV = IV;
                    cryptoProvider.Key = TDESKey;
                    cryptoProvider.Mode = CipherMode.CBC;
                    // Zero padding leaves trailing NUL characters after the last field, and they
                    // end up in the last element of the split below.
                    cryptoProvider.Padding = PaddingMode.Zeros;
                    ICryptoTransform sTransform = cryptoProvider.CreateDecryptor();
                    decrypted = sTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);
                    S = System.Text.Encoding.ASCII.GetString(decrypted);

                }
                catch (Exception e)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(335)) + StringTable.GetString(517));
                }


                // Field 0 is the license key, field 1 is the Base64 blob unwrapped below and field
                // 7 is the optional day count. Fewer than five fields makes the indexing throw
                // into the outer catch.
                string[] sSplit = S.Split(new string[] { LocalizedStrings.GetLocalizedString(StringTable.GetString(540)) }, StringSplitOptions.None);
                string s14 = "";

                string MKey = sSplit[0];
                // Published to the About form before any check has succeeded.
                frmAbout.LicenseKey = MKey; 

                s14 = sSplit[1];
                string DT1 = sSplit[4];
                try { RemainingDays = sSplit[7].Trim();
                }
                catch { }

                string tmp1 = Convert.ToString(serialNum);
                string Separator = LocalizedStrings.GetLocalizedString(StringTable.GetString(579));
                // Ties the key to this volume: key K1 on serial 1234 gives sep K1 sep 1234 sep
                // constant sep, which is then encrypted and Base64-encoded into tmp4.
                string tmp3 = Separator + MKey + Separator + tmp1 + Separator + LocalizedStrings.GetLocalizedString(StringTable.GetString(604)) + Separator;

                string tmp4 = "";
                try
                {
                    string plainText = tmp3;
                    // A second key and IV, separate from the file-level pair used above and in
                    // SaveLicenseFile.
                    byte[] TDESKey = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(635)));
                    byte[] IV = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(672)));
                    byte[] encrypted = System.Text.Encoding.ASCII.GetBytes(plainText);
                    byte[] decrypted = new byte[0];
                    TripleDES cryptoProvider = TripleDES.Create();
                    cryptoProvider.IV = IV;
                    cryptoProvider.Key = TDESKey;
                    cryptoProvider.Mode = CipherMode.CBC;
                    cryptoProvider.Padding = PaddingMode.Zeros;
                    ICryptoTransform eTransform = cryptoProvider.CreateEncryptor();
                    decrypted = eTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);

                    tmp4 = Convert.ToBase64String(decrypted);
                }
                catch (Exception e)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(705)));
                }

                string[] Vers = new string[-(-230 + 42) / 2 + 6];
                // Samples tmp4 at offsets 3, 12, length-3 and length-12. tmp4 must hold at least
                // 13 characters or Substring throws.
                char X1 = char.Parse(tmp4.Substring(3, 1));
                char X2 = char.Parse(tmp4.Substring(12, 1));
                char X3 = char.Parse(tmp4.Substring(tmp4.Length - 3, 1));
                char X4 = char.Parse(tmp4.Substring(tmp4.Length - 12, 1));
                // % binds tighter than ^, so this is X3 ^ (X1 % 5), and the result always falls in
                // 3..14. Example: X1='A' (65), X3='B' (66), X4='C' (67) gives 66 ^ 0 = 66, then 66
                // % 24 = 18, 67 % 12 = 7, (18 + 7) % 12 = 1, plus 3 = 4 passes.
                int R1 = ((((X3 ^ X1 % 5) % 0x18) + (X4 % 0xc)) % 0xc) + 3;

                bool IsError = true;
                byte[] btDecrypted = new byte[0];
                // Runs R1 passes. Each pass Base64-decodes s14, decrypts it with a third key and
                // IV, strips trailing NULs and stores the text back in s14. The field must
                // therefore be nested R1 layers deep, and every intermediate layer must itself be
                // valid Base64.
                while (true)
                {
                    try
                    {
                        byte[] encryptedStructure = Convert.FromBase64String(s14);
                        IsError = false;
                        byte[] TDESKey = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(744)));
                        byte[] IV = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(783)));

                        TripleDES cryptoProviderKSA = TripleDES.Create();
                        cryptoProviderKSA.IV = IV;
                        cryptoProviderKSA.Key = TDESKey;
                        cryptoProviderKSA.Mode = CipherMode.CBC;
                        cryptoProviderKSA.Padding = PaddingMode.Zeros;
                        ICryptoTransform sTransformKSA = cryptoProviderKSA.CreateDecryptor();
                        btDecrypted = sTransformKSA.TransformFinalBlock(encryptedStructure, 0, encryptedStructure.Length);
                        string decryptedKSA = System.Text.Encoding.ASCII.GetString(btDecrypted);
                        s14 = decryptedKSA.Trim('\0');
                        btDecrypted = System.Text.Encoding.ASCII.GetBytes(s14);
                    }
                    catch (Exception ex)
                    {
                        // A failed layer abandons full validation for the trial flow, and the
                        // return keeps the comparison below from running on a partial result.
                        CheckTrialStatus();
                        return;
                    }

                    // Math.Min(115600, 1) is 1 and (int)Math.Sin(0f) is 0, so this is R1-- and the
                    // loop ends once R1 reaches 0.
                    R1 -= (int)Math.Min(115600, 1);
                    if (R1 <= (int)Math.Sin(0f))
                    {
                        break;
                    }
                }


                Levenshtein lev = new Levenshtein();

                // Levenshtein distance between the rebuilt machine value plus a fixed suffix and
                // the unwrapped field; K is 100 only when the two are identical.
                int K = 100 - lev.iLD(tmp4 + LocalizedStrings.GetLocalizedString(StringTable.GetString(816)), s14);
                // Vers has length (230 - 42) / 2 + 6 = 100, so its upper bound is 99. Both bounds
                // together demand K - 1 == 99, which means an exact match.
                if (K - 1 >= Vers.GetUpperBound(0) && K - 1 <= Vers.GetUpperBound(0))
                {
                    if (ScreenRecorder4dots.frmMain.Instance == null)
                    {

                        ScreenRecorder4dots.frmMain frm1 = new ScreenRecorder4dots.frmMain();
                        // With K fixed at 100 here, (0 - (200 - 350 + 50)) * 10 = 1000 ms.
                        frm1.timer1.Interval = (0 - (2 * K - 0x15e + 0x32)) * 10;
                        frm1.timer1.Enabled = true;
                        // Runs the static Instance rather than frm1, so this relies on the frmMain
                        // constructor having set Instance.
                        Application.Run(ScreenRecorder4dots.frmMain.Instance);
                    }
                    else
                    {
                        if (!ScreenRecorder4dots.frmMain.Instance.IsDisposed)
                        {
                            // An existing form is only re-armed with a 1 ms timer; a disposed one
                            // is left alone and nothing runs.
                            ScreenRecorder4dots.frmMain.Instance.timer1.Interval = 1;
                            ScreenRecorder4dots.frmMain.Instance.timer1.Enabled = true;
                            Application.Run(ScreenRecorder4dots.frmMain.Instance);
                        }
                    }
                }
                else
                {
                    // A mismatch goes to the trial flow only when no main form exists yet;
                    // otherwise it just fires that form's timer.
                    if (ScreenRecorder4dots.frmMain.Instance == null)
                    {
                        CheckTrialStatus();
                    }
                    else
                    {
                        ScreenRecorder4dots.frmMain.Instance.timer1.Interval = 1;
                        ScreenRecorder4dots.frmMain.Instance.timer1.Enabled = true;
                    }
                }
            }
            catch (Exception E)
            {
                throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(861)) + StringTable.GetString(876));
            }
        }

        /// <summary>
        /// Reads and decrypts the license file exactly as ValidateLicense does, then shows the
        /// purchase form as either expired or days-remaining. Afterwards it either runs the main
        /// form or ends the process.
        /// </summary>
        public static void CheckTrialStatus()
        {
            try
            {
                int p1 = -430 + 30;
                string pq = StringTable.GetString(901);
                string S = "";

                try
                {
                    using (StreamReader sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LocalizedStrings.GetLocalizedString(StringTable.GetString(287))))
                    {
                        S = sr.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(861)) + StringTable.GetString(360));
                }
                try
                {
                    byte[] bytes = System.Convert.FromBase64String(S);
                    S = System.Text.Encoding.ASCII.GetString(bytes);


                    string plainText = S;
                    byte[] TDESKey = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(443)));
                    byte[] IV = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(472)));
                    byte[] encrypted = bytes;
                    byte[] decrypted = new byte[0];
                    TripleDES cryptoProvider = TripleDES.Create();
                    cryptoProvider.IV = IV;
                    cryptoProvider.Key = TDESKey;
                    cryptoProvider.Mode = CipherMode.CBC;
                    cryptoProvider.Padding = PaddingMode.Zeros;
                    ICryptoTransform sTransform = cryptoProvider.CreateDecryptor();
                    decrypted = sTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);
                    S = System.Text.Encoding.ASCII.GetString(decrypted);
                }
                catch (Exception e)
                {
                    throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(861)) + StringTable.GetString(517));
                }

                // p1 is -400, so the length is 800 - 100 * pq.Length - 101 = 699 - 100 *
                // pq.Length. The expiry test below needs K to equal that length.
                string[] Vers = new string[-p1 * 2 - pq.Length * 100 - 101];

                // Fields 2 and 3 are the dates passed to the purchase form and field 4 is the
                // marker compared below. Fewer than five fields throws into the outer catch.
                string[] sSplit = S.Split(new string[] { LocalizedStrings.GetLocalizedString(StringTable.GetString(540)) }, StringSplitOptions.None);
                string s1 = "";

                string MKey = sSplit[0];
                s1 = sSplit[1];
                string DT1 = sSplit[2];
                string DT2 = sSplit[3];
                string KKF = sSplit[4];

                string s2 = "";
                bool errorExists = false;

                // errorExists becomes true when field 7 is missing, blank or not an integer, or
                // when ImageLoader.FreeTrialDays exceeds it. For example, 30 free days against a
                // stored 15 sets it, while a stored 30 does not.
                try
                {
                    s2 = sSplit[7].Trim();

                    if (s2 == string.Empty)
                    {
                        errorExists = true;
                    }
                    else
                    {
                        int z1 = int.Parse(s2);
                        int z2 = int.Parse(ImageLoader.FreeTrialDays);
                        if (z2 > z1)
                        {
                            errorExists = true;
                        }
                    }
                }
                catch
                {
                    errorExists = true;
                }

                Levenshtein lev = new Levenshtein();

                // K is 100 minus the edit distance between field 4 and a fixed value, so the
                // expiry branch needs a distance of exactly 100 * pq.Length - 599.
                int K = 100 - lev.iLD(KKF, LocalizedStrings.GetLocalizedString(StringTable.GetString(914)));

                // Expiry is shown only when field 7 parsed cleanly, and the process exits whatever
                // the dialog returns.
                if (!errorExists && K - 1 >= Vers.GetUpperBound(0) && K - 1 <= Vers.GetUpperBound(0))
                {
                    frmPurchase frmNEWW = new frmPurchase(DisplayMessageType1.License_Expired, DT1, DT2);

                    DialogResult dr = frmNEWW.ShowDialog();

                    Environment.Exit(0);
                }
                else
                {
                    // Without usable day data, both dates are replaced by the current time, built
                    // field by field with format strings from the string table.
                    if (errorExists)
                    {
                        string DateStrNow = "";

                        DateTime DT = DateTime.Now;
                        DateStrNow = DT.Year.ToString(StringTable.GetString(955)) + DT.Month.ToString(StringTable.GetString(960)) + DT.Day.ToString(StringTable.GetString(960)) + DT.Hour.ToString(StringTable.GetString(960)) + DT.Minute.ToString(StringTable.GetString(960)) + DT.Second.ToString(StringTable.GetString(960));
                        DT1 = DateStrNow;
                        DT2 = DateStrNow;
                    }

                    frmPurchase frmNEWW = new frmPurchase(DisplayMessageType1.License_N_Days_Remaining, DT1, DT2);

                    frmNEWW.ShowDialog();

                    // The purchase form's btnExitVisible state after it closes decides between
                    // starting the main form and ending the process.
                    if (!frmNEWW.btnExitVisible)
                    {
                        if (ScreenRecorder4dots.frmMain.Instance == null)
                        {
                            Application.Run(new ScreenRecorder4dots.frmMain());
                        }
                        else
                        {
                            if (!ScreenRecorder4dots.frmMain.Instance.IsDisposed)
                            {
                                Application.Run(ScreenRecorder4dots.frmMain.Instance);
                            }
                        }
                    }
                    else
                    {
                        Environment.Exit(0);
                    }
                }
            }
            catch
            {
                throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(861)) + StringTable.GetString(965));
            }
        }


        /// <summary>
        /// Encrypts a record of four fixed values, each wrapped by the separator, with the
        /// file-level key and IV, and Base64-encodes it. Split again, it yields an empty field 0
        /// and no field 7 unless the values contain the separator, so CheckTrialStatus treats the
        /// day count as missing.
        /// </summary>
        public static void SaveLicenseFile()
        {
            string Separator = LocalizedStrings.GetLocalizedString(StringTable.GetString(540));
            string SKK = Separator + StringTable.GetString(990) + Separator + StringTable.GetString(1011) + Separator + StringTable.GetString(1036) + Separator + StringTable.GetString(1055) + Separator;
            try
            {
                string plainText = SKK;
                byte[] TDESKey = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(443)));
                byte[] IV = System.Text.Encoding.ASCII.GetBytes(LocalizedStrings.GetLocalizedString(StringTable.GetString(472)));
                byte[] encrypted = System.Text.Encoding.ASCII.GetBytes(plainText);
                byte[] decrypted = new byte[0];
                TripleDES cryptoProvider = TripleDES.Create();
                cryptoProvider.IV = IV;
                cryptoProvider.Key = TDESKey;
                cryptoProvider.Mode = CipherMode.CBC;
                cryptoProvider.Padding = PaddingMode.Zeros;
                ICryptoTransform sTransform = cryptoProvider.CreateEncryptor();
                decrypted = sTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);

                SKK = Convert.ToBase64String(decrypted);
            }
            catch (Exception e)
            {
                throw new Exception(LocalizedStrings.GetLocalizedString(StringTable.GetString(1084)) + StringTable.GetString(1099));
            }

            // Overwrites the file at the full-name path. I/O errors here are not wrapped and reach
            // the caller unchanged.
            using (StreamWriter sw = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LocalizedStrings.GetLocalizedString(StringTable.GetString(287))))
            {
                sw.Write(SKK);
            }
        }

        /// <summary>
        /// Reads a 14-digit string by position as year (4), month, day, hour, minute and second (2
        /// each). Shorter input or non-digits throw, and out-of-range parts make the DateTime
        /// constructor throw.
        /// </summary>
        public static DateTime ParseTimestamp(string DT1)
        {
            return new DateTime(int.Parse(DT1.Substring(0, 4)), int.Parse(DT1.Substring(4, 2)), int.Parse(DT1.Substring(6, 2)), int.Parse(DT1.Substring(8, 2)), int.Parse(DT1.Substring(10, 2)), int.Parse(DT1.Substring(12, 2)));
        }
    }
}
