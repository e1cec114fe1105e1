/*
 * A panel that acts as a timeline over the screenshots held by frmMain.Instance, where the user
 * picks a span by clicking, dragging out a new range or dragging either marker. Each mouse handler
 * maps a pixel x to a frame index in proportion to the panel width. It then reads that frame's
 * time from SliderScreenshotTime, formats it with MsToTimeString and writes it to the shared
 * labels. Mouse down grabs a marker or sets a new start, move extends it, up puts start before
 * end, and the Click that follows may collapse the selection to one point. OnPaint draws the span
 * and arrows from the shared pixel fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Licensing;

namespace ScreenRecorder4dots
{
    public class SliderPictureBox:Panel
    {

        
        /// <summary>
        /// Holds the last pointer x seen by OnMouseMove; -1 after moving the end marker tells
        /// OnClick not to collapse the selection.
        /// </summary>
        public int LastMoveX = 0;
        /// <summary>
        /// Marker positions in pixels; -1 means no marker, which OnMouseDown treats as nothing to
        /// grab.
        /// </summary>
        public int StartSelectionX = -1;
        public int EndSelectionX = -1;
        /// <summary>
        /// Times in milliseconds read from SliderScreenshotTime at StartFrame and EndFrame; they
        /// are not kept in order while dragging, only after OnMouseUp.
        /// </summary>
        public int StartTime = 0;
        public int EndTime = 0;
        public int SelectionTime = 0;
        public int StartFrame = 0;
        public int EndFrame = 0;
        public int SelectionFrames = 0;
        public String sStartTime = "";
        public String sEndTime = "";
        public String sSelectionTime = "";
        /// <summary>
        /// The three labels are assigned from outside; while one is null, the handler that updates
        /// it throws and the try block drops the rest of that update.
        /// </summary>
        public Label lblStartSelection = null;
        public Label lblEndSelection = null;
        public Label lblSelectionLength = null;
        /// <summary>
        /// OnPaint and OnResize do nothing beyond clearing while TotalTime is 0.
        /// </summary>
        public int TotalTime = 0;
        public int TotalFrames = 0;
        public bool IsMouseDown = false;
        /// <summary>
        /// Set by OnMouseDown when the press lands within 10 pixels of a marker; OnMouseMove uses
        /// IsDraggingStart to choose which marker moves.
        /// </summary>
        private bool IsDraggingStart = false;
        private bool IsDraggingEnd = false;
        private int mouseDownX = -1;
        public SliderPictureBox()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker from the frequent
            // Invalidate calls during a drag, and ResizeRedraw repaints on every size change.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);


        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // The start marker wins when both markers lie within 10 pixels of the press,
                // because it is tested first and returns early.
                if (StartSelectionX == -1 || (e.X > StartSelectionX + 10 || e.X < StartSelectionX - 10))
                { }
                else
                {
                    mouseDownX = e.X;
                    IsDraggingStart = true;
                    return;
                }

                if (EndSelectionX == -1 || (e.X < EndSelectionX - 10 || e.X > EndSelectionX + 10))
                { }
                else
                {
                    mouseDownX = e.X;
                    IsDraggingEnd = true;
                    return;
                }

                // A press away from both markers starts a new selection at the pointer;
                // EndSelectionX stays where it was until a move or click sets it.
                IsDraggingStart = false;
                IsDraggingEnd = false;

                int MouseX = Math.Max(0,Math.Min(this.Width, e.X));
                

                StartSelectionX = MouseX;

                decimal width = (decimal)this.Width;
                decimal frameCount = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                decimal x = (decimal)StartSelectionX;
                // The pixel maps linearly onto the frame list. Example: width 500 and 100 frames
                // turn x 250 into 50, and x 500 into 100, which the next line caps at 99.
                decimal startAtX = (x * frameCount) / (width);

                int startIndex = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)startAtX);

                StartFrame = startIndex;



                StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                sStartTime = MsToTimeString(StartTime);

                lblStartSelection.Text = sStartTime;

            }
            catch { }

            // Only reached when no marker was grabbed, since the grab branches return before it.
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            try
            {
                IsMouseDown = false;

                // Puts the earlier time in the Start fields after a release, swapping times,
                // strings, frames and pixels together so they stay consistent.
                if (StartTime > EndTime)
                {
                    int ST = StartTime;
                    StartTime = EndTime;
                    EndTime = ST;

                    string sST = sStartTime;
                    sStartTime = sEndTime;
                    sEndTime = sST;

                    int SF = StartFrame;
                    StartFrame = EndFrame;
                    EndFrame = SF;

                    int SX = StartSelectionX;
                    StartSelectionX = EndSelectionX;
                    EndSelectionX = SX;
                    

                    // The drag flag is swapped as well, so that with the fields exchanged it still
                    // names the marker under the pointer. The early return keeps it set, which
                    // makes the following OnClick return without collapsing the selection.
                    if (IsDraggingStart)
                    {
                        IsDraggingStart = false;
                        IsDraggingEnd = true;
                        return;
                    }
                    else if (IsDraggingEnd)
                    {
                        IsDraggingEnd = false;
                        IsDraggingStart = true;
                        return;
                    }


                    
                }

                IsDraggingStart = false;
                IsDraggingEnd = false;



            }
            catch
            { }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            try
            {

                // Moves outside 0..Width are ignored entirely, so a marker stays at its last
                // position while the pointer is outside the panel.
                if (e.X < 0)
                    return;

                if (e.X > this.Width)
                {
                    return;
                }
                int MouseX = Math.Max(0,Math.Min(this.Width, e.X));
                
                
                LastMoveX = MouseX;


                // Control.MouseButtons reads the live button state rather than e.Button.
                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    if (IsDraggingStart)
                    {
                        int SX = Math.Max(0, Math.Min(this.Width, e.X));
                        StartSelectionX = SX;

                        decimal width = (decimal)this.Width;
                        decimal frameCount = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                        decimal x = (decimal)StartSelectionX;
                        decimal startAtX = (x*frameCount)/(width);
                        
                        int startIndex = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)startAtX);
                        StartFrame = startIndex;
                        
                        StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                        sStartTime = MsToTimeString(StartTime);
                        lblStartSelection.Text = sStartTime;

                    }
                    else
                    {
                        // This branch covers both dragging the end marker and dragging out a new
                        // selection from a press that set only the start. Setting LastMoveX to -1
                        // keeps the Click after the release from collapsing the range.
                        int SX = Math.Max(0, Math.Min(this.Width, e.X));
                        EndSelectionX = SX;
                        LastMoveX = -1;

                        decimal width = (decimal)this.Width;
                        decimal frameCount = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                        decimal x = (decimal)EndSelectionX;
                        decimal endAtX = (x * frameCount) / (width);
                        int endIndex = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)endAtX);
                        EndFrame = endIndex;
                        
                        EndTime = frmMain.Instance.SliderScreenshotTime[EndFrame];
                        sEndTime = MsToTimeString(EndTime);
                        lblEndSelection.Text = sEndTime;
                    }

                    // The span length comes from the frame count times the capture timer
                    // interval, not from stored timestamps. For example, frames 10 to 19 at
                    // 100 ms give 10 * 100 = 1000 ms, in either direction.
                    SelectionTime = (Math.Abs(EndFrame - StartFrame) + 1) * frmMain.Instance.timFix.Interval;
                    SelectionFrames = Math.Abs(EndFrame - StartFrame) + 1;

                    sSelectionTime = MsToTimeString(SelectionTime);
                    lblSelectionLength.Text = sSelectionTime;
                    // Dragging either marker past the other swaps the label texts, so the left
                    // label always shows the earlier time.
                    lblStartSelection.Text = StartTime > EndTime ? sEndTime : sStartTime;
                    lblEndSelection.Text = StartTime > EndTime ? sStartTime : sEndTime;

                    // Repaints the span; the time fields and labels were already updated above.
                    this.Invalidate();
                }
                else
                {
                    // With no button held, the cursor shows a resize arrow within 10 pixels of
                    // either marker and an I-beam elsewhere.
                    if(e.X <= StartSelectionX+10 && e.X>=StartSelectionX-10)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    if (e.X >= EndSelectionX - 10 && e.X <= EndSelectionX + 10)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    this.Cursor = Cursors.IBeam;
                }
                

            }
            catch
            {
            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            
            try
            {
                // WinForms raises Click after MouseUp, so these guards see the state the release
                // left behind.
                if (IsDraggingStart || IsDraggingEnd)
                    return;

                if (LastMoveX == -1)
                    return;

                // A plain click collapses the selection to one frame: start and end both take the
                // frame under LastMoveX.
                StartSelectionX = LastMoveX;

                int MouseX = LastMoveX;

                decimal width = (decimal)this.Width;
                decimal frameCount = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                decimal x = (decimal)StartSelectionX;
                decimal startAtX = (x * frameCount) / (width);
                
                int startIndex = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)startAtX);

                StartFrame = startIndex;



                StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                sStartTime = MsToTimeString(StartTime);
                
                lblStartSelection.Text = sStartTime;




                EndSelectionX = StartSelectionX;

                width = (decimal)this.Width;
                frameCount = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                x = (decimal)EndSelectionX;
                decimal endAtX = (x * frameCount) / (width);
                int endIndex = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)endAtX);

                EndFrame = endIndex;
                
                EndTime = frmMain.Instance.SliderScreenshotTime[EndFrame];
                sEndTime = MsToTimeString(EndTime);
                lblEndSelection.Text = sEndTime;

                // Start and end frames are equal here, so this is one timer interval, e.g. 100 ms.
                SelectionTime = (EndFrame - StartFrame + 1) * frmMain.Instance.timFix.Interval;
                SelectionFrames = Math.Abs(EndFrame - StartFrame) + 1;

                sSelectionTime = MsToTimeString(SelectionTime);
                lblSelectionLength.Text = sSelectionTime;

                
            }
            catch
            { }

            this.Invalidate();


        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            try
            {
                // Skipped while minimized, when the width is not meaningful, and before any
                // recording exists.
                if (this.FindForm() == null || this.FindForm().WindowState == FormWindowState.Minimized)
                    return;

                if (TotalTime == 0)
                    return;

                decimal width = (decimal)this.Width;
                decimal frameCount = (decimal)frmMain.Instance.SliderScreenshotTime.Count;
                decimal start = (decimal)StartFrame;
                decimal end = (decimal)EndFrame;
                // Inverse of the mouse mapping: frame 50 of 100 at width 800 lands at x 400, so
                // markers keep their frames when the panel resizes.
                decimal startX = (start * width) / (frameCount);
                decimal endX = (end * width) / (frameCount);

                StartSelectionX = (int)startX;
                EndSelectionX = (int)endX;

            }
            catch { }
            this.Invalidate();

        }



        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            try
            {

                // Clears to gray first, so an empty timeline still paints a background.
                pe.Graphics.Clear(Color.DimGray);

                if (TotalTime == 0)
                    return;

                // The brush runs from black at the bottom to light green at the top, but the blend
                // factors 1, 0.5, 1 give light green at both edges and an even mix with black in
                // the middle.
                LinearGradientBrush brush = new LinearGradientBrush(new Point(0, this.Height), new Point(0,0), Color.Black, Color.LightGreen);
                Blend blend = new Blend();
                blend.Factors = new float[] {1,0.5f,1};
                blend.Positions = new float[] { 0, 0.5f, 1 };
                brush.Blend = blend;
                // The span starts at the smaller x and is at least one pixel wide, so a collapsed
                // selection still shows a line.
                pe.Graphics.FillRectangle(brush, new Rectangle(Math.Min(StartSelectionX,EndSelectionX),0, Math.Max(1,Math.Abs(EndSelectionX-StartSelectionX)), this.Height));

                
                


                #region draw arrows
            pe.Graphics.DrawImage(ImageResources.small_arrow_down_min, new Point(StartSelectionX - ImageResources.small_arrow_down_min.Width / 2, 0));
                
            pe.Graphics.DrawImage(ImageResources.small_arrow_up_min, new Point(StartSelectionX - ImageResources.small_arrow_up_min.Width / 2, this.Height- ImageResources.small_arrow_up_min.Height));

                // When start and end times match, only one pair of arrows is drawn.
                if (EndTime != StartTime)
                {
                    pe.Graphics.DrawImage(ImageResources.small_arrow_down_min, new Point(EndSelectionX - ImageResources.small_arrow_down_min.Width / 2, 0));

                    pe.Graphics.DrawImage(ImageResources.small_arrow_up_min, new Point(EndSelectionX - ImageResources.small_arrow_up_min.Width / 2, this.Height - ImageResources.small_arrow_up_min.Height));

                }
            
                #endregion 

                brush.Dispose();
                brush = null;
            }
            catch{}


        }

        

        public String MsToTimeString(int ms)
        {
            // Converting ms to a TimeSpan splits out days, hours and minutes; the larger units
            // appear only when non-zero.
            TimeSpan span = new TimeSpan(0, 0, 0, 0, ms);

            String text = "";

            if (span.Days > 0)
                text = span.Days.ToString("00") + ":" + span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "," + span.Milliseconds.ToString("0000");

            else if (span.Hours > 0)
                text = span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "," + span.Milliseconds.ToString("0000");


            else
            {
                // Milliseconds are padded to four digits. Example: 61234 ms gives "01:01,0234",
                // and 3723004 ms gives "01:02:03,0004".
                text = span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00") + "," + span.Milliseconds.ToString("0000");
            }


            return text;

        }

    }
}
