/*
 * Edits the drawing options of the picture tools: alpha values, second background colour, shadow,
 * quality modes, line, arrow, fill, flood fill, pixelize and shape settings. InitDrawingOptions
 * shows the values of ClassOptions, InitDrawingOptionsFromChild those the active picture uses;
 * StoreDrawingOptions writes the controls back to ClassOptions, from where the caller applies
 * them to the pictures. Enumerated settings are chosen from their enum's values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmDrawingOptions : Form
    {
        /// <summary>
        /// Options object passed in by the caller. The two Init methods read from it, and
        /// StoreDrawingOptions writes every control's value back into it.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Source of translated texts. Each key is "FrmDrawingOptions." followed by a control name
        /// or by "Caption".
        /// </summary>
        private ClassInit m_tLanguage;

        public FrmDrawingOptions(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            // This must run first: every following line, and every later method, works on the
            // controls it creates and adds. Until it runs, the control fields are null and the
            // control tree is empty.
            InitializeComponent();

            this.Font = tFont;
            this.m_tOptions = tOptions;
            // Called only after the controls exist, so the colour assignment finds the complete
            // form, tab pages included.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tLanguage = tLanguage;
            // Comes last, after the controls exist and have their designer texts, because those
            // texts are the fallbacks for the lookups.
            this.SetLanguage();
        }

        /// <summary>
        /// Loads every control from m_tOptions. Numbers out of a control's range are clamped by
        /// SetNumeric. Each combo box is filled with its enum names on the first call. This or
        /// InitDrawingOptionsFromChild must run before StoreDrawingOptions.
        /// </summary>
        public void InitDrawingOptions()
        {
            ChkDrawingOptionsToAllWindows.Checked = m_tOptions.m_bDrawingOptionsToAllWindows;
            SetNumeric(NudForegroundColorAlpha, m_tOptions.m_iForegroundColorAlpha);
            SetNumeric(NudBackgroundColorAlpha, m_tOptions.m_iBackgroundColorAlpha);
            PnlBackgroundColorB.BackColor = m_tOptions.m_tBackgroundColorB;
            ChkDrawingUseShadow.Checked = m_tOptions.m_bDrawingUseShadow;
            SetNumeric(NudDrawingShadowX, m_tOptions.m_iDrawingShadowX);
            SetNumeric(NudDrawingShadowY, m_tOptions.m_iDrawingShadowY);
            // Enum settings are stored as ints and shown by name. A stored value with no listed
            // item selects the first item, e.g. -1 (SmoothingMode.Invalid), which SetCombo never
            // lists.
            SetCombo(CbbDrawingSmoothingMode, typeof(SmoothingMode), m_tOptions.m_iDrawingSmoothingMode);
            SetCombo(CbbDrawingInterpolationMode, typeof(InterpolationMode), m_tOptions.m_iDrawingInterpolationMode);
            SetCombo(CbbDrawingTextOutRendering, typeof(TextRenderingHint), m_tOptions.m_iDrawingTextOutRendering);

            SetNumeric(NudDrawingPenWidth, m_tOptions.m_iDrawingPenWidth);
            SetCombo(CbbDrawingPenDashStyle, typeof(DashStyle), m_tOptions.m_iDrawingPenDashStyle);
            SetCombo(CbbDrawingPenStartCap, typeof(LineCap), m_tOptions.m_iDrawingPenStartCap);
            SetCombo(CbbDrawingPenEndCap, typeof(LineCap), m_tOptions.m_iDrawingPenEndCap);
            SetCombo(CbbDrawingArrowType, typeof(ClassPictureDraw.ArrowType), m_tOptions.m_iDrawingArrowType);
            SetNumeric(NudDrawingArrowLength, m_tOptions.m_iDrawingArrowLength);
            SetNumeric(NudDrawingArrowAngle, m_tOptions.m_iDrawingArrowAngle);

            SetCombo(CbbDrawingBrushType, typeof(ClassPictureDraw.BrushType), m_tOptions.m_iDrawingBrushType);
            SetCombo(CbbDrawingBrushTypeText, typeof(ClassPictureDraw.BrushType), m_tOptions.m_iDrawingBrushTypeText);
            SetCombo(CbbDrawingBrushHatchStyle, typeof(HatchStyle), m_tOptions.m_iDrawingBrushHatchStyle);
            SetNumeric(NudDrawingBrushLinearAngle, m_tOptions.m_iDrawingBrushLinearAngle);
            SetNumeric(NudDrawingBrushLinearAX, m_tOptions.m_iDrawingBrushLinearAX);
            SetNumeric(NudDrawingBrushLinearAY, m_tOptions.m_iDrawingBrushLinearAY);
            SetNumeric(NudDrawingBrushLinearBX, m_tOptions.m_iDrawingBrushLinearBX);
            SetNumeric(NudDrawingBrushLinearBY, m_tOptions.m_iDrawingBrushLinearBY);
            SetNumeric(NudEffectFloodFillToleranceRed, m_tOptions.m_iEffectFloodFillToleranceRed);
            SetNumeric(NudEffectFloodFillToleranceGreen, m_tOptions.m_iEffectFloodFillToleranceGreen);
            SetNumeric(NudEffectFloodFillToleranceBlue, m_tOptions.m_iEffectFloodFillToleranceBlue);
            SetNumeric(NudEffectPixelizeSize, m_tOptions.m_iEffectPixelizeSize);

            SetNumeric(NudDrawingRoundRectDimension, m_tOptions.m_iDrawingRoundRectDimension);
            SetNumeric(NudDrawingPolygonCount, m_tOptions.m_iDrawingPolygonCount);
            SetNumeric(NudDrawingPolygonAngle, m_tOptions.m_iDrawingPolygonAngle);
            // The divisor is the only fractional setting; its control has one decimal place, a 0.1
            // step and the range 1 to 20.
            SetNumeric(NudDrawingStarDivisor, (decimal)m_tOptions.m_fDrawingStarDivisor);
            SetCombo(CbbDrawingSpeechBubbleType, typeof(ClassPictureDraw.SpeechBubbleType), m_tOptions.m_iDrawingSpeechBubbleType);
            SetNumeric(NudDrawingSpeechBubbleLength, m_tOptions.m_iDrawingSpeechBubbleLength);
            SetNumeric(NudDrawingSpeechBubbleAngle, m_tOptions.m_iDrawingSpeechBubbleAngle);
        }

        // Shows the settings the child's picture uses (they may differ from the options when
        // the options were applied to another window only).
        public void InitDrawingOptionsFromChild(FrmChild tChild)
        {
            // Runs first so the combo boxes are filled and tagged even without a picture. The
            // "apply to all windows" box keeps its value from the options, because the lines below
            // do not set it.
            InitDrawingOptions();
            ClassPictureEditMagick tPicture = tChild.m_tPictureEdit;
            // Without a picture the dialog shows only the stored options.
            if (tPicture == null)
                return;

            SetNumeric(NudForegroundColorAlpha, tPicture.ForegroundColorAlpha);
            SetNumeric(NudBackgroundColorAlpha, tPicture.BackgroundColorAlpha);
            PnlBackgroundColorB.BackColor = tPicture.BackgroundColorB;
            ChkDrawingUseShadow.Checked = tPicture.DrawingUseShadow;
            // The shadow offset is one point split over two controls, each clamped to -100..100.
            SetNumeric(NudDrawingShadowX, tPicture.DrawingShadowPosition.X);
            SetNumeric(NudDrawingShadowY, tPicture.DrawingShadowPosition.Y);
            // Enum properties are cast to int so that SetCombo can find the matching item by
            // numeric value.
            SetCombo(CbbDrawingSmoothingMode, typeof(SmoothingMode), (int)tPicture.DrawingSmoothingMode);
            SetCombo(CbbDrawingInterpolationMode, typeof(InterpolationMode), (int)tPicture.DrawingInterpolationMode);
            SetCombo(CbbDrawingTextOutRendering, typeof(TextRenderingHint), (int)tPicture.DrawingTextOutRendering);

            SetNumeric(NudDrawingPenWidth, tPicture.DrawingPenWidth);
            SetCombo(CbbDrawingPenDashStyle, typeof(DashStyle), (int)tPicture.DrawingPenDashStyle);
            SetCombo(CbbDrawingPenStartCap, typeof(LineCap), (int)tPicture.DrawingPenStartCap);
            SetCombo(CbbDrawingPenEndCap, typeof(LineCap), (int)tPicture.DrawingPenEndCap);
            SetCombo(CbbDrawingArrowType, typeof(ClassPictureDraw.ArrowType), (int)tPicture.DrawingArrowType);
            SetNumeric(NudDrawingArrowLength, tPicture.DrawingArrowLength);
            SetNumeric(NudDrawingArrowAngle, tPicture.DrawingArrowAngle);

            SetCombo(CbbDrawingBrushType, typeof(ClassPictureDraw.BrushType), (int)tPicture.DrawingBrushType);
            SetCombo(CbbDrawingBrushTypeText, typeof(ClassPictureDraw.BrushType), (int)tPicture.DrawingBrushTypeText);
            SetCombo(CbbDrawingBrushHatchStyle, typeof(HatchStyle), (int)tPicture.DrawingBrushHatchType);
            SetNumeric(NudDrawingBrushLinearAngle, tPicture.DrawingBrushLinearAngle);
            SetNumeric(NudDrawingBrushLinearAX, tPicture.DrawingBrushLinearPointAX);
            SetNumeric(NudDrawingBrushLinearAY, tPicture.DrawingBrushLinearPointAY);
            SetNumeric(NudDrawingBrushLinearBX, tPicture.DrawingBrushLinearPointBX);
            SetNumeric(NudDrawingBrushLinearBY, tPicture.DrawingBrushLinearPointBY);
            SetNumeric(NudEffectFloodFillToleranceRed, tPicture.EffectFloodFillToleranceRed);
            SetNumeric(NudEffectFloodFillToleranceGreen, tPicture.EffectFloodFillToleranceGreen);
            SetNumeric(NudEffectFloodFillToleranceBlue, tPicture.EffectFloodFillToleranceBlue);
            // The pixel size is clamped to 2..500 like every other number.
            SetNumeric(NudEffectPixelizeSize, tPicture.EffectPixelSize);

            SetNumeric(NudDrawingRoundRectDimension, tPicture.DrawingRoundRectDimension);
            SetNumeric(NudDrawingPolygonCount, tPicture.DrawingPolygonCount);
            SetNumeric(NudDrawingPolygonAngle, tPicture.DrawingPolygonAngle);
            SetNumeric(NudDrawingStarDivisor, (decimal)tPicture.DrawingStarDivisor);
            SetCombo(CbbDrawingSpeechBubbleType, typeof(ClassPictureDraw.SpeechBubbleType), (int)tPicture.DrawingSpeechBubbleType);
            SetNumeric(NudDrawingSpeechBubbleLength, tPicture.DrawingSpeechBubbleLength);
            SetNumeric(NudDrawingSpeechBubbleAngle, tPicture.DrawingSpeechBubbleAngle);
        }

        /// <summary>
        /// Copies all controls back into m_tOptions. Combo boxes go through GetCombo, which depends
        /// on the Tag and selection set by SetCombo, so one of the Init methods must have run on
        /// this form first.
        /// </summary>
        public void StoreDrawingOptions()
        {
            m_tOptions.m_bDrawingOptionsToAllWindows = ChkDrawingOptionsToAllWindows.Checked;
            // The casts drop any fraction of a decimal value.
            m_tOptions.m_iForegroundColorAlpha = (int)NudForegroundColorAlpha.Value;
            m_tOptions.m_iBackgroundColorAlpha = (int)NudBackgroundColorAlpha.Value;
            // The panel's back colour is the only store of the chosen second background colour
            // between the click handler and this line.
            m_tOptions.m_tBackgroundColorB = PnlBackgroundColorB.BackColor;
            m_tOptions.m_bDrawingUseShadow = ChkDrawingUseShadow.Checked;
            m_tOptions.m_iDrawingShadowX = (int)NudDrawingShadowX.Value;
            m_tOptions.m_iDrawingShadowY = (int)NudDrawingShadowY.Value;
            m_tOptions.m_iDrawingSmoothingMode = GetCombo(CbbDrawingSmoothingMode);
            m_tOptions.m_iDrawingInterpolationMode = GetCombo(CbbDrawingInterpolationMode);
            m_tOptions.m_iDrawingTextOutRendering = GetCombo(CbbDrawingTextOutRendering);

            m_tOptions.m_iDrawingPenWidth = (int)NudDrawingPenWidth.Value;
            m_tOptions.m_iDrawingPenDashStyle = GetCombo(CbbDrawingPenDashStyle);
            m_tOptions.m_iDrawingPenStartCap = GetCombo(CbbDrawingPenStartCap);
            m_tOptions.m_iDrawingPenEndCap = GetCombo(CbbDrawingPenEndCap);
            m_tOptions.m_iDrawingArrowType = GetCombo(CbbDrawingArrowType);
            m_tOptions.m_iDrawingArrowLength = (int)NudDrawingArrowLength.Value;
            m_tOptions.m_iDrawingArrowAngle = (int)NudDrawingArrowAngle.Value;

            m_tOptions.m_iDrawingBrushType = GetCombo(CbbDrawingBrushType);
            m_tOptions.m_iDrawingBrushTypeText = GetCombo(CbbDrawingBrushTypeText);
            m_tOptions.m_iDrawingBrushHatchStyle = GetCombo(CbbDrawingBrushHatchStyle);
            m_tOptions.m_iDrawingBrushLinearAngle = (int)NudDrawingBrushLinearAngle.Value;
            m_tOptions.m_iDrawingBrushLinearAX = (int)NudDrawingBrushLinearAX.Value;
            m_tOptions.m_iDrawingBrushLinearAY = (int)NudDrawingBrushLinearAY.Value;
            m_tOptions.m_iDrawingBrushLinearBX = (int)NudDrawingBrushLinearBX.Value;
            m_tOptions.m_iDrawingBrushLinearBY = (int)NudDrawingBrushLinearBY.Value;
            m_tOptions.m_iEffectFloodFillToleranceRed = (int)NudEffectFloodFillToleranceRed.Value;
            m_tOptions.m_iEffectFloodFillToleranceGreen = (int)NudEffectFloodFillToleranceGreen.Value;
            m_tOptions.m_iEffectFloodFillToleranceBlue = (int)NudEffectFloodFillToleranceBlue.Value;
            m_tOptions.m_iEffectPixelizeSize = (int)NudEffectPixelizeSize.Value;

            m_tOptions.m_iDrawingRoundRectDimension = (int)NudDrawingRoundRectDimension.Value;
            m_tOptions.m_iDrawingPolygonCount = (int)NudDrawingPolygonCount.Value;
            m_tOptions.m_iDrawingPolygonAngle = (int)NudDrawingPolygonAngle.Value;
            // The decimal value is converted back to the float that the options keep.
            m_tOptions.m_fDrawingStarDivisor = (float)NudDrawingStarDivisor.Value;
            m_tOptions.m_iDrawingSpeechBubbleType = GetCombo(CbbDrawingSpeechBubbleType);
            m_tOptions.m_iDrawingSpeechBubbleLength = (int)NudDrawingSpeechBubbleLength.Value;
            m_tOptions.m_iDrawingSpeechBubbleAngle = (int)NudDrawingSpeechBubbleAngle.Value;
        }

        // 1 = line settings, 2 = fill and flood fill settings
        public void SelectTabPage(int iPage)
        {
            // The four pages are 0 (general) to 3 (shapes). Any other index leaves the current
            // page selected.
            if (iPage >= 0 && iPage < TabOptions.TabCount)
                TabOptions.SelectedIndex = iPage;
        }

        private void PnlBackgroundColorB_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current colour. The panel changes only on OK; Cancel keeps
            // the old colour. Either way nothing reaches the options until StoreDrawingOptions
            // runs.
            CldColor.Color = PnlBackgroundColorB.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
                PnlBackgroundColorB.BackColor = CldColor.Color;
        }

        private static void SetNumeric(NumericUpDown tNumeric, decimal dValue)
        {
            // NumericUpDown throws ArgumentOutOfRangeException for a Value outside
            // Minimum..Maximum, so the value is clamped first. Shadow X 150 becomes 100, arrow
            // angle 0 becomes 1, pen width 0 becomes 1.
            tNumeric.Value = Math.Max(tNumeric.Minimum, Math.Min(tNumeric.Maximum, dValue));
        }

        // Fills the combo box with the names of the enum's usable values (once, one name per value)
        // and selects iValue; the enum type is kept in Tag.
        private static void SetCombo(ComboBox tCombo, Type tEnum, int iValue)
        {
            // Stored on every call because FindCombo and GetCombo take the enum type from Tag to
            // parse the item names back into values.
            tCombo.Tag = tEnum;
            // Items are built only once per combo box, so later calls just reselect. Each box must
            // always be given the same enum type, because the list is not rebuilt.
            if (tCombo.Items.Count == 0)
            {
                foreach (string sName in Enum.GetNames(tEnum))
                {
                    int iItemValue = Convert.ToInt32(Enum.Parse(tEnum, sName));
                    // Negative values and the names Custom, AnchorMask, Min and Max (found in
                    // DashStyle, LineCap and HatchStyle) are left out. A name whose value is
                    // already listed is skipped too, so HatchStyle.Cross and HatchStyle.LargeGrid,
                    // which share a value, give only one item.
                    if (iItemValue >= 0 && Array.IndexOf(new string[] { "Custom", "AnchorMask", "Min", "Max" }, sName) < 0 && FindCombo(tCombo, iItemValue) < 0)
                        tCombo.Items.Add(sName);
                }
            }
            // If the value is not found, FindCombo gives -1 and Max turns that into 0, so
            // something is always selected and GetCombo has an item to parse.
            tCombo.SelectedIndex = Math.Max(FindCombo(tCombo, iValue), 0);
        }

        /// <summary>
        /// Linear search that parses each item name back to its value and returns the first match,
        /// or -1. It relies on Tag, which SetCombo sets before calling it.
        /// </summary>
        private static int FindCombo(ComboBox tCombo, int iValue)
        {
            for (int i = 0; i < tCombo.Items.Count; i++)
            {
                if (Convert.ToInt32(Enum.Parse((Type)tCombo.Tag, (string)tCombo.Items[i])) == iValue)
                    return i;
            }
            return -1;
        }

        private static int GetCombo(ComboBox tCombo)
        {
            // The selected item is one of the enum's own names, so parsing it with the tagged type
            // yields that member's numeric value.
            return Convert.ToInt32(Enum.Parse((Type)tCombo.Tag, (string)tCombo.SelectedItem));
        }

        private void SetLanguage()
        {
            // The caption has its own key because the form's Text is not reached by the walk over
            // child controls.
            this.Text = m_tLanguage.EntryGetString("FrmDrawingOptions.Caption", "Drawing options");
            SetLanguage(this);
        }

        // Texts of labels, check boxes, buttons and tab pages by their names, the designer's
        // English texts as fallback.
        private void SetLanguage(Control tParent)
        {
            // Recursion reaches the controls inside the TabControl and its pages. The TabControl
            // itself is not renamed, only walked through.
            foreach (Control tControl in tParent.Controls)
            {
                // Numeric and combo controls keep their text. A label such as LblDrawingPenWidth
                // is looked up as "FrmDrawingOptions.LblDrawingPenWidth", with "Line width" as
                // fallback.
                if (tControl is Label || tControl is CheckBox || tControl is Button || tControl is TabPage)
                    tControl.Text = m_tLanguage.EntryGetString("FrmDrawingOptions." + tControl.Name, tControl.Text);
                SetLanguage(tControl);
            }
        }
    }
}
