namespace UnInstCleanup
{
    partial class FrmMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.LblParams = new System.Windows.Forms.Label();
            this.EdtFolders = new System.Windows.Forms.TextBox();
            this.BtnDetails = new System.Windows.Forms.Button();
            this.ChkConfirmation = new System.Windows.Forms.CheckBox();
            this.LblFolder = new System.Windows.Forms.Label();
            this.PctDialog = new System.Windows.Forms.PictureBox();
            this.LblMessage = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctDialog)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.LblParams);
            this.PnlBackground.Controls.Add(this.EdtFolders);
            this.PnlBackground.Controls.Add(this.BtnDetails);
            this.PnlBackground.Controls.Add(this.ChkConfirmation);
            this.PnlBackground.Controls.Add(this.LblFolder);
            this.PnlBackground.Controls.Add(this.PctDialog);
            this.PnlBackground.Controls.Add(this.LblMessage);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(557, 214);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblParams
            // 
            this.LblParams.AutoSize = true;
            this.LblParams.Location = new System.Drawing.Point(72, 9);
            this.LblParams.Name = "LblParams";
            this.LblParams.Size = new System.Drawing.Size(22, 15);
            this.LblParams.TabIndex = 6;
            this.LblParams.Text = "[...]";
            // 
            // EdtFolders
            // 
            this.EdtFolders.Location = new System.Drawing.Point(75, 68);
            this.EdtFolders.Multiline = true;
            this.EdtFolders.Name = "EdtFolders";
            this.EdtFolders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EdtFolders.Size = new System.Drawing.Size(466, 75);
            this.EdtFolders.TabIndex = 5;
            this.EdtFolders.Visible = false;
            // 
            // BtnDetails
            // 
            this.BtnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnDetails.Location = new System.Drawing.Point(516, 177);
            this.BtnDetails.Name = "BtnDetails";
            this.BtnDetails.Size = new System.Drawing.Size(25, 25);
            this.BtnDetails.TabIndex = 4;
            this.BtnDetails.Text = "...";
            this.BtnDetails.UseVisualStyleBackColor = true;
            this.BtnDetails.Click += new System.EventHandler(this.BtnDetails_Click);
            // 
            // ChkConfirmation
            // 
            this.ChkConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkConfirmation.AutoSize = true;
            this.ChkConfirmation.Location = new System.Drawing.Point(75, 181);
            this.ChkConfirmation.Name = "ChkConfirmation";
            this.ChkConfirmation.Size = new System.Drawing.Size(133, 19);
            this.ChkConfirmation.TabIndex = 3;
            this.ChkConfirmation.Text = "Confirm each folder";
            this.ChkConfirmation.UseVisualStyleBackColor = true;
            // 
            // LblFolder
            // 
            this.LblFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblFolder.AutoSize = true;
            this.LblFolder.Location = new System.Drawing.Point(72, 153);
            this.LblFolder.Name = "LblFolder";
            this.LblFolder.Size = new System.Drawing.Size(16, 15);
            this.LblFolder.TabIndex = 2;
            this.LblFolder.Text = "...";
            // 
            // PctDialog
            // 
            this.PctDialog.Image = global::UnInstCleanup.Properties.Resources.UnInstCleanupDlg;
            this.PctDialog.Location = new System.Drawing.Point(12, 21);
            this.PctDialog.Name = "PctDialog";
            this.PctDialog.Size = new System.Drawing.Size(32, 32);
            this.PctDialog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PctDialog.TabIndex = 1;
            this.PctDialog.TabStop = false;
            // 
            // LblMessage
            // 
            this.LblMessage.AutoSize = true;
            this.LblMessage.Location = new System.Drawing.Point(72, 38);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(250, 15);
            this.LblMessage.TabIndex = 0;
            this.LblMessage.Text = "Do you want to delete the configuration files?";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.Location = new System.Drawing.Point(164, 225);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 25);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(280, 225);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 25);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmMain
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(555, 260);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fabrikam UnInstall Cleanup";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctDialog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblMessage;
        private System.Windows.Forms.PictureBox PctDialog;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnDetails;
        private System.Windows.Forms.CheckBox ChkConfirmation;
        private System.Windows.Forms.Label LblFolder;
        private System.Windows.Forms.TextBox EdtFolders;
        private System.Windows.Forms.Label LblParams;
    }
}
