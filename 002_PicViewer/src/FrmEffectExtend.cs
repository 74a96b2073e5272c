/*
 * Computes the new canvas size for growing or cropping a picture, given per-side pixel margins
 * entered in four combo boxes. InitExtendDialog seeds everything from the child window's current
 * size, and RecalculateExtendDialog rebuilds the resulting width and height from scratch whenever
 * a margin changes. The menu presets and the margin-file load write the combo texts and then
 * recalculate once. The caller reads the parsed margins and the resulting size through the
 * getters, which only reflect the last recalculation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageMagick;
using System.IO;


namespace PicViewer
{
    public partial class FrmEffectExtend : Form
    {
        private ClassInit       m_tLanguage;
        private ClassOptions    m_tOptions;
        private FrmChild        m_tChild;

        /// <summary>
        /// Per-side margins in pixels as parsed by the last recalculation; negative values crop
        /// that side.
        /// </summary>
        private int             m_iTop;
        private int             m_iLeft;
        private int             m_iBottom;
        private int             m_iRight;
        /// <summary>
        /// Despite the name, these hold the resulting size (child size plus margins), not the
        /// original size.
        /// </summary>
        private int             m_iWidthCurrent;
        private int             m_iHeightCurrent;
        /// <summary>
        /// While true, the shared TextChanged handler skips recalculation so that a batch of combo
        /// updates costs only one recalculation at the end.
        /// </summary>
        private bool            m_bValueUpdate;
        
        public FrmEffectExtend(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
        {
            InitializeComponent();

            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            m_tChild = tChild;
            Font = tFont;
            MenMain.Font = SystemFonts.MenuFont;

            m_bValueUpdate = false;

            SetLanguage();
        }

        /// <summary>
        /// Must be called before the dialog is shown, because the constructor never reads the
        /// child's size. Each of the four "0" assignments fires TextChanged and recalculates, since
        /// the update flag is false here.
        /// </summary>
        public void InitExtendDialog()
        {
            m_iWidthCurrent = m_tChild.m_iWidth;
            m_iHeightCurrent = m_tChild.m_iHeight;
            CbbLeft.Text = "0";
            CbbRight.Text = "0";
            CbbTop.Text = "0";
            CbbBottom.Text = "0";
            EdtWidthOld.Text = m_iWidthCurrent.ToString();
            EdtHeightOld.Text = m_iHeightCurrent.ToString();
            RecalculateExtendDialog();
        }

        /// <summary>
        /// Starts again from the child's size on every call, so margins never accumulate across
        /// edits. int.TryParse leaves 0 in a field on empty or non-numeric text, so that side
        /// counts as zero. Example: width 800, left "10", right "-20" gives 790. Results are not
        /// clamped and can reach zero or below.
        /// </summary>
        public void RecalculateExtendDialog()
        {
            m_iWidthCurrent = m_tChild.m_iWidth;
            m_iHeightCurrent = m_tChild.m_iHeight;
            int.TryParse(CbbLeft.Text, out m_iLeft);
            m_iWidthCurrent += m_iLeft;
            int.TryParse(CbbRight.Text, out m_iRight);
            m_iWidthCurrent += m_iRight;
            int.TryParse(CbbTop.Text, out m_iTop);
            m_iHeightCurrent += m_iTop;
            int.TryParse(CbbBottom.Text, out m_iBottom);
            m_iHeightCurrent += m_iBottom;
            EdtWidthNew.Text = m_iWidthCurrent.ToString();
            EdtHeightNew.Text = m_iHeightCurrent.ToString();
        }

        /// <summary>
        /// Key order and array index must match, since the loaded values are mapped to the combos
        /// by position.
        /// </summary>
        private void MenOpen_Click(object sender, EventArgs e)
        {
            string[] asKeys = { "left", "right", "top", "bottom" };
            string[] asValue = new string[4];

            if (OpdOpen.ShowDialog() == DialogResult.OK)
            {
                m_tOptions.LoadCustomFile(OpdOpen.FileName, asKeys, ref asValue);

                // Each assignment already triggers a recalculation through TextChanged; the
                // explicit call below produces the same final state.
                CbbLeft.Text = asValue[0];
                CbbRight.Text = asValue[1];
                CbbTop.Text = asValue[2];
                CbbBottom.Text = asValue[3];

                RecalculateExtendDialog();
            }

        }

        /// <summary>
        /// Writes the raw combo text, not the parsed integers, so whatever the user typed is stored
        /// as is.
        /// </summary>
        private void MenSaveAs_Click(object sender, EventArgs e)
        {
            string[] asKeys = { "left", "right", "top", "bottom" };
            string[] asValue = new string[4];

            if (SvdSave.ShowDialog() == DialogResult.OK)
            {
                asValue[0] = CbbLeft.Text;
                asValue[1] = CbbRight.Text;
                asValue[2] = CbbTop.Text;
                asValue[3] = CbbBottom.Text;

                m_tOptions.SaveCustomFile(SvdSave.FileName, asKeys, asValue);
            }

        }

        private void MenExtendBy2Percent_Click(object sender, EventArgs e)
        {
            ExtendByPercent(2);
        }

        private void MenExtendBy5Pecrent_Click(object sender, EventArgs e)
        {
            ExtendByPercent(5);
        }

        /// <summary>
        /// Only top and bottom get the margin; left and right are forced to "0".
        /// </summary>
        private void MenExtendTopBottomBy10Percent_Click(object sender, EventArgs e)
        {
            ExtendByPercent(10, false, false);
        }

        private void MenShrinkBy2Percent_Click(object sender, EventArgs e)
        {
            ShrinkByPercent(2);
        }

        private void MenShrinkBy5Percent_Click(object sender, EventArgs e)
        {
            ShrinkByPercent(5);
        }

        /// <summary>
        /// Wired to all four margin combos, so it cannot tell which side changed and always
        /// recalculates everything.
        /// </summary>
        private void CbbLeft_TextChanged(object sender, EventArgs e)
        {
            if (!m_bValueUpdate)
            {
                RecalculateExtendDialog();
            }
        }

        /// <summary>
        /// The pixel amount comes from the picture's size, not the resulting size: the width
        /// gives it for left and right, the height for top and bottom. Example: width 1000 at
        /// 2% gives 20 per side, so the width becomes 1040, and a second click gives 20 again.
        /// The cast truncates toward zero, so small images can give 0.
        /// </summary>
        private void ExtendByPercent(int iPercentValue, bool bLeft = true, bool bRight = true, bool bTop = true, bool bBottom = true)
        {
            float fValue = iPercentValue / 100f;
            int iValue = (int)(m_tChild.m_iWidth * fValue);
            int iValueHeight = (int)(m_tChild.m_iHeight * fValue);
            // Suppresses the four TextChanged recalculations. Otherwise the first assignment would
            // recalculate with stale values on the other sides and change m_iWidthCurrent part way
            // through.
            m_bValueUpdate = true;
            if (bLeft)
            {
                CbbLeft.Text = iValue.ToString();
            }
            else
            {
                CbbLeft.Text = "0";
            }
            if (bRight)
            {
                CbbRight.Text = iValue.ToString();
            }
            else
            {
                CbbRight.Text = "0";
            }
            if (bTop)
            {
                CbbTop.Text = iValueHeight.ToString();
            }
            else
            {
                CbbTop.Text = "0";
            }
            if (bBottom)
            {
                CbbBottom.Text = iValueHeight.ToString();
            }
            else
            {
                CbbBottom.Text = "0";
            }

            m_bValueUpdate = false;
            RecalculateExtendDialog();
        }

        /// <summary>
        /// ExtendByPercent with a negated amount. Example: 1000 x 800 at 5% gives -50
        /// on the left and right and -40 on the top and bottom, so it becomes 900 x 720.
        /// </summary>
        private void ShrinkByPercent(int iPercentValue, bool bLeft = true, bool bRight = true, bool bTop = true, bool bBottom = true)
        {
            ExtendByPercent(-iPercentValue, bLeft, bRight, bTop, bBottom);
        }


        /// <summary>
        /// Returns the value from the last recalculation, not a fresh parse of the combo text.
        /// </summary>
        public int GetLeft()
        {
            return m_iLeft;
        }

        public int GetRight()
        {
            return m_iRight;
        }

        public int GetTop()
        {
            return m_iTop;
        }

        public int GetBottom()
        {
            return m_iBottom;
        }

        /// <summary>
        /// Combines the child's width with the left and right margins as of the last recalculation.
        /// </summary>
        public int GetWidthNew()
        {
            return m_iWidthCurrent;
        }

        public int GetHeightNew()
        {
            return m_iHeightCurrent;
        }

        /// <summary>
        /// Each lookup passes the English text as the second argument, next to a key built from the
        /// form name and control name.
        /// </summary>
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmEffectExtend.Caption", "Extend picture");

            MenFile.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenFile", "File");
            MenOpen.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenOpen", "Open");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenSaveAs", "Save as");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenEdit", "Edit");
            MenExtendBy2Percent.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenExtendBy2Percent", "Extend by 2%");
            MenExtendBy5Pecrent.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenExtendBy5Pecrent", "Extend by 5%");
            MenExtendTopBottomBy10Percent.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenExtendTopBottomBy10Percent", "Extend top/bottom by 10%");
            MenShrinkBy2Percent.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenShrinkBy2Percent", "Shrink by 2%");
            MenShrinkBy5Percent.Text = m_tLanguage.EntryGetString("FrmEffectExtend.MenShrinkBy5Percent", "Shrink by 5%");
            LblLeft.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblLeft", "Left");
            LblRight.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblRight", "Right");
            LblTop.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblTop", "Top");
            LblBottom.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblBottom", "Bottom");
            LblWidthOld.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblWidthOld", "Width");
            LblHeightOld.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblHeightOld", "Height");
            LblWidthNew.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblWidthNew", "New width");
            LblHeightNew.Text = m_tLanguage.EntryGetString("FrmEffectExtend.LblHeightNew", "New height");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmEffectExtend.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmEffectExtend.BtnCancel", "Cancel");
        }
    }
}
