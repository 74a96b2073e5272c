namespace Scanner
{
    partial class FrmPrintPreviewPicture
    {
        /// <summary>
        ///     Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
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
        ///     Required method for designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.PrdPrint = new System.Windows.Forms.PrintDialog();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.ChkTitle = new System.Windows.Forms.CheckBox();
            this.CbbZoom = new System.Windows.Forms.ComboBox();
            this.LblZoom = new System.Windows.Forms.Label();
            this.CbbLocation = new System.Windows.Forms.ComboBox();
            this.LblLocation = new System.Windows.Forms.Label();
            this.LblPrinter = new System.Windows.Forms.Label();
            this.BtnZoomOut = new System.Windows.Forms.Button();
            this.BtnZoomIn = new System.Windows.Forms.Button();
            this.BtnPrinter = new System.Windows.Forms.Button();
            this.EdtTitle = new System.Windows.Forms.TextBox();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.PctPreview = new System.Windows.Forms.PictureBox();
            this.PrdPrintDokument = new System.Drawing.Printing.PrintDocument();
            this.PnlTop.SuspendLayout();
            this.PnlButtons.SuspendLayout();
            this.PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // PrdPrint
            // 
            this.PrdPrint.AllowSomePages = true;
            this.PrdPrint.UseEXDialog = true;
            // 
            // PnlTop
            // 
            this.PnlTop.Controls.Add(this.ChkTitle);
            this.PnlTop.Controls.Add(this.CbbZoom);
            this.PnlTop.Controls.Add(this.LblZoom);
            this.PnlTop.Controls.Add(this.CbbLocation);
            this.PnlTop.Controls.Add(this.LblLocation);
            this.PnlTop.Controls.Add(this.LblPrinter);
            this.PnlTop.Controls.Add(this.BtnZoomOut);
            this.PnlTop.Controls.Add(this.BtnZoomIn);
            this.PnlTop.Controls.Add(this.BtnPrinter);
            this.PnlTop.Controls.Add(this.EdtTitle);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 0);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(623, 77);
            this.PnlTop.TabIndex = 0;
            // 
            // ChkTitle
            // 
            this.ChkTitle.AutoSize = true;
            this.ChkTitle.Checked = true;
            this.ChkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkTitle.Location = new System.Drawing.Point(268, 8);
            this.ChkTitle.Name = "ChkTitle";
            this.ChkTitle.Size = new System.Drawing.Size(49, 19);
            this.ChkTitle.TabIndex = 10;
            this.ChkTitle.Text = "Title";
            this.ChkTitle.UseVisualStyleBackColor = true;
            this.ChkTitle.Click += new System.EventHandler(this.CbbLocation_SelectedIndexChanged);
            // 
            // CbbZoom
            // 
            this.CbbZoom.FormattingEnabled = true;
            this.CbbZoom.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CbbZoom.Location = new System.Drawing.Point(123, 46);
            this.CbbZoom.Name = "CbbZoom";
            this.CbbZoom.Size = new System.Drawing.Size(80, 23);
            this.CbbZoom.TabIndex = 5;
            this.CbbZoom.Text = "90";
            this.CbbZoom.TextChanged += new System.EventHandler(this.CbbLocation_SelectedIndexChanged);
            // 
            // LblZoom
            // 
            this.LblZoom.AutoSize = true;
            this.LblZoom.Location = new System.Drawing.Point(12, 49);
            this.LblZoom.Name = "LblZoom";
            this.LblZoom.Size = new System.Drawing.Size(39, 15);
            this.LblZoom.TabIndex = 4;
            this.LblZoom.Text = "Zoom";
            // 
            // CbbLocation
            // 
            this.CbbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbLocation.FormattingEnabled = true;
            this.CbbLocation.Items.AddRange(new object[] {
            "Top left",
            "Top right",
            "Center",
            "Bottom left",
            "Bottom right"});
            this.CbbLocation.Location = new System.Drawing.Point(123, 6);
            this.CbbLocation.Name = "CbbLocation";
            this.CbbLocation.Size = new System.Drawing.Size(139, 23);
            this.CbbLocation.TabIndex = 1;
            this.CbbLocation.SelectedIndexChanged += new System.EventHandler(this.CbbLocation_SelectedIndexChanged);
            // 
            // LblLocation
            // 
            this.LblLocation.AutoSize = true;
            this.LblLocation.Location = new System.Drawing.Point(12, 9);
            this.LblLocation.Name = "LblLocation";
            this.LblLocation.Size = new System.Drawing.Size(54, 15);
            this.LblLocation.TabIndex = 0;
            this.LblLocation.Text = "Location";
            // 
            // LblPrinter
            // 
            this.LblPrinter.AutoSize = true;
            this.LblPrinter.Location = new System.Drawing.Point(384, 49);
            this.LblPrinter.Name = "LblPrinter";
            this.LblPrinter.Size = new System.Drawing.Size(43, 15);
            this.LblPrinter.TabIndex = 7;
            this.LblPrinter.Text = "Printer";
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnZoomOut.Location = new System.Drawing.Point(586, 44);
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Size = new System.Drawing.Size(25, 26);
            this.BtnZoomOut.TabIndex = 9;
            this.BtnZoomOut.Text = "-";
            this.BtnZoomOut.UseVisualStyleBackColor = true;
            this.BtnZoomOut.Click += new System.EventHandler(this.BtnZoomOut_Click);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnZoomIn.Location = new System.Drawing.Point(558, 44);
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(25, 26);
            this.BtnZoomIn.TabIndex = 8;
            this.BtnZoomIn.Text = "+";
            this.BtnZoomIn.UseVisualStyleBackColor = true;
            this.BtnZoomIn.Click += new System.EventHandler(this.BtnZoomIn_Click);
            // 
            // BtnPrinter
            // 
            this.BtnPrinter.Location = new System.Drawing.Point(268, 44);
            this.BtnPrinter.Name = "BtnPrinter";
            this.BtnPrinter.Size = new System.Drawing.Size(110, 26);
            this.BtnPrinter.TabIndex = 6;
            this.BtnPrinter.Text = "Printer";
            this.BtnPrinter.UseVisualStyleBackColor = true;
            this.BtnPrinter.Click += new System.EventHandler(this.BtnPrinter_Click);
            // 
            // EdtTitle
            // 
            this.EdtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EdtTitle.Location = new System.Drawing.Point(387, 6);
            this.EdtTitle.Name = "EdtTitle";
            this.EdtTitle.Size = new System.Drawing.Size(224, 21);
            this.EdtTitle.TabIndex = 3;
            this.EdtTitle.TextChanged += new System.EventHandler(this.CbbLocation_SelectedIndexChanged);
            this.EdtTitle.Leave += new System.EventHandler(this.CbbLocation_SelectedIndexChanged);
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnPrint);
            this.PnlButtons.Controls.Add(this.BtnOK);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 463);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(623, 42);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(314, 7);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(110, 26);
            this.BtnPrint.TabIndex = 2;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(198, 7);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // PnlPreview
            // 
            this.PnlPreview.AutoScroll = true;
            this.PnlPreview.BackColor = System.Drawing.Color.DarkGray;
            this.PnlPreview.Controls.Add(this.PctPreview);
            this.PnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlPreview.Location = new System.Drawing.Point(0, 77);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(623, 386);
            this.PnlPreview.TabIndex = 2;
            // 
            // PctPreview
            // 
            this.PctPreview.Location = new System.Drawing.Point(176, 13);
            this.PctPreview.Name = "PctPreview";
            this.PctPreview.Size = new System.Drawing.Size(271, 370);
            this.PctPreview.TabIndex = 0;
            this.PctPreview.TabStop = false;
            // 
            // PrdPrintDokument
            // 
            this.PrdPrintDokument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrdPrintDokument_PrintPage);
            // 
            // FrmPrintPreviewPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(623, 505);
            this.Controls.Add(this.PnlPreview);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.PnlTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmPrintPreviewPicture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrintPreviewPicture_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FrmPrintPreview_SizeChanged);
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PnlButtons.ResumeLayout(false);
            this.PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PctPreview)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.PrintDialog PrdPrint;
        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.TextBox EdtTitle;
        private System.Windows.Forms.Button BtnPrinter;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Panel PnlPreview;
        private System.Windows.Forms.PictureBox PctPreview;
        private System.Windows.Forms.Button BtnZoomOut;
        private System.Windows.Forms.Button BtnZoomIn;
        private System.Drawing.Printing.PrintDocument PrdPrintDokument;
        private System.Windows.Forms.Label LblPrinter;
        private System.Windows.Forms.ComboBox CbbZoom;
        private System.Windows.Forms.Label LblZoom;
        private System.Windows.Forms.ComboBox CbbLocation;
        private System.Windows.Forms.Label LblLocation;
        private System.Windows.Forms.CheckBox ChkTitle;
    }
}
