using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmNew : Form
    {
        private ClassOptions m_tOptions;
        private ClassPicture m_tPicture;
        private ClassInit m_tLanguage;
        private bool m_bTextUpdate;

        public FrmNew(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();

            this.Font = tFont;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tLanguage = tLanguage;
            m_tPicture = new ClassPicture();

            this.CbbFormat.SelectedIndex = 1;
            this.CbbWidth.SelectedIndex = -1;
            this.CbbWidth.Text = m_tOptions.m_iNewWidth.ToString();
            this.CbbHeight.SelectedIndex = -1;
            this.CbbHeight.Text = m_tOptions.m_iNewHeight.ToString();
            this.PnlBackgroundColor.BackColor = m_tOptions.GetBackgroundColor();

            this.SetLanguage();
        }

        private void CbbWidth_TextChanged(object sender, EventArgs e)
        {
            if ((this.m_bTextUpdate == true) || (this.ChkFormat.Checked == false))
                return;

            this.m_bTextUpdate = true;
            int iHeight = m_tPicture.CalcHeightFromWidth(this.GetWidth(), (ClassPicture.SizeFormat)(this.CbbFormat.SelectedIndex + 1));
            this.CbbHeight.Text = iHeight.ToString();
            this.m_bTextUpdate = false;
        }

        private void CbbHeight_TextChanged(object sender, EventArgs e)
        {
            if ((this.m_bTextUpdate == true) || (this.ChkFormat.Checked == false))
                return;

            this.m_bTextUpdate = true;
            int iWidth = m_tPicture.CalcWidthFromHeight(this.GetHeight(), (ClassPicture.SizeFormat)(this.CbbFormat.SelectedIndex + 1));
            this.CbbWidth.Text = iWidth.ToString();
            this.m_bTextUpdate = false;
        }

        private void ChkFormat_Click(object sender, EventArgs e)
        {
            this.m_bTextUpdate = true;
            this.CbbFormat.Enabled = this.ChkFormat.Checked;
            this.m_bTextUpdate = false;
        }

        private void CbbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The height follows the width in the new format, as after a change of the width.
            CbbWidth_TextChanged(sender, e);
        }

        private void PnlBackgroundColor_Click(object sender, EventArgs e)
        {
            this.CldColor.Color = this.PnlBackgroundColor.BackColor;
            if (this.CldColor.ShowDialog() == DialogResult.OK)
                this.PnlBackgroundColor.BackColor = this.CldColor.Color;
        }

        /// <summary>
        /// Give back the file width
        /// </summary>
        public int GetWidth()
        {
            int iWidth;
            int.TryParse(CbbWidth.Text, out iWidth);
            if (iWidth <= 0)
                iWidth = ClassOptions.PICVIEW_NEW_WIDTH;

            return iWidth;
        }

        /// <summary>
        /// Give back the file height
        /// </summary>
        public int GetHeight()
        {
            int iHeight;
            int.TryParse(CbbHeight.Text, out iHeight);
            if (iHeight <= 0)
                iHeight = ClassOptions.PICVIEW_NEW_HEIGHT;

            return iHeight;
        }

        /// <summary>
        /// Give back the file background color
        /// </summary>
        public Color GetBackgroundColor()
        {
            return PnlBackgroundColor.BackColor;
        }

        void SetLanguage()
        {
            //Caption
            this.Text = m_tLanguage.EntryGetString("FrmNew.Caption", "Create new picture");
            LblWidth.Text = m_tLanguage.EntryGetString("FrmNew.LblWidth", "Width");
            LblHeight.Text = m_tLanguage.EntryGetString("FrmNew.LblHeight", "Height");
            ChkFormat.Text = m_tLanguage.EntryGetString("FrmNew.ChkFormat", "Format");
            LblBackgroundColor.Text = m_tLanguage.EntryGetString("FrmNew.LblBackgroundColor", "Background color");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmNew.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmNew.BtnCancel", "Cancel");
        }
    }
}
