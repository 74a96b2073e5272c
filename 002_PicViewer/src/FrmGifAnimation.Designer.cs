namespace PicViewer
{
	partial class FrmGifAnimation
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
			this.components = new System.ComponentModel.Container();
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.TabMain = new System.Windows.Forms.TabControl();
			this.TabCreate = new System.Windows.Forms.TabPage();
			this.ChkPreview = new System.Windows.Forms.CheckBox();
			this.ImgPreview = new System.Windows.Forms.PictureBox();
			this.PrbProgress = new System.Windows.Forms.ProgressBar();
			this.BtnClear = new System.Windows.Forms.Button();
			this.BtnRemove = new System.Windows.Forms.Button();
			this.BtnAdd = new System.Windows.Forms.Button();
			this.LisImages = new System.Windows.Forms.ListView();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColSize = new System.Windows.Forms.ColumnHeader();
			this.ColDate = new System.Windows.Forms.ColumnHeader();
			this.ColPath = new System.Windows.Forms.ColumnHeader();
			this.LblImages = new System.Windows.Forms.Label();
			this.LblRepeat = new System.Windows.Forms.Label();
			this.CbbRepeat = new System.Windows.Forms.ComboBox();
			this.LblFrameDelay = new System.Windows.Forms.Label();
			this.CbbFrameDelay = new System.Windows.Forms.ComboBox();
			this.LblHeight = new System.Windows.Forms.Label();
			this.CbbHeight = new System.Windows.Forms.ComboBox();
			this.LblWidth = new System.Windows.Forms.Label();
			this.CbbWidth = new System.Windows.Forms.ComboBox();
			this.ChkChangeSize = new System.Windows.Forms.CheckBox();
			this.TabExtract = new System.Windows.Forms.TabPage();
			this.PrbProgressExtract = new System.Windows.Forms.ProgressBar();
			this.LisGifFrames = new System.Windows.Forms.ListView();
			this.ImlGifFrames = new System.Windows.Forms.ImageList(this.components);
			this.LblContainedImaged = new System.Windows.Forms.Label();
			this.BtnOutputFile = new System.Windows.Forms.Button();
			this.EdtOutputFile = new System.Windows.Forms.TextBox();
			this.LblOutputFile = new System.Windows.Forms.Label();
			this.BtnInputFile = new System.Windows.Forms.Button();
			this.EdtInputFile = new System.Windows.Forms.TextBox();
			this.LblInputFile = new System.Windows.Forms.Label();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BtnStart = new System.Windows.Forms.Button();
			this.SvdFile = new System.Windows.Forms.SaveFileDialog();
			this.OpdFile = new System.Windows.Forms.OpenFileDialog();
			this.OpdInputGifFile = new System.Windows.Forms.OpenFileDialog();
			this.SvdOutputFile = new System.Windows.Forms.SaveFileDialog();
			this.PnlBackground.SuspendLayout();
			this.TabMain.SuspendLayout();
			this.TabCreate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
			this.TabExtract.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
			this.PnlBackground.Controls.Add(this.TabMain);
			this.PnlBackground.Location = new System.Drawing.Point(1, 2);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(626, 337);
			this.PnlBackground.TabIndex = 0;
			// 
			// TabMain
			// 
			this.TabMain.Controls.Add(this.TabCreate);
			this.TabMain.Controls.Add(this.TabExtract);
			this.TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabMain.Location = new System.Drawing.Point(0, 0);
			this.TabMain.Name = "TabMain";
			this.TabMain.SelectedIndex = 0;
			this.TabMain.Size = new System.Drawing.Size(626, 337);
			this.TabMain.TabIndex = 0;
			// 
			// TabCreate
			// 
			this.TabCreate.Controls.Add(this.ChkPreview);
			this.TabCreate.Controls.Add(this.ImgPreview);
			this.TabCreate.Controls.Add(this.PrbProgress);
			this.TabCreate.Controls.Add(this.BtnClear);
			this.TabCreate.Controls.Add(this.BtnRemove);
			this.TabCreate.Controls.Add(this.BtnAdd);
			this.TabCreate.Controls.Add(this.LisImages);
			this.TabCreate.Controls.Add(this.LblImages);
			this.TabCreate.Controls.Add(this.LblRepeat);
			this.TabCreate.Controls.Add(this.CbbRepeat);
			this.TabCreate.Controls.Add(this.LblFrameDelay);
			this.TabCreate.Controls.Add(this.CbbFrameDelay);
			this.TabCreate.Controls.Add(this.LblHeight);
			this.TabCreate.Controls.Add(this.CbbHeight);
			this.TabCreate.Controls.Add(this.LblWidth);
			this.TabCreate.Controls.Add(this.CbbWidth);
			this.TabCreate.Controls.Add(this.ChkChangeSize);
			this.TabCreate.Location = new System.Drawing.Point(4, 24);
			this.TabCreate.Name = "TabCreate";
			this.TabCreate.Padding = new System.Windows.Forms.Padding(3);
			this.TabCreate.Size = new System.Drawing.Size(618, 309);
			this.TabCreate.TabIndex = 0;
			this.TabCreate.Text = "Create";
			this.TabCreate.UseVisualStyleBackColor = true;
			// 
			// ChkPreview
			// 
			this.ChkPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ChkPreview.AutoSize = true;
			this.ChkPreview.Checked = true;
			this.ChkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChkPreview.Location = new System.Drawing.Point(466, 133);
			this.ChkPreview.Name = "ChkPreview";
			this.ChkPreview.Size = new System.Drawing.Size(69, 19);
			this.ChkPreview.TabIndex = 11;
			this.ChkPreview.Text = "Preview";
			this.ChkPreview.UseVisualStyleBackColor = true;
			// 
			// ImgPreview
			// 
			this.ImgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ImgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ImgPreview.Location = new System.Drawing.Point(466, 6);
			this.ImgPreview.Name = "ImgPreview";
			this.ImgPreview.Size = new System.Drawing.Size(138, 117);
			this.ImgPreview.TabIndex = 15;
			this.ImgPreview.TabStop = false;
			this.ImgPreview.DoubleClick += new System.EventHandler(this.ImgPreview_DoubleClick);
			// 
			// PrbProgress
			// 
			this.PrbProgress.Location = new System.Drawing.Point(156, 129);
			this.PrbProgress.Name = "PrbProgress";
			this.PrbProgress.Size = new System.Drawing.Size(265, 23);
			this.PrbProgress.TabIndex = 10;
			this.PrbProgress.Visible = false;
			// 
			// BtnClear
			// 
			this.BtnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnClear.Location = new System.Drawing.Point(494, 233);
			this.BtnClear.Name = "BtnClear";
			this.BtnClear.Size = new System.Drawing.Size(110, 26);
			this.BtnClear.TabIndex = 15;
			this.BtnClear.Text = "Clear";
			this.BtnClear.UseVisualStyleBackColor = true;
			this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
			// 
			// BtnRemove
			// 
			this.BtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnRemove.Location = new System.Drawing.Point(494, 201);
			this.BtnRemove.Name = "BtnRemove";
			this.BtnRemove.Size = new System.Drawing.Size(110, 26);
			this.BtnRemove.TabIndex = 14;
			this.BtnRemove.Text = "Remove";
			this.BtnRemove.UseVisualStyleBackColor = true;
			this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
			// 
			// BtnAdd
			// 
			this.BtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnAdd.Location = new System.Drawing.Point(494, 169);
			this.BtnAdd.Name = "BtnAdd";
			this.BtnAdd.Size = new System.Drawing.Size(110, 26);
			this.BtnAdd.TabIndex = 13;
			this.BtnAdd.Text = "Add";
			this.BtnAdd.UseVisualStyleBackColor = true;
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			// 
			// LisImages
			// 
			this.LisImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LisImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColName,
            this.ColType,
            this.ColSize,
            this.ColDate,
            this.ColPath});
			this.LisImages.HideSelection = false;
			this.LisImages.Location = new System.Drawing.Point(13, 169);
			this.LisImages.Name = "LisImages";
			this.LisImages.ShowItemToolTips = true;
			this.LisImages.Size = new System.Drawing.Size(475, 134);
			this.LisImages.TabIndex = 12;
			this.LisImages.UseCompatibleStateImageBehavior = false;
			this.LisImages.View = System.Windows.Forms.View.Details;
			this.LisImages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisImages_ColumnClick);
			this.LisImages.SelectedIndexChanged += new System.EventHandler(this.LisImages_SelectedIndexChanged);
			this.LisImages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisImages_KeyUp);
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 160;
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			// 
			// ColSize
			// 
			this.ColSize.Text = "Size";
			this.ColSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.ColSize.Width = 80;
			// 
			// ColDate
			// 
			this.ColDate.Text = "Date";
			this.ColDate.Width = 140;
			// 
			// ColPath
			// 
			this.ColPath.Text = "Path";
			this.ColPath.Width = 0;
			// 
			// LblImages
			// 
			this.LblImages.AutoSize = true;
			this.LblImages.Location = new System.Drawing.Point(10, 137);
			this.LblImages.Name = "LblImages";
			this.LblImages.Size = new System.Drawing.Size(51, 15);
			this.LblImages.TabIndex = 9;
			this.LblImages.Text = "Pictures";
			// 
			// LblRepeat
			// 
			this.LblRepeat.AutoSize = true;
			this.LblRepeat.Location = new System.Drawing.Point(247, 93);
			this.LblRepeat.Name = "LblRepeat";
			this.LblRepeat.Size = new System.Drawing.Size(47, 15);
			this.LblRepeat.TabIndex = 7;
			this.LblRepeat.Text = "Repeat";
			// 
			// CbbRepeat
			// 
			this.CbbRepeat.FormattingEnabled = true;
			this.CbbRepeat.Items.AddRange(new object[] {
            "-1",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15"});
			this.CbbRepeat.Location = new System.Drawing.Point(361, 90);
			this.CbbRepeat.MaxLength = 3;
			this.CbbRepeat.Name = "CbbRepeat";
			this.CbbRepeat.Size = new System.Drawing.Size(50, 23);
			this.CbbRepeat.TabIndex = 8;
			this.CbbRepeat.Text = "0";
			// 
			// LblFrameDelay
			// 
			this.LblFrameDelay.AutoSize = true;
			this.LblFrameDelay.Location = new System.Drawing.Point(10, 93);
			this.LblFrameDelay.Name = "LblFrameDelay";
			this.LblFrameDelay.Size = new System.Drawing.Size(75, 15);
			this.LblFrameDelay.TabIndex = 5;
			this.LblFrameDelay.Text = "Frame delay";
			// 
			// CbbFrameDelay
			// 
			this.CbbFrameDelay.FormattingEnabled = true;
			this.CbbFrameDelay.Items.AddRange(new object[] {
            "100",
            "200",
            "300",
            "400",
            "500",
            "600",
            "700",
            "1000",
            "1500",
            "2000",
            "3000",
            "5000"});
			this.CbbFrameDelay.Location = new System.Drawing.Point(156, 90);
			this.CbbFrameDelay.MaxLength = 5;
			this.CbbFrameDelay.Name = "CbbFrameDelay";
			this.CbbFrameDelay.Size = new System.Drawing.Size(74, 23);
			this.CbbFrameDelay.TabIndex = 6;
			this.CbbFrameDelay.Text = "500";
			// 
			// LblHeight
			// 
			this.LblHeight.AutoSize = true;
			this.LblHeight.Location = new System.Drawing.Point(247, 51);
			this.LblHeight.Name = "LblHeight";
			this.LblHeight.Size = new System.Drawing.Size(43, 15);
			this.LblHeight.TabIndex = 3;
			this.LblHeight.Text = "Height";
			this.LblHeight.Visible = false;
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
			this.CbbHeight.Location = new System.Drawing.Point(361, 48);
			this.CbbHeight.MaxLength = 4;
			this.CbbHeight.Name = "CbbHeight";
			this.CbbHeight.Size = new System.Drawing.Size(60, 23);
			this.CbbHeight.TabIndex = 4;
			this.CbbHeight.Text = "300";
			this.CbbHeight.Visible = false;
			// 
			// LblWidth
			// 
			this.LblWidth.AutoSize = true;
			this.LblWidth.Location = new System.Drawing.Point(10, 51);
			this.LblWidth.Name = "LblWidth";
			this.LblWidth.Size = new System.Drawing.Size(38, 15);
			this.LblWidth.TabIndex = 1;
			this.LblWidth.Text = "Width";
			this.LblWidth.Visible = false;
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
			this.CbbWidth.Location = new System.Drawing.Point(156, 48);
			this.CbbWidth.MaxLength = 4;
			this.CbbWidth.Name = "CbbWidth";
			this.CbbWidth.Size = new System.Drawing.Size(60, 23);
			this.CbbWidth.TabIndex = 2;
			this.CbbWidth.Text = "400";
			this.CbbWidth.Visible = false;
			// 
			// ChkChangeSize
			// 
			this.ChkChangeSize.AutoSize = true;
			this.ChkChangeSize.Location = new System.Drawing.Point(13, 12);
			this.ChkChangeSize.Name = "ChkChangeSize";
			this.ChkChangeSize.Size = new System.Drawing.Size(132, 19);
			this.ChkChangeSize.TabIndex = 0;
			this.ChkChangeSize.Text = "Change image size";
			this.ChkChangeSize.UseVisualStyleBackColor = true;
			this.ChkChangeSize.Click += new System.EventHandler(this.ChkChangeSize_Click);
			// 
			// TabExtract
			// 
			this.TabExtract.Controls.Add(this.PrbProgressExtract);
			this.TabExtract.Controls.Add(this.LisGifFrames);
			this.TabExtract.Controls.Add(this.LblContainedImaged);
			this.TabExtract.Controls.Add(this.BtnOutputFile);
			this.TabExtract.Controls.Add(this.EdtOutputFile);
			this.TabExtract.Controls.Add(this.LblOutputFile);
			this.TabExtract.Controls.Add(this.BtnInputFile);
			this.TabExtract.Controls.Add(this.EdtInputFile);
			this.TabExtract.Controls.Add(this.LblInputFile);
			this.TabExtract.Location = new System.Drawing.Point(4, 24);
			this.TabExtract.Name = "TabExtract";
			this.TabExtract.Padding = new System.Windows.Forms.Padding(3);
			this.TabExtract.Size = new System.Drawing.Size(618, 309);
			this.TabExtract.TabIndex = 1;
			this.TabExtract.Text = "Extract pictures";
			this.TabExtract.UseVisualStyleBackColor = true;
			// 
			// PrbProgressExtract
			// 
			this.PrbProgressExtract.Location = new System.Drawing.Point(243, 76);
			this.PrbProgressExtract.Name = "PrbProgressExtract";
			this.PrbProgressExtract.Size = new System.Drawing.Size(324, 23);
			this.PrbProgressExtract.TabIndex = 11;
			this.PrbProgressExtract.Visible = false;
			// 
			// LisGifFrames
			// 
			this.LisGifFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.LisGifFrames.HideSelection = false;
			this.LisGifFrames.LargeImageList = this.ImlGifFrames;
			this.LisGifFrames.Location = new System.Drawing.Point(13, 112);
			this.LisGifFrames.Name = "LisGifFrames";
			this.LisGifFrames.Size = new System.Drawing.Size(592, 107);
			this.LisGifFrames.TabIndex = 4;
			this.LisGifFrames.UseCompatibleStateImageBehavior = false;
			// 
			// ImlGifFrames
			// 
			this.ImlGifFrames.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ImlGifFrames.ImageSize = new System.Drawing.Size(100, 66);
			this.ImlGifFrames.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// LblContainedImaged
			// 
			this.LblContainedImaged.AutoSize = true;
			this.LblContainedImaged.Location = new System.Drawing.Point(10, 84);
			this.LblContainedImaged.Name = "LblContainedImaged";
			this.LblContainedImaged.Size = new System.Drawing.Size(109, 15);
			this.LblContainedImaged.TabIndex = 3;
			this.LblContainedImaged.Text = "Contained pictures";
			// 
			// BtnOutputFile
			// 
			this.BtnOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnOutputFile.Location = new System.Drawing.Point(573, 261);
			this.BtnOutputFile.Name = "BtnOutputFile";
			this.BtnOutputFile.Size = new System.Drawing.Size(32, 26);
			this.BtnOutputFile.TabIndex = 7;
			this.BtnOutputFile.Text = "...";
			this.BtnOutputFile.UseVisualStyleBackColor = true;
			this.BtnOutputFile.Click += new System.EventHandler(this.BtnOutputFile_Click);
			// 
			// EdtOutputFile
			// 
			this.EdtOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.EdtOutputFile.Location = new System.Drawing.Point(13, 261);
			this.EdtOutputFile.Name = "EdtOutputFile";
			this.EdtOutputFile.Size = new System.Drawing.Size(554, 21);
			this.EdtOutputFile.TabIndex = 6;
			// 
			// LblOutputFile
			// 
			this.LblOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LblOutputFile.AutoSize = true;
			this.LblOutputFile.Location = new System.Drawing.Point(10, 232);
			this.LblOutputFile.Name = "LblOutputFile";
			this.LblOutputFile.Size = new System.Drawing.Size(62, 15);
			this.LblOutputFile.TabIndex = 5;
			this.LblOutputFile.Text = "Output file";
			// 
			// BtnInputFile
			// 
			this.BtnInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnInputFile.Location = new System.Drawing.Point(573, 42);
			this.BtnInputFile.Name = "BtnInputFile";
			this.BtnInputFile.Size = new System.Drawing.Size(32, 26);
			this.BtnInputFile.TabIndex = 2;
			this.BtnInputFile.Text = "...";
			this.BtnInputFile.UseVisualStyleBackColor = true;
			this.BtnInputFile.Click += new System.EventHandler(this.BtnInputFile_Click);
			// 
			// EdtInputFile
			// 
			this.EdtInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.EdtInputFile.Location = new System.Drawing.Point(13, 42);
			this.EdtInputFile.Name = "EdtInputFile";
			this.EdtInputFile.Size = new System.Drawing.Size(554, 21);
			this.EdtInputFile.TabIndex = 1;
			// 
			// LblInputFile
			// 
			this.LblInputFile.AutoSize = true;
			this.LblInputFile.Location = new System.Drawing.Point(10, 12);
			this.LblInputFile.Name = "LblInputFile";
			this.LblInputFile.Size = new System.Drawing.Size(75, 15);
			this.LblInputFile.TabIndex = 0;
			this.LblInputFile.Text = "Input GIF file";
			// 
			// BtnCancel
			// 
			this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(316, 343);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(110, 26);
			this.BtnCancel.TabIndex = 2;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			// 
			// BtnStart
			// 
			this.BtnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnStart.Location = new System.Drawing.Point(200, 343);
			this.BtnStart.Name = "BtnStart";
			this.BtnStart.Size = new System.Drawing.Size(110, 26);
			this.BtnStart.TabIndex = 1;
			this.BtnStart.Text = "Start";
			this.BtnStart.UseVisualStyleBackColor = true;
			this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
			// 
			// SvdFile
			// 
			this.SvdFile.DefaultExt = "gif";
			this.SvdFile.Filter = "(*.GIF)|*.gif";
			// 
			// OpdFile
			// 
			this.OpdFile.Multiselect = true;
			// 
			// OpdInputGifFile
			// 
			this.OpdInputGifFile.Filter = "(*.GIF)|*.gif";
			// 
			// FrmGifAnimation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.BtnCancel;
			this.ClientSize = new System.Drawing.Size(626, 381);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnStart);
			this.Controls.Add(this.PnlBackground);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FrmGifAnimation";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Animated GIF";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGifAnimation_FormClosing);
			this.ResizeEnd += new System.EventHandler(this.FrmGifAnimation_ResizeEnd);
			this.Resize += new System.EventHandler(this.FrmGifAnimation_Resize);
			this.PnlBackground.ResumeLayout(false);
			this.TabMain.ResumeLayout(false);
			this.TabCreate.ResumeLayout(false);
			this.TabCreate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
			this.TabExtract.ResumeLayout(false);
			this.TabExtract.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
		private System.Windows.Forms.Panel PnlBackground;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.Button BtnStart;
		private System.Windows.Forms.SaveFileDialog SvdFile;
		private System.Windows.Forms.OpenFileDialog OpdFile;
		private System.Windows.Forms.TabControl TabMain;
		private System.Windows.Forms.TabPage TabCreate;
		private System.Windows.Forms.Button BtnClear;
		private System.Windows.Forms.Button BtnRemove;
		private System.Windows.Forms.Button BtnAdd;
		private System.Windows.Forms.ListView LisImages;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColSize;
		private System.Windows.Forms.ColumnHeader ColDate;
		private System.Windows.Forms.ColumnHeader ColPath;
		private System.Windows.Forms.Label LblImages;
		private System.Windows.Forms.Label LblRepeat;
		private System.Windows.Forms.ComboBox CbbRepeat;
		private System.Windows.Forms.Label LblFrameDelay;
		private System.Windows.Forms.ComboBox CbbFrameDelay;
		private System.Windows.Forms.Label LblHeight;
		private System.Windows.Forms.ComboBox CbbHeight;
		private System.Windows.Forms.Label LblWidth;
		private System.Windows.Forms.ComboBox CbbWidth;
		private System.Windows.Forms.CheckBox ChkChangeSize;
		private System.Windows.Forms.TabPage TabExtract;
		private System.Windows.Forms.OpenFileDialog OpdInputGifFile;
		private System.Windows.Forms.Label LblInputFile;
		private System.Windows.Forms.Button BtnInputFile;
		private System.Windows.Forms.TextBox EdtInputFile;
		private System.Windows.Forms.Button BtnOutputFile;
		private System.Windows.Forms.TextBox EdtOutputFile;
		private System.Windows.Forms.Label LblOutputFile;
		private System.Windows.Forms.SaveFileDialog SvdOutputFile;
		private System.Windows.Forms.ListView LisGifFrames;
		private System.Windows.Forms.Label LblContainedImaged;
		private System.Windows.Forms.ProgressBar PrbProgress;
		private System.Windows.Forms.ProgressBar PrbProgressExtract;
		private System.Windows.Forms.ImageList ImlGifFrames;
		private System.Windows.Forms.PictureBox ImgPreview;
		private System.Windows.Forms.CheckBox ChkPreview;
	}
}
