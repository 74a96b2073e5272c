/*
 * Asks for the text the text tool writes into the picture and for its font. The text box shows
 * the text in the chosen font; the font button opens a font dialog. The caller seeds the dialog
 * with SetText/SetTextFont and reads GetText/GetTextFont back after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmTextOut : Form
    {
        private ClassOptions m_tOptions;
        private ClassInit m_tLanguage;
        private FrmChild m_tChild;
        private Font m_tTextFont;

        public FrmTextOut(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            this.Font = tFont;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tLanguage = tLanguage;
            this.m_tChild = tChild;
            this.SetTextFont(null);

            this.SetLanguage();
        }

        // Sets the font of the text (null: the default drawing font) and shows it.
        public void SetTextFont(Font tFont)
        {
            m_tTextFont = tFont ?? ClassPictureDraw.CPCD_FONT_DEF;
            EdtFont.Text = m_tTextFont.Name + ", " + m_tTextFont.SizeInPoints.ToString("0.#") + " pt"
                + (m_tTextFont.Style != FontStyle.Regular ? ", " + m_tTextFont.Style.ToString() : "");
            EdtText.Font = m_tTextFont;
        }

        public Font GetTextFont()
        {
            return m_tTextFont;
        }

        public void SetText(string sText)
        {
            EdtText.Text = sText ?? "";
            EdtText.SelectAll();
        }

        public string GetText()
        {
            return EdtText.Text;
        }

        private void BtnFont_Click(object sender, EventArgs e)
        {
            FntFont.Font = m_tTextFont;
            if (FntFont.ShowDialog() == DialogResult.OK)
                SetTextFont(FntFont.Font);
        }

        void SetLanguage()
        {
            this.Text = m_tLanguage.EntryGetString("FrmTextOut.Caption", "Text");
            LblText.Text = m_tLanguage.EntryGetString("FrmTextOut.LblText", "Text");
            LblFont.Text = m_tLanguage.EntryGetString("FrmTextOut.LblFont", "Font");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmTextOut.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmTextOut.BtnCancel", "Cancel");
        }
    }
}
