namespace PicViewer
{
    partial class FrmEffectColorMatrix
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.ImgPreview = new System.Windows.Forms.PictureBox();
            this.ImgPreset8 = new System.Windows.Forms.PictureBox();
            this.ImgPreset7 = new System.Windows.Forms.PictureBox();
            this.ImgPreset6 = new System.Windows.Forms.PictureBox();
            this.ImgPreset5 = new System.Windows.Forms.PictureBox();
            this.ImgPreset4 = new System.Windows.Forms.PictureBox();
            this.ImgPreset3 = new System.Windows.Forms.PictureBox();
            this.ImgPreset2 = new System.Windows.Forms.PictureBox();
            this.ImgPreset1 = new System.Windows.Forms.PictureBox();
            this.CbbTranslation05 = new System.Windows.Forms.ComboBox();
            this.CbbTranslation04 = new System.Windows.Forms.ComboBox();
            this.CbbTranslation03 = new System.Windows.Forms.ComboBox();
            this.CbbTranslation02 = new System.Windows.Forms.ComboBox();
            this.CbbTranslation01 = new System.Windows.Forms.ComboBox();
            this.CbbAlpha05 = new System.Windows.Forms.ComboBox();
            this.CbbAlpha04 = new System.Windows.Forms.ComboBox();
            this.CbbAlpha03 = new System.Windows.Forms.ComboBox();
            this.CbbAlpha02 = new System.Windows.Forms.ComboBox();
            this.CbbAlpha01 = new System.Windows.Forms.ComboBox();
            this.CbbBlue05 = new System.Windows.Forms.ComboBox();
            this.CbbBlue04 = new System.Windows.Forms.ComboBox();
            this.CbbBlue03 = new System.Windows.Forms.ComboBox();
            this.CbbBlue02 = new System.Windows.Forms.ComboBox();
            this.CbbBlue01 = new System.Windows.Forms.ComboBox();
            this.CbbGreen05 = new System.Windows.Forms.ComboBox();
            this.CbbGreen04 = new System.Windows.Forms.ComboBox();
            this.CbbGreen03 = new System.Windows.Forms.ComboBox();
            this.CbbGreen02 = new System.Windows.Forms.ComboBox();
            this.CbbGreen01 = new System.Windows.Forms.ComboBox();
            this.CbbRed05 = new System.Windows.Forms.ComboBox();
            this.CbbRed04 = new System.Windows.Forms.ComboBox();
            this.CbbRed03 = new System.Windows.Forms.ComboBox();
            this.CbbRed02 = new System.Windows.Forms.ComboBox();
            this.CbbRed01 = new System.Windows.Forms.ComboBox();
            this.LblTranslation = new System.Windows.Forms.Label();
            this.LblAlpha = new System.Windows.Forms.Label();
            this.LblBlue = new System.Windows.Forms.Label();
            this.LblGreen = new System.Windows.Forms.Label();
            this.LblRed = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdOpen = new System.Windows.Forms.OpenFileDialog();
            this.SvdSave = new System.Windows.Forms.SaveFileDialog();
            this.PnlBackground.SuspendLayout();
            this.PnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset1)).BeginInit();
            this.MenMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.PnlPreview);
            this.PnlBackground.Controls.Add(this.ImgPreset8);
            this.PnlBackground.Controls.Add(this.ImgPreset7);
            this.PnlBackground.Controls.Add(this.ImgPreset6);
            this.PnlBackground.Controls.Add(this.ImgPreset5);
            this.PnlBackground.Controls.Add(this.ImgPreset4);
            this.PnlBackground.Controls.Add(this.ImgPreset3);
            this.PnlBackground.Controls.Add(this.ImgPreset2);
            this.PnlBackground.Controls.Add(this.ImgPreset1);
            this.PnlBackground.Controls.Add(this.CbbTranslation05);
            this.PnlBackground.Controls.Add(this.CbbTranslation04);
            this.PnlBackground.Controls.Add(this.CbbTranslation03);
            this.PnlBackground.Controls.Add(this.CbbTranslation02);
            this.PnlBackground.Controls.Add(this.CbbTranslation01);
            this.PnlBackground.Controls.Add(this.CbbAlpha05);
            this.PnlBackground.Controls.Add(this.CbbAlpha04);
            this.PnlBackground.Controls.Add(this.CbbAlpha03);
            this.PnlBackground.Controls.Add(this.CbbAlpha02);
            this.PnlBackground.Controls.Add(this.CbbAlpha01);
            this.PnlBackground.Controls.Add(this.CbbBlue05);
            this.PnlBackground.Controls.Add(this.CbbBlue04);
            this.PnlBackground.Controls.Add(this.CbbBlue03);
            this.PnlBackground.Controls.Add(this.CbbBlue02);
            this.PnlBackground.Controls.Add(this.CbbBlue01);
            this.PnlBackground.Controls.Add(this.CbbGreen05);
            this.PnlBackground.Controls.Add(this.CbbGreen04);
            this.PnlBackground.Controls.Add(this.CbbGreen03);
            this.PnlBackground.Controls.Add(this.CbbGreen02);
            this.PnlBackground.Controls.Add(this.CbbGreen01);
            this.PnlBackground.Controls.Add(this.CbbRed05);
            this.PnlBackground.Controls.Add(this.CbbRed04);
            this.PnlBackground.Controls.Add(this.CbbRed03);
            this.PnlBackground.Controls.Add(this.CbbRed02);
            this.PnlBackground.Controls.Add(this.CbbRed01);
            this.PnlBackground.Controls.Add(this.LblTranslation);
            this.PnlBackground.Controls.Add(this.LblAlpha);
            this.PnlBackground.Controls.Add(this.LblBlue);
            this.PnlBackground.Controls.Add(this.LblGreen);
            this.PnlBackground.Controls.Add(this.LblRed);
            this.PnlBackground.Location = new System.Drawing.Point(0, 22);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(664, 285);
            this.PnlBackground.TabIndex = 0;
            // 
            // PnlPreview
            // 
            this.PnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPreview.Controls.Add(this.ImgPreview);
            this.PnlPreview.Location = new System.Drawing.Point(12, 12);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(170, 170);
            this.PnlPreview.TabIndex = 42;
            // 
            // ImgPreview
            // 
            this.ImgPreview.Location = new System.Drawing.Point(0, 0);
            this.ImgPreview.Name = "ImgPreview";
            this.ImgPreview.Size = new System.Drawing.Size(170, 170);
            this.ImgPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgPreview.TabIndex = 1;
            this.ImgPreview.TabStop = false;
            // 
            // ImgPreset8
            // 
            this.ImgPreset8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset8.Location = new System.Drawing.Point(546, 203);
            this.ImgPreset8.Name = "ImgPreset8";
            this.ImgPreset8.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset8.TabIndex = 41;
            this.ImgPreset8.TabStop = false;
            this.ImgPreset8.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset7
            // 
            this.ImgPreset7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset7.Location = new System.Drawing.Point(469, 202);
            this.ImgPreset7.Name = "ImgPreset7";
            this.ImgPreset7.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset7.TabIndex = 40;
            this.ImgPreset7.TabStop = false;
            this.ImgPreset7.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset6
            // 
            this.ImgPreset6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset6.Location = new System.Drawing.Point(393, 202);
            this.ImgPreset6.Name = "ImgPreset6";
            this.ImgPreset6.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset6.TabIndex = 39;
            this.ImgPreset6.TabStop = false;
            this.ImgPreset6.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset5
            // 
            this.ImgPreset5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset5.Location = new System.Drawing.Point(316, 202);
            this.ImgPreset5.Name = "ImgPreset5";
            this.ImgPreset5.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset5.TabIndex = 38;
            this.ImgPreset5.TabStop = false;
            this.ImgPreset5.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset4
            // 
            this.ImgPreset4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset4.Location = new System.Drawing.Point(240, 203);
            this.ImgPreset4.Name = "ImgPreset4";
            this.ImgPreset4.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset4.TabIndex = 37;
            this.ImgPreset4.TabStop = false;
            this.ImgPreset4.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset3
            // 
            this.ImgPreset3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset3.Location = new System.Drawing.Point(164, 202);
            this.ImgPreset3.Name = "ImgPreset3";
            this.ImgPreset3.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset3.TabIndex = 36;
            this.ImgPreset3.TabStop = false;
            this.ImgPreset3.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset2
            // 
            this.ImgPreset2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset2.Location = new System.Drawing.Point(88, 202);
            this.ImgPreset2.Name = "ImgPreset2";
            this.ImgPreset2.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset2.TabIndex = 35;
            this.ImgPreset2.TabStop = false;
            this.ImgPreset2.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // ImgPreset1
            // 
            this.ImgPreset1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ImgPreset1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImgPreset1.Location = new System.Drawing.Point(12, 202);
            this.ImgPreset1.Name = "ImgPreset1";
            this.ImgPreset1.Size = new System.Drawing.Size(65, 65);
            this.ImgPreset1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ImgPreset1.TabIndex = 34;
            this.ImgPreset1.TabStop = false;
            this.ImgPreset1.Click += new System.EventHandler(this.ImgPreset1_Click);
            // 
            // CbbTranslation05
            // 
            this.CbbTranslation05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbTranslation05.FormattingEnabled = true;
            this.CbbTranslation05.Location = new System.Drawing.Point(595, 164);
            this.CbbTranslation05.Name = "CbbTranslation05";
            this.CbbTranslation05.Size = new System.Drawing.Size(60, 23);
            this.CbbTranslation05.TabIndex = 33;
            this.CbbTranslation05.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbTranslation04
            // 
            this.CbbTranslation04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbTranslation04.FormattingEnabled = true;
            this.CbbTranslation04.Location = new System.Drawing.Point(528, 164);
            this.CbbTranslation04.Name = "CbbTranslation04";
            this.CbbTranslation04.Size = new System.Drawing.Size(60, 23);
            this.CbbTranslation04.TabIndex = 32;
            this.CbbTranslation04.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbTranslation03
            // 
            this.CbbTranslation03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbTranslation03.FormattingEnabled = true;
            this.CbbTranslation03.Location = new System.Drawing.Point(460, 164);
            this.CbbTranslation03.Name = "CbbTranslation03";
            this.CbbTranslation03.Size = new System.Drawing.Size(60, 23);
            this.CbbTranslation03.TabIndex = 31;
            this.CbbTranslation03.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbTranslation02
            // 
            this.CbbTranslation02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbTranslation02.FormattingEnabled = true;
            this.CbbTranslation02.Location = new System.Drawing.Point(392, 164);
            this.CbbTranslation02.Name = "CbbTranslation02";
            this.CbbTranslation02.Size = new System.Drawing.Size(60, 23);
            this.CbbTranslation02.TabIndex = 30;
            this.CbbTranslation02.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbTranslation01
            // 
            this.CbbTranslation01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbTranslation01.FormattingEnabled = true;
            this.CbbTranslation01.Location = new System.Drawing.Point(324, 164);
            this.CbbTranslation01.Name = "CbbTranslation01";
            this.CbbTranslation01.Size = new System.Drawing.Size(60, 23);
            this.CbbTranslation01.TabIndex = 29;
            this.CbbTranslation01.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbAlpha05
            // 
            this.CbbAlpha05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbAlpha05.FormattingEnabled = true;
            this.CbbAlpha05.Location = new System.Drawing.Point(595, 126);
            this.CbbAlpha05.Name = "CbbAlpha05";
            this.CbbAlpha05.Size = new System.Drawing.Size(60, 23);
            this.CbbAlpha05.TabIndex = 28;
            this.CbbAlpha05.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbAlpha04
            // 
            this.CbbAlpha04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbAlpha04.FormattingEnabled = true;
            this.CbbAlpha04.Location = new System.Drawing.Point(528, 126);
            this.CbbAlpha04.Name = "CbbAlpha04";
            this.CbbAlpha04.Size = new System.Drawing.Size(60, 23);
            this.CbbAlpha04.TabIndex = 27;
            this.CbbAlpha04.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbAlpha03
            // 
            this.CbbAlpha03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbAlpha03.FormattingEnabled = true;
            this.CbbAlpha03.Location = new System.Drawing.Point(460, 126);
            this.CbbAlpha03.Name = "CbbAlpha03";
            this.CbbAlpha03.Size = new System.Drawing.Size(60, 23);
            this.CbbAlpha03.TabIndex = 26;
            this.CbbAlpha03.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbAlpha02
            // 
            this.CbbAlpha02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbAlpha02.FormattingEnabled = true;
            this.CbbAlpha02.Location = new System.Drawing.Point(392, 126);
            this.CbbAlpha02.Name = "CbbAlpha02";
            this.CbbAlpha02.Size = new System.Drawing.Size(60, 23);
            this.CbbAlpha02.TabIndex = 25;
            this.CbbAlpha02.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbAlpha01
            // 
            this.CbbAlpha01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbAlpha01.FormattingEnabled = true;
            this.CbbAlpha01.Location = new System.Drawing.Point(324, 126);
            this.CbbAlpha01.Name = "CbbAlpha01";
            this.CbbAlpha01.Size = new System.Drawing.Size(60, 23);
            this.CbbAlpha01.TabIndex = 24;
            this.CbbAlpha01.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbBlue05
            // 
            this.CbbBlue05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue05.FormattingEnabled = true;
            this.CbbBlue05.Location = new System.Drawing.Point(595, 88);
            this.CbbBlue05.Name = "CbbBlue05";
            this.CbbBlue05.Size = new System.Drawing.Size(60, 23);
            this.CbbBlue05.TabIndex = 23;
            this.CbbBlue05.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbBlue04
            // 
            this.CbbBlue04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue04.FormattingEnabled = true;
            this.CbbBlue04.Location = new System.Drawing.Point(528, 88);
            this.CbbBlue04.Name = "CbbBlue04";
            this.CbbBlue04.Size = new System.Drawing.Size(60, 23);
            this.CbbBlue04.TabIndex = 22;
            this.CbbBlue04.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbBlue03
            // 
            this.CbbBlue03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue03.FormattingEnabled = true;
            this.CbbBlue03.Location = new System.Drawing.Point(460, 88);
            this.CbbBlue03.Name = "CbbBlue03";
            this.CbbBlue03.Size = new System.Drawing.Size(60, 23);
            this.CbbBlue03.TabIndex = 21;
            this.CbbBlue03.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbBlue02
            // 
            this.CbbBlue02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue02.FormattingEnabled = true;
            this.CbbBlue02.Location = new System.Drawing.Point(392, 88);
            this.CbbBlue02.Name = "CbbBlue02";
            this.CbbBlue02.Size = new System.Drawing.Size(60, 23);
            this.CbbBlue02.TabIndex = 20;
            this.CbbBlue02.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbBlue01
            // 
            this.CbbBlue01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbBlue01.FormattingEnabled = true;
            this.CbbBlue01.Location = new System.Drawing.Point(324, 88);
            this.CbbBlue01.Name = "CbbBlue01";
            this.CbbBlue01.Size = new System.Drawing.Size(60, 23);
            this.CbbBlue01.TabIndex = 19;
            this.CbbBlue01.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbGreen05
            // 
            this.CbbGreen05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen05.FormattingEnabled = true;
            this.CbbGreen05.Location = new System.Drawing.Point(595, 51);
            this.CbbGreen05.Name = "CbbGreen05";
            this.CbbGreen05.Size = new System.Drawing.Size(60, 23);
            this.CbbGreen05.TabIndex = 18;
            this.CbbGreen05.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbGreen04
            // 
            this.CbbGreen04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen04.FormattingEnabled = true;
            this.CbbGreen04.Location = new System.Drawing.Point(528, 51);
            this.CbbGreen04.Name = "CbbGreen04";
            this.CbbGreen04.Size = new System.Drawing.Size(60, 23);
            this.CbbGreen04.TabIndex = 17;
            this.CbbGreen04.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbGreen03
            // 
            this.CbbGreen03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen03.FormattingEnabled = true;
            this.CbbGreen03.Location = new System.Drawing.Point(460, 51);
            this.CbbGreen03.Name = "CbbGreen03";
            this.CbbGreen03.Size = new System.Drawing.Size(60, 23);
            this.CbbGreen03.TabIndex = 16;
            this.CbbGreen03.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbGreen02
            // 
            this.CbbGreen02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen02.FormattingEnabled = true;
            this.CbbGreen02.Location = new System.Drawing.Point(392, 51);
            this.CbbGreen02.Name = "CbbGreen02";
            this.CbbGreen02.Size = new System.Drawing.Size(60, 23);
            this.CbbGreen02.TabIndex = 15;
            this.CbbGreen02.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbGreen01
            // 
            this.CbbGreen01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbGreen01.FormattingEnabled = true;
            this.CbbGreen01.Location = new System.Drawing.Point(324, 51);
            this.CbbGreen01.Name = "CbbGreen01";
            this.CbbGreen01.Size = new System.Drawing.Size(60, 23);
            this.CbbGreen01.TabIndex = 14;
            this.CbbGreen01.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbRed05
            // 
            this.CbbRed05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed05.FormattingEnabled = true;
            this.CbbRed05.Location = new System.Drawing.Point(595, 15);
            this.CbbRed05.Name = "CbbRed05";
            this.CbbRed05.Size = new System.Drawing.Size(60, 23);
            this.CbbRed05.TabIndex = 13;
            this.CbbRed05.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbRed04
            // 
            this.CbbRed04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed04.FormattingEnabled = true;
            this.CbbRed04.Location = new System.Drawing.Point(528, 15);
            this.CbbRed04.Name = "CbbRed04";
            this.CbbRed04.Size = new System.Drawing.Size(60, 23);
            this.CbbRed04.TabIndex = 12;
            this.CbbRed04.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbRed03
            // 
            this.CbbRed03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed03.FormattingEnabled = true;
            this.CbbRed03.Location = new System.Drawing.Point(460, 15);
            this.CbbRed03.Name = "CbbRed03";
            this.CbbRed03.Size = new System.Drawing.Size(60, 23);
            this.CbbRed03.TabIndex = 11;
            this.CbbRed03.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbRed02
            // 
            this.CbbRed02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed02.FormattingEnabled = true;
            this.CbbRed02.Location = new System.Drawing.Point(392, 15);
            this.CbbRed02.Name = "CbbRed02";
            this.CbbRed02.Size = new System.Drawing.Size(60, 23);
            this.CbbRed02.TabIndex = 10;
            this.CbbRed02.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // CbbRed01
            // 
            this.CbbRed01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CbbRed01.FormattingEnabled = true;
            this.CbbRed01.Location = new System.Drawing.Point(324, 15);
            this.CbbRed01.Name = "CbbRed01";
            this.CbbRed01.Size = new System.Drawing.Size(60, 23);
            this.CbbRed01.TabIndex = 9;
            this.CbbRed01.TextChanged += new System.EventHandler(this.CbbRed01_TextChanged);
            // 
            // LblTranslation
            // 
            this.LblTranslation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTranslation.AutoSize = true;
            this.LblTranslation.Location = new System.Drawing.Point(199, 164);
            this.LblTranslation.Name = "LblTranslation";
            this.LblTranslation.Size = new System.Drawing.Size(68, 15);
            this.LblTranslation.TabIndex = 8;
            this.LblTranslation.Text = "Translation";
            // 
            // LblAlpha
            // 
            this.LblAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblAlpha.AutoSize = true;
            this.LblAlpha.Location = new System.Drawing.Point(199, 126);
            this.LblAlpha.Name = "LblAlpha";
            this.LblAlpha.Size = new System.Drawing.Size(38, 15);
            this.LblAlpha.TabIndex = 7;
            this.LblAlpha.Text = "Alpha";
            // 
            // LblBlue
            // 
            this.LblBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblBlue.AutoSize = true;
            this.LblBlue.Location = new System.Drawing.Point(199, 88);
            this.LblBlue.Name = "LblBlue";
            this.LblBlue.Size = new System.Drawing.Size(32, 15);
            this.LblBlue.TabIndex = 6;
            this.LblBlue.Text = "Blue";
            // 
            // LblGreen
            // 
            this.LblGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblGreen.AutoSize = true;
            this.LblGreen.Location = new System.Drawing.Point(199, 51);
            this.LblGreen.Name = "LblGreen";
            this.LblGreen.Size = new System.Drawing.Size(41, 15);
            this.LblGreen.TabIndex = 3;
            this.LblGreen.Text = "Green";
            // 
            // LblRed
            // 
            this.LblRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblRed.AutoSize = true;
            this.LblRed.Location = new System.Drawing.Point(199, 15);
            this.LblRed.Name = "LblRed";
            this.LblRed.Size = new System.Drawing.Size(30, 15);
            this.LblRed.TabIndex = 0;
            this.LblRed.Text = "Red";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(338, 317);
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
            this.BtnOK.Location = new System.Drawing.Point(222, 317);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(664, 24);
            this.MenMain.TabIndex = 3;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenSaveAs});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(154, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveAs.Size = new System.Drawing.Size(154, 22);
            this.MenSaveAs.Text = "Save as";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // OpdOpen
            // 
            this.OpdOpen.Filter = "(*.PVMDEF)|*.pvmdef";
            // 
            // SvdSave
            // 
            this.SvdSave.DefaultExt = "pvmdef";
            this.SvdSave.Filter = "(*.PVMDEF)|*.pvmdef";
            // 
            // FrmEffectColorMatrix
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(664, 355);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Controls.Add(this.MenMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.MenMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 385);
            this.Name = "FrmEffectColorMatrix";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEffectColorMatrix_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.FrmEffectColorMatrix_ResizeEnd);
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PnlPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPreset1)).EndInit();
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Label LblRed;
        private System.Windows.Forms.Label LblGreen;
        private System.Windows.Forms.Label LblBlue;
        private System.Windows.Forms.Label LblTranslation;
        private System.Windows.Forms.Label LblAlpha;
        private System.Windows.Forms.ComboBox CbbTranslation05;
        private System.Windows.Forms.ComboBox CbbTranslation04;
        private System.Windows.Forms.ComboBox CbbTranslation03;
        private System.Windows.Forms.ComboBox CbbTranslation02;
        private System.Windows.Forms.ComboBox CbbTranslation01;
        private System.Windows.Forms.ComboBox CbbAlpha05;
        private System.Windows.Forms.ComboBox CbbAlpha04;
        private System.Windows.Forms.ComboBox CbbAlpha03;
        private System.Windows.Forms.ComboBox CbbAlpha02;
        private System.Windows.Forms.ComboBox CbbAlpha01;
        private System.Windows.Forms.ComboBox CbbBlue05;
        private System.Windows.Forms.ComboBox CbbBlue04;
        private System.Windows.Forms.ComboBox CbbBlue03;
        private System.Windows.Forms.ComboBox CbbBlue02;
        private System.Windows.Forms.ComboBox CbbBlue01;
        private System.Windows.Forms.ComboBox CbbGreen05;
        private System.Windows.Forms.ComboBox CbbGreen04;
        private System.Windows.Forms.ComboBox CbbGreen03;
        private System.Windows.Forms.ComboBox CbbGreen02;
        private System.Windows.Forms.ComboBox CbbGreen01;
        private System.Windows.Forms.ComboBox CbbRed05;
        private System.Windows.Forms.ComboBox CbbRed04;
        private System.Windows.Forms.ComboBox CbbRed03;
        private System.Windows.Forms.ComboBox CbbRed02;
        private System.Windows.Forms.ComboBox CbbRed01;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.OpenFileDialog OpdOpen;
        private System.Windows.Forms.SaveFileDialog SvdSave;
        private System.Windows.Forms.PictureBox ImgPreset1;
        private System.Windows.Forms.PictureBox ImgPreset2;
        private System.Windows.Forms.PictureBox ImgPreset3;
        private System.Windows.Forms.PictureBox ImgPreset4;
        private System.Windows.Forms.PictureBox ImgPreset7;
        private System.Windows.Forms.PictureBox ImgPreset6;
        private System.Windows.Forms.PictureBox ImgPreset5;
        private System.Windows.Forms.PictureBox ImgPreset8;
        private System.Windows.Forms.Panel PnlPreview;
        private System.Windows.Forms.PictureBox ImgPreview;
    }
}
