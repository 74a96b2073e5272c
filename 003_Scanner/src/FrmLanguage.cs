/*
 * Fills the drop-down with the internal language plus every name and file pair read from the
 * languages file, keeps each file's full path in a one-column table whose row number equals the
 * drop-down index, and relabels the dialog from the selected file. The constructor must create row
 * 0 of the table before SetLanguageMenu fills the list. Each selection change stores the chosen
 * name in the shared options and reloads the dialog texts through SetLanguage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Scanner
{
   public partial class FrmLanguage : Form
   {
      /// <summary>
      /// Holds the language data for this dialog's own captions only; it is reloaded on every
      /// selection.
      /// </summary>
      private ClassInit m_tOwnLanguage;
      private ClassTable m_tFiles;
      public ClassOptions m_tOptions;
      public string m_sCurrentLanguageFile;

      public FrmLanguage(Font tFont, ref ClassOptions tOptions)
      {
         InitializeComponent();

         Font = tFont;
         m_tOptions = tOptions;
         m_tOptions.m_tFormColors.AssignColorsToForm(this);

         m_tOwnLanguage = new ClassInit(false,
            m_tOptions.m_sCharsetInternal);

         m_tFiles = new ClassTable(m_tOptions.m_sCharsetInternal);
         // Row 0 holds an empty path for the internal language, matching drop-down item 0 added in
         // SetLanguageMenu.
         m_tFiles.InitTable(1, 1);
         m_tFiles.SetValue(0, 0, "");

         SetLanguageMenu();
      }

      private void CbbLanguage_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The index is also the table row, because both lists grow in step; for example, item 2
         // maps to row 2.
         int n = CbbLanguage.SelectedIndex;
         string sLanguageFile = m_tFiles.GetValue(0, n);
         m_tOptions.m_sLanguageName = CbbLanguage.Items[n].ToString();
         m_tOptions.m_bNoIniLanguageName = false;
         SetLanguage(sLanguageFile);
      }

      private void SetLanguageMenu()
      {
         ClassInit tMainLanguage = new ClassInit(false,
            m_tOptions.m_sCharsetInternal);

         string sName, sLanguageFile;
         int n = 0;
         int nCurrent = 0;
         bool bInternal = false;

         m_sCurrentLanguageFile = "";
         CbbLanguage.Items.Clear();
         CbbLanguage.Items.Add(ClassOptions.LANGUAGE_INTERNAL);

         if (tMainLanguage.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
         {
            tMainLanguage.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
            sName = tMainLanguage.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
            sLanguageFile = tMainLanguage.EntryGetString(
               ClassOptions.LANGUAGE_FILENAME, "");

            // Names and file names are read in pairs, and the list ends at the first pair that
            // lacks either one.
            while (sName.Length != 0 && sLanguageFile.Length != 0)
            {
               n++;

               if (sName == ClassOptions.LANGUAGE_INTERNAL)
               {
                  bInternal = true;
               }

               CbbLanguage.Items.Add(sName);

               sLanguageFile = m_tOptions.m_sHomeBase + sLanguageFile;

               // A stored name is matched against the entry's name; without one, the entry's file
               // is compared with m_sLanguageFile. When nothing matches, nCurrent stays 0.
               if (m_tOptions.m_sLanguageName != "")
               {
                  if (sName == m_tOptions.m_sLanguageName)
                  {
                     m_sCurrentLanguageFile = sLanguageFile;
                     nCurrent = n;
                  }
               }
               else
               {
                  if (sLanguageFile == m_tOptions.m_sLanguageFile)
                  {
                     m_sCurrentLanguageFile = sLanguageFile;
                     nCurrent = n;
                  }
               }

               m_tFiles.AddRows(1);
               m_tFiles.SetValue(0, n, sLanguageFile);
               sName = tMainLanguage.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
               sLanguageFile = tMainLanguage.EntryGetNextString(
                  ClassOptions.LANGUAGE_FILENAME);
            }
         }

         // If the list has its own entry named as the internal language, the placeholder at row
         // and item 0 is removed and every index shifts down by one, so a match at 3 becomes 2.
         if (bInternal)
         {
            m_tFiles.DeleteRow(0);
            CbbLanguage.Items.RemoveAt(0);

            if (nCurrent != 0)
            {
               nCurrent--;
            }
         }

         // Setting SelectedIndex raises SelectedIndexChanged, so the handler also writes the
         // selected name into the options here.
         CbbLanguage.SelectedIndex = nCurrent;
         SetLanguage(m_sCurrentLanguageFile);
      }

      private void SetLanguage(string sLanguageFile)
      {
         m_tOwnLanguage.LoadFromFile(sLanguageFile, true);
         m_sCurrentLanguageFile = sLanguageFile;

         // Any key the loaded file lacks falls back to the English text given here.
         Text = m_tOwnLanguage.EntryGetString("FrmLanguage.Caption", "Select language");
         LblLanguage.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.LblLanguage",
            "Current language");
         BtnOK.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
         BtnCancel.Text = m_tOwnLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
      }
   }
}
