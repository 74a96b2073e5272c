using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageMagick;

namespace PicViewer
{
    public partial class FrmExtend : Form
    {
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;

        private FrmChild m_tChild;

        private int m_iTop = 0;
        private int m_iLeft = 0;
        private int m_iBottom = 0;
        private int m_iRight = 0;
        private int m_iWidthCurrent = 0;
        private int m_iHeightCurrent = 0;

        private bool m_bValueUpdate;

        public FrmExtend(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);

            m_tChild = tChild;

            this.Font = tFont;
            this.MenMain.Font = SystemFonts.MenuFont;

            this.m_bValueUpdate = false;

            this.SetLanguage();
        }

        //
        // Init
        //
        public void InitExtendDialog()
        {
            this.m_iWidthCurrent = this.m_tChild.m_iWidth;
            this.m_iHeightCurrent = this.m_tChild.m_iHeight;

            this.CbbLeft.Text = "0";
            this.CbbRight.Text = "0";
            this.CbbTop.Text = "0";
            this.CbbBottom.Text = "0";

            this.EdtWidthOld.Text = this.m_iWidthCurrent.ToString();
            this.EdtHeightOld.Text = this.m_iHeightCurrent.ToString();
            this.RecalculateExtendDialog();
        }

        public void RecalculateExtendDialog()
        {
            this.m_iWidthCurrent = this.m_tChild.m_iWidth;
            this.m_iHeightCurrent = this.m_tChild.m_iHeight;

            Int32.TryParse(this.CbbLeft.Text, out this.m_iLeft);
            this.m_iWidthCurrent += this.m_iLeft;
            Int32.TryParse(this.CbbRight.Text, out this.m_iRight);
            this.m_iWidthCurrent += this.m_iRight;
            Int32.TryParse(this.CbbTop.Text, out this.m_iTop);
            this.m_iHeightCurrent += this.m_iTop;
            Int32.TryParse(this.CbbBottom.Text, out this.m_iBottom);
            this.m_iHeightCurrent += this.m_iBottom;

            this.EdtWidthNew.Text = this.m_iWidthCurrent.ToString();
            this.EdtHeightNew.Text = this.m_iHeightCurrent.ToString();
        }

        //
        // Menu
        //
        private void MenOpen_Click(object sender, EventArgs e)
        {
            // Vars
            string[] tKeys = new string[4];
            string[] tValues = new string[4];

            // Create keys
            tKeys[0] = "left";
            tKeys[1] = "right";
            tKeys[2] = "top";
            tKeys[3] = "bottom";

            // Open
            if (this.OpdOpen.ShowDialog() == DialogResult.OK)
            {
                // Load from INI
                this.m_tOptions.LoadCustomFile(this.OpdOpen.FileName, tKeys, ref tValues);

                // Assign
                this.CbbLeft.Text = tValues[0];
                this.CbbRight.Text = tValues[1];
                this.CbbTop.Text = tValues[2];
                this.CbbBottom.Text = tValues[3];
                this.RecalculateExtendDialog();
            }
        }

        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            // Vars
            string[] tKeys = new string[4];
            string[] tValues = new string[4];

            // Create keys
            tKeys[0] = "left";
            tKeys[1] = "right";
            tKeys[2] = "top";
            tKeys[3] = "bottom";

