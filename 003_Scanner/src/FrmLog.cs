/*
 * Shows the given lines in the window's text box, one per line, and takes the window title from
 * the shared language data.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Scanner
{
   public partial class FrmLog : Form
   {
      private ClassInit m_tLanguage;
      private ClassOptions m_tOptions;

      public FrmLog(Font tFont, ClassInit tLanguage, ClassOptions tOptions,
         List<string> slLines)
      {
         InitializeComponent();

         m_tLanguage = tLanguage;
         m_tOptions = tOptions;
         m_tOptions.m_tFormColors.AssignColorsToForm(this);
         Font = tFont;

         // Each line gets SCANNER_LINEFEED appended, and an empty list leaves the box empty.
         for (int i = 0; i < slLines.Count; i++)
         {
            EdtLog.AppendText(slLines[i] + ClassOptions.SCANNER_LINEFEED);
         }

         SetLanguage();
      }

      private void SetLanguage()
      {
         Text = m_tLanguage.EntryGetString("FrmLog.Caption", "Log");
      }
   }
}
