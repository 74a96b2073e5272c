/*
 * Shows one picture scaled onto a printer page and prints it, using the picture location, print
 * zoom and optional title chosen in the controls. The caller builds the form, which loads the
 * saved choices, and then calls DialogInit before showing it. Every change to a control, the
 * window size or the screen zoom ends in GeneratePreview, which draws a new bitmap through
 * ClassPrintPreviewPicture. PrintPage uses the same drawing class on the printer's Graphics.
 * FormClosing writes the choices back to the shared options object.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace PicViewer
{
    public partial class FrmPicViewer : Form
    {
        static int WM_QUERYENDSESSION = 0x11;
    }

    public partial class FrmPrintPreviewPicture : Form
    {
        //Eigene Variablen
        ClassInit m_tLanguage;
        ClassOptions m_tOptions;
        ClassFormColors m_tFormColors;
        /// <summary>
        /// Screen-only scale of the preview picture, changed by the zoom buttons; the printed zoom
        /// comes from CbbZoom instead.
        /// </summary>
        double m_dZoom;
        /// <summary>
        /// Paper width over height in both orientations, as PaperSize does not turn with the page;
        /// FrmPrintPreview_SizeChanged multiplies the leading side by it.
        /// </summary>
        double m_dFactor;
        bool m_bLandscape;
        string m_sMPrintFailed;
        string m_sMNoPrinter;
        string m_sPrinterTitle;
        Image m_tImage;

        Point DragStartPosition = Point.Empty;

        public FrmPrintPreviewPicture(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;

            //FormColors erstellen und dieser Form zuweisen
            m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
            m_tFormColors.AddExcludedControlWithSubcontrols(PnlPreview);
            m_tFormColors.AddButtonPanel(PnlButtons);
            m_tFormColors.AssignColorsToForm(this);

            m_tImage = null;
            m_dZoom = 1.0;

            // A saved index outside 0 to 4 makes the ComboBox throw. Setting these values raises
            // SelectedIndexChanged and TextChanged, which call GeneratePreview while m_tImage is
            // still null.
            CbbLocation.SelectedIndex = m_tOptions.m_iPrintLocation;
            CbbZoom.Text = m_tOptions.m_iPrintZoom.ToString();
            ChkTitle.Checked = m_tOptions.m_bPrintUseTitle;

            SetLanguage();
        }

        private void FrmPrintPreviewPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_tOptions.m_iPrintLocation = CbbLocation.SelectedIndex;
            // TryParse writes straight into the options field. Text that is not an integer leaves
            // 0, which passes the range check, while 150, for example, is replaced by the default.
            int.TryParse(CbbZoom.Text, out m_tOptions.m_iPrintZoom);
            if ((m_tOptions.m_iPrintZoom < 0) || (m_tOptions.m_iPrintZoom > 100))
            {
                m_tOptions.m_iPrintZoom = ClassOptions.PICVIEW_PRINT_ZOOM_DEF;
            }
            m_tOptions.m_bPrintUseTitle = ChkTitle.Checked;
        }

        /// <summary>
        /// Must run after the constructor and before the form is shown. It stores the picture and
        /// the print job name, and takes the preview ratio from the default printer's paper.
        /// Maximizing at the end raises SizeChanged, which resizes the preview and redraws it.
        /// </summary>
        public void DialogInit(Image tImage, string sTitle, string sPrinterTitle)
        {
            m_tImage = tImage;
            EdtTitle.Text = sTitle;
            m_sPrinterTitle = sPrinterTitle;

            //Druckereinstellungen verwenden
            try
            {
                m_bLandscape = this.PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;
                // For paper 827 by 1169, the factor is about 0.707 in either orientation.
                m_dFactor = ((double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Width / (double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Height);

                LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;
            }
            catch (Exception)
            {
                // Reading the settings throws when no usable printer exists. The dialog then keeps
                // a portrait preview with the default ratio and disables printing and printer
                // choice.
                m_bLandscape = false;
                m_dFactor = ClassPrintPreviewPicture.CPPRPV_FACTOR_DEF;
                LblPrinter.Text = m_sMNoPrinter;

                BtnPrint.Enabled = false;
                BtnPrinter.Enabled = false;
            }

            GeneratePreview();

            this.WindowState = FormWindowState.Maximized;
        }

        private void CbbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeneratePreview();
        }

        private void BtnPrinter_Click(object sender, EventArgs e)
        {
            bool bOldLandscape = m_bLandscape;

            //Dialog öffnen
            this.PrdPrint.ShowDialog();
            //Druckername einstellen
            LblPrinter.Text = PrdPrint.PrinterSettings.PrinterName;
            //Wurde die Seite gedreht?
            m_bLandscape = this.PrdPrint.PrinterSettings.DefaultPageSettings.Landscape;
            m_dFactor = ((double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Width / (double)PrdPrint.PrinterSettings.DefaultPageSettings.PaperSize.Height);
            if (bOldLandscape != m_bLandscape)
            {
                int iTmp = PctPreview.Width;
                PctPreview.Width = PctPreview.Height;
                PctPreview.Height = iTmp;
            }

            //Zoom zurücksetzen
            m_dZoom = 1.0;

            // Reuses the resize handler so the preview takes the new orientation and the reset
            // zoom, then redraws.
            FrmPrintPreview_SizeChanged(sender, e);
        }

        private void BtnZoomIn_Click(object sender, EventArgs e)
        {
            // Each step multiplies by 1.2, and a step that would reach 2.5 is refused: from 1.0
            // the steps are 1.2, 1.44, 1.73, 2.07 and 2.49, and the next one (2.99) is refused.
            if ((m_dZoom * 1.2) < 2.5)
            {
                m_dZoom *= 1.2;
                FrmPrintPreview_SizeChanged(sender, e);
            }
        }

        private void BtnZoomOut_Click(object sender, EventArgs e)
        {
            // Going down from 1.0, the steps 0.83, 0.69 and 0.58 are allowed, and 0.48 is refused.
            if ((m_dZoom / 1.2) > 0.5)
            {
                m_dZoom /= 1.2;
                FrmPrintPreview_SizeChanged(sender, e);
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the printer and page settings chosen in PrdPrint to the document. Print
                // raises PrintPage, and any exception shows the localized failure message.
                PrdPrintDokument.PrinterSettings = PrdPrint.PrinterSettings;
                PrdPrintDokument.DocumentName = m_sPrinterTitle;
                PrdPrintDokument.Print();
            }
            catch (Exception)
            {
                MessageBox.Show(m_sMPrintFailed);
            }
        }

        /// <summary>
        /// Draws the single page with the same calls as the preview. Unlike the preview, it also
        /// passes the DPI value from the options.
        /// </summary>
        private void PrdPrintDokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF r = e.MarginBounds;
            RectangleF pa = e.PageSettings.PrintableArea;
            int iPageWidth;
            int iPageHeight;

            //Angaben von der Form holen
            ClassPrintPreviewPicture.PictureLocation ePictLocation;
            double dZoom;

            // With OriginAtMargins the margin rectangle is used; otherwise the printable area is
            // used, with its height taken as the width in landscape. Fractions are floored, so
            // 827.6 becomes 827.
            iPageWidth = (int)Math.Floor((double)(PrdPrintDokument.OriginAtMargins ? r.Width : (e.PageSettings.Landscape ? pa.Height : pa.Width)));
            iPageHeight = (int)Math.Floor((double)(PrdPrintDokument.OriginAtMargins ? r.Height : (e.PageSettings.Landscape ? pa.Width : pa.Height)));

            ePictLocation = (ClassPrintPreviewPicture.PictureLocation)CbbLocation.SelectedIndex;
            // If the zoom text is not a number, dZoom is left at 0.
            double.TryParse(CbbZoom.Text, out dZoom);
            ClassPrintPreviewPicture tPrpv = new ClassPrintPreviewPicture(this.Font, e.Graphics, iPageWidth, iPageHeight);
            tPrpv.SetDPIValue(m_tOptions.GetDPIValue());
            tPrpv.SetParameters(m_tImage, ePictLocation, dZoom, EdtTitle.Text, ChkTitle.Checked);

            tPrpv.DrawHeader();
            tPrpv.DrawContent();

            e.HasMorePages = false;
        }

        private void FrmPrintPreview_SizeChanged(object sender, EventArgs e)
        {
            // Returns when the handler runs before the constructor has assigned m_tOptions.
            if (m_tOptions == null)
            {
                return;
            }

            //Seitenverhältnis beachten
            if (m_bLandscape)
            {
                // The leading side is the panel size minus a DPI-scaled margin, times the screen
                // zoom; the other side follows from m_dFactor. Example: a panel 386 high with a
                // 30-pixel margin, zoom 1.0 and factor 0.707 gives 356 by 251.
                PctPreview.Width = (int)((PnlPreview.Width - m_tOptions.CalcDPIValue(60)) * m_dZoom);
                PctPreview.Height = (int)(PctPreview.Width * m_dFactor);
            }
            else
            {
                PctPreview.Height = (int)((PnlPreview.Height - m_tOptions.CalcDPIValue(30)) * m_dZoom);
                PctPreview.Width = (int)(PctPreview.Height * m_dFactor);
            }

            GeneratePreview();

            //Zentrieren
            if (PctPreview.Width < PnlPreview.Width)
            {
                // The preview is centered only when it is smaller than the panel; a larger one
                // keeps its position and can be scrolled. A panel 623 wide and a preview 251 wide
                // give Left = 186.
                PctPreview.Left = (PnlPreview.Width - PctPreview.Width) / 2;
            }
            if (PctPreview.Height < PnlPreview.Height)
            {
                PctPreview.Top = (PnlPreview.Height - PctPreview.Height) / 2;
            }

            // OK ends a scaled 3 units left of the panel's center, and Print starts 6 units after
            // OK, so two equally wide buttons sit symmetrically around the center.
            BtnOK.Left = PnlButtons.Width / 2 - (BtnOK.Width + m_tOptions.CalcDPIValue(3));
            BtnPrint.Left = BtnOK.Left + BtnOK.Width + m_tOptions.CalcDPIValue(6);
        }

        /// <summary>
        /// Creates a new white bitmap of the picture box's current size, shows it, and lets
        /// ClassPrintPreviewPicture draw the title and picture into it. The combo box index is cast
        /// directly to PictureLocation, so the item order must match that enum. Any exception, such
        /// as a zero-width bitmap when the panel is tiny, ends the redraw silently.
        /// </summary>
        private void GeneratePreview()
        {
            try
            {
                Bitmap imgPreview;
                Graphics grphTarget;

                //Angaben von der Form holen
                ClassPrintPreviewPicture.PictureLocation ePictLocation = (ClassPrintPreviewPicture.PictureLocation)CbbLocation.SelectedIndex;
                double dZoom;
                double.TryParse(CbbZoom.Text, out dZoom);

                imgPreview = new Bitmap(PctPreview.Width, PctPreview.Height);
                grphTarget = Graphics.FromImage(imgPreview);
                grphTarget.FillRectangle(Brushes.White, 0, 0, PctPreview.Width, PctPreview.Height);
                Image imgOld = PctPreview.Image;
                PctPreview.Image = imgPreview;
                if (imgOld != null)
                {
                    imgOld.Dispose();
                }

                ClassPrintPreviewPicture tPrpv = new ClassPrintPreviewPicture(this.Font, ref grphTarget, PctPreview.Width, PctPreview.Height);
                tPrpv.SetParameters(m_tImage, ePictLocation, dZoom, EdtTitle.Text, ChkTitle.Checked);

                tPrpv.DrawHeader();
                tPrpv.DrawContent();
                grphTarget.Dispose();
                PnlPreview.Refresh();
            }
            catch (Exception)
            {
            }
        }

        //Functions/Methods
        private void SetLanguage()
        {
            // Each entry falls back to the English text given. The two message strings loaded at
            // the end are needed later by DialogInit and BtnPrint_Click.
            this.Text = m_tLanguage.EntryGetString("FrmPrint.Caption", "Print preview");
            LblLocation.Text = m_tLanguage.EntryGetString("FrmPrint.LblLocation", "Location");
            CbbLocation.Items[0] = m_tLanguage.EntryGetString("FrmPrint.CbbLocation0", "Top left");
            CbbLocation.Items[1] = m_tLanguage.EntryGetString("FrmPrint.CbbLocation1", "Top right");
            CbbLocation.Items[2] = m_tLanguage.EntryGetString("FrmPrint.CbbLocation2", "Center");
            CbbLocation.Items[3] = m_tLanguage.EntryGetString("FrmPrint.CbbLocation3", "Bottom left");
            CbbLocation.Items[4] = m_tLanguage.EntryGetString("FrmPrint.CbbLocation4", "Bottom right");
            LblZoom.Text = m_tLanguage.EntryGetString("FrmPrint.LblZoom", "Zoom");
            ChkTitle.Text = m_tLanguage.EntryGetString("FrmPrint.ChkTitle", "Title");
            BtnPrinter.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrinter", "Printer");
            BtnPrint.Text = m_tLanguage.EntryGetString("FrmPrint.BtnPrint", "Print");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmPrint.BtnOK", "OK");
            m_sMNoPrinter = m_tLanguage.EntryGetString("FrmPrint.m_sMNoPrinter", "No printer available!");
            m_sMPrintFailed = m_tLanguage.EntryGetString("FrmPrint.m_sMPrintFailed", "Printing failed!");
        }
    }
}
