namespace PicViewer
{
    partial class FrmRotate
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
            PnlBackground = new System.Windows.Forms.Panel();
            CbbRotationAngle = new System.Windows.Forms.ComboBox();
            TrbAngle = new System.Windows.Forms.TrackBar();
            LblRotationAngle = new System.Windows.Forms.Label();
            ImgPreview = new System.Windows.Forms.PictureBox();
            BtnCancel = new System.Windows.Forms.Button();
            BtnOK = new System.Windows.Forms.Button();
            PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TrbAngle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ImgPreview).BeginInit();
            SuspendLayout();
            // 
            // PnlBackground
            // 
            PnlBackground.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PnlBackground.BackColor = System.Drawing.Color.White;
            PnlBackground.Controls.Add(CbbRotationAngle);
            PnlBackground.Controls.Add(TrbAngle);
            PnlBackground.Controls.Add(LblRotationAngle);
            PnlBackground.Controls.Add(ImgPreview);
            PnlBackground.Location = new System.Drawing.Point(0, 0);
            PnlBackground.Name = "PnlBackground";
            PnlBackground.Size = new System.Drawing.Size(574, 198);
            PnlBackground.TabIndex = 0;
            // 
            // CbbRotationAngle
            // 
            CbbRotationAngle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CbbRotationAngle.FormattingEnabled = true;
            CbbRotationAngle.Items.AddRange(new object[] { "0", "45", "90", "135", "180", "225", "270", "315", "360" } );
            CbbRotationAngle.Location = new System.Drawing.Point(505, 81);
            CbbRotationAngle.Name = "CbbRotationAngle";
            CbbRotationAngle.Size = new System.Drawing.Size(61, 23);
            CbbRotationAngle.TabIndex = 2;
            CbbRotationAngle.Text = "0";
            CbbRotationAngle.TextChanged += CbbRotationAngle_TextChanged;
            // 
            // TrbAngle
            // 
            TrbAngle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            TrbAngle.Location = new System.Drawing.Point(188, 81);
            TrbAngle.Maximum = 360;
            TrbAngle.Name = "TrbAngle";
            TrbAngle.Size = new System.Drawing.Size(311, 45);
            TrbAngle.TabIndex = 1;
            TrbAngle.TickFrequency = 10;
            TrbAngle.ValueChanged += TrbAngle_ValueChanged;
            // 
            // LblRotationAngle
            // 
            LblRotationAngle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            LblRotationAngle.AutoSize = true;
            LblRotationAngle.Location = new System.Drawing.Point(188, 48);
            LblRotationAngle.Name = "LblRotationAngle";
            LblRotationAngle.Size = new System.Drawing.Size(38, 15);
            LblRotationAngle.TabIndex = 0;
            LblRotationAngle.Text = "Angle";
            // 
            // ImgPreview
            // 
            ImgPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ImgPreview.Location = new System.Drawing.Point(12, 12);
            ImgPreview.Name = "ImgPreview";
            ImgPreview.Size = new System.Drawing.Size(170, 170);
            ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ImgPreview.TabIndex = 0;
            ImgPreview.TabStop = false;
            // 
            // BtnCancel
            // 
            BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            BtnCancel.Location = new System.Drawing.Point(293, 204);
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
            BtnOK.Location = new System.Drawing.Point(177, 204);
            BtnOK.Name = "BtnOK";
            BtnOK.Size = new System.Drawing.Size(110, 26);
            BtnOK.TabIndex = 1;
            BtnOK.Text = "OK";
            BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmRotate
            // 
            AcceptButton = BtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = BtnCancel;
            ClientSize = new System.Drawing.Size(574, 242);
            Controls.Add(BtnCancel);
            Controls.Add(BtnOK);
            Controls.Add(PnlBackground);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRotate";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Rotate picture";
            FormClosing += FrmRotate_FormClosing;
            ResizeEnd += FrmRotate_ResizeEnd;
            PnlBackground.ResumeLayout(false);
            PnlBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)TrbAngle).EndInit();
            ((System.ComponentModel.ISupportInitialize)ImgPreview).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.ComboBox CbbRotationAngle;
        private System.Windows.Forms.TrackBar TrbAngle;
        private System.Windows.Forms.Label LblRotationAngle;
        private System.Windows.Forms.PictureBox ImgPreview;
    }
}
