using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageMagick;

namespace PicViewer
{
  public class FrmPreview : Form
  {
    public static string FIP_FILTER_DEFAULT = "(*.JPG)|*.jpg|(*.PNG)|*.png|(*.BMP)|*.bmp|(*.GIF)|*.gif|(*.TIF)|*.tif";

    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;
    private ClassPictureEditMagick m_tPictureEditMagick;
    private List<ClassDirectoryEntry> m_tlFileNames;

    string m_sMFailedToSave;

    int m_iCurrentIndex;

    #region private

    private System.ComponentModel.IContainer components;

    private ContextMenuStrip PopImage;
    private ToolStripMenuItem PopCopy;
    private ToolStripMenuItem PopSaveAs;
    private ToolStripSeparator PopLine01;
    private ToolStripMenuItem PopClose;

    private SaveFileDialog SvdImage;
    private ToolStripMenuItem PopNext;
    private ToolStripMenuItem PopPrevious;
    private Panel PnlLeft;
    private Button BtnFirst;
    private Panel PnlImage;
    private Button BtnPrevious;
    private Panel PnlRight;
    private Button BtnLast;
    private Button BtnNext;
    private Panel PnlScrollbox;
    private PictureBox ImgImage;

    #endregion private

    public FrmPreview(Font tFont, ClassInit tLanguage, ClassOptions tOptions, List<ClassDirectoryEntry> tlFileNames, int iCurrentIndex)
    {
      InitializeComponent();
      Font = tFont;

      m_tLanguage = tLanguage;

      m_tOptions = tOptions;
      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      m_tPictureEditMagick = new ClassPictureEditMagick();
      m_tPictureEditMagick.RotateByImagePropertyItems = m_tOptions.m_bImageRotateByProperties;


      m_iCurrentIndex = iCurrentIndex;
      m_tlFileNames = tlFileNames;

      SetLanguage();

      if (m_iCurrentIndex < m_tlFileNames.Count)
      {
        LoadCurrentImage();
      }
      else
      {
        Close();
      }

    }

