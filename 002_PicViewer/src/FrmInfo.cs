/*
 * Shows the program's information dialog: designer-made labels and images, a version string, and a
 * scrollable panel of translation credits. The constructor builds the credit rows before it
 * rewrites fonts, so the generated rows also take the caller's font family. It then applies
 * localized captions. The credit list is shuffled each time the dialog is constructed and laid out
 * as label and link pairs, and each link keeps its target in Tag for one shared double-click
 * handler. Every link label uses the same context menu, whose Copy item puts the clicked label's
 * text on the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PicViewer
{
  /// <summary>
  /// BtnOK carries DialogResult.OK and is the AcceptButton, so Enter or a click closes the dialog
  /// with that result.
  /// </summary>
  public class FrmInfo : System.Windows.Forms.Form
  {
    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;
    /// <summary>
    /// Credit entries in display order, rebuilt and reshuffled by BuildTranslatorList on every
    /// construction.
    /// </summary>
    private List<Translator> m_tlTranslators;

    private System.Windows.Forms.Panel PnlBackground;
    private System.Windows.Forms.PictureBox ImgIcon;
    private System.Windows.Forms.PictureBox ImgDorneNia;
    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.Label LblVersion;
    private System.Windows.Forms.Label LblApplication;
    private System.Windows.Forms.Label LblComment;
    private System.Windows.Forms.Label LblCopyright;
    private System.Windows.Forms.LinkLabel LblDorneNia;
    private System.Windows.Forms.LinkLabel LblMail;
    private ContextMenuStrip PopInfo;
    private ToolStripMenuItem PopCopy;
    private Panel PnlTranslations;

    private System.ComponentModel.Container components = null;


    /// <summary>
    /// tFont is applied to the form and, by family name only, to every child of both panels; each
    /// child keeps its own size and style.
    /// </summary>
    public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
    {
      InitializeComponent();

      m_tLanguage = tLanguage;
      m_tOptions = tOptions;

      this.Font = tFont;

      // Must run before the font loops: BuildTranslatorControls creates its rows with a fixed
      // face, and the second loop then swaps in tFont's family while keeping size 9.
      BuildTranslatorList();

      foreach (Control tChild in PnlBackground.Controls)
      {
        tChild.Font = new Font(tFont.Name, tChild.Font.Size, tChild.Font.Style);
      }

      foreach (Control tChild in PnlTranslations.Controls)
      {
        tChild.Font = new Font(tFont.Name, tChild.Font.Size, tChild.Font.Style);
      }

      // Runs after InitializeComponent so the localized captions replace the designer texts.
      SetLanguage();

      LblVersion.Text = ClassOptions.PICVIEW_VERSION;
    }


    private void LblDorneNia_DoubleClick(object sender, System.EventArgs e)
    {
      m_tOptions.StartProcess("http://www.dornenia.example");
    }


    private void LblMail_DoubleClick(object sender, System.EventArgs e)
    {
      m_tOptions.StartProcess("mailto:info@dornenia.example");
    }

    
    /// <summary>
    /// SourceControl is the control the menu was opened on; the type check makes Copy do nothing
    /// unless that control is a LinkLabel.
    /// </summary>
    private void PopCopy_Click(object sender, System.EventArgs e)
    {
      if (PopInfo.SourceControl is LinkLabel)
      {
        Clipboard.SetText(((LinkLabel)PopInfo.SourceControl).Text);
      }

    }


    /// <summary>
    /// Entries are added in a fixed order, shuffled, and only then turned into controls, so the
    /// on-screen order changes between openings. Language labels may repeat. An entry with an empty
    /// link gives a row that ignores double-clicks.
    /// </summary>
    private void BuildTranslatorList()
    {
      m_tlTranslators = new List<Translator>();

      AddTranslatorToList("Slovak by:", "Milan (milan@translators.example)", "mailto:milan@translators.example");
      AddTranslatorToList("Russian by:", "ivan1970 (ivan1970@translators.example)", "mailto:ivan1970@translators.example");
      AddTranslatorToList("Russian(2) by:", "sergej (sergej@translators.example)", "mailto:sergej@translators.example");
      AddTranslatorToList("Danish by:", "Mads (mads@translators.example)", "mailto:mads@translators.example");
      AddTranslatorToList("Chinese by:", "Wei (wei@translators.example)", "mailto:wei@translators.example");
      AddTranslatorToList("Czech by:", "Pavel (pavel@translators.example)", "mailto:pavel@translators.example");
      AddTranslatorToList("French by:", "Pierre (pierre@translators.example)", "mailto:pierre@translators.example");
      AddTranslatorToList("French(2) by:", "jean-luc (jean.luc@translators.example)", "mailto:jean.luc@translators.example");
      AddTranslatorToList("Russian by:", "Oleg K (oleg.k@translators.example)", "mailto:oleg.k@translators.example");
      AddTranslatorToList("Hungarian by:", "Bence (bence@translators.example)", "mailto:bence@translators.example");
      AddTranslatorToList("Japanese by:", "hiroshi (hiroshi.translators.example)", "http://hiroshi.translators.example");
      AddTranslatorToList("Swedish by:", "Lars (lars@translators.example)", "mailto:lars@translators.example");
      AddTranslatorToList("Arabic by:", "Omar Haddad(omar.haddad@translators.example)", "mailto:omar.haddad@translators.example");
      AddTranslatorToList("Italian by:", "Marco Rossi (marco.rossi@translators.example)", "mailto:marco.rossi@translators.example");
      AddTranslatorToList("Greek by:", "nikos (www.nikos.example)", "http://www.nikos.example");
      AddTranslatorToList("Portuguese by:", "Joao Silva (joao.silva@translators.example)", "mailto:joao.silva@translators.example");
      AddTranslatorToList("Turkish by:", "Emre (emre@translators.example)", "mailto:emre@translators.example");
      AddTranslatorToList("Turkish(2) by:", "Mehmet (mehmet@translators.example)", "mailto:mehmet@translators.example");
      AddTranslatorToList("Korean by:", "MinJun Park (minjun.park@translators.example)", "mailto:minjun.park@translators.example");
      AddTranslatorToList("Ukrainian by:", "Taras Bondar (taras.bondar@translators.example)", "mailto:taras.bondar@translators.example");
      AddTranslatorToList("Polish by:", "Kasia (kasia@translators.example)", "mailto:kasia@translators.example");
      AddTranslatorToList("Danish(2) by:", "Freja (https://freja.example)", "https://freja.example");
      AddTranslatorToList("Dutch by:", "P. de Boer", "");

      ShuffleTranslators();

      BuildTranslatorControls();
    }


    /// <summary>
    /// In-place Fisher–Yates shuffle: as n walks down from Count-1 to 1, element n is swapped with
    /// a random index in 0..n, which may be n itself. With 3 entries, n=2 swaps index 2 with 0, 1
    /// or 2, then n=1 swaps index 1 with 0 or 1. Lists with 0 or 1 entries are left unchanged.
    /// </summary>
    private void ShuffleTranslators()
    {
      Random tRandom = new Random();

      int n = m_tlTranslators.Count;
      while (n > 1)
      {
        n--;
        int k = tRandom.Next(n + 1);
        Translator sValue = m_tlTranslators[k];
        m_tlTranslators[k] = m_tlTranslators[n];
        m_tlTranslators[n] = sValue;
      }
    }


    private void AddTranslatorToList(string sLanguage, string sDisplayName, string sLink)
    {
      m_tlTranslators.Add(new Translator() { Language = sLanguage, DisplayName = sDisplayName, Link = sLink });
    }


    /// <summary>
    /// Each entry becomes a Label at x=10 and a LinkLabel at x=104 on the same row. Rows start at
    /// 11 and are 23 units apart (11, 34, 57, …), with each term scaled by CalcDPIValue. Tab
    /// indexes run 0,1 for row 0, then 2,3 for row 1, and so on.
    /// </summary>
    private void BuildTranslatorControls()
    {
      Label tLblLanguage;
      LinkLabel tLlbName;

      int nTabIndex = 0;

      for (int i = 0; i < m_tlTranslators.Count; i++)
      {
        // Create Language Label
        tLblLanguage = new Label();
        tLblLanguage.AutoSize = true;
        tLblLanguage.Font = new Font("Microsoft Sans Serif", 9);
        tLblLanguage.Location = new Point(m_tOptions.CalcDPIValue(10), m_tOptions.CalcDPIValue(11) + i * m_tOptions.CalcDPIValue(23));
        tLblLanguage.Name = "LblLanguage" + i.ToString();
        tLblLanguage.Size = new Size(m_tOptions.CalcDPIValue(64), m_tOptions.CalcDPIValue(15));
        tLblLanguage.TabIndex = nTabIndex;
        tLblLanguage.Text = m_tlTranslators[i].Language;
        PnlTranslations.Controls.Add(tLblLanguage);
        nTabIndex++;

        // Create link to translator
        tLlbName = new LinkLabel();
        tLlbName.AutoSize = true;
        tLlbName.ContextMenuStrip = PopInfo;
        tLlbName.Font = new Font("Microsoft Sans Serif", 9);
        tLlbName.Location = new Point(m_tOptions.CalcDPIValue(104), m_tOptions.CalcDPIValue(11) + i * m_tOptions.CalcDPIValue(23));
        tLlbName.Name = "LlbTranslator" + i.ToString();
        tLlbName.Size = new Size(m_tOptions.CalcDPIValue(242), m_tOptions.CalcDPIValue(15));
        tLlbName.TabIndex = nTabIndex;
        tLlbName.TabStop = true;
        tLlbName.Text = m_tlTranslators[i].DisplayName;
        tLlbName.Tag = m_tlTranslators[i].Link;
        tLlbName.DoubleClick += LinkControl_DoubleClick;
        PnlTranslations.Controls.Add(tLlbName);
        nTabIndex++;
      }
    }


    /// <summary>
    /// Reads the target back from the sender's Tag and skips empty links. Any exception from the
    /// cast or the launch is swallowed, so a failing link does nothing and shows no message.
    /// </summary>
    private void LinkControl_DoubleClick(object sender, System.EventArgs e)
    {
      try
      {
        string sLink = (string)((LinkLabel)sender).Tag;
        if (sLink != "")
        {
          m_tOptions.StartProcess(sLink);
        }
      }
      catch (Exception)
      {
      }
    }


    /// <summary>
    /// Only the caption, the Copy item and the OK button are localized; the other labels keep their
    /// designer text.
    /// </summary>
    private void SetLanguage()
    {
      this.Text = m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
      PopCopy.Text = m_tLanguage.EntryGetString("FrmInfo.PopCopy", "Copy");
      BtnOK.Text = m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Designer layout in unscaled units. PnlTranslations has AutoScroll, so credit rows below its
    /// 301-unit height can be reached by scrolling.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.PnlBackground = new System.Windows.Forms.Panel();
      this.PnlTranslations = new System.Windows.Forms.Panel();
      this.LblMail = new System.Windows.Forms.LinkLabel();
      this.PopInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.LblDorneNia = new System.Windows.Forms.LinkLabel();
      this.LblComment = new System.Windows.Forms.Label();
      this.LblCopyright = new System.Windows.Forms.Label();
      this.LblVersion = new System.Windows.Forms.Label();
      this.LblApplication = new System.Windows.Forms.Label();
      this.ImgIcon = new System.Windows.Forms.PictureBox();
      this.ImgDorneNia = new System.Windows.Forms.PictureBox();
      this.BtnOK = new System.Windows.Forms.Button();
      this.PnlBackground.SuspendLayout();
      this.PopInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).BeginInit();
      this.SuspendLayout();
      // 
      // PnlBackground
      // 
      this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.PnlBackground.BackColor = System.Drawing.Color.White;
      this.PnlBackground.Controls.Add(this.PnlTranslations);
      this.PnlBackground.Controls.Add(this.LblMail);
      this.PnlBackground.Controls.Add(this.LblDorneNia);
      this.PnlBackground.Controls.Add(this.LblComment);
      this.PnlBackground.Controls.Add(this.LblCopyright);
      this.PnlBackground.Controls.Add(this.LblVersion);
      this.PnlBackground.Controls.Add(this.LblApplication);
      this.PnlBackground.Controls.Add(this.ImgIcon);
      this.PnlBackground.Controls.Add(this.ImgDorneNia);
      this.PnlBackground.Location = new System.Drawing.Point(0, 0);
      this.PnlBackground.Margin = new System.Windows.Forms.Padding(4);
      this.PnlBackground.Name = "PnlBackground";
      this.PnlBackground.Size = new System.Drawing.Size(769, 496);
      this.PnlBackground.TabIndex = 1;
      // 
      // PnlTranslations
      // 
      this.PnlTranslations.AutoScroll = true;
      this.PnlTranslations.Location = new System.Drawing.Point(235, 185);
      this.PnlTranslations.Margin = new System.Windows.Forms.Padding(4);
      this.PnlTranslations.Name = "PnlTranslations";
      this.PnlTranslations.Size = new System.Drawing.Size(530, 301);
      this.PnlTranslations.TabIndex = 0;
      // 
      // LblMail
      // 
      this.LblMail.AutoSize = true;
      this.LblMail.ContextMenuStrip = this.PopInfo;
      this.LblMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.LblMail.Location = new System.Drawing.Point(4, 228);
      this.LblMail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblMail.Name = "LblMail";
      this.LblMail.Size = new System.Drawing.Size(175, 18);
      this.LblMail.TabIndex = 5;
      this.LblMail.TabStop = true;
      this.LblMail.Text = "info@dornenia.example";
      this.LblMail.DoubleClick += new System.EventHandler(this.LblMail_DoubleClick);
      // 
      // PopInfo
      // 
      this.PopInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.PopInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopCopy});
      this.PopInfo.Name = "PopInfo";
      this.PopInfo.Size = new System.Drawing.Size(120, 32);
      // 
      // PopCopy
      // 
      this.PopCopy.Name = "PopCopy";
      this.PopCopy.Size = new System.Drawing.Size(119, 28);
      this.PopCopy.Text = "Copy";
      this.PopCopy.Click += new System.EventHandler(this.PopCopy_Click);
      // 
      // LblDorneNia
      // 
      this.LblDorneNia.AutoSize = true;
      this.LblDorneNia.ContextMenuStrip = this.PopInfo;
      this.LblDorneNia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.LblDorneNia.Location = new System.Drawing.Point(4, 199);
      this.LblDorneNia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblDorneNia.Name = "LblDorneNia";
      this.LblDorneNia.Size = new System.Drawing.Size(173, 18);
      this.LblDorneNia.TabIndex = 4;
      this.LblDorneNia.TabStop = true;
      this.LblDorneNia.Text = "www.dornenia.example";
      this.LblDorneNia.DoubleClick += new System.EventHandler(this.LblDorneNia_DoubleClick);
      // 
      // LblComment
      // 
      this.LblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.LblComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.LblComment.ForeColor = System.Drawing.Color.DimGray;
      this.LblComment.Location = new System.Drawing.Point(248, 114);
      this.LblComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblComment.Name = "LblComment";
      this.LblComment.Size = new System.Drawing.Size(518, 68);
      this.LblComment.TabIndex = 3;
      this.LblComment.Text = "PicView is member of the DorneNia family. This program is freewa" +
    "re.";
      // 
      // LblCopyright
      // 
      this.LblCopyright.AutoSize = true;
      this.LblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.LblCopyright.Location = new System.Drawing.Point(248, 90);
      this.LblCopyright.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblCopyright.Name = "LblCopyright";
      this.LblCopyright.Size = new System.Drawing.Size(209, 18);
      this.LblCopyright.TabIndex = 2;
      this.LblCopyright.Text = "Copyright 2024 by Quaravik";
      // 
      // LblVersion
      // 
      this.LblVersion.AutoSize = true;
      this.LblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.LblVersion.Location = new System.Drawing.Point(248, 61);
      this.LblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblVersion.Name = "LblVersion";
      this.LblVersion.Size = new System.Drawing.Size(77, 18);
      this.LblVersion.TabIndex = 1;
      this.LblVersion.Text = "LblVersion";
      // 
      // LblApplication
      // 
      this.LblApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
      this.LblApplication.Location = new System.Drawing.Point(248, 10);
      this.LblApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.LblApplication.Name = "LblApplication";
      this.LblApplication.Size = new System.Drawing.Size(505, 40);
      this.LblApplication.TabIndex = 0;
      this.LblApplication.Text = "PicView";
      // 
      // ImgIcon
      // 
      this.ImgIcon.Image = global::PicViewer.Properties.Resources.PicViewer;
      this.ImgIcon.Location = new System.Drawing.Point(8, 10);
      this.ImgIcon.Margin = new System.Windows.Forms.Padding(4);
      this.ImgIcon.Name = "ImgIcon";
      this.ImgIcon.Size = new System.Drawing.Size(40, 40);
      this.ImgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ImgIcon.TabIndex = 3;
      this.ImgIcon.TabStop = false;
      // 
      // ImgDorneNia
      // 
      this.ImgDorneNia.Image = global::PicViewer.Properties.Resources.AlternateTools2k16;
      this.ImgDorneNia.Location = new System.Drawing.Point(8, 61);
      this.ImgDorneNia.Margin = new System.Windows.Forms.Padding(4);
      this.ImgDorneNia.Name = "ImgDorneNia";
      this.ImgDorneNia.Size = new System.Drawing.Size(200, 124);
      this.ImgDorneNia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ImgDorneNia.TabIndex = 2;
      this.ImgDorneNia.TabStop = false;
      // 
      // BtnOK
      // 
      this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.BtnOK.Location = new System.Drawing.Point(315, 504);
      this.BtnOK.Margin = new System.Windows.Forms.Padding(4);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(138, 32);
      this.BtnOK.TabIndex = 0;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      // 
      // FrmInfo
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(768, 542);
      this.Controls.Add(this.BtnOK);
      this.Controls.Add(this.PnlBackground);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmInfo";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Info";
      this.PnlBackground.ResumeLayout(false);
      this.PnlBackground.PerformLayout();
      this.PopInfo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ImgIcon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ImgDorneNia)).EndInit();
      this.ResumeLayout(false);

    }

    // Secondary public class
    public class Translator
    {
      /// <summary>
      /// The constructor sets all three properties to empty strings, so an unset Link counts as
      /// empty and its row ignores double-clicks.
      /// </summary>
      public string Language { get; set; }
      public string DisplayName { get; set; }
      public string Link { get; set; }

      public Translator()
      {
        Language = "";
        DisplayName = "";
        Link = "";
      }
    }
  }
}
