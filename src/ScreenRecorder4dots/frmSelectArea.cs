/*
 * Shows a borderless, maximized window on which the user drags a frame to choose a screen area,
 * starting from the rectangle stored in application settings. Olive is the form's transparency
 * key, so painting Olive everywhere except a dark gray border makes only that border visible. Load
 * builds the eight handle zones, MouseDown picks a drag mode by hit-testing them, and MouseMove
 * either sets a resize cursor or moves the frame's edges by the mouse delta. After each move the
 * zones are rebuilt and Paint redraws the frame. Select writes the rectangle back to settings and
 * closes with OK, while Cancel closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Licensing;

namespace ScreenRecorder4dots
{
    public class frmSelectArea : Form
    {

        /// <summary>
        /// Last mouse position in client coordinates, used as the baseline for the next drag delta.
        /// </summary>
        private int _mouse_X = -1;
        private int _mouse_Y = -1;
        /// <summary>
        /// Set by MouseDown to 1–9 (four corners, four edges, then center) and read by MouseMove
        /// while the left button is held.
        /// </summary>
        private int _dragMode = -1;//0 noting
        private bool _m_mouseDown = false;
        private bool _m_mouseMove = false;//true mouse move, false stop move
        /// <summary>
        /// Width of the drawn border and of every handle zone; overwritten from settings in the
        /// constructor.
        /// </summary>
        private int rectangleHandleSize = 25;
        /// <summary>
        /// Frame rectangle in client pixels; the four values are loaded from and saved to settings.
        /// </summary>
        private int fLeft = -1;
        private int fTop = -1;
        private int fWidth = -1;
        private int fHeight = -1;
        private void frmSelectArea_Resize(object sender, EventArgs e)
        {

        }
        public frmSelectArea()
        {
            InitializeComponent();

            // Double buffering and full repaint on resize keep the frame from flickering while it
            // is dragged.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer,true);//resive beatify
            this.SetStyle(ControlStyles.ResizeRedraw, true);//resive beatify
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);



            // The handle zones stay empty here; they are built in Load from these values.
            fLeft = Properties.Settings.Default.fLeft;
            fTop = Properties.Settings.Default.fTop;
            fWidth = Properties.Settings.Default.fWidth;
            fHeight = Properties.Settings.Default.fHeight;
            rectangleHandleSize = Properties.Settings.Default.HandleSize;

        }
        /// <summary>
        /// Hit-test zones for the corners (size by size squares) and edges (strips between the
        /// corners), all lying inside the drawn border.
        /// </summary>
        Rectangle rectangleTopLeft = Rectangle.Empty;
        Rectangle rectangleTopRight = Rectangle.Empty;
        Rectangle rectangleBottomRight = Rectangle.Empty;
        Rectangle rectangleBottomLeft = Rectangle.Empty;

        Rectangle rectangleTop = Rectangle.Empty;
        Rectangle rectangleRight = Rectangle.Empty;
        Rectangle rectangleBottom = Rectangle.Empty;
        Rectangle rectangleLeft = Rectangle.Empty;
        /// <summary>
        /// With fLeft 100, fTop 50, fWidth 400, fHeight 300 and size 25, top-right is
        /// (475,50,25,25), bottom-right is (475,325,25,25) and the top strip is (125,50,350,25).
        /// Must be called after any change to the frame or the handle size.
        /// </summary>
        private void SetRectangleHandles()
        {
            //Top Left:
            rectangleTopLeft = new Rectangle(fLeft,
                fTop,
                rectangleHandleSize, rectangleHandleSize);
            //Top Right             
            rectangleTopRight = new Rectangle(fLeft + fWidth - rectangleHandleSize,
                fTop,
                rectangleHandleSize, rectangleHandleSize);
            //Bottom Right:
            rectangleBottomRight = new Rectangle(fLeft + fWidth - rectangleHandleSize,
                fTop + fHeight - rectangleHandleSize,
                rectangleHandleSize, rectangleHandleSize);
            //Bottom Left:
            rectangleBottomLeft = new Rectangle(fLeft,
                fTop + fHeight - rectangleHandleSize,
                rectangleHandleSize,
                rectangleHandleSize);
            //Top:
            rectangleTop = new Rectangle(fLeft + rectangleHandleSize,
                fTop,
                fWidth - 2 * rectangleHandleSize,
                rectangleHandleSize);
            //Right:
            rectangleRight = new Rectangle(fLeft + fWidth - rectangleHandleSize,
                fTop + rectangleHandleSize,
                rectangleHandleSize,
                fHeight - 2 * rectangleHandleSize);
            //Bottom               
            rectangleBottom = new Rectangle(fLeft + rectangleHandleSize,
                fTop + fHeight - rectangleHandleSize,
                fWidth - 2 * rectangleHandleSize,
                             rectangleHandleSize);

            //Left:
            rectangleLeft = new Rectangle(fLeft,
                fTop + rectangleHandleSize,
                rectangleHandleSize,
                fHeight - 2 * rectangleHandleSize);
        }
        /// <summary>
        /// Without the left button it only updates the cursor and the baseline position; with it,
        /// it applies the delta for the current drag mode.
        /// </summary>
        private void FrmSelectArea_MouseMove(object sender, MouseEventArgs e)
        {
            // Skips a move event that arrives while an earlier one is still being handled.
            if (_m_mouseMove) return;//incase mouse belive when running mouse move
            _m_mouseMove = true;

            int mouseMoveX, mouseMoveY;
            Point mp;

            // Hovering also records the position, so the first drag step measures from where the
            // pointer was before the button went down.
            if (Control.MouseButtons != MouseButtons.Left)
            {
                mp = new Point(e.X, e.Y);
                if (rectangleTopLeft.Contains(mp))
                    Cursor = Cursors.SizeNWSE;
                else if (rectangleTopRight.Contains(mp))
                    Cursor = Cursors.SizeNESW;
                else if (rectangleBottomRight.Contains(mp))
                    Cursor = Cursors.SizeNWSE;
                else if (rectangleBottomLeft.Contains(mp))
                    Cursor = Cursors.SizeNESW;
                else if (rectangleTop.Contains(mp))
                    Cursor = Cursors.SizeNS;
                else if (rectangleRight.Contains(mp))
                    Cursor = Cursors.SizeWE;
                else if (rectangleBottom.Contains(mp))
                    Cursor = Cursors.SizeNS;
                else if (rectangleLeft.Contains(mp))
                    Cursor = Cursors.SizeWE;
                else Cursor = Cursors.Hand;

                _mouse_X = mp.X;
                _mouse_Y = mp.Y;
            }
            else
            {
                // Example for mode 1: baseline (100,50) and pointer at (90,45) give a delta of
                // (-10,-5), so the width grows by 10, the height by 5, and left/top shift, keeping
                // the opposite corner fixed.
                mouseMoveX = e.X - _mouse_X;
                mouseMoveY = e.Y - _mouse_Y;
                mp = new Point(e.X, e.Y);

                if (_dragMode == 1)//top left
                {
                    fWidth -= mouseMoveX;
                    fHeight -= mouseMoveY;
                    fLeft += mouseMoveX;
                    fTop += mouseMoveY;
                }
                if (_dragMode == 2)//top right
                {
                    fWidth += mouseMoveX;
                    fHeight -= mouseMoveY;
                    fTop += mouseMoveY;
                }
                if (_dragMode == 3)//bottom right
                {
                    fWidth += mouseMoveX;
                    fHeight += mouseMoveY;
                }
                if (_dragMode == 4)//bottom left
                {
                    fWidth -= mouseMoveX;
                    fHeight += mouseMoveY;
                    fLeft += mouseMoveX;
                }
                if (_dragMode == 5)//top
                {
                    fHeight -= mouseMoveY;
                    fTop += mouseMoveY;
                }
                if (_dragMode == 6)//right
                {
                    fWidth += mouseMoveX;
                }
                if (_dragMode == 7)//bottom
                {
                    fHeight += mouseMoveY;
                }
                if (_dragMode == 8)//left
                {
                    fWidth -= mouseMoveX;
                    fLeft += mouseMoveX;
                }
                if (_dragMode == 9)//center
                {
                    fLeft += mouseMoveX;
                    fTop += mouseMoveY;
                }
                _mouse_X = mp.X;
                _mouse_Y = mp.Y;   
            }
            // Zones are rebuilt on every move, even when only the cursor changed.
            SetRectangleHandles();
            _m_mouseMove = false;
            Invalidate();

        }
        /// <summary>
        /// Draws the frame as a dark gray rectangle with an Olive inset one handle size smaller,
        /// leaving a visible border exactly where the handle zones are.
        /// </summary>
        private void frmSelectArea_Paint(object sender, PaintEventArgs e)
        {
            Font f = new Font(Font.FontFamily, 14, GraphicsUnit.Pixel);
            String txt = LocalizedStrings.GetLocalizedString(StringTable.GetString(42319));
            SizeF r = e.Graphics.MeasureString(txt, f);
            e.Graphics.Clear(Color.Olive);//عشان يطلع العمليات خفيفة
            // The gray fill covers the whole frame before the inset is cut back to Olive.
            e.Graphics.FillRectangle(Brushes.DarkGray, new Rectangle(fLeft, fTop, fWidth, fHeight));
            e.Graphics.FillRectangle(Brushes.Olive, new Rectangle(fLeft + rectangleHandleSize,
                fTop + rectangleHandleSize,
                fWidth - 2 * rectangleHandleSize,
                fHeight - 2 * rectangleHandleSize));

            // Centers the text using its measured size and draws a black box of the same size
            // around it.
            e.Graphics.DrawString(txt, f, Brushes.Black, fLeft + (fWidth / 2 - r.Width / 2), fTop + (fHeight / 2 - r.Height / 2));
            e.Graphics.DrawRectangle(Pens.Black, fLeft + (fWidth / 2 - r.Width / 2), fTop + (fHeight / 2 - r.Height / 2), r.Width, r.Height);
            f.Dispose();
        }
        /// <summary>
        /// Hit-tests in the same order as the cursor logic in MouseMove, so a press gets the mode
        /// whose cursor was showing; anything outside the handles moves the whole frame.
        /// </summary>
        private void FrmSelectArea_MouseDown(Object sender, MouseEventArgs e)
        {
            // Ignores a second press until MouseUp clears the flag.
            if (_m_mouseDown) return;//if i clicked in any place belive when operation took mouse click shit
            _m_mouseDown = true;
            Point mp = new Point(e.X, e.Y);
            //0 noting 1 top left 2 top right 3 bottom right 4 bottom left...
            if (rectangleTopLeft.Contains(mp))//top left
                _dragMode = 1;//top left
            else if (rectangleTopRight.Contains(mp))//top right
                _dragMode = 2;//top right
            else if (rectangleBottomRight.Contains(mp))//bottom right
                _dragMode = 3;//bottom right
            else if (rectangleBottomLeft.Contains(mp))//bottom left
                _dragMode = 4;//bottom left
            else if (rectangleTop.Contains(mp))//top
                _dragMode = 5;//top
            else if (rectangleRight.Contains(mp))//right
                _dragMode = 6;//right
            else if (rectangleBottom.Contains(mp))//bottom
                _dragMode = 7;//bottom
            else if (rectangleLeft.Contains(mp))//left
                _dragMode = 8;//left
            else _dragMode = 9;//center
        }

        /// <summary>
        /// Only the press flag is cleared; the drag mode keeps its value until the next press.
        /// </summary>
        private void FrmSelectArea_MouseUp(object sender, MouseEventArgs e)
        {
            _m_mouseDown = false;
        }
        /// <summary>
        /// Builds the zones once the stored rectangle has been loaded, so hovering works before any
        /// mouse move.
        /// </summary>
        private void frmSelectArea_Load(object sender, EventArgs e)
        {
            SetRectangleHandles();
        }
        private void frmSelectArea_btnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Copies the current rectangle into the settings object; closing with OK tells the caller
        /// a selection was made.
        /// </summary>
        private void frmSelectArea_btnSelect(object sender, EventArgs e)
        {
            Properties.Settings.Default.fLeft = fLeft;
            Properties.Settings.Default.fTop = fTop;
            Properties.Settings.Default.fWidth = fWidth;
            Properties.Settings.Default.fHeight = fHeight;
            DialogResult = DialogResult.OK;
            Close();
        }

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A maximized, borderless form whose background matches the transparency key, so only what
        /// Paint draws in other colors shows on screen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectArea));
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, StringTable.GetString(1183));
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSelect.Name = StringTable.GetString(1183);
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.frmSelectArea_btnSelect);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString(1194));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.Image = ImageResources.delete;
            this.btnCancel.Name = StringTable.GetString(1194);
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.frmSelectArea_btnCancel);
            // 
            // frmSelectArea
            // 
            resources.ApplyResources(this, StringTable.GetString(3156));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Olive;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = StringTable.GetString(42424);
            this.TransparencyKey = System.Drawing.Color.Olive;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSelectArea_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmSelectArea_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmSelectArea_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmSelectArea_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmSelectArea_MouseUp);
            this.Resize += new System.EventHandler(this.frmSelectArea_Resize);
            this.ResumeLayout(false);
        }
    }
}