    private void FrmPreview_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.Control && (e.KeyCode == Keys.Left))
      {
        PopPrevious_Click(sender, e);
      }
      else if (e.Control && (e.KeyCode == Keys.Right))
      {
        PopNext_Click(sender, e);
      }
      else if (e.Control && (e.KeyCode == Keys.Up))
      {
        BtnFirst_Click(sender, e);
      }
      else if (e.Control && (e.KeyCode == Keys.Down))
      {
        BtnLast_Click(sender, e);
      }
    }

    private bool LoadCurrentImage()
    {

      try
      {
        Image tImage;
        String sFileName = m_tlFileNames[m_iCurrentIndex].FilePath;


        Text = Path.GetFileName(sFileName) + " [" + (m_iCurrentIndex + 1).ToString() + "/" + m_tlFileNames.Count.ToString() + "]";


        bool bSucceed;
        if (m_tOptions.m_bUseImageMagick == false)
        {
          bSucceed = m_tPictureEditMagick.LoadFromFile(sFileName);
        }
        else
        {
          bSucceed = m_tPictureEditMagick.LoadFromFileMagick(sFileName);
        }

        tImage = m_tPictureEditMagick.GetImage(); 

        if (bSucceed == false)
        {
          CreateErrorImage();
          return false;
        }

        ImgImage.Image = tImage;

        Text = Text + " - " + tImage.Width.ToString() + " x " + tImage.Height.ToString();

        return true;
      }
      catch (System.Exception)
      {
        CreateErrorImage();
        return false;
      }

    }

    private void CreateErrorImage()
    {
      Text = Text + " - N/A";
      using (Bitmap bitmap = new Bitmap(Width, Height))
      using (Bitmap bitmapError = new Bitmap(Properties.Resources.img_error_icon))
      using (Graphics tGraphics = Graphics.FromImage(bitmap))
      {
        tGraphics.DrawImage(bitmapError, (bitmap.Width - bitmapError.Width) / 2, (bitmap.Height - bitmapError.Height) / 2);
        ImgImage.Image = new Bitmap(bitmap);
      }
    }

    private void ImgImage_DoubleClick(object sender, EventArgs e)
    {
      if (ImgImage.SizeMode == PictureBoxSizeMode.AutoSize)
      {
        ImgImage.SizeMode = PictureBoxSizeMode.Zoom;
        ImgImage.Dock = DockStyle.Fill;
      }
      else
      {
        ImgImage.SizeMode = PictureBoxSizeMode.AutoSize;
        ImgImage.Dock = DockStyle.None;
      }
    }

    private void PopNext_Click(object sender, EventArgs e)
    {
      if (m_iCurrentIndex < m_tlFileNames.Count - 1)
      {
        m_iCurrentIndex++;
      }
      else
      {
        m_iCurrentIndex = 0;
      }
      LoadCurrentImage();
    }

    private void PopPrevious_Click(object sender, EventArgs e)
    {
      if (m_iCurrentIndex > 0)
      {
        m_iCurrentIndex--;
      }
      else
      {
        m_iCurrentIndex = m_tlFileNames.Count - 1;
      }
      LoadCurrentImage();
    }

    private void PopCopy_Click(object sender, EventArgs e)
    {
      if (ImgImage.Image != null)
      {
        Clipboard.SetImage(ImgImage.Image);
      }
    }

    private void PopSaveAs_Click(object sender, EventArgs e)
    {
      FrmMessageBox frmMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this, false);
      ClassPicture tPicture = new ClassPicture();

      string sExtension = "";

      string sFileName = m_tlFileNames[m_iCurrentIndex].FilePath;
      if (sFileName != "")
      {
        sExtension = Path.GetExtension(sFileName);

        BuildFilter(sExtension);
        SvdImage.FileName = Path.ChangeExtension(sFileName, sExtension);
      }
      else
      {
        BuildFilter("");
      }


      if (SvdImage.ShowDialog() == DialogResult.OK)
      {
        tPicture.SetImage(ImgImage.Image);
        if (tPicture.SaveToFile(SvdImage.FileName) == false)
        {
          string sMessage = string.Format(m_sMFailedToSave, SvdImage.FileName);
          frmMessageBox.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR);
        }
      }


    }

    private void PopClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void BtnFirst_Click(object sender, EventArgs e)
    {
      m_iCurrentIndex = 0;
      LoadCurrentImage();
    }

    private void BtnLast_Click(object sender, EventArgs e)
    {
      m_iCurrentIndex = m_tlFileNames.Count - 1;
      LoadCurrentImage();
    }

    private void BuildFilter(string sExtension)
    {
      if (sExtension == "")
      {
        SvdImage.Filter = FIP_FILTER_DEFAULT;
      }
      else
      {
        string[] sFilter = FIP_FILTER_DEFAULT.Split('|');
        string sMyFilter = "(*" + sExtension.ToUpper() + ")|*" + sExtension.ToLower();
        string sMyExtension = "*" + sExtension.ToLower();

        for (int i = 0; i < sFilter.Length;)
        {
          if (sFilter[i + 1] != sMyExtension)
          {
            sMyFilter = sMyFilter + "|" + sFilter[i] + "|" + sFilter[i + 1];
          }
          i = i + 2;
        }

        SvdImage.Filter = sMyFilter;
      }
    }

    private void SetLanguage()
    {
      PopNext.Text = m_tLanguage.EntryGetString("FrmPreview.PopNext", "Next");
      PopPrevious.Text = m_tLanguage.EntryGetString("FrmPreview.PopPrevious", "Previous");
      PopCopy.Text = m_tLanguage.EntryGetString("FrmPreview.PopCopy", "Copy");
      PopSaveAs.Text = m_tLanguage.EntryGetString("FrmPreview.PopSaveAs", "Save as");
      PopClose.Text = m_tLanguage.EntryGetString("FrmPreview.PopClose", "Close");

      m_sMFailedToSave = m_tLanguage.EntryGetString("FrmPreview.m_sMFailedToSave", "Failed to save file '{0}'!");
    }

    #region Windows Form Designer generated code


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      PopImage = new System.Windows.Forms.ContextMenuStrip(components);
      PopNext = new System.Windows.Forms.ToolStripMenuItem();
      PopPrevious = new System.Windows.Forms.ToolStripMenuItem();
      PopLine01 = new System.Windows.Forms.ToolStripSeparator();
      PopCopy = new System.Windows.Forms.ToolStripMenuItem();
      PopSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      PopClose = new System.Windows.Forms.ToolStripMenuItem();
      SvdImage = new SaveFileDialog();
      PnlLeft = new Panel();
      BtnFirst = new Button();
      PnlImage = new Panel();
      BtnPrevious = new Button();
      PnlRight = new Panel();
      BtnLast = new Button();
      BtnNext = new Button();
      PnlScrollbox = new Panel();
      ImgImage = new PictureBox();
      PopImage.SuspendLayout();
      PnlLeft.SuspendLayout();
      PnlRight.SuspendLayout();
      PnlScrollbox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(ImgImage)).BeginInit();
      SuspendLayout();
      // 
      // PopImage
      // 
      PopImage.Items.AddRange(new ToolStripItem[] {
            PopNext,
            PopPrevious,
            PopLine01,
            PopCopy,
            PopSaveAs,
            PopClose});
      PopImage.Name = "PopImage";
      PopImage.Size = new System.Drawing.Size(188, 120);
      // 
      // PopNext
      // 
      PopNext.Name = "PopNext";
      PopNext.ShortcutKeys = ((Keys)((((Keys.LButton | Keys.RButton) | Keys.MButton)
                  | Keys.Space) | Keys.Control));
      PopNext.Size = new System.Drawing.Size(187, 22);
      PopNext.Text = "Next";
      PopNext.Click += new System.EventHandler(PopNext_Click);
      // 
      // PopPrevious
      // 
      PopPrevious.Name = "PopPrevious";
      PopPrevious.ShortcutKeys = ((Keys)((((Keys.LButton | Keys.MButton) 
                  | Keys.Space) | Keys.Control)));
      PopPrevious.Size = new System.Drawing.Size(187, 22);
      PopPrevious.Text = "Previous";
      PopPrevious.Click += new System.EventHandler(PopPrevious_Click);
      // 
      // PopLine01
      // 
      PopLine01.Name = "PopLine01";
      PopLine01.Size = new System.Drawing.Size(184, 6);
      // 
      // PopCopy
      // 
      PopCopy.Name = "PopCopy";
      PopCopy.Size = new System.Drawing.Size(187, 22);
      PopCopy.Text = "Copy";
      PopCopy.Click += new System.EventHandler(PopCopy_Click);
      // 
      // PopSaveAs
      // 
      PopSaveAs.Name = "PopSaveAs";
      PopSaveAs.Size = new System.Drawing.Size(187, 22);
      PopSaveAs.Text = "Save as";
      PopSaveAs.Click += new System.EventHandler(PopSaveAs_Click);
      // 
      // PopClose
      // 
      PopClose.Name = "PopClose";
      PopClose.Size = new System.Drawing.Size(187, 22);
      PopClose.Text = "Close";
      PopClose.Click += new System.EventHandler(PopClose_Click);
      // 
      // PnlLeft
      // 
      PnlLeft.Controls.Add(BtnFirst);
      PnlLeft.Controls.Add(PnlImage);
      PnlLeft.Controls.Add(BtnPrevious);
      PnlLeft.Dock = DockStyle.Left;
      PnlLeft.Location = new Point(0, 0);
      PnlLeft.Name = "PnlLeft";
      PnlLeft.Size = new System.Drawing.Size(46, 416);
      PnlLeft.TabIndex = 0;
      // 
      // BtnFirst
      // 
      BtnFirst.Anchor = AnchorStyles.Left;
      BtnFirst.Location = new System.Drawing.Point(5, 112);
      BtnFirst.Name = "BtnFirst";
      BtnFirst.Size = new System.Drawing.Size(36, 60);
      BtnFirst.TabIndex = 0;
      BtnFirst.Text = "|<";
      BtnFirst.UseVisualStyleBackColor = true;
      BtnFirst.Click += new System.EventHandler(BtnFirst_Click);
      BtnFirst.KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      // 
      // PnlImage
      // 
      PnlImage.Location = new Point(42, 3);
      PnlImage.Name = "PnlImage";
      PnlImage.Size = new System.Drawing.Size(570, 401);
      PnlImage.TabIndex = 5;
      // 
      // BtnPrevious
      // 
      BtnPrevious.Anchor = AnchorStyles.Left;
      BtnPrevious.Location = new System.Drawing.Point(5, 178);
      BtnPrevious.Name = "BtnPrevious";
      BtnPrevious.Size = new System.Drawing.Size(36, 60);
      BtnPrevious.TabIndex = 1;
      BtnPrevious.Text = "<";
      BtnPrevious.UseVisualStyleBackColor = true;
      BtnPrevious.Click += new System.EventHandler(PopPrevious_Click);
      BtnPrevious.KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      // 
      // PnlRight
      // 
      PnlRight.Controls.Add(BtnLast);
      PnlRight.Controls.Add(BtnNext);
      PnlRight.Dock = DockStyle.Right;
      PnlRight.Location = new Point(608, 0);
      PnlRight.Name = "PnlRight";
      PnlRight.Size = new System.Drawing.Size(46, 416);
      PnlRight.TabIndex = 2;
      // 
      // BtnLast
      // 
      BtnLast.Anchor = AnchorStyles.Left;
      BtnLast.Location = new System.Drawing.Point(5, 112);
      BtnLast.Name = "BtnLast";
      BtnLast.Size = new System.Drawing.Size(36, 60);
      BtnLast.TabIndex = 0;
      BtnLast.Text = ">|";
      BtnLast.UseVisualStyleBackColor = true;
      BtnLast.Click += new System.EventHandler(BtnLast_Click);
      BtnLast.KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      // 
      // BtnNext
      // 
      BtnNext.Anchor = AnchorStyles.Left;
      BtnNext.Location = new System.Drawing.Point(5, 178);
      BtnNext.Name = "BtnNext";
      BtnNext.Size = new System.Drawing.Size(36, 60);
      BtnNext.TabIndex = 1;
      BtnNext.Text = ">";
      BtnNext.UseVisualStyleBackColor = true;
      BtnNext.Click += new System.EventHandler(PopNext_Click);
      BtnNext.KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      // 
      // PnlScrollbox
      // 
      PnlScrollbox.AutoScroll = true;
      PnlScrollbox.Controls.Add(ImgImage);
      PnlScrollbox.Dock = DockStyle.Fill;
      PnlScrollbox.Location = new Point(46, 0);
      PnlScrollbox.Name = "PnlScrollbox";
      PnlScrollbox.Size = new System.Drawing.Size(562, 416);
      PnlScrollbox.TabIndex = 0;
      PnlScrollbox.DoubleClick += new System.EventHandler(ImgImage_DoubleClick);
      // 
      // ImgImage
      // 
      ImgImage.ContextMenuStrip = PopImage;
      ImgImage.Dock = DockStyle.Fill;
      ImgImage.Location = new Point(0, 0);
      ImgImage.Name = "ImgImage";
      ImgImage.Size = new System.Drawing.Size(562, 416);
      ImgImage.SizeMode = PictureBoxSizeMode.Zoom;
      ImgImage.TabIndex = 0;
      ImgImage.TabStop = false;
      ImgImage.DoubleClick += new System.EventHandler(ImgImage_DoubleClick);
      // 
      // FrmPreview
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      ClientSize = new System.Drawing.Size(654, 416);
      Controls.Add(PnlScrollbox);
      Controls.Add(PnlRight);
      Controls.Add(PnlLeft);
      Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      MinimizeBox = false;
      Name = "FrmPreview";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      Text = "Preview";
      KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      PopImage.ResumeLayout(false);
      PnlLeft.ResumeLayout(false);
      PnlRight.ResumeLayout(false);
      PnlScrollbox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(ImgImage)).EndInit();
      ResumeLayout(false);

    }


    #endregion Windows Form Designer generated code
  }
}
