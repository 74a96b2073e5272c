namespace PicViewer
{
    partial class FrmEffectExtend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.CbbBottom = new System.Windows.Forms.ComboBox();
            this.CbbTop = new System.Windows.Forms.ComboBox();
            this.CbbRight = new System.Windows.Forms.ComboBox();
            this.CbbLeft = new System.Windows.Forms.ComboBox();
            this.EdtHeightNew = new System.Windows.Forms.TextBox();
            this.LblHeightNew = new System.Windows.Forms.Label();
            this.EdtWidthNew = new System.Windows.Forms.TextBox();
            this.LblWidthNew = new System.Windows.Forms.Label();
            this.EdtHeightOld = new System.Windows.Forms.TextBox();
            this.LblHeightOld = new System.Windows.Forms.Label();
            this.EdtWidthOld = new System.Windows.Forms.TextBox();
            this.LblWidthOld = new System.Windows.Forms.Label();
            this.LblBottom = new System.Windows.Forms.Label();
            this.LblTop = new System.Windows.Forms.Label();
            this.LblRight = new System.Windows.Forms.Label();
            this.LblLeft = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExtendBy2Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExtendBy5Pecrent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExtendTopBottomBy10Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenShrinkBy2Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenShrinkBy5Percent = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdOpen = new System.Windows.Forms.OpenFileDialog();
            this.SvdSave = new System.Windows.Forms.SaveFileDialog();
            this.PnlBackground.SuspendLayout();
            this.MenMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.CbbBottom);
            this.PnlBackground.Controls.Add(this.CbbTop);
            this.PnlBackground.Controls.Add(this.CbbRight);
            this.PnlBackground.Controls.Add(this.CbbLeft);
            this.PnlBackground.Controls.Add(this.EdtHeightNew);
            this.PnlBackground.Controls.Add(this.LblHeightNew);
            this.PnlBackground.Controls.Add(this.EdtWidthNew);
            this.PnlBackground.Controls.Add(this.LblWidthNew);
            this.PnlBackground.Controls.Add(this.EdtHeightOld);
            this.PnlBackground.Controls.Add(this.LblHeightOld);
            this.PnlBackground.Controls.Add(this.EdtWidthOld);
            this.PnlBackground.Controls.Add(this.LblWidthOld);
            this.PnlBackground.Controls.Add(this.LblBottom);
            this.PnlBackground.Controls.Add(this.LblTop);
            this.PnlBackground.Controls.Add(this.LblRight);
            this.PnlBackground.Controls.Add(this.LblLeft);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 25);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(324, 317);
            this.PnlBackground.TabIndex = 0;
            // 
            // CbbBottom
            // 
            this.CbbBottom.FormattingEnabled = true;
            this.CbbBottom.Items.AddRange(new object[] {
            "-50",
            "-25",
            "-10",
            "0",
            "5",
            "10",
            "15",
            "20",
            "30",
            "50"});
            this.CbbBottom.Location = new System.Drawing.Point(234, 128);
            this.CbbBottom.Name = "CbbBottom";
            this.CbbBottom.Size = new System.Drawing.Size(65, 23);
            this.CbbBottom.TabIndex = 7;
            this.CbbBottom.TextChanged += new System.EventHandler(this.CbbLeft_TextChanged);
            // 
            // CbbTop
            // 
            this.CbbTop.FormattingEnabled = true;
            this.CbbTop.Items.AddRange(new object[] {
            "-50",
            "-25",
            "-10",
            "0",
            "5",
            "10",
            "15",
            "20",
            "30",
            "50"});
            this.CbbTop.Location = new System.Drawing.Point(234, 91);
            this.CbbTop.Name = "CbbTop";
            this.CbbTop.Size = new System.Drawing.Size(65, 23);
            this.CbbTop.TabIndex = 5;
            this.CbbTop.TextChanged += new System.EventHandler(this.CbbLeft_TextChanged);
            // 
            // CbbRight
            // 
            this.CbbRight.FormattingEnabled = true;
            this.CbbRight.Items.AddRange(new object[] {
            "-50",
            "-25",
            "-10",
            "0",
            "5",
            "10",
            "15",
            "20",
            "30",
            "50"});
            this.CbbRight.Location = new System.Drawing.Point(234, 54);
            this.CbbRight.Name = "CbbRight";
            this.CbbRight.Size = new System.Drawing.Size(65, 23);
            this.CbbRight.TabIndex = 3;
            this.CbbRight.TextChanged += new System.EventHandler(this.CbbLeft_TextChanged);
            // 
            // CbbLeft
            // 
            this.CbbLeft.FormattingEnabled = true;
            this.CbbLeft.Items.AddRange(new object[] {
            "-50",
            "-25",
            "-10",
            "0",
            "5",
            "10",
            "15",
            "20",
            "30",
            "50"});
            this.CbbLeft.Location = new System.Drawing.Point(234, 17);
            this.CbbLeft.Name = "CbbLeft";
            this.CbbLeft.Size = new System.Drawing.Size(65, 23);
            this.CbbLeft.TabIndex = 1;
            this.CbbLeft.TextChanged += new System.EventHandler(this.CbbLeft_TextChanged);
            // 
            // EdtHeightNew
            // 
            this.EdtHeightNew.Location = new System.Drawing.Point(234, 278);
            this.EdtHeightNew.MaxLength = 5;
            this.EdtHeightNew.Name = "EdtHeightNew";
            this.EdtHeightNew.ReadOnly = true;
            this.EdtHeightNew.Size = new System.Drawing.Size(65, 21);
            this.EdtHeightNew.TabIndex = 15;
            // 
            // LblHeightNew
            // 
            this.LblHeightNew.AutoSize = true;
            this.LblHeightNew.Location = new System.Drawing.Point(10, 281);
            this.LblHeightNew.Name = "LblHeightNew";
            this.LblHeightNew.Size = new System.Drawing.Size(69, 15);
            this.LblHeightNew.TabIndex = 14;
            this.LblHeightNew.Text = "New height";
            // 
            // EdtWidthNew
            // 
            this.EdtWidthNew.Location = new System.Drawing.Point(234, 240);
            this.EdtWidthNew.MaxLength = 5;
            this.EdtWidthNew.Name = "EdtWidthNew";
            this.EdtWidthNew.ReadOnly = true;
            this.EdtWidthNew.Size = new System.Drawing.Size(65, 21);
            this.EdtWidthNew.TabIndex = 13;
            // 
            // LblWidthNew
            // 
            this.LblWidthNew.AutoSize = true;
            this.LblWidthNew.Location = new System.Drawing.Point(10, 243);
            this.LblWidthNew.Name = "LblWidthNew";
            this.LblWidthNew.Size = new System.Drawing.Size(64, 15);
            this.LblWidthNew.TabIndex = 12;
            this.LblWidthNew.Text = "New width";
            // 
            // EdtHeightOld
            // 
            this.EdtHeightOld.Location = new System.Drawing.Point(234, 203);
            this.EdtHeightOld.MaxLength = 5;
            this.EdtHeightOld.Name = "EdtHeightOld";
            this.EdtHeightOld.ReadOnly = true;
            this.EdtHeightOld.Size = new System.Drawing.Size(65, 21);
            this.EdtHeightOld.TabIndex = 11;
            // 
            // LblHeightOld
            // 
            this.LblHeightOld.AutoSize = true;
            this.LblHeightOld.Location = new System.Drawing.Point(10, 206);
            this.LblHeightOld.Name = "LblHeightOld";
            this.LblHeightOld.Size = new System.Drawing.Size(43, 15);
            this.LblHeightOld.TabIndex = 10;
            this.LblHeightOld.Text = "Height";
            // 
            // EdtWidthOld
            // 
            this.EdtWidthOld.Location = new System.Drawing.Point(234, 167);
            this.EdtWidthOld.MaxLength = 5;
            this.EdtWidthOld.Name = "EdtWidthOld";
            this.EdtWidthOld.ReadOnly = true;
            this.EdtWidthOld.Size = new System.Drawing.Size(65, 21);
            this.EdtWidthOld.TabIndex = 9;
            // 
            // LblWidthOld
            // 
            this.LblWidthOld.AutoSize = true;
            this.LblWidthOld.Location = new System.Drawing.Point(10, 170);
            this.LblWidthOld.Name = "LblWidthOld";
            this.LblWidthOld.Size = new System.Drawing.Size(38, 15);
            this.LblWidthOld.TabIndex = 8;
            this.LblWidthOld.Text = "Width";
            // 
            // LblBottom
            // 
            this.LblBottom.AutoSize = true;
            this.LblBottom.Location = new System.Drawing.Point(10, 131);
            this.LblBottom.Name = "LblBottom";
            this.LblBottom.Size = new System.Drawing.Size(46, 15);
            this.LblBottom.TabIndex = 6;
            this.LblBottom.Text = "Bottom";
            // 
            // LblTop
            // 
            this.LblTop.AutoSize = true;
            this.LblTop.Location = new System.Drawing.Point(10, 94);
            this.LblTop.Name = "LblTop";
            this.LblTop.Size = new System.Drawing.Size(28, 15);
            this.LblTop.TabIndex = 4;
            this.LblTop.Text = "Top";
            // 
            // LblRight
            // 
            this.LblRight.AutoSize = true;
            this.LblRight.Location = new System.Drawing.Point(10, 57);
            this.LblRight.Name = "LblRight";
            this.LblRight.Size = new System.Drawing.Size(36, 15);
            this.LblRight.TabIndex = 2;
            this.LblRight.Text = "Right";
            // 
            // LblLeft
            // 
            this.LblLeft.AutoSize = true;
            this.LblLeft.Location = new System.Drawing.Point(10, 20);
            this.LblLeft.Name = "LblLeft";
            this.LblLeft.Size = new System.Drawing.Size(27, 15);
            this.LblLeft.TabIndex = 0;
            this.LblLeft.Text = "Left";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(170, 348);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(54, 348);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(324, 25);
            this.MenMain.TabIndex = 3;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenSaveAs});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(39, 21);
            this.MenFile.Text = "File";
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(164, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveAs.Size = new System.Drawing.Size(164, 22);
            this.MenSaveAs.Text = "Save as";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenExtendBy2Percent,
            this.MenExtendBy5Pecrent,
            this.MenExtendTopBottomBy10Percent,
            this.MenShrinkBy2Percent,
            this.MenShrinkBy5Percent});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(42, 21);
            this.MenEdit.Text = "Edit";
            // 
            // MenExtendBy2Percent
            // 
            this.MenExtendBy2Percent.Name = "MenExtendBy2Percent";
            this.MenExtendBy2Percent.Size = new System.Drawing.Size(233, 22);
            this.MenExtendBy2Percent.Text = "Extend by 2%";
            this.MenExtendBy2Percent.Click += new System.EventHandler(this.MenExtendBy2Percent_Click);
            // 
            // MenExtendBy5Pecrent
            // 
            this.MenExtendBy5Pecrent.Name = "MenExtendBy5Pecrent";
            this.MenExtendBy5Pecrent.Size = new System.Drawing.Size(233, 22);
            this.MenExtendBy5Pecrent.Text = "Extend by 5%";
            this.MenExtendBy5Pecrent.Click += new System.EventHandler(this.MenExtendBy5Pecrent_Click);
            // 
            // MenExtendTopBottomBy10Percent
            // 
            this.MenExtendTopBottomBy10Percent.Name = "MenExtendTopBottomBy10Percent";
            this.MenExtendTopBottomBy10Percent.Size = new System.Drawing.Size(233, 22);
            this.MenExtendTopBottomBy10Percent.Text = "Extend top bottom by 10%";
            this.MenExtendTopBottomBy10Percent.Click += new System.EventHandler(this.MenExtendTopBottomBy10Percent_Click);
            // 
            // MenShrinkBy2Percent
            // 
            this.MenShrinkBy2Percent.Name = "MenShrinkBy2Percent";
            this.MenShrinkBy2Percent.Size = new System.Drawing.Size(233, 22);
            this.MenShrinkBy2Percent.Text = "Shrink by 2%";
            this.MenShrinkBy2Percent.Click += new System.EventHandler(this.MenShrinkBy2Percent_Click);
            // 
            // MenShrinkBy5Percent
            // 
            this.MenShrinkBy5Percent.Name = "MenShrinkBy5Percent";
            this.MenShrinkBy5Percent.Size = new System.Drawing.Size(233, 22);
            this.MenShrinkBy5Percent.Text = "Shrink by 5%";
            this.MenShrinkBy5Percent.Click += new System.EventHandler(this.MenShrinkBy5Percent_Click);
            // 
            // OpdOpen
            // 
            this.OpdOpen.Filter = "(*.PVEDEF)|*.pvedef";
            // 
            // SvdSave
            // 
            this.SvdSave.DefaultExt = "pvedef";
            this.SvdSave.Filter = "(*.PVEDEF)|*.pvedef";
            // 
            // FrmExtend
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(324, 384);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.MenMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.MenMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExtend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extend picture";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblBottom;
        private System.Windows.Forms.Label LblTop;
        private System.Windows.Forms.Label LblRight;
        private System.Windows.Forms.Label LblLeft;
        private System.Windows.Forms.TextBox EdtHeightOld;
        private System.Windows.Forms.Label LblHeightOld;
        private System.Windows.Forms.TextBox EdtWidthOld;
        private System.Windows.Forms.Label LblWidthOld;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.OpenFileDialog OpdOpen;
        private System.Windows.Forms.SaveFileDialog SvdSave;
        private System.Windows.Forms.TextBox EdtHeightNew;
        private System.Windows.Forms.Label LblHeightNew;
        private System.Windows.Forms.TextBox EdtWidthNew;
        private System.Windows.Forms.Label LblWidthNew;
        private System.Windows.Forms.ComboBox CbbBottom;
        private System.Windows.Forms.ComboBox CbbTop;
        private System.Windows.Forms.ComboBox CbbRight;
        private System.Windows.Forms.ComboBox CbbLeft;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenExtendBy2Percent;
        private System.Windows.Forms.ToolStripMenuItem MenExtendBy5Pecrent;
        private System.Windows.Forms.ToolStripMenuItem MenShrinkBy2Percent;
        private System.Windows.Forms.ToolStripMenuItem MenShrinkBy5Percent;
        private System.Windows.Forms.ToolStripMenuItem MenExtendTopBottomBy10Percent;
    }
}
