using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScreenRecorder4dots;
using Xunit;

/// <summary>
/// The host calls under Mono (user32 stand-in in stubs/): the pointer, the window under it and
/// the low-level mouse hook, driven with xdotool on the test's X display.
/// </summary>
[Collection("Forms")]
public class NativeTests
{
    [Fact]
    public void MouseHookReportsLeftPressAndReleaseToTheEditor()
    {
        // Creating an editor can replace the static instance, so the earlier one is put back in
        // finally.
        frmMain previous = frmMain.Instance;
        try
        {
            using (frmMain main = new frmMain())
            using (Form under = ShowForm(new Rectangle(40, 40, 200, 150)))
            {
                // The press has to land on a window the test owns, not on whatever else is on the
                // display.
                MovePointerInto(under);
                Assert.True(InterceptMouse.HookMouse());
                try
                {
                    Xdo("mousedown 1");
                    Assert.True(WaitFor(() => main.ControlMouseDownLeft));
                    Xdo("mouseup 1");
                    Assert.True(WaitFor(() => !main.ControlMouseDownLeft));
                }
                finally
                {
                    // Unhooked in finally, so a failed check does not leave the hook running for
                    // later tests.
                    InterceptMouse.UnHookAll();
                }

                // Once unhooked, a press no longer reaches the editor.
                Xdo("mousedown 1");
                // A short wait, since a false result always takes the whole timeout.
                Assert.False(WaitFor(() => main.ControlMouseDownLeft, 300));
                // The button is released so the display is not left with it held down.
                Xdo("mouseup 1");
                Pump(100);
            }
        }
        finally
        {
            frmMain.Instance = previous;
        }
    }

    [Fact]
    public void DroppingTheTargetPicksTheWindowUnderThePointer()
    {
        frmRecord previous = frmRecord.Instance;
        try
        {
            using (Form picked = ShowForm(new Rectangle(300, 200, 320, 240)))
            using (frmRecord record = new frmRecord())
            {
                MovePointerInto(picked);
                // The private drag handler is called with DragAction.Drop, as when the target is
                // let go over the window under the pointer.
                MethodInfo drop = typeof(frmRecord).GetMethod("OnTargetQueryContinueDrag", BindingFlags.Instance | BindingFlags.NonPublic);
                drop.Invoke(record, new object[] { record, new QueryContinueDragEventArgs(0, false, DragAction.Drop) });

                // The rectangle that window capture copies is the window's area on the screen.
                RECT rect;
                Assert.True(Win32Api.GetWindowRect(record.RecordWindowHandle, out rect));
                Assert.Equal(picked.RectangleToScreen(picked.ClientRectangle), rect.ToRectangle());
            }
        }
        finally
        {
            frmRecord.Instance = previous;
        }
    }

    [Theory]
    [InlineData("btnSelect", DialogResult.OK)]
    [InlineData("btnCancel", DialogResult.Cancel)]
    public void AreaSelectorButtonsAreBothVisibleAndClickable(string button, DialogResult expected)
    {
        using (frmSelectArea selector = new frmSelectArea())
        {
            // Kept on top so the clicks reach its buttons and not another window.
            selector.TopMost = true;
            selector.Show();
            Pump(300);
            // The fields are private, so these names must match the designer's field names.
            Button select = (Button)typeof(frmSelectArea).GetField("btnSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
            Button cancel = (Button)typeof(frmSelectArea).GetField("btnCancel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(selector);
            Assert.True(select.Visible && cancel.Visible);
            Assert.False(select.Bounds.IntersectsWith(cancel.Bounds));
            Assert.True(selector.ClientRectangle.Contains(select.Bounds) && selector.ClientRectangle.Contains(cancel.Bounds));

            Button clicked = button == "btnSelect" ? select : cancel;
            Point centre = clicked.PointToScreen(new Point(clicked.Width / 2, clicked.Height / 2));
            Xdo("mousemove " + centre.X + " " + centre.Y);
            // Pumping between events lets the form see the move, the press and the release one at
            // a time.
            Pump(100);
            Xdo("mousedown 1");
            Pump(100);
            Xdo("mouseup 1");
            Assert.True(WaitFor(() => !selector.Visible));
            Assert.Equal(expected, selector.DialogResult);
        }
    }

    [Fact]
    public void CursorBitmapWithOffsetIsTheCursorAtItsTopLeft()
    {
        Cursor.Position = new Point(120, 90);
        // The pointer moves asynchronously, so the test waits until the native query reports the
        // new position.
        Assert.True(WaitFor(() => Win32Api.GetCursorPosition() == new Point(120, 90)));
        // x and y come back as the point where the bitmap is drawn: the pointer less its hotspot,
        // here (120 − 0, 90 − 0).
        int x = 0, y = 0;
        using (Bitmap cursor = Licensing.CursorCapture.GetCursorBitmapWithOffset(ref x, ref y))
        {
            // The stand-in's cursor is a 32x32 arrow whose hotspot is its black tip at (0, 0).
            Assert.NotNull(cursor);
            Assert.Equal(new Size(32, 32), cursor.Size);
            Assert.Equal(Color.Black.ToArgb(), cursor.GetPixel(0, 0).ToArgb());
            Assert.Equal(new Point(120, 90), new Point(x, y));
        }
    }

    private static Form ShowForm(Rectangle bounds)
    {
        Form form = new Form();
        form.StartPosition = FormStartPosition.Manual;
        form.Bounds = bounds;
        form.TopMost = true;
        form.Show();
        // Pumped so the window is shown and placed before the pointer is moved over it.
        Pump(300);
        return form;
    }

    private static void MovePointerInto(Form form)
    {
        Rectangle area = form.RectangleToScreen(form.ClientRectangle);
        Xdo("mousemove " + (area.X + area.Width / 2) + " " + (area.Y + area.Height / 2));
        // Waits until the pointer is reported inside before any press is sent.
        Assert.True(WaitFor(() => area.Contains(Win32Api.GetCursorPosition())));
    }

    internal static void Xdo(string arguments)
    {
        // xdotool has to be on the path. Waiting for it to exit keeps the events in order, and a
        // non-zero exit fails the test.
        using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
        {
            xdotool.WaitForExit();
            Assert.Equal(0, xdotool.ExitCode);
        }
    }

    internal static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// The condition is checked before any wait, so a true condition returns at once. On timeout it
    /// returns false rather than throwing, so callers can assert either outcome.
    /// </summary>
    private static bool WaitFor(Func<bool> condition, int milliseconds = 3000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            if (DateTime.Now > end)
            {
                return false;
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }
}
