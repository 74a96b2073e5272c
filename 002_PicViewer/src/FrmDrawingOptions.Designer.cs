using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    partial class FrmDrawingOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays the dialog out: four tab pages (general, line, fill, shapes), each a column of rows
        /// with a label (or check box) on the left and its input controls on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabOptions = new TabControl { Location = new Point(0, 0), Name = "TabOptions", Size = new Size(420, 300), TabIndex = 0 };
            this.TabGeneral = new TabPage { Name = "TabGeneral", Text = "General", BackColor = Color.White };
            this.TabLine = new TabPage { Name = "TabLine", Text = "Line", BackColor = Color.White };
            this.TabFill = new TabPage { Name = "TabFill", Text = "Fill", BackColor = Color.White };
            this.TabShapes = new TabPage { Name = "TabShapes", Text = "Shapes", BackColor = Color.White };
            this.BtnOK = new Button { Anchor = AnchorStyles.Bottom, DialogResult = DialogResult.OK, Location = new Point(94, 310), Name = "BtnOK", Size = new Size(110, 26), TabIndex = 1, Text = "OK", UseVisualStyleBackColor = true };
            this.BtnCancel = new Button { Anchor = AnchorStyles.Bottom, DialogResult = DialogResult.Cancel, Location = new Point(216, 310), Name = "BtnCancel", Size = new Size(110, 26), TabIndex = 2, Text = "Cancel", UseVisualStyleBackColor = true };
            this.CldColor = new ColorDialog();
            this.TabOptions.SuspendLayout();
            this.SuspendLayout();

            // General
            this.ChkDrawingOptionsToAllWindows = new CheckBox { AutoSize = true, Name = "ChkDrawingOptionsToAllWindows", Text = "Apply to all windows" };
            this.NudForegroundColorAlpha = CreateNumeric("NudForegroundColorAlpha", 0, 255);
            this.NudBackgroundColorAlpha = CreateNumeric("NudBackgroundColorAlpha", 0, 255);
            this.PnlBackgroundColorB = new Panel { BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand, Name = "PnlBackgroundColorB", Size = new Size(73, 23) };
            this.PnlBackgroundColorB.Click += new System.EventHandler(this.PnlBackgroundColorB_Click);
            this.ChkDrawingUseShadow = new CheckBox { AutoSize = true, Name = "ChkDrawingUseShadow", Text = "Shadow (X, Y)" };
            this.NudDrawingShadowX = CreateNumeric("NudDrawingShadowX", -100, 100, 60);
            this.NudDrawingShadowY = CreateNumeric("NudDrawingShadowY", -100, 100, 60);
            this.CbbDrawingSmoothingMode = CreateCombo("CbbDrawingSmoothingMode");
            this.CbbDrawingInterpolationMode = CreateCombo("CbbDrawingInterpolationMode");
            this.CbbDrawingTextOutRendering = CreateCombo("CbbDrawingTextOutRendering");
            AddRow(TabGeneral, 0, ChkDrawingOptionsToAllWindows);
            AddRow(TabGeneral, 1, CreateLabel("LblForegroundColorAlpha", "Foreground alpha"), NudForegroundColorAlpha);
            AddRow(TabGeneral, 2, CreateLabel("LblBackgroundColorAlpha", "Background alpha"), NudBackgroundColorAlpha);
            AddRow(TabGeneral, 3, CreateLabel("LblBackgroundColorB", "Second background color"), PnlBackgroundColorB);
            AddRow(TabGeneral, 4, ChkDrawingUseShadow, NudDrawingShadowX, NudDrawingShadowY);
            AddRow(TabGeneral, 5, CreateLabel("LblDrawingSmoothingMode", "Smoothing"), CbbDrawingSmoothingMode);
            AddRow(TabGeneral, 6, CreateLabel("LblDrawingInterpolationMode", "Interpolation"), CbbDrawingInterpolationMode);
            AddRow(TabGeneral, 7, CreateLabel("LblDrawingTextOutRendering", "Text rendering"), CbbDrawingTextOutRendering);

            // Line
            this.NudDrawingPenWidth = CreateNumeric("NudDrawingPenWidth", 1, 200);
            this.CbbDrawingPenDashStyle = CreateCombo("CbbDrawingPenDashStyle");
            this.CbbDrawingPenStartCap = CreateCombo("CbbDrawingPenStartCap");
            this.CbbDrawingPenEndCap = CreateCombo("CbbDrawingPenEndCap");
            this.CbbDrawingArrowType = CreateCombo("CbbDrawingArrowType");
            this.NudDrawingArrowLength = CreateNumeric("NudDrawingArrowLength", 1, 1000);
            this.NudDrawingArrowAngle = CreateNumeric("NudDrawingArrowAngle", 1, 179);
            AddRow(TabLine, 0, CreateLabel("LblDrawingPenWidth", "Line width"), NudDrawingPenWidth);
            AddRow(TabLine, 1, CreateLabel("LblDrawingPenDashStyle", "Dash style"), CbbDrawingPenDashStyle);
            AddRow(TabLine, 2, CreateLabel("LblDrawingPenStartCap", "Line start"), CbbDrawingPenStartCap);
            AddRow(TabLine, 3, CreateLabel("LblDrawingPenEndCap", "Line end"), CbbDrawingPenEndCap);
            AddRow(TabLine, 4, CreateLabel("LblDrawingArrowType", "Arrow type"), CbbDrawingArrowType);
            AddRow(TabLine, 5, CreateLabel("LblDrawingArrowLength", "Arrow length"), NudDrawingArrowLength);
            AddRow(TabLine, 6, CreateLabel("LblDrawingArrowAngle", "Arrow angle"), NudDrawingArrowAngle);

            // Fill
            this.CbbDrawingBrushType = CreateCombo("CbbDrawingBrushType");
            this.CbbDrawingBrushTypeText = CreateCombo("CbbDrawingBrushTypeText");
            this.CbbDrawingBrushHatchStyle = CreateCombo("CbbDrawingBrushHatchStyle");
            this.NudDrawingBrushLinearAngle = CreateNumeric("NudDrawingBrushLinearAngle", 0, 360);
            this.NudDrawingBrushLinearAX = CreateNumeric("NudDrawingBrushLinearAX", -5000, 5000, 60);
            this.NudDrawingBrushLinearAY = CreateNumeric("NudDrawingBrushLinearAY", -5000, 5000, 60);
            this.NudDrawingBrushLinearBX = CreateNumeric("NudDrawingBrushLinearBX", 1, 5000, 60);
            this.NudDrawingBrushLinearBY = CreateNumeric("NudDrawingBrushLinearBY", 1, 5000, 60);
            this.NudEffectFloodFillToleranceRed = CreateNumeric("NudEffectFloodFillToleranceRed", 0, 255, 54);
            this.NudEffectFloodFillToleranceGreen = CreateNumeric("NudEffectFloodFillToleranceGreen", 0, 255, 54);
            this.NudEffectFloodFillToleranceBlue = CreateNumeric("NudEffectFloodFillToleranceBlue", 0, 255, 54);
            this.NudEffectPixelizeSize = CreateNumeric("NudEffectPixelizeSize", 2, 500);
            AddRow(TabFill, 0, CreateLabel("LblDrawingBrushType", "Fill"), CbbDrawingBrushType);
            AddRow(TabFill, 1, CreateLabel("LblDrawingBrushTypeText", "Text fill"), CbbDrawingBrushTypeText);
            AddRow(TabFill, 2, CreateLabel("LblDrawingBrushHatchStyle", "Hatch style"), CbbDrawingBrushHatchStyle);
            AddRow(TabFill, 3, CreateLabel("LblDrawingBrushLinearAngle", "Gradient angle"), NudDrawingBrushLinearAngle);
            AddRow(TabFill, 4, CreateLabel("LblDrawingBrushLinearA", "Gradient position (X, Y)"), NudDrawingBrushLinearAX, NudDrawingBrushLinearAY);
            AddRow(TabFill, 5, CreateLabel("LblDrawingBrushLinearB", "Gradient size (W, H)"), NudDrawingBrushLinearBX, NudDrawingBrushLinearBY);
            AddRow(TabFill, 6, CreateLabel("LblEffectFloodFillTolerance", "Flood fill tolerance (R, G, B)"), NudEffectFloodFillToleranceRed, NudEffectFloodFillToleranceGreen, NudEffectFloodFillToleranceBlue);
            AddRow(TabFill, 7, CreateLabel("LblEffectPixelizeSize", "Pixelize size"), NudEffectPixelizeSize);

            // Shapes
            this.NudDrawingRoundRectDimension = CreateNumeric("NudDrawingRoundRectDimension", 1, 1000);
            this.NudDrawingPolygonCount = CreateNumeric("NudDrawingPolygonCount", 3, 100);
            this.NudDrawingPolygonAngle = CreateNumeric("NudDrawingPolygonAngle", 0, 360);
            this.NudDrawingStarDivisor = CreateNumeric("NudDrawingStarDivisor", 1, 20);
            this.NudDrawingStarDivisor.DecimalPlaces = 1;
            this.NudDrawingStarDivisor.Increment = 0.1M;
            this.CbbDrawingSpeechBubbleType = CreateCombo("CbbDrawingSpeechBubbleType");
            this.NudDrawingSpeechBubbleLength = CreateNumeric("NudDrawingSpeechBubbleLength", 1, 1000);
            this.NudDrawingSpeechBubbleAngle = CreateNumeric("NudDrawingSpeechBubbleAngle", 0, 360);
            AddRow(TabShapes, 0, CreateLabel("LblDrawingRoundRectDimension", "Rounded corners"), NudDrawingRoundRectDimension);
            AddRow(TabShapes, 1, CreateLabel("LblDrawingPolygonCount", "Polygon corners"), NudDrawingPolygonCount);
            AddRow(TabShapes, 2, CreateLabel("LblDrawingPolygonAngle", "Polygon angle"), NudDrawingPolygonAngle);
            AddRow(TabShapes, 3, CreateLabel("LblDrawingStarDivisor", "Star divisor"), NudDrawingStarDivisor);
            AddRow(TabShapes, 4, CreateLabel("LblDrawingSpeechBubbleType", "Speech bubble type"), CbbDrawingSpeechBubbleType);
            AddRow(TabShapes, 5, CreateLabel("LblDrawingSpeechBubbleLength", "Speech bubble length"), NudDrawingSpeechBubbleLength);
            AddRow(TabShapes, 6, CreateLabel("LblDrawingSpeechBubbleAngle", "Speech bubble angle"), NudDrawingSpeechBubbleAngle);

            this.TabOptions.Controls.AddRange(new Control[] { TabGeneral, TabLine, TabFill, TabShapes });
            // 
            // FrmDrawingOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new Size(420, 346);
            this.Controls.Add(this.TabOptions);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDrawingOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Drawing options";
            this.TabOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static Label CreateLabel(string sName, string sText)
        {
            return new Label { AutoSize = true, Name = sName, Text = sText };
        }

        private static NumericUpDown CreateNumeric(string sName, int iMinimum, int iMaximum, int iWidth = 80)
        {
            return new NumericUpDown { Name = sName, Minimum = iMinimum, Maximum = iMaximum, Width = iWidth };
        }

        private static ComboBox CreateCombo(string sName)
        {
            return new ComboBox { Name = sName, DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        }

        // Puts tCaption (label or check box) at the left of row iRow of tPage, the input controls
        // side by side at the right.
        private static void AddRow(TabPage tPage, int iRow, Control tCaption, params Control[] taControls)
        {
            int iTop = 12 + iRow * 31, iLeft = 225;
            tCaption.Location = new Point(10, iTop + 3);
            tCaption.TabIndex = tPage.Controls.Count;
            tPage.Controls.Add(tCaption);
            foreach (Control tControl in taControls)
            {
                tControl.Location = new Point(iLeft, iTop);
                tControl.TabIndex = tPage.Controls.Count;
                tPage.Controls.Add(tControl);
                iLeft += tControl.Width + 6;
            }
        }

        #endregion

        private TabControl TabOptions;
        private TabPage TabGeneral;
        private TabPage TabLine;
        private TabPage TabFill;
        private TabPage TabShapes;
        private Button BtnOK;
        private Button BtnCancel;
        private ColorDialog CldColor;
        private CheckBox ChkDrawingOptionsToAllWindows;
        private NumericUpDown NudForegroundColorAlpha;
        private NumericUpDown NudBackgroundColorAlpha;
        private Panel PnlBackgroundColorB;
        private CheckBox ChkDrawingUseShadow;
        private NumericUpDown NudDrawingShadowX;
        private NumericUpDown NudDrawingShadowY;
        private ComboBox CbbDrawingSmoothingMode;
        private ComboBox CbbDrawingInterpolationMode;
        private ComboBox CbbDrawingTextOutRendering;
        private NumericUpDown NudDrawingPenWidth;
        private ComboBox CbbDrawingPenDashStyle;
        private ComboBox CbbDrawingPenStartCap;
        private ComboBox CbbDrawingPenEndCap;
        private ComboBox CbbDrawingArrowType;
        private NumericUpDown NudDrawingArrowLength;
        private NumericUpDown NudDrawingArrowAngle;
        private ComboBox CbbDrawingBrushType;
        private ComboBox CbbDrawingBrushTypeText;
        private ComboBox CbbDrawingBrushHatchStyle;
        private NumericUpDown NudDrawingBrushLinearAngle;
        private NumericUpDown NudDrawingBrushLinearAX;
        private NumericUpDown NudDrawingBrushLinearAY;
        private NumericUpDown NudDrawingBrushLinearBX;
        private NumericUpDown NudDrawingBrushLinearBY;
        private NumericUpDown NudEffectFloodFillToleranceRed;
        private NumericUpDown NudEffectFloodFillToleranceGreen;
        private NumericUpDown NudEffectFloodFillToleranceBlue;
        private NumericUpDown NudEffectPixelizeSize;
        private NumericUpDown NudDrawingRoundRectDimension;
        private NumericUpDown NudDrawingPolygonCount;
        private NumericUpDown NudDrawingPolygonAngle;
        private NumericUpDown NudDrawingStarDivisor;
        private ComboBox CbbDrawingSpeechBubbleType;
        private NumericUpDown NudDrawingSpeechBubbleLength;
        private NumericUpDown NudDrawingSpeechBubbleAngle;
    }
}
