/*
 * Shows a dialog for cutting the picture of a child window into pieces in one of three ways: a
 * grid of part counts, a part size in pixels, or the current selection. The constructor loads the
 * localized texts first, then reads the child's width and height into the controls. Every change
 * of mode or number runs CalculatePartCount, which clamps the inputs and caches the grid values in
 * fields. GetSplittedBitmaps later hands those cached values to the child's picture editor, and
 * SplitToFile saves each returned piece as a numbered file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PicViewer
{
    public class FrmSplit : Form
    {
        private IContainer components;
        private Panel PnlBackground;
        private Button BtnCancel;
        private Button BtnOK;
        private ComboBox CbbSplitBy;
        private Label LblSplitBy;
        private Button BtnFileNameSelect;
        private TextBox EdtFileName;
        private CheckBox ChkSplitToFile;
        private TextBox EdtHeight;
        private Label LblHeight;
        private TextBox EdtWidth;
        private Label LblWidth;
        private ComboBox CbbPartYCount;
        private Label LblPartYCount;
        private ComboBox CbbPartXCount;
        private Label LblPartXCount;
        private Label LblResultPartsValue;
        private Label LblResultParts;
        private ComboBox CbbPartYSize;
        private Label LblPartYSize;
        private ComboBox CbbPartXSize;
        private Label LblPartXSize;
        private SaveFileDialog SvdFile;

        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        private FrmChild m_tChild;

        private string m_sMAllTypes;

        /// <summary>
        /// Width, height and the grid values are cached by CalculatePartCount and read by
        /// GetSplittedBitmaps, so they only match the controls as of the last recalculation.
        /// </summary>
        private int m_iWidth;
        private int m_iHeight;
        private int m_iXPartCount;
        private int m_iYPartCount;
        private int m_ixSize;
        private int m_iYSize;
        private int m_iPartCount;
        /// <summary>
        /// Set while code writes corrected text into the combo boxes, so that the shared
        /// TextChanged handler does not start a nested recalculation.
        /// </summary>
        private bool m_bTextUpdate;

        /// <summary>
        /// SetLanguage must run before DialogInit, because it assigns Items[2] of CbbSplitBy, and
        /// DialogInit may remove that item.
        /// </summary>
        public FrmSplit(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            this.Font = tFont;

            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_tLanguage = tLanguage;
            m_tChild = tChild;

            m_bTextUpdate = false;

            SetLanguage();

            DialogInit();
        }

        /// <summary>
        /// The default part size is half the image, rounded up. For example, a width of 101 gives
        /// 101/2 = 50, and since 100 &lt; 101 the value becomes 51.
        /// </summary>
        private void DialogInit()
        {
            m_bTextUpdate = true;

            m_iWidth = m_tChild.m_iWidth;
            m_iHeight = m_tChild.m_iHeight;

            CbbSplitBy.SelectedIndex = 0;

            // Clears any list selection so that the computed text below stands as a free value.
            CbbPartXSize.SelectedIndex = -1;

            int iSize = m_iWidth / 2;
            if (iSize * 2 < m_iWidth) iSize = m_iWidth - iSize;
            CbbPartXSize.Text = iSize.ToString();

            CbbPartYSize.SelectedIndex = -1;

            iSize = m_iHeight / 2;
            if (iSize * 2 < m_iHeight) iSize = m_iHeight - iSize;
            CbbPartYSize.Text = iSize.ToString();

            EdtWidth.Text = m_iWidth.ToString();
            EdtHeight.Text = m_iHeight.ToString();

            m_bTextUpdate = false;

            // The Selection mode (index 2) is offered only while the editor is in selection state,
            // which GetSplittedBitmaps case 2 depends on.
            if (m_tChild.m_tPictureEdit.EditProcessingState != ClassPictureEdit.ProcessingState.Selection)
            {
                CbbSplitBy.Items.RemoveAt(2);
            }

            SvdFile.Filter = m_tOptions.ExtensionsToFileDialogFilter(
             m_tOptions.m_sOutputFileTypes, ClassOptions.PICVIEW_OUTPUT_FILETYPES, m_sMAllTypes);

            // Shows the part count once every input holds its starting value.
            CalculatePartCount();
        }

        /// <summary>
        /// On OK with Split to file checked but no name given, this opens the save dialog. If the
        /// name is still empty afterwards, the close is cancelled and the dialog stays open.
        /// </summary>
        private void FrmSplit_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            if (DialogResult == DialogResult.OK)
            {
                // Check filename if save is selected
                if ((ChkSplitToFile.Checked) && (EdtFileName.Text == ""))
                {
                    BtnFileNameSelect_Click(sender, e);
                    if (EdtFileName.Text == "") e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Index 0 shows the count inputs, index 1 the size inputs, and index 2 neither, since
        /// selection mode takes no numbers.
        /// </summary>
        private void CbbSplitBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            LblPartXCount.Visible = CbbSplitBy.SelectedIndex == 0;
            CbbPartXCount.Visible = CbbSplitBy.SelectedIndex == 0;
            LblPartYCount.Visible = CbbSplitBy.SelectedIndex == 0;
            CbbPartYCount.Visible = CbbSplitBy.SelectedIndex == 0;

            LblPartXSize.Visible = CbbSplitBy.SelectedIndex == 1;
            CbbPartXSize.Visible = CbbSplitBy.SelectedIndex == 1;
            LblPartYSize.Visible = CbbSplitBy.SelectedIndex == 1;
            CbbPartYSize.Visible = CbbSplitBy.SelectedIndex == 1;

            CalculatePartCount();
        }

        /// <summary>
        /// All four number combo boxes share this handler.
        /// </summary>
        private void CbbPartXCount_TextChanged(object sender, EventArgs e)
        {
            if (m_bTextUpdate) return;
            CalculatePartCount();
        }

        /// <summary>
        /// int.TryParse leaves 0 on empty or non-numeric text, so such input is clamped to 1 part
        /// or to 10 pixels and the corrected value is written back while the guard flag is set.
        /// </summary>
        private void CalculatePartCount()
        {
            m_iPartCount = 0;
            m_bTextUpdate = true;

            if (CbbSplitBy.SelectedIndex == 0)
            {
                int.TryParse(CbbPartXCount.Text, out m_iXPartCount);
                if (m_iXPartCount < 1)
                {
                    m_iXPartCount = 1;
                    CbbPartXCount.Text = m_iXPartCount.ToString();
                }
                int.TryParse(CbbPartYCount.Text, out m_iYPartCount);
                if (m_iYPartCount < 1)
                {
                    m_iYPartCount = 1;
                    CbbPartYCount.Text = m_iYPartCount.ToString();
                }
                m_iPartCount = m_iXPartCount * m_iYPartCount;
            }
            else if (CbbSplitBy.SelectedIndex == 1)
            {
                int.TryParse(CbbPartXSize.Text, out m_ixSize);
                if (m_ixSize < 10)
                {
                    m_ixSize = 10;
                    CbbPartXSize.Text = m_ixSize.ToString();
                }
                int.TryParse(CbbPartYSize.Text, out m_iYSize);
                if (m_iYSize < 10)
                {
                    m_iYSize = 10;
                    CbbPartYSize.Text = m_iYSize.ToString();
                }
                // Ceiling division: width 250 with size 100 gives 250/100 = 2, and 200 < 250
                // raises it to 3 columns.
                m_iXPartCount = m_iWidth / m_ixSize;
                if (m_ixSize * m_iXPartCount < m_iWidth) m_iXPartCount++;
                m_iYPartCount = m_iHeight / m_iYSize;
                if (m_iYSize * m_iYPartCount < m_iHeight) m_iYPartCount++;
                m_iPartCount = m_iXPartCount * m_iYPartCount;
            }
            else if (CbbSplitBy.SelectedIndex == 2)
            {
                // Selection mode takes no inputs, so a fixed value is shown.
                m_iPartCount = 9;
            }

            LblResultPartsValue.Text = m_iPartCount.ToString();
            m_bTextUpdate = false;
        }

        private void ChkSplitToFile_Click(object sender, EventArgs e)
        {
            EdtFileName.Visible = ChkSplitToFile.Checked;
            BtnFileNameSelect.Visible = ChkSplitToFile.Checked;
        }

        /// <summary>
        /// The file name changes only when the save dialog is confirmed; cancelling keeps the
        /// previous text.
        /// </summary>
        private void BtnFileNameSelect_Click(object sender, EventArgs e)
        {
            if (SvdFile.ShowDialog() == DialogResult.OK)
            {
                EdtFileName.Text = SvdFile.FileName;
            }
        }

        public bool IsSplitToFileSelected()
        {
            return ChkSplitToFile.Checked;
        }

        /// <summary>
        /// Returns false for an empty name, when no pieces come back, or when an exception occurs.
        /// If any single save fails, every remaining piece is still attempted and false is returned
        /// at the end.
        /// </summary>
        public bool SplitToFile()
        {
            string sInputFilename, sBaseName, sExt, sPath, sOutputFilename;
            List<Bitmap> vPictures;
            ClassPicture tPicture = new ClassPicture();
            ClassDirectory tDir = new ClassDirectory(m_tOptions.m_sCharsetInternal);
            bool bOK = true;

            try
            {
                // Get filename
                sInputFilename = EdtFileName.Text;
                if (sInputFilename == "")
                {
                    return false;
                }

                // Get path of file
                sPath = Path.GetDirectoryName(sInputFilename);
                // Ensures a separator ends the folder part, so that plain string concatenation
                // below forms a full path.
                sPath = tDir.AddPathSeparator(sPath);

                // Get file name
                sExt = Path.GetExtension(sInputFilename);
                sBaseName = Path.GetFileName(sInputFilename);
                sBaseName = Path.GetFileNameWithoutExtension(sBaseName);

                // Get split images
                vPictures = GetSplittedBitmaps();
                if (vPictures.Count == 0)
                {
                    return false;
                }

                // Save images to files
                bOK = true;
                for (int i = 0; i < vPictures.Count; i++)
                {
                    // Each name is folder, base name, a number from NumberToString for the 1-based
                    // index and the total count, and the original extension. For example, the
                    // third of 6 pieces uses NumberToString(3, 6).
                    sOutputFilename = sPath + sBaseName + m_tOptions.NumberToString(i + 1, vPictures.Count) + sExt;
                    tPicture.SetImage(vPictures[i]);
                    if (!tPicture.SaveToFile(sOutputFilename)) bOK = false;
                    // Releases the picture after each save before the next piece is loaded into
                    // the same object.
                    tPicture.Dispose();
                }
                GC.Collect();

                return bOK;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Uses the values cached by the last CalculatePartCount. If the selected index matches no
        /// case, the empty list created here is returned.
        /// </summary>
        public List<Bitmap> GetSplittedBitmaps()
        {
            List<Bitmap> vPictures = new List<Bitmap>();
            Point tStartPoint = new Point();
            Point tEndPoint = new Point();
            switch (CbbSplitBy.SelectedIndex)
            {
                case 0:
                    vPictures = m_tChild.m_tPictureEdit.Split(m_iXPartCount, m_iYPartCount);
                    break;
                case 1:
                    vPictures = m_tChild.m_tPictureEdit.SplitBySize(m_ixSize, m_iYSize);
                    break;
                case 2:
                    // Reads the selection corners through ref parameters and turns them into a
                    // rectangle for the editor.
                    m_tChild.m_tPictureEdit.GetSelectionMovable(ref tStartPoint, ref tEndPoint);
                    vPictures = m_tChild.m_tPictureEdit.Split(
                     m_tChild.m_tPictureEdit.GetRectangleFromCoordinates(tStartPoint.X, tStartPoint.Y,
                     tEndPoint.X, tEndPoint.Y));
                    break;
            }
            return vPictures;
        }

        /// <summary>
        /// Replaces the three mode entries by index, so all three must still exist here. The
        /// localized "All types" label is kept for the save dialog filter built in DialogInit.
        /// </summary>
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmSplit.Caption", "Split picture");
            LblSplitBy.Text = m_tLanguage.EntryGetString("FrmSplit.LblSplitBy", "Split by");
            CbbSplitBy.Items[0] = m_tLanguage.EntryGetString("FrmSplit.CbbSplitBy0", "Part count");
            CbbSplitBy.Items[1] = m_tLanguage.EntryGetString("FrmSplit.CbbSplitBy1", "Part size");
            CbbSplitBy.Items[2] = m_tLanguage.EntryGetString("FrmSplit.CbbSplitBy2", "Selection");
            LblWidth.Text = m_tLanguage.EntryGetString("FrmSplit.LblWidth", "Width");
            LblHeight.Text = m_tLanguage.EntryGetString("FrmSplit.LblHeight", "Height");
            LblPartXCount.Text = m_tLanguage.EntryGetString("FrmSplit.LblPartXCount", "X part count");
            LblPartYCount.Text = m_tLanguage.EntryGetString("FrmSplit.LblPartYCount", "Y part count");
            LblPartXSize.Text = m_tLanguage.EntryGetString("FrmSplit.LblPartXSize", "X part size");
            LblPartYSize.Text = m_tLanguage.EntryGetString("FrmSplit.LblPartYSize", "Y part size");
            LblResultParts.Text = m_tLanguage.EntryGetString("FrmSplit.LblResultParts", "Resulting parts");
            ChkSplitToFile.Text = m_tLanguage.EntryGetString("FrmSplit.ChkSplitToFile", "Split to file");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmSplit.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmSplit.BtnCancel", "Cancel");
            m_sMAllTypes = m_tLanguage.EntryGetString("FrmSplit.m_sMAllTypes", "All types");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four number combo boxes share CbbPartXCount_TextChanged, and MaxLength 4 limits
        /// typed numbers to four digits. The size boxes start hidden. OK and Cancel carry
        /// DialogResult values, so clicking either closes the form through FrmSplit_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            PnlBackground = new System.Windows.Forms.Panel();
            LblResultPartsValue = new System.Windows.Forms.Label();
            LblResultParts = new System.Windows.Forms.Label();
            CbbPartYSize = new System.Windows.Forms.ComboBox();
            LblPartYSize = new System.Windows.Forms.Label();
            CbbPartXSize = new System.Windows.Forms.ComboBox();
            LblPartXSize = new System.Windows.Forms.Label();
            CbbPartYCount = new System.Windows.Forms.ComboBox();
            LblPartYCount = new System.Windows.Forms.Label();
            CbbPartXCount = new System.Windows.Forms.ComboBox();
            LblPartXCount = new System.Windows.Forms.Label();
            EdtHeight = new System.Windows.Forms.TextBox();
            LblHeight = new System.Windows.Forms.Label();
            EdtWidth = new System.Windows.Forms.TextBox();
            LblWidth = new System.Windows.Forms.Label();
            BtnFileNameSelect = new System.Windows.Forms.Button();
            EdtFileName = new System.Windows.Forms.TextBox();
            ChkSplitToFile = new System.Windows.Forms.CheckBox();
            CbbSplitBy = new System.Windows.Forms.ComboBox();
            LblSplitBy = new System.Windows.Forms.Label();
            BtnCancel = new System.Windows.Forms.Button();
            BtnOK = new System.Windows.Forms.Button();
            SvdFile = new System.Windows.Forms.SaveFileDialog();
            PnlBackground.SuspendLayout();
            SuspendLayout();
            // 
            // PnlBackground
            // 
            PnlBackground.BackColor = System.Drawing.Color.White;
            PnlBackground.Controls.Add(LblResultPartsValue);
            PnlBackground.Controls.Add(LblResultParts);
            PnlBackground.Controls.Add(CbbPartYSize);
            PnlBackground.Controls.Add(LblPartYSize);
            PnlBackground.Controls.Add(CbbPartXSize);
            PnlBackground.Controls.Add(LblPartXSize);
            PnlBackground.Controls.Add(CbbPartYCount);
            PnlBackground.Controls.Add(LblPartYCount);
            PnlBackground.Controls.Add(CbbPartXCount);
            PnlBackground.Controls.Add(LblPartXCount);
            PnlBackground.Controls.Add(EdtHeight);
            PnlBackground.Controls.Add(LblHeight);
            PnlBackground.Controls.Add(EdtWidth);
            PnlBackground.Controls.Add(LblWidth);
            PnlBackground.Controls.Add(BtnFileNameSelect);
            PnlBackground.Controls.Add(EdtFileName);
            PnlBackground.Controls.Add(ChkSplitToFile);
            PnlBackground.Controls.Add(CbbSplitBy);
            PnlBackground.Controls.Add(LblSplitBy);
            PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            PnlBackground.Location = new System.Drawing.Point(0, 0);
            PnlBackground.Name = "PnlBackground";
            PnlBackground.Size = new System.Drawing.Size(546, 285);
            PnlBackground.TabIndex = 0;
            // 
            // LblResultPartsValue
            // 
            LblResultPartsValue.AutoSize = true;
            LblResultPartsValue.Location = new System.Drawing.Point(157, 187);
            LblResultPartsValue.Name = "LblResultPartsValue";
            LblResultPartsValue.Size = new System.Drawing.Size(14, 15);
            LblResultPartsValue.TabIndex = 15;
            LblResultPartsValue.Text = "0";
            // 
            // LblResultParts
            // 
            LblResultParts.AutoSize = true;
            LblResultParts.Location = new System.Drawing.Point(12, 187);
            LblResultParts.Name = "LblResultParts";
            LblResultParts.Size = new System.Drawing.Size(89, 15);
            LblResultParts.TabIndex = 14;
            LblResultParts.Text = "Resulting parts";
            // 
            // CbbPartYSize
            // 
            CbbPartYSize.FormattingEnabled = true;
            CbbPartYSize.Items.AddRange(new object[] {
            "50",
            "100",
            "200",
            "400",
            "800",
            "1000",
            "1500",
            "2000"});
            CbbPartYSize.Location = new System.Drawing.Point(467, 145);
            CbbPartYSize.MaxLength = 4;
            CbbPartYSize.Name = "CbbPartYSize";
            CbbPartYSize.Size = new System.Drawing.Size(62, 23);
            CbbPartYSize.TabIndex = 13;
            CbbPartYSize.Text = "100";
            CbbPartYSize.Visible = false;
            CbbPartYSize.TextChanged += new System.EventHandler(CbbPartXCount_TextChanged);
            // 
            // LblPartYSize
            // 
            LblPartYSize.AutoSize = true;
            LblPartYSize.Location = new System.Drawing.Point(325, 148);
            LblPartYSize.Name = "LblPartYSize";
            LblPartYSize.Size = new System.Drawing.Size(63, 15);
            LblPartYSize.TabIndex = 12;
            LblPartYSize.Text = "Y part size";
            LblPartYSize.Visible = false;
            // 
            // CbbPartXSize
            // 
            CbbPartXSize.FormattingEnabled = true;
            CbbPartXSize.Items.AddRange(new object[] {
            "50",
            "100",
            "200",
            "400",
            "800",
            "1000",
            "1500",
            "2000"});
            CbbPartXSize.Location = new System.Drawing.Point(154, 145);
            CbbPartXSize.MaxLength = 4;
            CbbPartXSize.Name = "CbbPartXSize";
            CbbPartXSize.Size = new System.Drawing.Size(62, 23);
            CbbPartXSize.TabIndex = 11;
            CbbPartXSize.Text = "100";
            CbbPartXSize.Visible = false;
            CbbPartXSize.TextChanged += new System.EventHandler(CbbPartXCount_TextChanged);
            // 
            // LblPartXSize
            // 
            LblPartXSize.AutoSize = true;
            LblPartXSize.Location = new System.Drawing.Point(12, 148);
            LblPartXSize.Name = "LblPartXSize";
            LblPartXSize.Size = new System.Drawing.Size(64, 15);
            LblPartXSize.TabIndex = 10;
            LblPartXSize.Text = "X part size";
            LblPartXSize.Visible = false;
            // 
            // CbbPartYCount
            // 
            CbbPartYCount.FormattingEnabled = true;
            CbbPartYCount.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8"});
            CbbPartYCount.Location = new System.Drawing.Point(467, 108);
            CbbPartYCount.MaxLength = 4;
            CbbPartYCount.Name = "CbbPartYCount";
            CbbPartYCount.Size = new System.Drawing.Size(62, 23);
            CbbPartYCount.TabIndex = 9;
            CbbPartYCount.Text = "2";
            CbbPartYCount.TextChanged += new System.EventHandler(CbbPartXCount_TextChanged);
            // 
            // LblPartYCount
            // 
            LblPartYCount.AutoSize = true;
            LblPartYCount.Location = new System.Drawing.Point(325, 111);
            LblPartYCount.Name = "LblPartYCount";
            LblPartYCount.Size = new System.Drawing.Size(71, 15);
            LblPartYCount.TabIndex = 8;
            LblPartYCount.Text = "Y part count";
            // 
            // CbbPartXCount
            // 
            CbbPartXCount.FormattingEnabled = true;
            CbbPartXCount.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8"});
            CbbPartXCount.Location = new System.Drawing.Point(154, 108);
            CbbPartXCount.MaxLength = 4;
            CbbPartXCount.Name = "CbbPartXCount";
            CbbPartXCount.Size = new System.Drawing.Size(62, 23);
            CbbPartXCount.TabIndex = 7;
            CbbPartXCount.Text = "2";
            CbbPartXCount.TextChanged += new System.EventHandler(CbbPartXCount_TextChanged);
            // 
            // LblPartXCount
            // 
            LblPartXCount.AutoSize = true;
            LblPartXCount.Location = new System.Drawing.Point(12, 111);
            LblPartXCount.Name = "LblPartXCount";
            LblPartXCount.Size = new System.Drawing.Size(72, 15);
            LblPartXCount.TabIndex = 6;
            LblPartXCount.Text = "X part count";
            // 
            // EdtHeight
            // 
            EdtHeight.Location = new System.Drawing.Point(467, 71);
            EdtHeight.Name = "EdtHeight";
            EdtHeight.ReadOnly = true;
            EdtHeight.Size = new System.Drawing.Size(62, 21);
            EdtHeight.TabIndex = 5;
            // 
            // LblHeight
            // 
            LblHeight.AutoSize = true;
            LblHeight.Location = new System.Drawing.Point(325, 74);
            LblHeight.Name = "LblHeight";
            LblHeight.Size = new System.Drawing.Size(43, 15);
            LblHeight.TabIndex = 4;
            LblHeight.Text = "Height";
            // 
            // EdtWidth
            // 
            EdtWidth.Location = new System.Drawing.Point(154, 71);
            EdtWidth.Name = "EdtWidth";
            EdtWidth.ReadOnly = true;
            EdtWidth.Size = new System.Drawing.Size(62, 21);
            EdtWidth.TabIndex = 3;
            // 
            // LblWidth
            // 
            LblWidth.AutoSize = true;
            LblWidth.Location = new System.Drawing.Point(12, 74);
            LblWidth.Name = "LblWidth";
            LblWidth.Size = new System.Drawing.Size(38, 15);
            LblWidth.TabIndex = 2;
            LblWidth.Text = "Width";
            // 
            // BtnFileNameSelect
            // 
            BtnFileNameSelect.Location = new System.Drawing.Point(495, 249);
            BtnFileNameSelect.Name = "BtnFileNameSelect";
            BtnFileNameSelect.Size = new System.Drawing.Size(34, 26);
            BtnFileNameSelect.TabIndex = 18;
            BtnFileNameSelect.Text = "...";
            BtnFileNameSelect.UseVisualStyleBackColor = true;
            BtnFileNameSelect.Visible = false;
            BtnFileNameSelect.Click += new System.EventHandler(BtnFileNameSelect_Click);
            // 
            // EdtFileName
            // 
            EdtFileName.Location = new System.Drawing.Point(15, 249);
            EdtFileName.Name = "EdtFileName";
            EdtFileName.Size = new System.Drawing.Size(474, 21);
            EdtFileName.TabIndex = 17;
            EdtFileName.Visible = false;
            // 
            // ChkSplitToFile
            // 
            ChkSplitToFile.AutoSize = true;
            ChkSplitToFile.Location = new System.Drawing.Point(15, 224);
            ChkSplitToFile.Name = "ChkSplitToFile";
            ChkSplitToFile.Size = new System.Drawing.Size(82, 19);
            ChkSplitToFile.TabIndex = 16;
            ChkSplitToFile.Text = "Split to file";
            ChkSplitToFile.UseVisualStyleBackColor = true;
            ChkSplitToFile.Click += new System.EventHandler(ChkSplitToFile_Click);
            // 
            // CbbSplitBy
            // 
            CbbSplitBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbbSplitBy.FormattingEnabled = true;
            CbbSplitBy.Items.AddRange(new object[] {
            "Part count",
            "Part size",
            "Selection"});
            CbbSplitBy.Location = new System.Drawing.Point(154, 25);
            CbbSplitBy.Name = "CbbSplitBy";
            CbbSplitBy.Size = new System.Drawing.Size(225, 23);
            CbbSplitBy.TabIndex = 1;
            CbbSplitBy.SelectedIndexChanged += new System.EventHandler(CbbSplitBy_SelectedIndexChanged);
            // 
            // LblSplitBy
            // 
            LblSplitBy.AutoSize = true;
            LblSplitBy.Location = new System.Drawing.Point(12, 28);
            LblSplitBy.Name = "LblSplitBy";
            LblSplitBy.Size = new System.Drawing.Size(46, 15);
            LblSplitBy.TabIndex = 0;
            LblSplitBy.Text = "Split by";
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(276, 291);
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Size = new System.Drawing.Size(110, 26);
            BtnCancel.TabIndex = 2;
            BtnCancel.Text = "Cancel";
            BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            BtnOK.Location = new System.Drawing.Point(160, 291);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 26);
            BtnOK.TabIndex = 1;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmSplit
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(546, 329);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(PnlBackground);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSplit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Split picture";
            FormClosing += FrmSplit_FormClosing;
            PnlBackground.ResumeLayout(false);
            PnlBackground.PerformLayout();
            ResumeLayout(false);
        }
    }
}
