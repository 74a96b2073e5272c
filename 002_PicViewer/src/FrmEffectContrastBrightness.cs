/*
 * A contrast and brightness dialog that edits a scaled copy of the child window's picture. The
 * constructor builds a thumbnail once, and every later change re-runs GeneratePreview, which
 * applies contrast and then brightness to that thumbnail. Each setting has a slider and a combo
 * box that mirror each other. The m_bRangeUpdate flag stops the mirroring handlers from triggering
 * each other or rebuilding the preview twice. Values outside -100..100 or unparsable text count as
 * 0, which keeps every value a valid slider position. The File menu stores and restores both texts
 * through ClassOptions under the keys "contrast" and "brightness".
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    public class FrmEffectContrastBrightness : Form
    {
        private ClassOptions m_tOptions = null;

        private ClassInit m_tLanguage = null;

        private ClassPictureEffect m_tPictureEffect = null;
        private FrmChild m_tChild = null;
        /// <summary>
        /// Holds the unadjusted thumbnail, not the full picture. It is disposed when it is
        /// regenerated and when the form closes.
        /// </summary>
        private Image m_tImage = null;

        /// <summary>
        /// True while code writes one control of a pair, or loads a file. The change handlers
        /// return at once while it is set.
        /// </summary>
        private bool m_bRangeUpdate = false;

        public FrmEffectContrastBrightness(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            Font = tFont;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            m_tPictureEffect = new ClassPictureEffect();
            m_tLanguage = tLanguage;
            m_tChild = tChild;
            m_bRangeUpdate = false;
            m_tImage = null;

            // Builds and shows the unadjusted thumbnail. The sliders and combo boxes start at 0,
            // so this matches the displayed settings.
            GenerateThumbnail(true);

            SetLanguage();
        }

        private void FrmEffectContrastBrightness_ResizeEnd(object sender, EventArgs e)
        {
            // Passes false because GeneratePreview replaces the picture box image right away with
            // the adjusted version at the new size.
            GenerateThumbnail(false);
            GeneratePreview();
        }

        private void FrmEffectContrastBrightness_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_tImage != null)
            {
                m_tImage.Dispose();
            }
        }

        private void MenOpen_Click(object sender, EventArgs e)
        {
            string[] ArrayEntries = { "contrast", "brightness" };
            string[] ArrayValues;
            ArrayValues = new string[2];

            if (OpdOpen.ShowDialog() == DialogResult.OK)
            {
                // Set before touching the controls, so the handlers do nothing and only the single
                // GeneratePreview call below draws the preview.
                m_bRangeUpdate = true;

                // Index 0 receives the "contrast" value and index 1 the "brightness" value,
                // following the order of ArrayEntries.
                m_tOptions.LoadCustomFile(OpdOpen.FileName, ArrayEntries,
                    ref ArrayValues);

                CbbContrast.Text = ArrayValues[0];
                // The combo text must be set first because GetContrast reads it. A stored "150"
                // leaves the slider at 0.
                TrbContrast.Value = (int)GetContrast();

                CbbBrightness.Text = ArrayValues[1];
                TrbBrightness.Value = (int)GetBrightness();

                m_bRangeUpdate = false;

                GeneratePreview();
            }
        }

        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            string[] ArrayEntries = { "contrast", "brightness" };
            string[] ArrayValues;
            ArrayValues = new string[2];

            if (SvdSave.ShowDialog() == DialogResult.OK)
            {
                // The combo texts are written exactly as shown, unchecked, and are only
                // range-checked when loaded again.
                ArrayValues[0] = CbbContrast.Text;
                ArrayValues[1] = CbbBrightness.Text;

                m_tOptions.SaveCustomFile(SvdSave.FileName, ArrayEntries,
                    ArrayValues);
            }
        }

        /// <summary>
        /// A failed parse leaves 0. The result therefore always lies within -100..100, the slider's
        /// range. Examples: "-40" gives -40, "abc" gives 0 and "120" gives 0. The caller's int cast
        /// truncates, so "12.7" puts the slider at 12 while the preview uses 12.7.
        /// </summary>
        public float GetContrast()
        {
            float fContrast;

            float.TryParse(CbbContrast.Text, out fContrast);
            if ((fContrast < -100) || (fContrast > 100))
            {
                fContrast = 0.0f;
            }

            return fContrast;
        }

        public float GetBrightness()
        {
            float fBrightness;

            float.TryParse(CbbBrightness.Text, out fBrightness);
            if ((fBrightness < -100) || (fBrightness > 100))
            {
                fBrightness = 0.0f;
            }

            return fBrightness;
        }

        private void TrbContrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate == true)
            {
                return;
            }

            // While this is set, whatever the combo write below sets off is ignored, so the
            // preview is built only once.
            m_bRangeUpdate = true;

            CbbContrast.Text = TrbContrast.Value.ToString();
            GeneratePreview();

            m_bRangeUpdate = false;
        }

        /// <summary>
        /// Wired to TextChanged, so it runs when a value is typed or a list entry is picked.
        /// </summary>
        private void CbbContrast_TextChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate == true)
            {
                return;
            }

            m_bRangeUpdate = true;

            TrbContrast.Value = (int)GetContrast();
            GeneratePreview();

            m_bRangeUpdate = false;
        }

        private void TrbBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate == true)
            {
                return;
            }

            m_bRangeUpdate = true;

            CbbBrightness.Text = TrbBrightness.Value.ToString();
            GeneratePreview();

            m_bRangeUpdate = false;
        }

        private void CbbBrightness_TextChanged(object sender, EventArgs e)
        {
            if (m_bRangeUpdate == true)
            {
                return;
            }

            m_bRangeUpdate = true;

            TrbBrightness.Value = (int)GetBrightness();
            GeneratePreview();

            m_bRangeUpdate = false;
        }

        /// <summary>
        /// Replaces the thumbnail with one made from the child's current image, sized to the
        /// picture box. Returns whether a thumbnail was produced.
        /// </summary>
        private bool GenerateThumbnail(bool bSetToImageControl)
        {
            if (m_tImage != null)
            {
                m_tImage.Dispose();
                m_tImage = null;
            }
            m_tImage = m_tChild.GetImage();

            // Must run while m_tImage still holds the full image, because the box's aspect ratio
            // comes from the image's dimensions.
            ScalePreview();

            m_tPictureEffect.BackgroundColor = m_tChild.m_tPictureEdit.BackgroundColor;
            m_tPictureEffect.InitBrushes();

            m_tPictureEffect.SetImage(m_tImage);
            // Cleared so that if GetThumbnail fails the field ends up null rather than pointing at
            // the full image.
            m_tImage = null;

            if (m_tPictureEffect.GetThumbnail(ImgPreview.Width, ImgPreview.Height, true) == true)
            {
                m_tImage = m_tPictureEffect.GetImage();
            }

            if (bSetToImageControl == true)
            {
                ImgPreview.Image = m_tImage;
            }

            return m_tImage != null;
        }

        /// <summary>
        /// Fits the picture box inside the preview panel with the image's aspect ratio and centres
        /// it. It returns false and changes nothing when there is no image. Example: with a 170x170
        /// panel and a 400x200 image, the width is 170, the height is 85, Top is 42 and Left is 0.
        /// </summary>
        private bool ScalePreview()
        {
            if (m_tImage == null)
            {
                return false;
            }

            // First makes a square on the panel's shorter side. A square image keeps this square
            // because neither aspect branch below applies.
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

                // A wide image that would overflow a short panel is limited by height instead,
                // with the width recalculated from the ratio.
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

        private void GeneratePreview()
        {
            float fContrast = GetContrast();
            float fBrightness = GetBrightness();

            // Loads the unadjusted thumbnail each time, so the effects never stack on a previous
            // preview.
            m_tPictureEffect.SetImage(m_tImage);

            // Contrast is always applied before brightness.
            m_tPictureEffect.ApplyContrast(fContrast);
            m_tPictureEffect.ApplyBrightness(fBrightness);

            ImgPreview.Image = m_tPictureEffect.GetBitmap();
        }

        private void SetLanguage()
        {
            // Each key is the form name followed by the control name, paired with the designer's
            // default caption.
            Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.Caption", "Contrast/brightness");
            MenFile.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.MenFile", "File");
            MenOpen.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.MenOpen", "Open");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.MenSaveAs", "Save as");
            LblContrast.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.LblContrast", "Contrast");
            LblBrightness.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.LblBrightness", "Brightness");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmEffectContrastBrightness.BtnCancel", "Cancel");
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private Button BtnCancel;
        private Button BtnOK;
        private MenuStrip MenMain;
        private ToolStripMenuItem MenFile;
        private ToolStripMenuItem MenOpen;
        private ToolStripMenuItem MenSaveAs;
        private Panel PnlBackground;
        private ComboBox CbbBrightness;
        private TrackBar TrbBrightness;
        private Label LblBrightness;
        private ComboBox CbbContrast;
        private TrackBar TrbContrast;
        private Label LblContrast;
        private OpenFileDialog OpdOpen;
        private SaveFileDialog SvdSave;
        private Panel PnlPreview;
        private PictureBox ImgPreview;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The trackbars span -100..100 to match the Get methods' limits. The combo boxes'
        /// TextChanged events call the *_TextChanged handlers. ResizeEnd and FormClosing
        /// are hooked here as well.
        /// </summary>
        private void InitializeComponent()
        {
            BtnCancel = new Button();
            BtnOK = new Button();
            MenMain = new MenuStrip();
            MenFile = new ToolStripMenuItem();
            MenOpen = new ToolStripMenuItem();
            MenSaveAs = new ToolStripMenuItem();
            PnlBackground = new Panel();
            CbbBrightness = new ComboBox();
            TrbBrightness = new TrackBar();
            LblBrightness = new Label();
            CbbContrast = new ComboBox();
            TrbContrast = new TrackBar();
            LblContrast = new Label();
            OpdOpen = new OpenFileDialog();
            SvdSave = new SaveFileDialog();
            PnlPreview = new Panel();
            ImgPreview = new PictureBox();
            MenMain.SuspendLayout();
            PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TrbBrightness).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TrbContrast).BeginInit();
            PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ImgPreview).BeginInit();
            SuspendLayout();
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = AnchorStyles.Bottom;
            BtnCancel.DialogResult = DialogResult.Cancel;
            BtnCancel.Location = new Point(293, 229);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new Size(110, 26);
            BtnCancel.TabIndex = 2;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            BtnOK.Anchor = AnchorStyles.Bottom;
            BtnOK.DialogResult = DialogResult.OK;
            BtnOK.Location = new Point(177, 229);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new Size(110, 26);
            BtnOK.TabIndex = 1;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // MenMain
            // 
            MenMain.Items.AddRange(new ToolStripItem[] { MenFile });
            MenMain.Location = new Point(0, 0);
            MenMain.Name = "MenMain";
            MenMain.Size = new Size(574, 24);
            MenMain.TabIndex = 3;
            MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            MenFile.DropDownItems.AddRange(new ToolStripItem[] { MenOpen, MenSaveAs });
            MenFile.Name = "MenFile";
            MenFile.Size = new Size(37, 20);
            MenFile.Text = "File";
            // 
            // MenOpen
            // 
            MenOpen.Name = "MenOpen";
            MenOpen.ShortcutKeys = Keys.O | Keys.Control;
            MenOpen.Size = new Size(154, 22);
            MenOpen.Text = "Open";
            MenOpen.Click += new EventHandler(MenOpen_Click);
            // 
            // MenSaveAs
            // 
            MenSaveAs.Name = "MenSaveAs";
            MenSaveAs.ShortcutKeys = Keys.S | Keys.Control;
            MenSaveAs.Size = new Size(154, 22);
            MenSaveAs.Text = "Save as";
            MenSaveAs.Click += new EventHandler(MenSaveAs_Click);
            // 
            // PnlBackground
            // 
            PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PnlBackground.BackColor = Color.White;
            PnlBackground.Controls.Add(PnlPreview);
            PnlBackground.Controls.Add(CbbBrightness);
            PnlBackground.Controls.Add(TrbBrightness);
            PnlBackground.Controls.Add(LblBrightness);
            PnlBackground.Controls.Add(CbbContrast);
            PnlBackground.Controls.Add(TrbContrast);
            PnlBackground.Controls.Add(LblContrast);
            PnlBackground.Location = new Point(0, 22);
            PnlBackground.Name = "PnlBackground";
            PnlBackground.Size = new Size(574, 198);
            PnlBackground.TabIndex = 4;
            // 
            // CbbBrightness
            // 
            CbbBrightness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CbbBrightness.FormattingEnabled = true;
            CbbBrightness.Items.AddRange(new object[] { "-80", "-60", "-40", "-20", "-10", "-5", "0", "5", "10", "20", "40", "60", "80" });
            CbbBrightness.Location = new Point(508, 137);
            CbbBrightness.Name = "CbbBrightness";
            CbbBrightness.Size = new Size(61, 23);
            CbbBrightness.TabIndex = 0;
            CbbBrightness.Text = "0";
            CbbBrightness.TextChanged += new EventHandler(CbbBrightness_TextChanged);
            // 
            // TrbBrightness
            // 
            TrbBrightness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TrbBrightness.Location = new Point(194, 137);
            TrbBrightness.Maximum = 100;
            TrbBrightness.Minimum = -100;
            TrbBrightness.Name = "TrbBrightness";
            TrbBrightness.Size = new Size(308, 45);
            TrbBrightness.TabIndex = 5;
            TrbBrightness.TickFrequency = 10;
            TrbBrightness.ValueChanged += new EventHandler(TrbBrightness_ValueChanged);
            // 
            // LblBrightness
            // 
            LblBrightness.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblBrightness.AutoSize = true;
            LblBrightness.Location = new Point(191, 110);
            LblBrightness.Name = "LblBrightness";
            LblBrightness.Size = new Size(65, 15);
            LblBrightness.TabIndex = 4;
            LblBrightness.Text = "Brightness";
            // 
            // CbbContrast
            // 
            CbbContrast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CbbContrast.FormattingEnabled = true;
            CbbContrast.Items.AddRange(new object[] { "-80", "-60", "-40", "-20", "-10", "-5", "0", "5", "10", "20", "40", "60", "80" });
            CbbContrast.Location = new Point(508, 53);
            CbbContrast.Name = "CbbContrast";
            CbbContrast.Size = new Size(61, 23);
            CbbContrast.TabIndex = 3;
            CbbContrast.Text = "0";
            CbbContrast.TextChanged += new EventHandler(CbbContrast_TextChanged);
            // 
            // TrbContrast
            // 
            TrbContrast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TrbContrast.Location = new Point(194, 53);
            TrbContrast.Maximum = 100;
            TrbContrast.Minimum = -100;
            TrbContrast.Name = "TrbContrast";
            TrbContrast.Size = new Size(308, 45);
            TrbContrast.TabIndex = 2;
            TrbContrast.TickFrequency = 10;
            TrbContrast.ValueChanged += new EventHandler(TrbContrast_ValueChanged);
            // 
            // LblContrast
            // 
            LblContrast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            LblContrast.AutoSize = true;
            LblContrast.Location = new Point(191, 15);
            LblContrast.Name = "LblContrast";
            LblContrast.Size = new Size(52, 15);
            LblContrast.TabIndex = 1;
            LblContrast.Text = "Contrast";
            // 
            // OpdOpen
            // 
            OpdOpen.Filter = "(*.PVCDEF)|*.pvcdef";
            // 
            // SvdSave
            // 
            SvdSave.DefaultExt = "pvcdef";
            SvdSave.Filter = "(*.PVCDEF)|*.pvcdef";
            // 
            // PnlPreview
            // 
            PnlPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PnlPreview.Controls.Add(ImgPreview);
            PnlPreview.Location = new Point(12, 12);
            PnlPreview.Name = "PnlPreview";
            PnlPreview.Size = new Size(170, 170);
            PnlPreview.TabIndex = 6;
            // 
            // ImgPreview
            // 
            ImgPreview.Location = new Point(0, 0);
            ImgPreview.Name = "ImgPreview";
            ImgPreview.Size = new Size(170, 170);
            ImgPreview.SizeMode = PictureBoxSizeMode.Zoom;
            ImgPreview.TabIndex = 1;
            ImgPreview.TabStop = false;
            // 
            // FrmEffectContrastBrightness
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new Size(574, 267);
            Controls.Add(PnlBackground);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(MenMain);
            Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MainMenuStrip = MenMain;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 306);
            Name = "FrmEffectContrastBrightness";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Contrast / brightness";
            FormClosing += new FormClosingEventHandler(FrmEffectContrastBrightness_FormClosing);
            ResizeEnd += new EventHandler(FrmEffectContrastBrightness_ResizeEnd);
            MenMain.ResumeLayout(false);
            MenMain.PerformLayout();
            PnlBackground.ResumeLayout(false);
            PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)TrbBrightness).EndInit();
            ((System.ComponentModel.ISupportInitialize)TrbContrast).EndInit();
            PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ImgPreview).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