            // Prepare save
            if (this.SvdSave.ShowDialog() == DialogResult.OK)
            {
                // Create values
                tValues[0] = this.CbbLeft.Text;
                tValues[1] = this.CbbRight.Text;
                tValues[2] = this.CbbTop.Text;
                tValues[3] = this.CbbBottom.Text;

                // Save as INI
                this.m_tOptions.SaveCustomFile(this.SvdSave.FileName, tKeys, tValues);
            }
        }

        private void MenExtendBy2Percent_Click(object sender, EventArgs e)
        {
            this.ExtendByPercent(2);
        }

        private void MenExtendBy5Pecrent_Click(object sender, EventArgs e)
        {
            this.ExtendByPercent(5);
        }

        private void MenExtendTopBottomBy10Percent_Click(object sender, EventArgs e)
        {
            this.ExtendByPercent(10, false, false);
        }

        private void MenShrinkBy2Percent_Click(object sender, EventArgs e)
        {
            this.ShrinkByPercent(2);
        }

        private void MenShrinkBy5Percent_Click(object sender, EventArgs e)
        {
            this.ShrinkByPercent(5);
        }

        //
        // Edits
        //
        private void CbbLeft_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bValueUpdate)
            {
                this.RecalculateExtendDialog();
            }
        }

        private void ExtendByPercent(int iPercentValue, bool bLeft = true, bool bRight = true, bool bTop = true, bool bBottom = true)
        {
            // Vars
            float fValue = 0.0f;
            int iValue = 0;
            int iValueHeight = 0;

            // Convert
            fValue = iPercentValue / 100f;
            iValue = (int)(this.m_tChild.m_iWidth);
            iValue = (int)(iValue * fValue);
            iValueHeight = (int)(this.m_tChild.m_iHeight * fValue);

            // Update values and copy to control
            this.m_bValueUpdate = true;

            if (bLeft)
            {
                this.CbbLeft.Text = iValue.ToString();
            }
            else
            {
                this.CbbLeft.Text = "0";
            }
            if (bRight)
            {
                this.CbbRight.Text = iValue.ToString();
            }
            else
            {
                this.CbbRight.Text = "0";
            }
            if (bTop)
            {
                this.CbbTop.Text = iValueHeight.ToString();
            }
            else
            {
                this.CbbTop.Text = "0";
            }
            if (bBottom)
            {
                this.CbbBottom.Text = iValueHeight.ToString();
            }
            else
            {
                this.CbbBottom.Text = "0";
            }
            this.m_bValueUpdate = false;

            //. Calculate new width and height and update dialog
            this.RecalculateExtendDialog();
        }

        private void ShrinkByPercent(int iPercentValue, bool bLeft = true, bool bRight = true, bool bTop = true, bool bBottom = true)
        {
            ExtendByPercent(-iPercentValue, bLeft, bRight, bTop, bBottom);
        }

        //
        // Functions
        //
        public int GetLeft()
        {
            return this.m_iLeft;
        }

        public int GetRight()
        {
            return this.m_iRight;
        }

        public int GetTop()
        {
            return this.m_iTop;
        }

        public int GetBottom()
        {
            return this.m_iBottom;
        }

        public int GetWidthNew()
        {
            return this.m_iWidthCurrent;
        }

        public int GetHeightNew()
        {
            return this.m_iHeightCurrent;
        }

        //
        // Set language
        //
        private void SetLanguage()
        {
            //
            // Form caption
            //
            this.Text = m_tLanguage.EntryGetString("FrmExtend.Caption", "Extend picture");
            //
            // Menu: File
            //
            this.MenFile.Text = m_tLanguage.EntryGetString("FrmExtend.MenFile", "File");
            this.MenOpen.Text = m_tLanguage.EntryGetString("FrmExtend.MenOpen", "Open");
            this.MenSaveAs.Text = m_tLanguage.EntryGetString("FrmExtend.MenSaveAs", "Save as");
            //
            // Menu: Edit
            //
            this.MenEdit.Text = m_tLanguage.EntryGetString("FrmExtend.MenEdit", "Edit");
            this.MenExtendBy2Percent.Text = m_tLanguage.EntryGetString("FrmExtend.MenExtendBy2Percent", "Extend by 2%");
            this.MenExtendBy5Pecrent.Text = m_tLanguage.EntryGetString("FrmExtend.MenExtendBy5Pecrent", "Extend by 5%");
            this.MenExtendTopBottomBy10Percent.Text = m_tLanguage.EntryGetString("FrmExtend.MenExtendTopBottomBy10Percent", "Extend top/bottom by 10%");
            this.MenShrinkBy2Percent.Text = m_tLanguage.EntryGetString("FrmExtend.MenShrinkBy2Percent", "Shrink by 2%");
            this.MenShrinkBy5Percent.Text = m_tLanguage.EntryGetString("FrmExtend.MenShrinkBy5Percent", "Shrink by 5%");
            //
            // Left panel
            //
            this.LblLeft.Text = m_tLanguage.EntryGetString("FrmExtend.LblLeft", "Left");
            this.LblRight.Text = m_tLanguage.EntryGetString("FrmExtend.LblRight", "Right");
            this.LblTop.Text = m_tLanguage.EntryGetString("FrmExtend.LblTop", "Top");
            this.LblBottom.Text = m_tLanguage.EntryGetString("FrmExtend.LblBottom", "Bottom");
            this.LblWidthOld.Text = m_tLanguage.EntryGetString("FrmExtend.LblWidthOld", "Width");
            this.LblHeightOld.Text = m_tLanguage.EntryGetString("FrmExtend.LblHeightOld", "Height");
            this.LblWidthNew.Text = m_tLanguage.EntryGetString("FrmExtend.LblWidthNew", "New width");
            this.LblHeightNew.Text = m_tLanguage.EntryGetString("FrmExtend.LblHeightNew", "New height");

            //
            // Bottom buttons
            //
            this.BtnOK.Text = m_tLanguage.EntryGetString("FrmExtend.BtnOK", "OK");
            this.BtnCancel.Text = m_tLanguage.EntryGetString("FrmExtend.BtnCancel", "Cancel");
        }
    }
}
