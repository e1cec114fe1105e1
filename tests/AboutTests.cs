using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Licensing;
using ScreenRecorder4dots;
using Xunit;

/// <summary>
/// Tests in one xUnit collection never run in parallel. These tests share static state, such as the
/// STUBS_LOG variable and static fields of the forms.
/// </summary>
[Collection("Forms")]
public class AboutTests : IDisposable
{
    readonly string dir;
    readonly string log;
    readonly string oldLog;

    public AboutTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "about_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        log = Path.Combine(dir, "open.log");
        // The previous value is restored in Dispose, as environment variables outlive the test.
        oldLog = Environment.GetEnvironmentVariable("STUBS_LOG");
        Environment.SetEnvironmentVariable("STUBS_LOG", log);
        // These statics keep their values between tests, so each test sets them to the same
        // starting values.
        frmAbout.LicenseKey = "";
        SettingsHelper.RenMove = false;
        frmPurchase.RenMove = false;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("STUBS_LOG", oldLog);
        SettingsHelper.RenMove = false;
        try { Directory.Delete(dir, true); } catch { }
    }

    /// <summary>
    /// The addresses the stand-in opener (stubs/ on PATH) was asked to open, one per line; each
    /// line ends with the address. Waits for the stand-in, which runs as its own process.
    /// </summary>
    List<string> Opened()
    {
        // Waits up to 100 x 100 ms = 10 s for a log whose last line is complete.
        for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).EndsWith("\n")); i++)
            Thread.Sleep(100);
        // A further 300 ms lets a late second address reach the log, where the single-address
        // assertions would catch it.
        Thread.Sleep(300);
        Assert.True(File.Exists(log), "nothing was opened");
        // Only what follows the last space on each line is kept.
        return File.ReadAllLines(log).Select(l => l.Substring(l.LastIndexOf(' ') + 1)).ToList();
    }

    static Control Find(Form frm, string name)
    {
        // Single fails when the name is missing or used twice; the search includes nested
        // controls.
        return frm.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// The about box must read the same with RenMove on or off.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void AboutWithoutKeyShowsVersionSiteAndUnregisteredAndKeepsBuyButton(bool renMove)
    {
        SettingsHelper.RenMove = renMove;
        using (frmAbout frm = new frmAbout())
        {
            frm.Show();
            Application.DoEvents();

            Assert.Equal("Unregistered", Find(frm, "lblLicNo").Text);
            Assert.Equal(ImageLoader.App_Version, Find(frm, "lblm1").Text);
            Assert.Equal(ImageLoader.App_Web_Site, Find(frm, "lPurchase").Text);
            Assert.True(Find(frm, "btnAdd").Visible);
            Assert.True(Find(frm, "btnGetAdeia").Visible);
        }
    }

    public static IEnumerable<object[]> AboutLinks()
    {
        yield return new object[] { "btnAdd", ImageLoader.App_Buy_Web_Site };
        // The site label has no handler of its own: it opens the address it shows.
        yield return new object[] { "lPurchase", ImageLoader.App_Web_Site };
        // A link with its own handler opens the handler's address, and only that.
        yield return new object[] { "linkVista", "http://www.partner-site.example/#vista" };
    }

    [Theory]
    [MemberData(nameof(AboutLinks))]
    public void AboutLinkOpensItsAddress(string control, string address)
    {
        using (frmAbout frm = new frmAbout())
        {
            frm.Show();
            Application.DoEvents();
            Control c = Find(frm, control);
            if (c is LinkLabel link)
            {
                // LinkLabel has no public way to raise a click, so OnLinkClicked is invoked
                // through reflection. A label without links gets an empty Link.
                LinkLabel.Link clicked = link.Links.Count > 0 ? link.Links[0] : new LinkLabel.Link();
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(clicked) });
            }
            else
            {
                ((Button)c).PerformClick();
            }
        }

        // This is checked after the form is disposed; exactly one address may be opened.
        Assert.Equal(new[] { address }, Opened());
    }

    public static IEnumerable<object[]> Pages()
    {
        yield return new object[] { "priceMenuItem", ImageLoader.App_Buy_Web_Site };
        yield return new object[] { "helpBuyToolStripMenuItem", ImageLoader.App_Buy_Web_Site };
        yield return new object[] { "websiteToolStripMenuItem", ImageLoader.App_Web_Site };
        yield return new object[] { "helpContentsToolStripMenuItem", "https://www.product-site.example/help" };
        yield return new object[] { "twitterToolStripMenuItem", "https://www.social-site.example/product-site" };
    }

    static ToolStripMenuItem MenuItem(frmMain frm, string name)
    {
        // The menu items are private fields of frmMain.
        return (ToolStripMenuItem)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
    }

    [Theory]
    [MemberData(nameof(Pages))]
    public void MenuItemOpensItsPage(string item, string address)
    {
        using (frmMain frm = new frmMain())
        {
            MenuItem(frm, item).PerformClick();
        }

        Assert.Equal(new[] { address }, Opened());
    }

    [Theory]
    [InlineData("aboutToolStripMenuItem", typeof(frmAbout))]
    [InlineData("registerToolStripMenuItem", typeof(frmAdeia))]
    public void MenuItemOpensItsDialog(string item, Type dialog)
    {
        Form shown = null;
        using (frmMain frm = new frmMain())
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            timer.Tick += delegate
            {
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (shown != null)
                {
                    timer.Stop();
                    shown.Close();
                }
            };
            timer.Start();
            MenuItem(frm, item).PerformClick();
        }

        // This stays null when no modal form was found.
        Assert.NotNull(shown);
        Assert.IsType(dialog, shown);
    }

    [Fact]
    public void LicenceWindowShowsUnregisteredAndOpensBuyPage()
    {
        using (frmAdeia frm = new frmAdeia())
        {
            frm.Show();
            Application.DoEvents();
            Assert.Equal("Unregistered", Find(frm, "lblLicense").Text);
            ((Button)Find(frm, "btnBuy")).PerformClick();
        }

        Assert.Equal(new[] { ImageLoader.App_Buy_Web_Site }, Opened());
    }
}
