using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Licensing;

namespace ScreenRecorder4dots
{
    /// <summary>
    /// A timeline strip where pixel x maps to frame x * frameCount / Width, and frames map to times
    /// through SliderScreenshotTime.
    /// </summary>
    public class SliderPictureBox:Panel
    {

        
        public int LastMoveX = 0;
        public int StartSelectionX = -1;
        public int EndSelectionX = -1;
        public int StartTime = 0;
        public int EndTime = 0;
        public int SelectionTime = 0;
        public int StartFrame = 0;
        public int EndFrame = 0;
        public int SelectionFrames = 0;
        public String sStartTime = "";
        public String sEndTime = "";
        public String sSelectionTime = "";
        public Label lblStartSelection = null;
        public Label lblEndSelection = null;
        public Label lblSelectionLength = null;
        public int TotalTime = 0;
        public int TotalFrames = 0;
        public bool IsMouseDown = false;
        private bool IsSelecting = false;
        private bool IsRemoving = false;
        private int mouseDownX = -1;
        public SliderPictureBox()
        {
            // Double buffering keeps the strip from flickering under the repeated Invalidate calls
            // made during a drag.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);


        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // A press within 10 px of the start marker drags it. The start marker is tested
                // first, so it wins when both markers overlap. -1 means no marker has been placed
                // yet.
                if (StartSelectionX == -1 || (e.X > StartSelectionX + 10 || e.X < StartSelectionX - 10))
                { }
                else
                {
                    mouseDownX = e.X;
                    IsSelecting = true;
                    return;
                }

                // A press within 10 px of the end marker drags the end. Any other press starts a
                // new selection at the pointer.
                if (EndSelectionX == -1 || (e.X < EndSelectionX - 10 || e.X > EndSelectionX + 10))
                { }
                else
                {
                    mouseDownX = e.X;
                    IsRemoving = true;
                    return;
                }

                IsSelecting = false;
                IsRemoving = false;

                int MouseX = Math.Max(0,Math.Min(this.Width, e.X));
                

                StartSelectionX = MouseX;

                decimal recw = (decimal)this.Width;
                decimal allfrs = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                decimal Sx = (decimal)StartSelectionX;
                decimal stfr = (Sx * allfrs) / (recw);

                // x == Width would give frame == Count, so the index is clamped to Count - 1. For
                // example, with 500 px and 100 frames, x 250 gives frame 50 and x 500 gives 99.
                int stframe = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)stfr);

                StartFrame = stframe;



                StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                sStartTime = MsToTimeString(StartTime);

