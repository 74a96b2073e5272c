/*
 * Previews how the red, green and blue scaling looks on a thumbnail of the image from the FrmChild
 * passed to the constructor. The constructor builds the thumbnail through ClassPictureEffect,
 * sized to fit the preview panel. Each slider or combo change copies its value to the partner
 * control, runs ApplyScaleColors on the thumbnail and shows the result. m_bRangeUpdate stops the
 * paired handlers from triggering each other. Resizing rebuilds the thumbnail, and the File menu
 * stores or loads the three values under the keys red, green and blue through ClassOptions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PicViewer
{
    public partial class FrmEffectScaleColors : Form
    {
        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        private ClassPictureEffect m_tPictureEffect;

        private FrmChild m_tChild;
        private Image m_tImage;

        /// <summary>
        /// True while code is writing into a slider or combo, so the partner's change handler
        /// returns at once instead of writing back and rendering the preview again.
        /// </summary>
        private bool m_bRangeUpdate;

        public FrmEffectScaleColors(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            this.Font = tFont;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            m_tPictureEffect = new ClassPictureEffect();

            m_tLanguage = tLanguage;
            m_tChild = tChild;

            m_bRangeUpdate = false;
            m_tImage = null;
            // Builds the thumbnail and shows it unscaled; the combos already hold "0" from the
            // designer.
            GenerateThumbnail(true);

            SetLanguage();
        }

        private void FrmEffectScaleColors_ResizeEnd(object sender, EventArgs e)
        {
            // Passes false because GeneratePreview shows the colour-scaled image straight after,
            // so showing the bare thumbnail would only flicker.
            GenerateThumbnail(false);
            GeneratePreview();
        }

        private void FrmEffectScaleColors_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_tImage != null)
            {
                m_tImage.Dispose();
            }
        }

        private void MenOpen_Click(object sender, EventArgs e)
        {
            string[] szUp = new string[3] { "red", "green", "blue" };
            string[] szDown = new string[3];
            if (OpdOpen.ShowDialog() == DialogResult.OK)
            {
                // Holding the flag means the six assignments below trigger no previews; a single
                // preview follows once all three channels are set. TrbX.Value takes GetX(), never
                // the raw text, so a bad or out-of-range file value becomes 0 instead of making
                // the TrackBar throw.
                m_bRangeUpdate = true;
                m_tOptions.LoadCustomFile(OpdOpen.FileName, szUp, ref szDown);
                CbbRed.Text = szDown[0];
                TrbRed.Value = GetRed();
                CbbGreen.Text = szDown[1];
                TrbGreen.Value = GetGreen();
                CbbBlue.Text = szDown[2];
                TrbBlue.Value = GetBlue();
                m_bRangeUpdate = false;
                GeneratePreview();
            }
        }

        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            string[] szUp = new string[3] { "red", "green", "blue" };
            string[] szDown = new string[3];
            if (SvdSave.ShowDialog() == DialogResult.OK)
            {
                // The combo texts are saved rather than the slider values, in the same red, green,
                // blue order that MenOpen_Click reads back.
                szDown[0] = CbbRed.Text;
                szDown[1] = CbbGreen.Text;
                szDown[2] = CbbBlue.Text;
                m_tOptions.SaveCustomFile(SvdSave.FileName, szUp, szDown);
            }
        }
        
        /// <summary>
        /// TryParse leaves 0 on failure, and values outside -100..100 also become 0: "-30" gives
        /// -30, "150" or "abc" gives 0. GetGreen and GetBlue follow the same rule.
        /// </summary>
        public int GetRed()
        {
            int iTemp;
            int.TryParse(CbbRed.Text, out iTemp);
            if ((iTemp < -100) || (iTemp > 100)) { iTemp = 0; }
            return iTemp;
        }
        public int GetGreen()
        {
            int iTemp;
            int.TryParse(CbbGreen.Text, out iTemp);
            if ((iTemp < -100) || (iTemp > 100)) { iTemp = 0; }
            return iTemp;
        }
        public int GetBlue()
        {
            int iTemp;
            int.TryParse(CbbBlue.Text, out iTemp);
            if ((iTemp < -100) || (iTemp > 100)) { iTemp = 0; }
            return iTemp;
        }

        /// <summary>
        /// The flag stops CbbRed_TextChanged from writing the value back into the slider.
        /// </summary>
        private void TrbRed_ValueChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            CbbRed.Text = TrbRed.Value.ToString();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        /// <summary>
        /// The raw text stays in the combo while the slider and preview use the clamped value, so
        /// typing "150" shows 150 but renders as 0.
        /// </summary>
        private void CbbRed_TextChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            TrbRed.Value = GetRed();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        private void TrbGreen_ValueChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            CbbGreen.Text = TrbGreen.Value.ToString();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        private void CbbGreen_TextChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            TrbGreen.Value = GetGreen();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        private void TrbBlue_ValueChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            CbbBlue.Text = TrbBlue.Value.ToString();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        private void CbbBlue_TextChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate) { return; }
            m_bRangeUpdate = true;
            TrbBlue.Value = GetBlue();
            GeneratePreview();
            m_bRangeUpdate = false;
        }

        /// <summary>
        /// Returns true when a thumbnail was made. The old thumbnail is disposed first. On failure
        /// m_tImage stays null because it is cleared before GetThumbnail.
        /// </summary>
        private bool GenerateThumbnail(bool bSetToImageControl)
        {
            if (m_tImage != null)
            {
                m_tImage.Dispose();
                m_tImage = null;
            }

            m_tImage = m_tChild.GetImage();

            // This must run while m_tImage holds the full image, because ScalePreview sizes
            // ImgPreview from that image's aspect ratio and GetThumbnail then uses that size.
            ScalePreview();

            m_tPictureEffect.BackgroundColor = m_tChild.m_tPictureEdit.BackgroundColor;
            m_tPictureEffect.InitBrushes();
            m_tPictureEffect.SetImage(m_tImage);

            m_tImage = null;
            if (m_tPictureEffect.GetThumbnail(ImgPreview.Width, ImgPreview.Height, true))
            {
                m_tImage = m_tPictureEffect.GetImage();
            }


            if (bSetToImageControl)
            {
                ImgPreview.Image = m_tImage;
            }

            return (m_tImage != null);
        }

        /// <summary>
        /// Fits ImgPreview inside PnlPreview, keeping the image's aspect ratio, and centres it.
        /// Example: a 170x170 panel with a 400x200 image gives width 170, height 170*200/400=85,
        /// top (170-85)/2=42, left 0. With no image it returns false and leaves the layout alone.
        /// </summary>
        private bool ScalePreview()
        {
            if (m_tImage == null) { return false; }

            // This square of the panel's shorter side is kept only for square images; the steps
            // below overwrite it for any other image.
            if (PnlPreview.Width > PnlPreview.Height)
            {
                ImgPreview.Height = PnlPreview.Height;
                ImgPreview.Width = ImgPreview.Height;
            }
            else if (PnlPreview.Height > PnlPreview.Width)
            {
                ImgPreview.Width = PnlPreview.Width;
                ImgPreview.Height = ImgPreview.Width;
            }
            else
            {
                ImgPreview.Width = PnlPreview.Width;
                ImgPreview.Height = PnlPreview.Height;
            }

            if (m_tImage.Width > m_tImage.Height)
            {
                ImgPreview.Width = PnlPreview.Width;
                ImgPreview.Height = (int)(ImgPreview.Width * ((double)m_tImage.Height / (double)m_tImage.Width));
                // A wide image in a short panel would overflow vertically, so the height is capped
                // and the width is recomputed from the ratio.
                if (ImgPreview.Height > PnlPreview.Height)
                {
                    ImgPreview.Height = PnlPreview.Height;
                    ImgPreview.Width = (int)(ImgPreview.Height * ((double)m_tImage.Width / (double)m_tImage.Height));
                }
            }
            else if (m_tImage.Width < m_tImage.Height)
            {
                ImgPreview.Height = PnlPreview.Height;
                ImgPreview.Width = (int)(ImgPreview.Height * ((double)m_tImage.Width / (double)m_tImage.Height));
                if (ImgPreview.Width > PnlPreview.Width)
                {
                    ImgPreview.Width = PnlPreview.Width;
                    ImgPreview.Height = (int)(ImgPreview.Width * ((double)m_tImage.Height / (double)m_tImage.Width));
                }
            }

            ImgPreview.Top = (int)(((double)PnlPreview.Height - (double)ImgPreview.Height) / 2);
            ImgPreview.Left = (int)(((double)PnlPreview.Width - (double)ImgPreview.Width) / 2);

            return true;
        }



        /// <summary>
        /// Called after every value change and after resize. It feeds the current thumbnail and the
        /// three clamped values to ApplyScaleColors and displays GetBitmap's result.
        /// </summary>
        private void GeneratePreview()
        {
            int iTempRed = GetRed();
            int iTempGreen = GetGreen();
            int iTempBlue = GetBlue();

            m_tPictureEffect.SetImage(m_tImage);
            m_tPictureEffect.ApplyScaleColors(iTempRed, iTempGreen, iTempBlue);

            ImgPreview.Image = m_tPictureEffect.GetBitmap();
        }

        /// <summary>
        /// Each lookup uses the key "FrmEffectScaleColors." plus the control name and falls back to
        /// the English text given as the second argument.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.Caption", "Scale colors");
            MenFile.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.MenFile", "File"); 
            MenOpen.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.MenOpen", "Open"); 
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.MenSaveAs", "Save as"); 
            LblRed.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.LblRed", "Red");
            LblGreen.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.LblGreen", "Green");
            LblBlue.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.LblBlue", "Blue");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmEffectScaleColors.BtnCancel", "Cancel");
        }
    }
}
