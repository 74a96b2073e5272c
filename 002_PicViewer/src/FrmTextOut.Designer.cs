namespace PicViewer
{
    partial class FrmTextOut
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
            this.BtnFont = new System.Windows.Forms.Button();
            this.EdtFont = new System.Windows.Forms.TextBox();
            this.LblFont = new System.Windows.Forms.Label();
            this.EdtText = new System.Windows.Forms.TextBox();
            this.LblText = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.FntFont = new System.Windows.Forms.FontDialog();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.BtnFont);
            this.PnlBackground.Controls.Add(this.EdtFont);
            this.PnlBackground.Controls.Add(this.LblFont);
            this.PnlBackground.Controls.Add(this.EdtText);
            this.PnlBackground.Controls.Add(this.LblText);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(400, 220);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblText
            // 
            this.LblText.AutoSize = true;
            this.LblText.Location = new System.Drawing.Point(10, 12);
            this.LblText.Name = "LblText";
            this.LblText.Size = new System.Drawing.Size(29, 15);
            this.LblText.TabIndex = 0;
            this.LblText.Text = "Text";
            // 
            // EdtText
            // 
            this.EdtText.AcceptsReturn = true;
            this.EdtText.Location = new System.Drawing.Point(10, 32);
            this.EdtText.Multiline = true;
            this.EdtText.Name = "EdtText";
            this.EdtText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.EdtText.Size = new System.Drawing.Size(380, 138);
            this.EdtText.TabIndex = 1;
            this.EdtText.WordWrap = false;
            // 
            // LblFont
            // 
            this.LblFont.AutoSize = true;
            this.LblFont.Location = new System.Drawing.Point(10, 186);
            this.LblFont.Name = "LblFont";
            this.LblFont.Size = new System.Drawing.Size(31, 15);
            this.LblFont.TabIndex = 2;
            this.LblFont.Text = "Font";
            // 
            // EdtFont
            // 
            this.EdtFont.Location = new System.Drawing.Point(80, 183);
            this.EdtFont.Name = "EdtFont";
            this.EdtFont.ReadOnly = true;
            this.EdtFont.Size = new System.Drawing.Size(270, 21);
            this.EdtFont.TabIndex = 3;
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(356, 181);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(34, 26);
            this.BtnFont.TabIndex = 4;
            this.BtnFont.Text = "...";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(84, 229);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(206, 229);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmTextOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(400, 265);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTextOut";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblText;
        private System.Windows.Forms.TextBox EdtText;
        private System.Windows.Forms.Label LblFont;
        private System.Windows.Forms.TextBox EdtFont;
        private System.Windows.Forms.Button BtnFont;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.FontDialog FntFont;
    }
}
