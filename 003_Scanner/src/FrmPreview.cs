/*
 * Shows the scanned pages one at a time, starting at the index the main window passes, with
 * First / Previous / Next / Last buttons and Ctrl+Up / Ctrl+Left / Ctrl+Right / Ctrl+Down; Previous
 * and Next wrap around. The caption names the page number and size. The page list is only read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Scanner
{
  public class FrmPreview : Form
  {
    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;
    /// <summary>
    /// These are the caller's own Bitmap objects; ShowCurrentImage puts them into the PictureBox
    /// directly, not copies.
    /// </summary>
    private List<Bitmap> m_tlImages;
    private int m_iCurrentIndex;
    /// <summary>
    /// Set by SetLanguage. The constructor calls SetLanguage before ShowCurrentImage because the
    /// window title is built from this text.
    /// </summary>
    private string m_sCaption;

    private Panel PnlLeft;
    private Panel PnlRight;
    private Button BtnFirst;
    private Button BtnPrevious;
    private Button BtnNext;
    private Button BtnLast;
    private PictureBox ImgImage;

    public FrmPreview(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ref List<Bitmap> tlImages, int iIndex)
    {
      InitializeComponent();
      Font = tFont;

      m_tLanguage = tLanguage;
      m_tOptions = tOptions;
      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      m_tlImages = tlImages;
      m_iCurrentIndex = iIndex;

      SetLanguage();
      ShowCurrentImage();
    }

    private void ShowCurrentImage()
    {
      // An index out of range leaves the picture and title as they were. This covers an empty
      // list, where Previous sets -1 and Next sets 0, and a bad start index.
      if (m_iCurrentIndex < 0 || m_iCurrentIndex >= m_tlImages.Count)
        return;

      ImgImage.Image = m_tlImages[m_iCurrentIndex];
      // For the 2nd of 5 pages at 2480 × 3508 the title reads "Preview [2/5] - 2480 x 3508".
      Text = m_sCaption + " [" + (m_iCurrentIndex + 1).ToString() + "/" + m_tlImages.Count.ToString() + "] - " +
        ImgImage.Image.Width.ToString() + " x " + ImgImage.Image.Height.ToString();
    }

    /// <summary>
    /// KeyPreview lets the form see keys before the focused button does. Arrows without Ctrl are
    /// ignored here.
    /// </summary>
    private void FrmPreview_KeyUp(object sender, KeyEventArgs e)
    {
      if (!e.Control)
        return;
      if (e.KeyCode == Keys.Left)
        BtnPrevious_Click(sender, e);
      else if (e.KeyCode == Keys.Right)
        BtnNext_Click(sender, e);
      else if (e.KeyCode == Keys.Up)
        BtnFirst_Click(sender, e);
      else if (e.KeyCode == Keys.Down)
        BtnLast_Click(sender, e);
    }

    private void BtnFirst_Click(object sender, EventArgs e)
    {
      m_iCurrentIndex = 0;
      ShowCurrentImage();
    }

    private void BtnPrevious_Click(object sender, EventArgs e)
    {
      // Wraps at the start: with 5 pages, Previous on index 0 goes to index 4.
      m_iCurrentIndex = (m_iCurrentIndex > 0) ? m_iCurrentIndex - 1 : m_tlImages.Count - 1;
      ShowCurrentImage();
    }

    private void BtnNext_Click(object sender, EventArgs e)
    {
      // Wraps at the end: Next on the last index goes back to 0.
      m_iCurrentIndex = (m_iCurrentIndex < m_tlImages.Count - 1) ? m_iCurrentIndex + 1 : 0;
      ShowCurrentImage();
    }

    private void BtnLast_Click(object sender, EventArgs e)
    {
      m_iCurrentIndex = m_tlImages.Count - 1;
      ShowCurrentImage();
    }

    private void SetLanguage()
    {
      m_sCaption = m_tLanguage.EntryGetString("FrmPreview.Caption", "Preview");
    }

    /// <summary>
    /// Creates a 36 × 60 button at x 5 and height iTop in the panel, wires its click, and returns
    /// it so the caller can keep it in a field.
    /// </summary>
    private Button CreateButton(Panel tPanel, string sText, int iTop, EventHandler tClick)
    {
      Button tButton = new Button();
      tButton.Anchor = AnchorStyles.Left;
      tButton.Location = new Point(5, iTop);
      tButton.Size = new Size(36, 60);
      tButton.Text = sText;
      tButton.UseVisualStyleBackColor = true;
      tButton.Click += tClick;
      tPanel.Controls.Add(tButton);
      return tButton;
    }

    /// <summary>
    /// The Fill picture is added first and the side panels last, so WinForms docks the panels first
    /// and the picture takes only the space between them. StartPosition Manual leaves the window's
    /// position to the caller.
    /// </summary>
    private void InitializeComponent()
    {
      PnlLeft = new Panel();
      PnlRight = new Panel();
      ImgImage = new PictureBox();
      SuspendLayout();
      PnlLeft.Dock = DockStyle.Left;
      PnlLeft.Size = new Size(46, 416);
      PnlRight.Dock = DockStyle.Right;
      PnlRight.Size = new Size(46, 416);
      BtnFirst = CreateButton(PnlLeft, "|<", 112, BtnFirst_Click);
      BtnPrevious = CreateButton(PnlLeft, "<", 178, BtnPrevious_Click);
      BtnLast = CreateButton(PnlRight, ">|", 112, BtnLast_Click);
      BtnNext = CreateButton(PnlRight, ">", 178, BtnNext_Click);
      ImgImage.Dock = DockStyle.Fill;
      ImgImage.SizeMode = PictureBoxSizeMode.Zoom;
      ImgImage.TabStop = false;
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      ClientSize = new Size(654, 416);
      Controls.Add(ImgImage);
      Controls.Add(PnlRight);
      Controls.Add(PnlLeft);
      KeyPreview = true;
      MinimizeBox = false;
      Name = "FrmPreview";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.Manual;
      Text = "Preview";
      KeyUp += new KeyEventHandler(FrmPreview_KeyUp);
      ResumeLayout(false);
    }
  }
}
