using System;
using System.Windows.Forms;
using Licensing;
using ScreenRecorder4dots;
using Xunit;

[Collection("Forms")]
public class FoundationTests
{
    [Fact]
    public void StartRefusesWithoutLicenceAndOpensNoWindow()
    {
        // The licence check must throw here and leave no new window and no new editor instance
        // behind.
        int formsBefore = Application.OpenForms.Count;
        frmMain before = frmMain.Instance;

        Assert.ThrowsAny<Exception>(() => LicenseValidator2.ValidateLicense());

        Assert.Equal(formsBefore, Application.OpenForms.Count);
        Assert.Same(before, frmMain.Instance);
    }

    [Theory]
    [InlineData("", "", 0)]
    [InlineData("abc", "", 3)]
    [InlineData("", "abcd", 4)]
    [InlineData("kitten", "sitting", 3)]
    [InlineData("flaw", "lawn", 2)]
    [InlineData("same", "same", 0)]
    public void EditDistance(string s, string t, int expected)
    {
        // Kitten to sitting takes two substitutions and an insertion, so 3. Flaw to lawn drops f
        // and adds n, so 2. Against an empty string the distance is the other string's length.
        Assert.Equal(expected, new Levenshtein().iLD(s, t));
    }

    [Theory]
    [InlineData(DisplayMessageType1.License_N_Days_Remaining, 0, 15, false)]
    [InlineData(DisplayMessageType1.License_N_Days_Remaining, 10, 5, false)]
    [InlineData(DisplayMessageType1.License_N_Days_Remaining, 40, 0, true)]
    [InlineData(DisplayMessageType1.License_Expired, 0, 15, true)]
    public void TrialWindowCountsDaysLeftAndOffersExitWhenOver(DisplayMessageType1 type, int daysAgo, int daysLeft, bool exitVisible)
    {
        // RenMove is static, so it is reset before and after to keep other tests from seeing it.
        frmPurchase.RenMove = false;
        // Going one minute further back makes exactly daysAgo whole days elapsed. The data fit 15
        // days clamped at 0: 10 days ago leaves 5, and 40 days ago leaves 0.
        string start = DateTime.Now.AddDays(-daysAgo).AddMinutes(-1).ToString("yyyyMMddHHmmss");
        string now = DateTime.Now.ToString("yyyyMMddHHmmss");
        using (frmPurchase frm = new frmPurchase(type, start, now))
        {
            Assert.Equal(daysLeft, frm.DaysLeft);
            Assert.Equal(exitVisible, frm.btnExitVisible);
            Assert.Equal(exitVisible, frmPurchase.RenMove);
        }
        frmPurchase.RenMove = false;
    }
}
