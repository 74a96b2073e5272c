/*
 * A borderless, maximized form shows a captured image and lets the user drag a selection rectangle
 * over it with the left mouse button. The form and the picture box both send their mouse and paint
 * events to the same handlers. Mouse down stores an anchor point and mouse move tracks the current
 * point. Each paint turns the two points into m_tRectangle and draws it with a size label. Context
 * menu items and the KeyDown shortcuts then copy, save or print, or close with OK or Cancel so the
 * caller can read GetRectangle. Copy and save build a Bitmap from ImgPreview.Image, so SetImage
 * has to supply an image first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Capturer
{
    public partial class FrmScreenRectangle : Form
    {
        #region Private Variables

            private ClassInit       m_tLanguage;
            private ClassOptions    m_tOptions;
            private ClassCapturer   m_tCapturer;
            /// <summary>
            /// Selection in picture box coordinates. Once a drag or Select all has set one of the
            /// flags, each paint rebuilds it from the two points.
            /// </summary>
            private Rectangle       m_tRectangle;
            /// <summary>
            /// True only while the left button is held after a press on the form or the picture
            /// box.
            /// </summary>
            private Boolean         m_bMouseDown;
            /// <summary>
            /// Set on release or by Select all, so the finished selection keeps being drawn after
            /// the drag ends.
            /// </summary>
            private Boolean         m_bMouseUp;
            private Point           m_tMouseDownPoint;
            private Point           m_tMousePoint;
            /// <summary>
            /// Each pen and brush pair draws the same outline or label twice, so the dash-dot B pen
            /// shows over the solid A pen.
            /// </summary>
            private Pen             m_tSelectionPenA;
            private Pen             m_tSelectionPenB;
            private Brush           m_tSelectionBrushA;
            private Brush           m_tSelectionBrushB;

        #endregion
       

        #region Constructor

            public FrmScreenRectangle(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassCapturer tCapturer)
            {
                InitializeComponent();

                this.Font       = tFont;
                // The menu uses the system menu font, while the form itself uses the font passed
                // in by the caller.
                PopMain.Font    = SystemFonts.MenuFont;

                m_tLanguage = tLanguage;
                m_tOptions  = tOptions;
                m_tCapturer = tCapturer;

                m_tRectangle            = new Rectangle();
                m_bMouseDown            = false;
                m_bMouseUp              = false;
                m_tMouseDownPoint       = Point.Empty;
                m_tMousePoint           = Point.Empty;

                m_tSelectionBrushA      = new SolidBrush(ClassOptions.CAPTURER_SELECTION_COLOR_A);
                m_tSelectionBrushB      = new SolidBrush(ClassOptions.CAPTURER_SELECTION_COLOR_B);
                m_tSelectionPenA        = new Pen(ClassOptions.CAPTURER_SELECTION_COLOR_A);
                // Outline width comes from m_tOptions.CalcDPIValue(1) rather than a fixed pixel
                // count.
                m_tSelectionPenA.Width  = (Single)m_tOptions.CalcDPIValue(1);
                m_tSelectionPenB        = new Pen(ClassOptions.CAPTURER_SELECTION_COLOR_B);
                m_tSelectionPenB.Width  = (Single)m_tOptions.CalcDPIValue(1);
                m_tSelectionPenB.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

                // The pens and brushes are created here rather than in the designer container, so
                // they are released when the form is disposed.
                this.Disposed += delegate(object sender, EventArgs e)
                {
                    m_tSelectionPenA.Dispose();
                    m_tSelectionPenB.Dispose();
                    m_tSelectionBrushA.Dispose();
                    m_tSelectionBrushB.Dispose();
                };

                // Runs after InitializeComponent so the translated menu texts replace the designer
                // defaults.
                SetLanguage();
            }
       
        #endregion


        #region Form Events

            /// <summary>
            /// Escape or Ctrl+Q cancels, Enter accepts, Ctrl+C copies and Ctrl+A selects all. Any
            /// combination with Shift is ignored.
            /// </summary>
            private void FrmScreenRectangle_KeyDown(object sender, KeyEventArgs e)
            {
                if ( (!e.Control && !e.Shift && e.KeyCode == Keys.Escape) ||
                     ( e.Control && !e.Shift && e.KeyCode == Keys.Q) )
                {
                    PopClose_Click(sender, e);
                }


                if (!e.Control && !e.Shift)
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                    {
                        PopAccept_Click(sender, e);
                    }
                }


                if (e.Control && !e.Shift)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        PopCopy_Click(sender, e);
                    }
                }

                if (e.Control && !e.Shift)
                {
                    if (e.KeyCode == Keys.A)
                    {
                        PopSelectAll_Click(sender, e);
                    }
                }
            }
        
        #endregion    


        #region Preview Panel Events

            private void ImgPreview_MouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_bMouseDown    = true;
                    m_bMouseUp      = false;
              
                    // Both points start at the press location, so the rectangle is zero-sized and
                    // paint draws nothing until the mouse moves.
                    m_tMousePoint   = m_tMouseDownPoint = e.Location;
                }
            }
        
            private void ImgPreview_MouseUp(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_bMouseDown    = false;
                    m_bMouseUp      = true;
                }
            }
        
            /// <summary>
            /// During a drag the current point follows the cursor, capped at the image's width and
            /// height. For example, with an 800-pixel-wide image a cursor at X 950 is stored as X
            /// 800. Invalidate runs on every move, even when no button is held.
            /// </summary>
            private void ImgPreview_MouseMove(object sender, MouseEventArgs e)
            {
                if (m_bMouseDown) 
                {
                    m_tMousePoint = e.Location;
                    if (e.Location.X > ImgPreview.Width)
                    {
                        m_tMousePoint.X = ImgPreview.Width;
                        m_tMousePoint.Y = e.Location.Y;
                    }
                    if (e.Location.Y > ImgPreview.Height)
                    {
                        m_tMousePoint.X = m_tMousePoint.X;
                        m_tMousePoint.Y = ImgPreview.Height;
                    }
                }
        
                ImgPreview.Invalidate();
            }
        
            private void ImgPreview_Paint(object sender, PaintEventArgs e)
            {
                if (m_bMouseDown || m_bMouseUp)
                {
                    // Recomputed on every paint, so any value set through SetRectangle is replaced
                    // while either flag is set.
                    CalculateRectangle();

                    // A zero width or height means the user clicked without dragging or dragged
                    // along a straight line, so no outline or label is drawn.
                    if (m_tRectangle.Width == 0 || m_tRectangle.Height == 0)
                    {
                        return;
                    }

                    e.Graphics.DrawRectangle(m_tSelectionPenA, m_tRectangle);
                    e.Graphics.DrawRectangle(m_tSelectionPenB, m_tRectangle);
                
                    // Label such as "50, 100 - 150 x 50": left, top, then width x height.
                    String tString = m_tRectangle.Left.ToString() + ", " + m_tRectangle.Top.ToString() + " - " + m_tRectangle.Width.ToString() + " x " + m_tRectangle.Height.ToString(); 

                    // The text is drawn twice with offsets of 3 and 4 from the corner, as computed
                    // by CalcDPIValue, so the second copy sits one step down-right of the first.
                    e.Graphics.DrawString(tString, this.Font, m_tSelectionBrushA, new PointF(m_tRectangle.Left + m_tOptions.CalcDPIValue(3), m_tRectangle.Top + m_tOptions.CalcDPIValue(3)));
                    e.Graphics.DrawString(tString, this.Font, m_tSelectionBrushB, new PointF(m_tRectangle.Left + m_tOptions.CalcDPIValue(4), m_tRectangle.Top + m_tOptions.CalcDPIValue(4)));
                }
            }

        #endregion


        #region PopMain Events

            /// <summary>
            /// Selects the whole image from (0,0) to (Width-1, Height-1). An 800x600 image gives a
            /// 799x599 rectangle, and GetBitmapFromRectangle adds 1 to get back to 800x600.
            /// </summary>
            private void PopSelectAll_Click(object sender, EventArgs e)
            {
                m_tMouseDownPoint       = new Point(0, 0);
                m_tMousePoint           = new Point(ImgPreview.Width-1, ImgPreview.Height-1);
                m_bMouseDown            = false;
                m_bMouseUp              = true;

                ImgPreview.Invalidate();
                
                if (m_tOptions.m_bCloseRectangleWindowOnPopUp)
                {
                    // Close can run before any repaint, so the rectangle is computed here to make
                    // GetRectangle return the full selection.
                    CalculateRectangle();

                    this.DialogResult = DialogResult.OK;
                    this.Close();                    
                }
            }

            /// <summary>
            /// Copies the selected area as an image or, when m_bClipboardAsText is set, as text
            /// built by SaveToClipboardTextFromBitmap. A null bitmap does nothing.
            /// </summary>
            private void PopCopy_Click(object sender, EventArgs e)
            {
                Bitmap tBitmap = GetBitmapFromRectangle();
                if (tBitmap != null)
                {
                    if (!m_tOptions.m_bClipboardAsText)
                    {
                        Clipboard.SetImage(tBitmap);

                        if (m_tOptions.m_bCloseRectangleWindowOnPopUp)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        m_tOptions.SaveToClipboardTextFromBitmap(tBitmap);
                        tBitmap.Dispose();
                    }
                }
            }
        
            private void PopSaveAs_Click(object sender, EventArgs e)
            {
                if (SvdFile.ShowDialog() == DialogResult.OK)
                {
                    // The selection is cut out only after the dialog returns OK, and
                    // SvdFile.FileName is passed on to m_tCapturer.SaveImage.
                    m_tCapturer.SaveImage(GetBitmapFromRectangle(), SvdFile.FileName);

                    if (m_tOptions.m_bCloseRectangleWindowOnPopUp)
                    {
                        Close();
                    }
                }
            }
        
            private void PopPrint_Click(object sender, EventArgs e)
            {
                FrmPrintPreviewPicture tPrintPreview = new FrmPrintPreviewPicture(this.Font, m_tLanguage, m_tOptions);
                // Passes the whole ImgPreview.Image, not the selection, titled with the current
                // time in CAPTURER_DATETIME_FORMAT.
                tPrintPreview.DialogInit(ImgPreview.Image, DateTime.Now.ToString(ClassOptions.CAPTURER_DATETIME_FORMAT), ClassOptions.CAPTURER_TITLE);
                tPrintPreview.ShowDialog(this);
            }

            /// <summary>
            /// The caller sees DialogResult.OK and can read the selection through GetRectangle.
            /// </summary>
            private void PopAccept_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
               
            private void PopClose_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        
        #endregion

        
        #region Public Methods

            /// <summary>
            /// ImgPreview uses AutoSize, so the control takes the image's size, which the
            /// mouse-move caps and Select all rely on.
            /// </summary>
            public void SetImage(Image tImage)
            {
                ImgPreview.Image = tImage;                
            }

            public void SetRectangle(Rectangle tRectangle)
            {
                m_tRectangle = tRectangle;
            }
                        
            public Rectangle GetRectangle()
            {
                return m_tRectangle;
            }

        #endregion


        #region Private Methods

            /// <summary>
            /// Width and height grow by 1 because m_tRectangle measures the distance between two
            /// inclusive corner pixels. The cut is taken from a new Bitmap built from the displayed
            /// image.
            /// </summary>
            private Bitmap GetBitmapFromRectangle()
            {
                Rectangle tRectangle    = new Rectangle(m_tRectangle.Left, m_tRectangle.Top, m_tRectangle.Width + 1, m_tRectangle.Height + 1);
                Bitmap    tBitmap       = new Bitmap(ImgPreview.Image);
                
                return m_tCapturer.GetBitmapFromRectangle(tBitmap, tRectangle);
            }

            private void CalculateRectangle()
            {
                // Normalises the corners whatever the drag direction. A press at (200,150) and a
                // current point at (50,100) give X 50, Y 100, width 150, height 50.
                m_tRectangle = new Rectangle(Math.Min(m_tMouseDownPoint.X, m_tMousePoint.X), Math.Min(m_tMouseDownPoint.Y, m_tMousePoint.Y),
                                             Math.Abs(m_tMouseDownPoint.X - m_tMousePoint.X), Math.Abs(m_tMouseDownPoint.Y - m_tMousePoint.Y)); 
            }

            /// <summary>
            /// Each lookup key is paired with the English text used as the fallback.
            /// </summary>
            private void SetLanguage()
            {
                PopSelectAll.Text   = m_tLanguage.EntryGetString("FrmScreenRectangle.PopSelectAll",  "Select all");
                PopCopy.Text        = m_tLanguage.EntryGetString("FrmScreenRectangle.PopCopy",       "Copy");
                PopSaveAs.Text      = m_tLanguage.EntryGetString("FrmScreenRectangle.PopSaveAs",     "Save as");
                PopPrint.Text       = m_tLanguage.EntryGetString("FrmScreenRectangle.PopPrint",      "Print");
                PopAccept.Text      = m_tLanguage.EntryGetString("FrmScreenRectangle.PopAccept",     "Accept");
                PopClose.Text       = m_tLanguage.EntryGetString("FrmScreenRectangle.PopClose",      "Close");                 
            }

        #endregion
    }
}
