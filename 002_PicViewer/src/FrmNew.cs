/*
 * Creates and lays out the new-picture dialog's controls: a white panel docked at the top holds
 * preset width and height combo boxes, a format check box with a ratio list that starts disabled,
 * and a clickable color swatch. OK and Cancel set the dialog result, and Enter and Escape press
 * them. The text, click and selection handlers are wired here.
 */
namespace PicViewer
{
    partial class FrmNew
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
            this.CbbFormat = new System.Windows.Forms.ComboBox();
            this.ChkFormat = new System.Windows.Forms.CheckBox();
            this.PnlBackgroundColor = new System.Windows.Forms.Panel();
            this.LblBackgroundColor = new System.Windows.Forms.Label();
            this.CbbHeight = new System.Windows.Forms.ComboBox();
            this.CbbWidth = new System.Windows.Forms.ComboBox();
            this.LblHeight = new System.Windows.Forms.Label();
            this.LblWidth = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.CbbFormat);
            this.PnlBackground.Controls.Add(this.ChkFormat);
            this.PnlBackground.Controls.Add(this.PnlBackgroundColor);
            this.PnlBackground.Controls.Add(this.LblBackgroundColor);
            this.PnlBackground.Controls.Add(this.CbbHeight);
            this.PnlBackground.Controls.Add(this.CbbWidth);
            this.PnlBackground.Controls.Add(this.LblHeight);
            this.PnlBackground.Controls.Add(this.LblWidth);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(305, 154);
            this.PnlBackground.TabIndex = 1;
            // 
            // CbbFormat
            // 
            this.CbbFormat.Enabled = false;
            this.CbbFormat.FormattingEnabled = true;
            this.CbbFormat.Items.AddRange(new object[] {
            "1:1",
            "4:3",
            "5:4",
            "16:9"});
            this.CbbFormat.Location = new System.Drawing.Point(216, 85);
            this.CbbFormat.MaxLength = 5;
            this.CbbFormat.Name = "CbbFormat";
            this.CbbFormat.Size = new System.Drawing.Size(50, 23);
            this.CbbFormat.TabIndex = 5;
            this.CbbFormat.Text = "4:3";
            this.CbbFormat.SelectedIndexChanged += new System.EventHandler(this.CbbFormat_SelectedIndexChanged);
            // 
            // ChkFormat
            // 
            this.ChkFormat.AutoSize = true;
            this.ChkFormat.Location = new System.Drawing.Point(10, 87);
            this.ChkFormat.Name = "ChkFormat";
            this.ChkFormat.Size = new System.Drawing.Size(65, 19);
            this.ChkFormat.TabIndex = 4;
            this.ChkFormat.Text = "Format";
            this.ChkFormat.UseVisualStyleBackColor = true;
            this.ChkFormat.Click += new System.EventHandler(this.ChkFormat_Click);
            // 
            // PnlBackgroundColor
            // 
            this.PnlBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlBackgroundColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlBackgroundColor.Location = new System.Drawing.Point(216, 118);
            this.PnlBackgroundColor.Name = "PnlBackgroundColor";
            this.PnlBackgroundColor.Size = new System.Drawing.Size(73, 24);
            this.PnlBackgroundColor.TabIndex = 7;
            this.PnlBackgroundColor.Click += new System.EventHandler(this.PnlBackgroundColor_Click);
            // 
            // LblBackgroundColor
            // 
            this.LblBackgroundColor.AutoSize = true;
            this.LblBackgroundColor.Location = new System.Drawing.Point(10, 120);
            this.LblBackgroundColor.Name = "LblBackgroundColor";
            this.LblBackgroundColor.Size = new System.Drawing.Size(103, 15);
            this.LblBackgroundColor.TabIndex = 6;
            this.LblBackgroundColor.Text = "Background color";
            // 
            // CbbHeight
            // 
            this.CbbHeight.FormattingEnabled = true;
            this.CbbHeight.Items.AddRange(new object[] {
            "240",
            "480",
            "600",
            "720",
            "768",
            "1538"});
            this.CbbHeight.Location = new System.Drawing.Point(216, 51);
            this.CbbHeight.MaxLength = 5;
            this.CbbHeight.Name = "CbbHeight";
            this.CbbHeight.Size = new System.Drawing.Size(73, 23);
            this.CbbHeight.TabIndex = 3;
            this.CbbHeight.Text = "600";
            this.CbbHeight.TextChanged += new System.EventHandler(this.CbbHeight_TextChanged);
            // 
            // CbbWidth
            // 
            this.CbbWidth.FormattingEnabled = true;
            this.CbbWidth.Items.AddRange(new object[] {
            "320",
            "640",
            "800",
            "1024",
            "1280",
            "2048"});
            this.CbbWidth.Location = new System.Drawing.Point(216, 18);
            this.CbbWidth.MaxLength = 5;
            this.CbbWidth.Name = "CbbWidth";
            this.CbbWidth.Size = new System.Drawing.Size(73, 23);
            this.CbbWidth.TabIndex = 1;
            this.CbbWidth.Text = "800";
            this.CbbWidth.TextChanged += new System.EventHandler(this.CbbWidth_TextChanged);
            // 
            // LblHeight
            // 
            this.LblHeight.AutoSize = true;
            this.LblHeight.Location = new System.Drawing.Point(10, 54);
            this.LblHeight.Name = "LblHeight";
            this.LblHeight.Size = new System.Drawing.Size(43, 15);
            this.LblHeight.TabIndex = 2;
            this.LblHeight.Text = "Height";
            // 
            // LblWidth
            // 
            this.LblWidth.AutoSize = true;
            this.LblWidth.Location = new System.Drawing.Point(10, 21);
            this.LblWidth.Name = "LblWidth";
            this.LblWidth.Size = new System.Drawing.Size(38, 15);
            this.LblWidth.TabIndex = 0;
            this.LblWidth.Text = "Width";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(155, 163);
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
            this.BtnOK.Location = new System.Drawing.Point(39, 163);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmNew
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(305, 199);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create new picture";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.ComboBox CbbHeight;
        private System.Windows.Forms.ComboBox CbbWidth;
        private System.Windows.Forms.Label LblHeight;
        private System.Windows.Forms.Label LblWidth;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Panel PnlBackgroundColor;
        private System.Windows.Forms.Label LblBackgroundColor;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.CheckBox ChkFormat;
        /// <summary>
        /// Item order matters: handlers cast SelectedIndex + 1 to the size format, so "4:3" at
        /// index 1 becomes value 2.
        /// </summary>
        private System.Windows.Forms.ComboBox CbbFormat;
    }
}