                lblStartSelection.Text = sStartTime;

            }
            catch { }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            try
            {
                IsMouseDown = false;

                // On release the pairs are reordered so Start* always holds the earlier point.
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
                    

                    // The drag flag swaps with the markers and stays set, so the Click that
                    // follows this MouseUp returns early and keeps the selection.
                    if (IsSelecting)
                    {
                        IsSelecting = false;
                        IsRemoving = true;
                        return;
                    }
                    else if (IsRemoving)
                    {
                        IsRemoving = false;
                        IsSelecting = true;
                        return;
                    }


                    
                }

                IsSelecting = false;
                IsRemoving = false;



            }
            catch
            { }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            try
            {

                if (e.X < 0)
                    return;

                if (e.X > this.Width)
                {
                    return;
                }
                int MouseX = Math.Max(0,Math.Min(this.Width, e.X));
                
                
                LastMoveX = MouseX;


                if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                {
                    // Only a start-handle drag moves the start. An end-handle drag or a fresh drag
                    // from a new start moves the end.
                    if (IsSelecting)
                    {
                        int SX = Math.Max(0, Math.Min(this.Width, e.X));
                        StartSelectionX = SX;

                        decimal _recw = (decimal)this.Width;
                        decimal _allfrs = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                        decimal _Sx = (decimal)StartSelectionX;
                        decimal _stfr = (_Sx*_allfrs)/(_recw);
                        
                        int stframe = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)_stfr);
                        StartFrame = stframe;
                        
                        StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                        sStartTime = MsToTimeString(StartTime);
                        lblStartSelection.Text = sStartTime;

                    }
                    else
                    {
                        int SX = Math.Max(0, Math.Min(this.Width, e.X));
                        EndSelectionX = SX;
                        // -1 marks a drag in progress, so the Click raised after release leaves
                        // the selection alone.
                        LastMoveX = -1;

                        decimal _recw = (decimal)this.Width;
                        decimal _allfrs = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                        decimal _Sx = (decimal)EndSelectionX;
                        decimal _endfr = (_Sx * _allfrs) / (_recw);
                        int endframe = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)_endfr);
                        EndFrame = endframe;
                        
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

                    this.Invalidate();
                }
                else
                {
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
                if (IsSelecting || IsRemoving)
                    return;

                // A click without a drag collapses the selection to the single frame under the
                // last pointer position.
                if (LastMoveX == -1)
                    return;

                StartSelectionX = LastMoveX;

                int MouseX = LastMoveX;

                decimal recw = (decimal)this.Width;
                decimal allfrs = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                decimal Sx = (decimal)StartSelectionX;
                decimal stfr = (Sx * allfrs) / (recw);
                
                int stframe = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)stfr);

                StartFrame = stframe;



                StartTime = frmMain.Instance.SliderScreenshotTime[StartFrame];
                sStartTime = MsToTimeString(StartTime);
                
                lblStartSelection.Text = sStartTime;




                EndSelectionX = StartSelectionX;

                recw = (decimal)this.Width;
                allfrs = (decimal)frmMain.Instance.SliderScreenshotImages.Count;
                Sx = (decimal)EndSelectionX;
                decimal endfr = (Sx * allfrs) / (recw);
                int endframe = Math.Min(frmMain.Instance.SliderScreenshotImages.Count - 1, (int)endfr);

                EndFrame = endframe;
                
                EndTime = frmMain.Instance.SliderScreenshotTime[EndFrame];
                sEndTime = MsToTimeString(EndTime);
                lblEndSelection.Text = sEndTime;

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
                // Skipped while minimized, so the markers keep the positions computed at a usable
                // width.
                if (this.FindForm() == null || this.FindForm().WindowState == FormWindowState.Minimized)
                    return;

                // A zero TotalTime means there are no frames to map.
                if (TotalTime == 0)
                    return;

                decimal _recw = (decimal)this.Width;
                decimal _allfrs = (decimal)frmMain.Instance.SliderScreenshotTime.Count;
                decimal _stfr = (decimal)StartFrame;
                decimal _endfr = (decimal)EndFrame;
                // This maps the kept frames back to pixels, so the selection stays on the same
                // frames when the width changes. For example, frame 50 of 100 at 800 px lands at x
                // 400.
                decimal stframe = (_stfr * _recw) / (_allfrs);
                decimal endframe = (_endfr * _recw) / (_allfrs);

                StartSelectionX = (int)stframe;
                EndSelectionX = (int)endframe;

            }
            catch { }
            this.Invalidate();

        }



        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            try
            {

                pe.Graphics.Clear(Color.DimGray);

                if (TotalTime == 0)
                    return;

                LinearGradientBrush lgb = new LinearGradientBrush(new Point(0, this.Height), new Point(0,0), Color.FromArgb(255, 0, 0, 0), Color.LightGreen);
                Blend bl = new Blend();
                // Both edges take the light green end colour and the middle takes a half mix.
                bl.Factors = new float[] {1,0.5f,1};
                bl.Positions = new float[] { 0, 0.5f, 1 };
                lgb.Blend = bl;
                // Width is at least 1 px, so a single-frame selection stays visible.
                pe.Graphics.FillRectangle(lgb, new Rectangle(Math.Min(StartSelectionX,EndSelectionX),0, Math.Max(1,Math.Abs(EndSelectionX-StartSelectionX)), this.Height));

                
                


                #region draw arrows
            pe.Graphics.DrawImage(ImageResources.small_arrow_down_min, new Point(StartSelectionX - ImageResources.small_arrow_down_min.Width / 2, 0));
                
            pe.Graphics.DrawImage(ImageResources.small_arrow_up_min, new Point(StartSelectionX - ImageResources.small_arrow_up_min.Width / 2, this.Height- ImageResources.small_arrow_up_min.Height));

                // The end arrows are drawn only when the span covers more than one point in time.
                if (EndTime != StartTime)
                {
                    pe.Graphics.DrawImage(ImageResources.small_arrow_down_min, new Point(EndSelectionX - ImageResources.small_arrow_down_min.Width / 2, 0));

                    pe.Graphics.DrawImage(ImageResources.small_arrow_up_min, new Point(EndSelectionX - ImageResources.small_arrow_up_min.Width / 2, this.Height - ImageResources.small_arrow_up_min.Height));

                }
            
                #endregion 

                lgb.Dispose();
                lgb = null;
            }
            catch{}


        }

        

        /// <summary>
        /// Milliseconds are padded to four digits. For example, 3723456 ms gives "01:02:03,0456".
        /// Hours and days appear only when they are nonzero.
        /// </summary>
        public String MsToTimeString(int ms)
        {
            TimeSpan TM = new TimeSpan(0, 0, 0, 0, ms);

            String sTM = "";

            if (TM.Days > 0)
                sTM = TM.Days.ToString("00") + ":" + TM.Hours.ToString("00") + ":" + TM.Minutes.ToString("00") + ":" + TM.Seconds.ToString("00") + "," + TM.Milliseconds.ToString("0000");

            else if (TM.Hours > 0)
                sTM = TM.Hours.ToString("00") + ":" + TM.Minutes.ToString("00") + ":" + TM.Seconds.ToString("00") + "," + TM.Milliseconds.ToString("0000");


            else
            {
                sTM = TM.Minutes.ToString("00") + ":" + TM.Seconds.ToString("00") + "," + TM.Milliseconds.ToString("0000");
            }


            return sTM;

        }

    }
}
