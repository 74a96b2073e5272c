/*
 * Builds a print preview of a captured image and prints it with the same layout. DialogInit takes
 * the image, title and job name, reads orientation and paper ratio from the printer's default page
 * settings, and draws a white page through ClassPrintPreviewPicture into the picture box.
 * Location, zoom text, title text and the title checkbox all lead to GeneratePreview; the zoom
 * buttons, a printer change and form resizing go through FrmPrintPreview_SizeChanged, which first
 * resizes the picture box from m_dZoom and m_dFactor. The PrintPage handler repeats the drawing on
 * the printer's Graphics, and closing writes location, zoom and title flag back to the options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Capturer
{
    /// <summary>
    ///     Form to preview the print layout, set printer and start printing
    /// </summary>
    public partial class FrmPrintPreviewPicture : Form
    {
        /// <summary>
        ///     Start position of a drag operation
        /// </summary>
        private Point DragStartPosition = Point.Empty;

        /// <summary>
        ///     Variable pointing to the language class
        /// </summary>
        private ClassInit m_tLanguage;

        /// <summary>
        ///     Options of Capturer
        /// </summary>
        private ClassOptions m_tOptions;

        /// <summary>
        ///     Form color class
        /// </summary>
        private ClassFormColors m_tFormColors;

        // Values for the preview and the print data
        private double m_dZoom;
        /// <summary>
        /// Paper side ratio used to derive one picture box side from the other, e.g. portrait paper
        /// 827 by 1169 gives about 0.707, so a 356 pixel high preview becomes 251 wide.
        /// </summary>
        private double m_dFactor;
        /// <summary>
        /// Decides whether the preview panel's width (landscape) or height (portrait) drives the
        /// picture box size.
        /// </summary>
        private bool m_bLandscape;
        private string m_sMPrintFailed;
        private string m_sMNoPrinter;
        /// <summary>
        /// Used as the DocumentName of the print job.
        /// </summary>
        private string m_sPrinterTitle;
        /// <summary>
        /// Stays null until DialogInit runs; previews drawn before that fail inside GeneratePreview
        /// and are ignored.
        /// </summary>
        private Image m_tImage;

        /// <summary>
        ///     Constructor of the FrmPrintPreview form class
        /// </summary>
        /// <param name="tFont">Font to be used</param>
        /// <param name="tLanguage">Pointer to the language class instance</param>
        /// <param name="tOptions">Instance of the options set</param>
        public FrmPrintPreviewPicture(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddExcludedControlWithSubcontrols(PnlPreview);
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);
            m_tImage = null;

            m_dZoom = 1.0;

            // The saved index must lie in 0..4 for the five items, or the setter throws; setting
            // it already fires SelectedIndexChanged and a preview attempt.
            CbbLocation.SelectedIndex = m_tOptions.m_iPrintLocation;

            // Setting the text fires TextChanged, which also triggers a preview attempt.
            CbbZoom.Text = m_tOptions.m_iPrintZoom.ToString();
            ChkTitle.Checked = m_tOptions.m_bPrintUseTitle;

            // Loads m_sMNoPrinter and m_sMPrintFailed, which DialogInit and BtnPrint_Click rely on
            // later.
            SetLanguage();
        }

        /// <summary>
        ///     Actions for closing the form
        /// </summary>
        private void FrmPrintPreviewPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Take the most-recent settings
            m_tOptions.m_iPrintLocation = CbbLocation.SelectedIndex;
            // A failed parse leaves 0, which passes the range check, so unreadable text is stored
            // as 0; a value such as 150 falls back to the default.
            int.TryParse(CbbZoom.Text, out m_tOptions.m_iPrintZoom);
            if ((m_tOptions.m_iPrintZoom < 0) || (m_tOptions.m_iPrintZoom > 100))
            {
                m_tOptions.m_iPrintZoom = ClassOptions.CAPTURER_PRINT_ZOOM_DEF;
            }
            m_tOptions.m_bPrintUseTitle = ChkTitle.Checked;
        }

        #region public method DialogInit
        /// <summary>
        ///     Call of the call-up dialog and setting of the captured picture
        /// </summary>
        public void DialogInit(Image tImage, string sTitle, string sPrinterTitle)
        {
            // Meant to be called after construction and before the form is shown, since it
            // supplies the image and the page ratio.
            m_tImage = tImage;
            EdtTitle.Text = sTitle;
            m_sPrinterTitle = sPrinterTitle;

            // Read the paper size and the printer name
            try
            {
                // Any exception while querying the printer, such as when no printer is installed,
                // moves to the fallback below.
                m_bLandscape = PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;
                // Both orientations use width over height of the same PaperSize, whose sides
                // do not swap with the orientation.
                m_dFactor = (double) PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Width /
                            (double) PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Height;
                LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;
            }
            catch (Exception)
            {
                // No print driver available
                m_bLandscape = false;
                // With no usable printer a default ratio is used and both printer buttons are
                // disabled, so no print path can be reached.
                m_dFactor = ClassPrintPreviewPicture.CPPRPV_FACTOR_DEF;
                LblPrinter.Text = m_sMNoPrinter;
                BtnPrint.Enabled = false;
                BtnPrinter.Enabled = false;
            }

            // Generate the preview in the PictureBox
            GeneratePreview();

            // Set the form into maximized state
            WindowState = FormWindowState.Maximized;
        }
        #endregion

        #region Button handling
        /// <summary>
        ///     Action for changing one of the combo boxes to re-create the preview
        /// </summary>
        private void CbbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-draw the preview
            GeneratePreview();
        }

        /// <summary>
        ///     Action for clicking on the printer selection button
        /// </summary>
        private void BtnPrinter_Click(object sender, EventArgs e)
        {
            // Kept to detect an orientation change made in the dialog.
            bool bOldLandscape = m_bLandscape;

            // Call of the print dialog, working on the PrdPrint elements
            PrdPrint.ShowDialog();
            // The dialog result is not checked, so the settings are read back the same way after
            // Cancel.
            LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;
            m_bLandscape = PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;
            m_dFactor = (double) PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Width /
                        (double) PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Height;
            if (bOldLandscape != m_bLandscape)
            {
                // Swapping the sides makes the box match the new orientation before it is resized.
                int newSize = PctPreview.Width;
                PctPreview.Width = PctPreview.Height;
                PctPreview.Height = newSize;
            }

            // Forces the generation of the preview due to the changes of the paper properties
            m_dZoom = 1.0;
            // Reuses the resize handler to recompute size, redraw and centre the preview.
            FrmPrintPreview_SizeChanged(sender, e);
        }

        /// <summary>
        ///     Action for clicking the zoom in button
        /// </summary>
        private void BtnZoomIn_Click(object sender, EventArgs e)
        {
            // Steps of 1.2 starting from 1.0 allow at most 1.2^5 ≈ 2.49; the next step (≈ 2.99) is
            // refused.
            if (m_dZoom * 1.2 < 2.5)
            {
                m_dZoom *= 1.2;
                FrmPrintPreview_SizeChanged(sender, e);
            }
        }

        /// <summary>
        ///     Action for clicking the zoom out button
        /// </summary>
        private void BtnZoomOut_Click(object sender, EventArgs e)
        {
            // From 1.0 the lowest reachable value is 1.2^-3 ≈ 0.58; the next step (≈ 0.48) is
            // refused.
            if (m_dZoom / 1.2 > 0.5)
            {
                m_dZoom /= 1.2;
                FrmPrintPreview_SizeChanged(sender, e);
            }
        }

        /// <summary>
        ///     Action for clicking the 'print' button
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Try the printing procedure
            try
            {
                // Start the print process, should start with the print page eventhandler
                PrdPrintDokument.PrinterSettings = PrdPrint.PrinterSettings;
                PrdPrintDokument.DocumentName = m_sPrinterTitle;
                // Print raises PrdPrintDokument_PrintPage to draw the page; any exception from
                // starting it shows the localized failure message.
                PrdPrintDokument.Print();
            }
            catch (Exception)
            {
                // Error while printing is started
                MessageBox.Show(m_sMPrintFailed);
            }
        }
        #endregion

        #region PrintPage_Event controlling
        /// <summary>
        ///     PrintPage event handler to print each page
        /// </summary>
        private void PrdPrintDokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF tMargins;

            // Handle for the permissible print area of the current printer and printer-settings
            RectangleF tPrintArea;

            // Values for the width and height for the alignment
            int iWidth;
            int iHeight;
            ClassPrintPreviewPicture.PictureLocation ePictureLocation;
            double dZoom;

            // Margin bounds are used when the origin is at the margins; otherwise the printable
            // area is used.
            tMargins = e.MarginBounds;

            // Take the area for the print operation
            tPrintArea = e.PageSettings.PrintableArea;

            // Calculate the really printable size
            iWidth = (int) Math.Floor(PrdPrintDokument.OriginAtMargins ? tMargins.Width :
                e.PageSettings.Landscape ? tPrintArea.Height : tPrintArea.Width);
            // In landscape the printable area's width and height are swapped before use, and both
            // sides are floored to whole units.
            iHeight = (int) Math.Floor(PrdPrintDokument.OriginAtMargins ? tMargins.Height :
                e.PageSettings.Landscape ? tPrintArea.Width : tPrintArea.Height);

            // The combo item order must match the PictureLocation enum order for this cast.
            ePictureLocation = (ClassPrintPreviewPicture.PictureLocation) CbbLocation.SelectedIndex;
            // An unparseable zoom text leaves dZoom at 0.
            double.TryParse(CbbZoom.Text, out dZoom);

            ClassPrintPreviewPicture tPreview = new ClassPrintPreviewPicture(this.Font,
                e.Graphics, iWidth, iHeight);
            // The DPI value is set only for printing; the on-screen preview omits this call.
            tPreview.SetDPIValue(m_tOptions.GetDPIValue());
            tPreview.SetParameters(m_tImage, ePictureLocation, dZoom, EdtTitle.Text, ChkTitle.Checked);

            tPreview.DrawHeader();
            tPreview.DrawContent();

            // The whole layout fits on one page, so printing always ends after this page.
            e.HasMorePages = false;
        }
        #endregion

        #region Preview
        /// <summary>
        ///     Action for changing the size of the picture (required for zoom in / out)
        /// </summary>
        private void FrmPrintPreview_SizeChanged(object sender, EventArgs e)
        {
            // Check if there is any option initialization done
            if (m_tOptions == null)
            {
                // SizeChanged can fire inside InitializeComponent, before the constructor has
                // assigned the options.
                return;
            }

            // Recalculate the size of the printer area
            if (m_bLandscape)
            {
                // The panel width minus a DPI-scaled margin of 60, times m_dZoom, gives the width;
                // the height follows from m_dFactor.
                PctPreview.Width = (int) ((PnlPreview.Width - m_tOptions.CalcDPIValue(60)) * m_dZoom);
                PctPreview.Height = (int) (PctPreview.Width * m_dFactor);
            }
            else
            {
                // Portrait drives from the panel height minus a scaled margin of 30, e.g. 386 − 30
                // = 356 at zoom 1.0.
                PctPreview.Height = (int) ((PnlPreview.Height - m_tOptions.CalcDPIValue(30)) * m_dZoom);
                PctPreview.Width = (int) (PctPreview.Height * m_dFactor);
            }

            GeneratePreview();

            // The box is centred only when smaller than the panel; larger boxes keep their place
            // and the panel's AutoScroll lets the user reach the rest.
            if (PctPreview.Width < PnlPreview.Width)
            {
                PctPreview.Left = (PnlPreview.Width - PctPreview.Width) / 2;
            }
            if (PctPreview.Height < PnlPreview.Height)
            {
                PctPreview.Top = (PnlPreview.Height - PctPreview.Height) / 2;
            }

            // Re-calculate the approriate position of the buttons
            BtnOK.Left = (PnlButtons.Width / 2) - (BtnOK.Width + m_tOptions.CalcDPIValue(3));
            // OK ends 3 scaled units left of the panel centre and Print starts 6 units after OK,
            // so the pair sits centred with an equal gap.
            BtnPrint.Left = BtnOK.Left + BtnOK.Width + m_tOptions.CalcDPIValue(6);
        }

        /// <summary>
        ///     Execution of the preview of the printer in the PictureBox
        /// </summary>
        private void GeneratePreview()
        {
            // Local image and Graphics object to draw the picture box content
            Image tBitmapPreview;
            // A new bitmap replaces PctPreview.Image on every call.
            Graphics tPreviewPicture;
            ClassPrintPreviewPicture.PictureLocation ePictureLocation;
            double dZoom;

            // Failures such as a zero-sized box, which Bitmap rejects, or a null image are
            // swallowed, and the preview simply stays as it was.
            try
            {
                // Generate the image and the graphics object
                tBitmapPreview = new Bitmap(PctPreview.Width, PctPreview.Height);
                tPreviewPicture = Graphics.FromImage(tBitmapPreview);

                // Initialize the picture area first by an opaque rectangle with white
                tPreviewPicture.FillRectangle(Brushes.White, 0, 0,
                    PctPreview.Width, PctPreview.Height);

                // Assign the image
                Image tOldImage = PctPreview.Image;
                PctPreview.Image = tBitmapPreview;
                if (tOldImage != null)
                {
                    tOldImage.Dispose();
                }

                // Alignment of the image
                ePictureLocation = (ClassPrintPreviewPicture.PictureLocation) CbbLocation.SelectedIndex;
                double.TryParse(CbbZoom.Text, out dZoom);

                // The same drawing class and parameters as PrdPrintDokument_PrintPage are used, so
                // the preview matches the printout apart from DPI scaling.
                ClassPrintPreviewPicture tPreview = new ClassPrintPreviewPicture(this.Font,
                    ref tPreviewPicture, PctPreview.Width, PctPreview.Height);
                tPreview.SetParameters(m_tImage, ePictureLocation, dZoom, EdtTitle.Text, ChkTitle.Checked);

                tPreview.DrawHeader();
                tPreview.DrawContent();

                tPreviewPicture.Dispose();

                // Refresh the picture in the box to make the image appear
                PnlPreview.Refresh();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        ///     Setting all control texts depending on the language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmPrint.Caption", "Print preview");

            LblLocation.Text = m_tLanguage.EntryGetString("FrmPrint.LblLocation", "Location");
            // Only the texts of the existing five entries are replaced, so their order still
            // matches the PictureLocation values.
            CbbLocation.Items[0] = 
                m_tLanguage.EntryGetString("FrmPrint.CbbLocation0", "Top left");
            CbbLocation.Items[1] =
                m_tLanguage.EntryGetString("FrmPrint.CbbLocation1", "Top right");
            CbbLocation.Items[2] =
                m_tLanguage.EntryGetString("FrmPrint.CbbLocation2", "Center");
            CbbLocation.Items[3] =
                m_tLanguage.EntryGetString("FrmPrint.CbbLocation3", "Bottom left");
            CbbLocation.Items[4] =
                m_tLanguage.EntryGetString("FrmPrint.CbbLocation4", "Bottom right");

            LblZoom.Text = m_tLanguage.EntryGetString("FrmPrint.LblZoom", "Zoom");

            ChkTitle.Text = m_tLanguage.EntryGetString("FrmPrint.ChkTitle", "Title");

            BtnPrinter.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrinter", "Printer");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrint", "Print");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmPrint.BtnOK", "OK");

            // Stored for later use: the no-printer text in DialogInit and the failure text in
            // BtnPrint_Click.
            m_sMNoPrinter =
                m_tLanguage.EntryGetString("FrmPrint.m_sMNoPrinter", "No printer available!");
            m_sMPrintFailed =
                m_tLanguage.EntryGetString("FrmPrint.m_sMPrintFailed", "Printing failed!");
        }
    }
}
