/*
 * Lets the user pick the interface language from the entries in the options' languages file,
 * showing this dialog's own texts in the language being picked. SetLanguageMenu fills the combo
 * box and a one-column table in step, so table row i holds the full file path for combo item i,
 * with row 0 reserved for the built-in language and an empty path. Changing the selection writes
 * the chosen name into the shared options object and reloads this dialog's texts; the choice
 * remains in the public m_tOptions and m_sCurrentLanguageFile fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Capturer
{
  public class FrmLanguage : System.Windows.Forms.Form
  {
    private ClassInit m_tOwnLanguage;
    private ClassTable m_tFiles;
    public ClassOptions m_tOptions;
    public string m_sCurrentLanguageFile;

    private System.Windows.Forms.Button BtnCancel;
    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.Panel PnlBackground;
    private System.Windows.Forms.ComboBox CbbLanguage;
    private System.Windows.Forms.Label LblLanguage;

    private System.ComponentModel.Container components = null;


    public FrmLanguage(Font tFont, ref ClassOptions tOptions)
    {
      InitializeComponent();
      this.Font = tFont;
      m_tOptions = tOptions;

      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      m_tOwnLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
      m_tFiles = new ClassTable(m_tOptions.m_sCharsetInternal);
      // Row 0 pairs with the built-in entry that SetLanguageMenu adds first to the combo box, so
      // its path is empty.
      m_tFiles.InitTable(1, 1);
      m_tFiles.SetValue(0, 0, "");

      SetLanguageMenu();
    }


    private void CbbLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The selected index doubles as the table row, because both lists are filled and trimmed
      // together in SetLanguageMenu.
      int nIndex = CbbLanguage.SelectedIndex;
      string sLanguageFile = m_tFiles.GetValue(0, nIndex);

      m_tOptions.m_sLanguageName = CbbLanguage.Items[nIndex].ToString();
      m_tOptions.m_bNoIniLanguageName = false;

      SetLanguage(sLanguageFile);
    }


    /// <summary>
    /// Reads name and file entries pairwise until either is empty, adding each name to the combo
    /// box and its home-based path to the table at the same index. The entry to preselect matches
    /// the stored language name when one is set, otherwise the stored file path; with no match,
    /// index 0, the built-in entry, stays selected.
    /// </summary>
    private void SetLanguageMenu()
    {
      ClassInit tLanguages = new ClassInit(false, m_tOptions.m_sCharsetInternal);
      string sName;
      string sFile;
      int nIndex = 0;
      int nIndexSelect = 0;
      bool bFoundInternal = false;
      m_sCurrentLanguageFile = "";

      CbbLanguage.Items.Clear();

      CbbLanguage.Items.Add(ClassOptions.LANGUAGE_INTERNAL);

      // Check languages list
      if (tLanguages.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
      {
        tLanguages.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");

        sName = tLanguages.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
        sFile = tLanguages.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

        while (sName.Length != 0 && sFile.Length != 0)
        {
          nIndex++;

          if (sName == ClassOptions.LANGUAGE_INTERNAL)
          {
            bFoundInternal = true;
          }
          CbbLanguage.Items.Add(sName);

          // Find language in list
          sFile = m_tOptions.m_sHomeBase + sFile;

          if (m_tOptions.m_sLanguageName != "")
          {
            if (sName == m_tOptions.m_sLanguageName)
            {
              m_sCurrentLanguageFile = sFile;
              nIndexSelect = nIndex;
            }
          }
          else
          {
            if (sFile == m_tOptions.m_sLanguageFile)
            {
              m_sCurrentLanguageFile = sFile;
              nIndexSelect = nIndex;
            }
          }

          // Add to table
          m_tFiles.AddRows(1);
          m_tFiles.SetValue(0, nIndex, sFile);

          sName = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
          sFile = tLanguages.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
        }
      }

      // Remove language Internal
      if (bFoundInternal)
      {
        m_tFiles.DeleteRow(0);
        CbbLanguage.Items.RemoveAt(0);
        if (nIndexSelect != 0)
        {
          nIndexSelect--;
        }
      }

      // After Clear the index is -1, so this raises SelectedIndexChanged, which stores the name in
      // the options and loads that row's file; the next call then loads m_sCurrentLanguageFile
      // again.
      CbbLanguage.SelectedIndex = nIndexSelect;
      SetLanguage(m_sCurrentLanguageFile);
    }


    /// <summary>
    /// Loads the file into this dialog's own ClassInit, separate from any language object passed in
    /// elsewhere, records it as current, and passes the English texts as fallbacks.
    /// </summary>
    private void SetLanguage(string sLanguageFile)
    {
      m_tOwnLanguage.LoadFromFile(sLanguageFile, true);
      m_sCurrentLanguageFile = sLanguageFile;

      this.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.Caption", "Select language");
      LblLanguage.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.LblLanguage", "Current language");
      BtnOK.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
      BtnCancel.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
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


    private void InitializeComponent()
    {
      this.BtnCancel = new System.Windows.Forms.Button();
      this.BtnOK = new System.Windows.Forms.Button();
      this.PnlBackground = new System.Windows.Forms.Panel();
      this.CbbLanguage = new System.Windows.Forms.ComboBox();
      this.LblLanguage = new System.Windows.Forms.Label();
      this.PnlBackground.SuspendLayout();
      this.SuspendLayout();
      // 
      // BtnCancel
      // 
      this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCancel.Location = new System.Drawing.Point(195, 75);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(110, 26);
      this.BtnCancel.TabIndex = 3;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      // 
      // BtnOK
      // 
      this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.BtnOK.Location = new System.Drawing.Point(79, 75);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(110, 26);
      this.BtnOK.TabIndex = 2;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      // 
      // PnlBackground
      // 
      this.PnlBackground.BackColor = System.Drawing.Color.White;
      this.PnlBackground.Controls.Add(this.CbbLanguage);
      this.PnlBackground.Controls.Add(this.LblLanguage);
      this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
      this.PnlBackground.Location = new System.Drawing.Point(0, 0);
      this.PnlBackground.Name = "PnlBackground";
      this.PnlBackground.Size = new System.Drawing.Size(385, 69);
      this.PnlBackground.TabIndex = 4;
      // 
      // CbbLanguage
      // 
      this.CbbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CbbLanguage.FormattingEnabled = true;
      this.CbbLanguage.Location = new System.Drawing.Point(175, 23);
      this.CbbLanguage.Name = "CbbLanguage";
      this.CbbLanguage.Size = new System.Drawing.Size(182, 23);
      this.CbbLanguage.TabIndex = 3;
      this.CbbLanguage.SelectedIndexChanged += new System.EventHandler(this.CbbLanguage_SelectedIndexChanged);
      // 
      // LblLanguage
      // 
      this.LblLanguage.AutoSize = true;
      this.LblLanguage.Location = new System.Drawing.Point(27, 27);
      this.LblLanguage.Name = "LblLanguage";
      this.LblLanguage.Size = new System.Drawing.Size(102, 15);
      this.LblLanguage.TabIndex = 2;
      this.LblLanguage.Text = "Current language";
      // 
      // FrmLanguage
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(385, 108);
      this.Controls.Add(this.PnlBackground);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnOK);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmLanguage";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Select language";
      this.PnlBackground.ResumeLayout(false);
      this.PnlBackground.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
