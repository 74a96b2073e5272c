namespace PicViewer
{
	partial class FrmProperties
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
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.LblInfo = new System.Windows.Forms.Label();
			this.EdtInfo = new System.Windows.Forms.TextBox();
			this.BtnUndoBufferClear = new System.Windows.Forms.Button();
			this.LblUndoCountValue = new System.Windows.Forms.Label();
			this.LblUndoCount = new System.Windows.Forms.Label();
			this.EdtZoom = new System.Windows.Forms.TextBox();
			this.LblZoom = new System.Windows.Forms.Label();
			this.BtnColors = new System.Windows.Forms.Button();
			this.EdtColors = new System.Windows.Forms.TextBox();
			this.LblColors = new System.Windows.Forms.Label();
			this.ImgPreview = new System.Windows.Forms.PictureBox();
			this.EdtHeight = new System.Windows.Forms.TextBox();
			this.LblHeight = new System.Windows.Forms.Label();
			this.EdtWidth = new System.Windows.Forms.TextBox();
			this.LblWidth = new System.Windows.Forms.Label();
			this.BtnPath = new System.Windows.Forms.Button();
			this.EdtHash = new System.Windows.Forms.TextBox();
			this.CbbHash = new System.Windows.Forms.ComboBox();
			this.BtnCopy = new System.Windows.Forms.Button();
			this.EdtDate = new System.Windows.Forms.TextBox();
			this.LblDate = new System.Windows.Forms.Label();
			this.EdtSize = new System.Windows.Forms.TextBox();
			this.LblSize = new System.Windows.Forms.Label();
			this.EdtType = new System.Windows.Forms.TextBox();
			this.LblType = new System.Windows.Forms.Label();
			this.EdtPath = new System.Windows.Forms.TextBox();
			this.LblPath = new System.Windows.Forms.Label();
			this.EdtFileName = new System.Windows.Forms.TextBox();
			this.LblFileName = new System.Windows.Forms.Label();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnPrevious = new System.Windows.Forms.Button();
			this.BtnNext = new System.Windows.Forms.Button();
			this.PnlBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.LblInfo);
			this.PnlBackground.Controls.Add(this.EdtInfo);
			this.PnlBackground.Controls.Add(this.BtnUndoBufferClear);
			this.PnlBackground.Controls.Add(this.LblUndoCountValue);
			this.PnlBackground.Controls.Add(this.LblUndoCount);
			this.PnlBackground.Controls.Add(this.EdtZoom);
			this.PnlBackground.Controls.Add(this.LblZoom);
			this.PnlBackground.Controls.Add(this.BtnColors);
			this.PnlBackground.Controls.Add(this.EdtColors);
			this.PnlBackground.Controls.Add(this.LblColors);
			this.PnlBackground.Controls.Add(this.ImgPreview);
			this.PnlBackground.Controls.Add(this.EdtHeight);
			this.PnlBackground.Controls.Add(this.LblHeight);
			this.PnlBackground.Controls.Add(this.EdtWidth);
			this.PnlBackground.Controls.Add(this.LblWidth);
			this.PnlBackground.Controls.Add(this.BtnPath);
			this.PnlBackground.Controls.Add(this.EdtHash);
			this.PnlBackground.Controls.Add(this.CbbHash);
			this.PnlBackground.Controls.Add(this.BtnCopy);
			this.PnlBackground.Controls.Add(this.EdtDate);
			this.PnlBackground.Controls.Add(this.LblDate);
			this.PnlBackground.Controls.Add(this.EdtSize);
			this.PnlBackground.Controls.Add(this.LblSize);
			this.PnlBackground.Controls.Add(this.EdtType);
			this.PnlBackground.Controls.Add(this.LblType);
			this.PnlBackground.Controls.Add(this.EdtPath);
			this.PnlBackground.Controls.Add(this.LblPath);
			this.PnlBackground.Controls.Add(this.EdtFileName);
			this.PnlBackground.Controls.Add(this.LblFileName);
			this.PnlBackground.Location = new System.Drawing.Point(1, 1);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(686, 425);
			this.PnlBackground.TabIndex = 0;
			// 
			// LblInfo
			// 
			this.LblInfo.AutoSize = true;
			this.LblInfo.Location = new System.Drawing.Point(10, 302);
			this.LblInfo.Name = "LblInfo";
			this.LblInfo.Size = new System.Drawing.Size(27, 15);
			this.LblInfo.TabIndex = 22;
			this.LblInfo.Text = "Info";
			// 
			// EdtInfo
			// 
			this.EdtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.EdtInfo.Location = new System.Drawing.Point(192, 299);
			this.EdtInfo.Multiline = true;
			this.EdtInfo.Name = "EdtInfo";
			this.EdtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.EdtInfo.Size = new System.Drawing.Size(481, 63);
			this.EdtInfo.TabIndex = 23;
			// 
			// BtnUndoBufferClear
			// 
			this.BtnUndoBufferClear.BackColor = System.Drawing.SystemColors.Control;
			this.BtnUndoBufferClear.Location = new System.Drawing.Point(192, 386);
			this.BtnUndoBufferClear.Name = "BtnUndoBufferClear";
			this.BtnUndoBufferClear.Size = new System.Drawing.Size(182, 26);
			this.BtnUndoBufferClear.TabIndex = 26;
			this.BtnUndoBufferClear.Text = "Clear undo";
			this.BtnUndoBufferClear.UseVisualStyleBackColor = true;
			this.BtnUndoBufferClear.Click += new System.EventHandler(this.BtnUndoBufferClear_Click);
			// 
			// LblUndoCountValue
			// 
			this.LblUndoCountValue.AutoSize = true;
			this.LblUndoCountValue.Location = new System.Drawing.Point(149, 392);
			this.LblUndoCountValue.Name = "LblUndoCountValue";
			this.LblUndoCountValue.Size = new System.Drawing.Size(14, 15);
			this.LblUndoCountValue.TabIndex = 25;
			this.LblUndoCountValue.Text = "0";
			// 
			// LblUndoCount
			// 
			this.LblUndoCount.AutoSize = true;
			this.LblUndoCount.Location = new System.Drawing.Point(10, 392);
			this.LblUndoCount.Name = "LblUndoCount";
			this.LblUndoCount.Size = new System.Drawing.Size(70, 15);
			this.LblUndoCount.TabIndex = 24;
			this.LblUndoCount.Text = "Undo count";
			// 
			// EdtZoom
			// 
			this.EdtZoom.Location = new System.Drawing.Point(192, 264);
			this.EdtZoom.Name = "EdtZoom";
			this.EdtZoom.Size = new System.Drawing.Size(111, 21);
			this.EdtZoom.TabIndex = 18;
			// 
			// LblZoom
			// 
			this.LblZoom.AutoSize = true;
			this.LblZoom.Location = new System.Drawing.Point(10, 267);
			this.LblZoom.Name = "LblZoom";
			this.LblZoom.Size = new System.Drawing.Size(39, 15);
			this.LblZoom.TabIndex = 17;
			this.LblZoom.Text = "Zoom";
			// 
			// BtnColors
			// 
			this.BtnColors.BackColor = System.Drawing.SystemColors.Control;
			this.BtnColors.Location = new System.Drawing.Point(644, 261);
			this.BtnColors.Name = "BtnColors";
			this.BtnColors.Size = new System.Drawing.Size(29, 26);
			this.BtnColors.TabIndex = 21;
			this.BtnColors.Text = "=";
			this.BtnColors.UseVisualStyleBackColor = true;
			this.BtnColors.Click += new System.EventHandler(this.BtnColors_Click);
			// 
			// EdtColors
			// 
			this.EdtColors.Location = new System.Drawing.Point(562, 264);
			this.EdtColors.Name = "EdtColors";
			this.EdtColors.Size = new System.Drawing.Size(76, 21);
			this.EdtColors.TabIndex = 20;
			// 
			// LblColors
			// 
			this.LblColors.AutoSize = true;
			this.LblColors.Location = new System.Drawing.Point(385, 267);
			this.LblColors.Name = "LblColors";
			this.LblColors.Size = new System.Drawing.Size(42, 15);
			this.LblColors.TabIndex = 19;
			this.LblColors.Text = "Colors";
			// 
			// ImgPreview
			// 
			this.ImgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgPreview.Location = new System.Drawing.Point(491, 14);
			this.ImgPreview.Name = "ImgPreview";
			this.ImgPreview.Size = new System.Drawing.Size(182, 133);
			this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ImgPreview.TabIndex = 19;
			this.ImgPreview.TabStop = false;
			// 
			// EdtHeight
			// 
			this.EdtHeight.Location = new System.Drawing.Point(562, 230);
			this.EdtHeight.Name = "EdtHeight";
			this.EdtHeight.Size = new System.Drawing.Size(111, 21);
			this.EdtHeight.TabIndex = 16;
			// 
			// LblHeight
			// 
			this.LblHeight.AutoSize = true;
			this.LblHeight.Location = new System.Drawing.Point(384, 233);
			this.LblHeight.Name = "LblHeight";
			this.LblHeight.Size = new System.Drawing.Size(43, 15);
			this.LblHeight.TabIndex = 15;
			this.LblHeight.Text = "Height";
			// 
			// EdtWidth
			// 
			this.EdtWidth.Location = new System.Drawing.Point(192, 230);
			this.EdtWidth.Name = "EdtWidth";
			this.EdtWidth.Size = new System.Drawing.Size(111, 21);
			this.EdtWidth.TabIndex = 14;
			// 
			// LblWidth
			// 
			this.LblWidth.AutoSize = true;
			this.LblWidth.Location = new System.Drawing.Point(10, 233);
			this.LblWidth.Name = "LblWidth";
			this.LblWidth.Size = new System.Drawing.Size(38, 15);
			this.LblWidth.TabIndex = 13;
			this.LblWidth.Text = "Width";
			// 
			// BtnPath
			// 
			this.BtnPath.BackColor = System.Drawing.SystemColors.Control;
			this.BtnPath.Location = new System.Drawing.Point(646, 155);
			this.BtnPath.Name = "BtnPath";
			this.BtnPath.Size = new System.Drawing.Size(29, 26);
			this.BtnPath.TabIndex = 10;
			this.BtnPath.Text = "...";
			this.BtnPath.UseVisualStyleBackColor = true;
			this.BtnPath.Click += new System.EventHandler(this.BtnPath_Click);
			// 
			// EdtHash
			// 
			this.EdtHash.Location = new System.Drawing.Point(192, 193);
			this.EdtHash.Name = "EdtHash";
			this.EdtHash.Size = new System.Drawing.Size(481, 21);
			this.EdtHash.TabIndex = 12;
			// 
			// CbbHash
			// 
			this.CbbHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbbHash.FormattingEnabled = true;
			this.CbbHash.Items.AddRange(new object[] {
            "-",
            "MD5",
            "SHA-1",
            "SHA-2 (256)",
            "SHA-2 (384)",
            "SHA-2 (512)"});
			this.CbbHash.Location = new System.Drawing.Point(13, 193);
			this.CbbHash.Name = "CbbHash";
			this.CbbHash.Size = new System.Drawing.Size(109, 23);
			this.CbbHash.TabIndex = 11;
			this.CbbHash.SelectedIndexChanged += new System.EventHandler(this.CbbHash_SelectedIndexChanged);
			// 
			// BtnCopy
			// 
			this.BtnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.BtnCopy.Location = new System.Drawing.Point(563, 386);
			this.BtnCopy.Name = "BtnCopy";
			this.BtnCopy.Size = new System.Drawing.Size(110, 26);
			this.BtnCopy.TabIndex = 27;
			this.BtnCopy.Text = "Copy";
			this.BtnCopy.UseVisualStyleBackColor = true;
			this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
			// 
			// EdtDate
			// 
			this.EdtDate.Location = new System.Drawing.Point(192, 121);
			this.EdtDate.Name = "EdtDate";
			this.EdtDate.Size = new System.Drawing.Size(212, 21);
			this.EdtDate.TabIndex = 7;
			// 
			// LblDate
			// 
			this.LblDate.AutoSize = true;
			this.LblDate.Location = new System.Drawing.Point(10, 124);
			this.LblDate.Name = "LblDate";
			this.LblDate.Size = new System.Drawing.Size(33, 15);
			this.LblDate.TabIndex = 6;
			this.LblDate.Text = "Date";
			// 
			// EdtSize
			// 
			this.EdtSize.Location = new System.Drawing.Point(192, 85);
			this.EdtSize.Name = "EdtSize";
			this.EdtSize.Size = new System.Drawing.Size(212, 21);
			this.EdtSize.TabIndex = 5;
			// 
			// LblSize
			// 
			this.LblSize.AutoSize = true;
			this.LblSize.Location = new System.Drawing.Point(10, 88);
			this.LblSize.Name = "LblSize";
			this.LblSize.Size = new System.Drawing.Size(31, 15);
			this.LblSize.TabIndex = 4;
			this.LblSize.Text = "Size";
			// 
			// EdtType
			// 
			this.EdtType.Location = new System.Drawing.Point(192, 50);
			this.EdtType.Name = "EdtType";
			this.EdtType.Size = new System.Drawing.Size(111, 21);
			this.EdtType.TabIndex = 3;
			// 
			// LblType
			// 
			this.LblType.AutoSize = true;
			this.LblType.Location = new System.Drawing.Point(10, 53);
			this.LblType.Name = "LblType";
			this.LblType.Size = new System.Drawing.Size(33, 15);
			this.LblType.TabIndex = 2;
			this.LblType.Text = "Type";
			// 
			// EdtPath
			// 
			this.EdtPath.Location = new System.Drawing.Point(192, 157);
			this.EdtPath.Name = "EdtPath";
			this.EdtPath.Size = new System.Drawing.Size(448, 21);
			this.EdtPath.TabIndex = 9;
			// 
			// LblPath
			// 
			this.LblPath.AutoSize = true;
			this.LblPath.Location = new System.Drawing.Point(10, 160);
			this.LblPath.Name = "LblPath";
			this.LblPath.Size = new System.Drawing.Size(32, 15);
			this.LblPath.TabIndex = 8;
			this.LblPath.Text = "Path";
			// 
			// EdtFileName
			// 
			this.EdtFileName.Location = new System.Drawing.Point(192, 14);
			this.EdtFileName.Name = "EdtFileName";
			this.EdtFileName.Size = new System.Drawing.Size(293, 21);
			this.EdtFileName.TabIndex = 1;
			// 
			// LblFileName
			// 
			this.LblFileName.AutoSize = true;
			this.LblFileName.Location = new System.Drawing.Point(10, 17);
			this.LblFileName.Name = "LblFileName";
			this.LblFileName.Size = new System.Drawing.Size(59, 15);
			this.LblFileName.TabIndex = 0;
			this.LblFileName.Text = "Filename";
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(288, 434);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 1;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// BtnPrevious
			// 
			this.BtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnPrevious.BackColor = System.Drawing.SystemColors.Control;
			this.BtnPrevious.Location = new System.Drawing.Point(514, 434);
			this.BtnPrevious.Name = "BtnPrevious";
			this.BtnPrevious.Size = new System.Drawing.Size(78, 26);
			this.BtnPrevious.TabIndex = 2;
			this.BtnPrevious.Text = "<";
			this.BtnPrevious.UseVisualStyleBackColor = true;
			this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
			// 
			// BtnNext
			// 
			this.BtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnNext.BackColor = System.Drawing.SystemColors.Control;
			this.BtnNext.Location = new System.Drawing.Point(598, 434);
			this.BtnNext.Name = "BtnNext";
			this.BtnNext.Size = new System.Drawing.Size(78, 26);
			this.BtnNext.TabIndex = 3;
			this.BtnNext.Text = ">";
			this.BtnNext.UseVisualStyleBackColor = true;
			this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
			// 
			// FrmProperties
			// 
			this.AcceptButton = this.BtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(686, 468);
			this.Controls.Add(this.BtnNext);
			this.Controls.Add(this.BtnPrevious);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.PnlBackground);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmProperties";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.Shown += new System.EventHandler(this.FrmProperties_Shown);
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Label LblFileName;
		private System.Windows.Forms.TextBox EdtFileName;
		private System.Windows.Forms.TextBox EdtSize;
		private System.Windows.Forms.Label LblSize;
		private System.Windows.Forms.TextBox EdtType;
		private System.Windows.Forms.Label LblType;
		private System.Windows.Forms.TextBox EdtPath;
		private System.Windows.Forms.Label LblPath;
		private System.Windows.Forms.TextBox EdtDate;
		private System.Windows.Forms.Label LblDate;
		private System.Windows.Forms.Button BtnCopy;
		private System.Windows.Forms.TextBox EdtHash;
		private System.Windows.Forms.ComboBox CbbHash;
		private System.Windows.Forms.Button BtnPath;
		private System.Windows.Forms.TextBox EdtHeight;
		private System.Windows.Forms.Label LblHeight;
		private System.Windows.Forms.TextBox EdtWidth;
		private System.Windows.Forms.Label LblWidth;
		private System.Windows.Forms.PictureBox ImgPreview;
		private System.Windows.Forms.Button BtnColors;
		private System.Windows.Forms.TextBox EdtColors;
		private System.Windows.Forms.Label LblColors;
		private System.Windows.Forms.Button BtnPrevious;
		private System.Windows.Forms.Button BtnNext;
		private System.Windows.Forms.TextBox EdtZoom;
		private System.Windows.Forms.Label LblZoom;
		private System.Windows.Forms.Label LblUndoCountValue;
		private System.Windows.Forms.Label LblUndoCount;
		private System.Windows.Forms.Button BtnUndoBufferClear;
		private System.Windows.Forms.TextBox EdtInfo;
		private System.Windows.Forms.Label LblInfo;
	}
}
