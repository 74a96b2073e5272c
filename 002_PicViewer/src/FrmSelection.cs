/*
 * Lets the user set a selection by typing or picking its left, right, top and bottom edges in
 * pixels and a shape (rectangle, round rectangle or ellipse), then returns them through public
 * getters. The caller builds the form with a font, language table, options and child window, and
 * calls InitSelectionDialog before showing it so the image size and any existing movable selection
 * are loaded. After OK the caller reads the edges and shape back. The Edit menu fills the edges
 * with halves or quarters of the stored image size, and the File menu loads or saves the four
 * edges as a custom file through ClassOptions.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PicViewer
{
  public class FrmSelection : Form
  {
    #region Variables

    /// <summary>
    /// Supplies the localized captions read in SetLanguage.
    /// </summary>
    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;
    /// <summary>
    /// Source of the image size and the current selection read in InitSelectionDialog.
    /// </summary>
    private FrmChild m_tChild;
    /// <summary>
    /// Image width captured by InitSelectionDialog; the Edit menu presets use it, so they write 0
    /// until that method has run.
    /// </summary>
    private Int32 m_iWidthCurrent;
    private Int32 m_iHeightCurrent;

    #endregion

    #region Constructor

    /// <summary>
    /// InitializeComponent must run first because every control field is null until then, and both
    /// the color assignment and SetLanguage touch those controls.
    /// </summary>
    public FrmSelection(Font tFont, ClassInit tLanguage, ClassOptions tOptions, FrmChild tChild)
    {
      InitializeComponent();

      m_tLanguage = tLanguage;
      m_tOptions = tOptions;

      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      m_tChild = tChild;
      this.Font = tFont;
      // The caller's font applies to the whole form, but the menu bar is then reset to the system
      // menu font.
      MenMain.Font = SystemFonts.MenuFont;

      // The type box is a drop-down list, so its index is its only value; 0 is the rectangle
      // entry.
      CbbSelectionType.SelectedIndex = 0;

      SetLanguage();
    }

    #endregion

    #region Private functions

    /// <summary>
    /// Resets all four edges to 0, shows the current image size in the read-only boxes, and copies
    /// in the edges of an existing movable selection if there is one.
    /// </summary>
    public void InitSelectionDialog()
    {
      Point tSelectionTopLeft = new Point();
      Point tSelectionBottomRight = new Point();

      m_iWidthCurrent = m_tChild.m_iWidth;
      m_iHeightCurrent = m_tChild.m_iHeight;

      CbbLeft.Text = "0";
      CbbRight.Text = "0";
      CbbTop.Text = "0";
      CbbBottom.Text = "0";

      EdtWidthOld.Text = m_iWidthCurrent.ToString();
      EdtHeightOld.Text = m_iHeightCurrent.ToString();

      // The two points are filled by reference; a result of None means there is no selection, and
      // the edges stay at 0.
      ClassPictureEdit.ToolType eSelectionType = m_tChild.m_tPictureEdit.GetSelectionMovable(ref tSelectionTopLeft, ref tSelectionBottomRight);
      if (eSelectionType != ClassPictureEdit.ToolType.None)
      {
        // Clearing the list index first drops any preset entry still chosen in the combo box, so
        // the number written to Text is what the box shows.
        CbbLeft.SelectedIndex = -1;
        CbbLeft.Text = tSelectionTopLeft.X.ToString();

        CbbTop.SelectedIndex = -1;
        CbbTop.Text = tSelectionTopLeft.Y.ToString();

        CbbRight.SelectedIndex = -1;
        CbbRight.Text = tSelectionBottomRight.X.ToString();

        CbbBottom.SelectedIndex = -1;
        CbbBottom.Text = tSelectionBottomRight.Y.ToString();

        // The type box is not reset in this method, so for a plain rectangle it keeps the index it
        // had from the constructor or from the previous use of the form.
        if (eSelectionType == ClassPictureEdit.ToolType.SelectionRoundRectangle)
          CbbSelectionType.SelectedIndex = 1;
        else if (eSelectionType == ClassPictureEdit.ToolType.SelectionEllipse)
          CbbSelectionType.SelectedIndex = 2;
      }
    }

    private void MenOpen_Click(object sender, EventArgs e)
    {
      // The field keys and the value slots share one order (left, right, top, bottom), which
      // differs from the on-screen order of left, top, right, bottom.
      String[] tFields = new String[] { "left", "right", "top", "bottom" };
      String[] tValues = new String[4];

      if (OpdOpen.ShowDialog() == DialogResult.OK)
      {
        m_tOptions.LoadCustomFile(OpdOpen.FileName, tFields, ref tValues);

        CbbLeft.Text = tValues[0];
        CbbRight.Text = tValues[1];
        CbbTop.Text = tValues[2];
        CbbBottom.Text = tValues[3];
      }
    }

    private void MenSelectAll_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = "0";
      CbbTop.Text = "0";
      CbbRight.Text = m_iWidthCurrent.ToString();
      CbbBottom.Text = m_iHeightCurrent.ToString();
    }

    /// <summary>
    /// Integer division rounds down, so a width of 801 gives a right edge of 400, and the right
    /// half then starts at that same column 400.
    /// </summary>
    private void MenSelectLeftHalf_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = "0";
      CbbTop.Text = "0";
      CbbRight.Text = (m_iWidthCurrent / 2).ToString();
      CbbBottom.Text = m_iHeightCurrent.ToString();
    }

    private void MenSelectRightHalf_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = (m_iWidthCurrent / 2).ToString();
      CbbTop.Text = "0";
      CbbRight.Text = m_iWidthCurrent.ToString();
      CbbBottom.Text = m_iHeightCurrent.ToString();
    }

    private void MenSelectTopLeftQuarter_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = "0";
      CbbTop.Text = "0";
      CbbRight.Text = (m_iWidthCurrent / 2).ToString();
      CbbBottom.Text = (m_iHeightCurrent / 2).ToString();
    }

    private void MenSelectTopRightQuarter_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = (m_iWidthCurrent / 2).ToString();
      CbbTop.Text = "0";
      CbbRight.Text = m_iWidthCurrent.ToString();
      CbbBottom.Text = (m_iHeightCurrent / 2).ToString();
    }

    private void MenSelectBottomLeftQuarter_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = "0";
      CbbTop.Text = (m_iHeightCurrent / 2).ToString();
      CbbRight.Text = (m_iWidthCurrent / 2).ToString();
      CbbBottom.Text = m_iHeightCurrent.ToString();
    }

    private void MenSelectBottomRightQuarter_Click(object sender, EventArgs e)
    {
      CbbLeft.Text = (m_iWidthCurrent / 2).ToString();
      CbbTop.Text = (m_iHeightCurrent / 2).ToString();
      CbbRight.Text = m_iWidthCurrent.ToString();
      CbbBottom.Text = m_iHeightCurrent.ToString();
    }

    private void MenSaveAs_Click(object sender, EventArgs e)
    {
      // Same key order as in MenOpen_Click, so a saved file loads back into the same boxes.
      String[] tFields = new String[] { "left", "right", "top", "bottom" };
      String[] tValues = new String[4];

      if (SvdSave.ShowDialog() == DialogResult.OK)
      {
        tValues[0] = CbbLeft.Text;
        tValues[1] = CbbRight.Text;
        tValues[2] = CbbTop.Text;
        tValues[3] = CbbBottom.Text;

        m_tOptions.SaveCustomFile(SvdSave.FileName, tFields, tValues);
      }
    }

    #endregion

    #region Public functions

    /// <summary>
    /// TryParse sets the result to 0 when it fails, so an empty box, text that is not a number, or
    /// a value outside Int32 range returns 0. Negative numbers pass through, and nothing here
    /// checks the edges against the image size or against each other.
    /// </summary>
    public int GetLeft()
    {
      Int32 iLeft;
      Int32.TryParse(CbbLeft.Text, out iLeft);
      return iLeft;
    }

    public int GetRight()
    {
      Int32 iRight;
      Int32.TryParse(CbbRight.Text, out iRight);
      return iRight;
    }

    public int GetTop()
    {
      Int32 iTop;
      Int32.TryParse(CbbTop.Text, out iTop);
      return iTop;
    }

    public int GetBottom()
    {
      Int32 iBottom;
      Int32.TryParse(CbbBottom.Text, out iBottom);
      return iBottom;
    }

    /// <summary>
    /// Index 0, and any index other than 1 or 2, gives a plain rectangle.
    /// </summary>
    public ClassPictureEdit.ToolType GetSelectionType()
    {
      ClassPictureEdit.ToolType eSelectionType = ClassPictureEdit.ToolType.SelectionRectangle;
      if (CbbSelectionType.SelectedIndex == 1)
        eSelectionType = ClassPictureEdit.ToolType.SelectionRoundRectangle;
      else if (CbbSelectionType.SelectedIndex == 2)
        eSelectionType = ClassPictureEdit.ToolType.SelectionEllipse;

      return eSelectionType;
    }

    #endregion

    #region SetLanguage

    /// <summary>
    /// Each entry is looked up by key, and the second argument is the English text used when the
    /// language table has no such key.
    /// </summary>
    private void SetLanguage()
    {
      this.Text = m_tLanguage.EntryGetString("FrmSelection.Caption", "Set selection");

      MenFile.Text = m_tLanguage.EntryGetString("FrmSelection.MenFile", "File");
      MenOpen.Text = m_tLanguage.EntryGetString("FrmSelection.MenOpen", "Open");
      MenSaveAs.Text = m_tLanguage.EntryGetString("FrmSelection.MenSaveAs", "Save as");
      MenEdit.Text = m_tLanguage.EntryGetString("FrmSelection.MenEdit", "Edit");
      MenSelectAll.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectAll", "Select all");
      MenSelectLeftHalf.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectLeftHalf", "Select left half");
      MenSelectRightHalf.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectRightHalf", "Select right half");
      MenSelectTopLeftQuarter.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectTopLeftQuarter", "Select top left quarter");
      MenSelectTopRightQuarter.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectTopRightQuarter", "Select top right quarter");
      MenSelectBottomLeftQuarter.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectBottomLeftQuarter", "Select bottom left quarter");
      MenSelectBottomRightQuarter.Text = m_tLanguage.EntryGetString("FrmSelection.MenSelectBottomRightQuarter", "Select bottom right quarter");

      LblLeft.Text = m_tLanguage.EntryGetString("FrmSelection.LblLeft", "Left");
      LblRight.Text = m_tLanguage.EntryGetString("FrmSelection.LblRight", "Right");
      LblTop.Text = m_tLanguage.EntryGetString("FrmSelection.LblTop", "Top");
      LblBottom.Text = m_tLanguage.EntryGetString("FrmSelection.LblBottom", "Bottom");

      LblWidthOld.Text = m_tLanguage.EntryGetString("FrmSelection.LblWidthOld", "Width");
      LblHeightOld.Text = m_tLanguage.EntryGetString("FrmSelection.LblHeightOld", "Height");

      LblSelectionType.Text = m_tLanguage.EntryGetString("FrmSelection.LblSelectionType", "Selection type");

      // Items are replaced in place by index, so this order must stay in line with the index
      // mapping in GetSelectionType and InitSelectionDialog.
      CbbSelectionType.Items[0] = m_tLanguage.EntryGetString("FrmSelection.CbbSelectionType0", "Rectangle");
      CbbSelectionType.Items[1] = m_tLanguage.EntryGetString("FrmSelection.CbbSelectionType1", "Round rectangle");
      CbbSelectionType.Items[2] = m_tLanguage.EntryGetString("FrmSelection.CbbSelectionType2", "Ellipse");

      BtnOK.Text = m_tLanguage.EntryGetString("FrmSelection.BtnOK", "OK");
      BtnCancel.Text = m_tLanguage.EntryGetString("FrmSelection.BtnCancel", "Cancel");
    }

    #endregion

    #region Designer generated functions

    /// <summary>
    /// Holds designer components so that Dispose can release them with the form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel PnlBackground;
    private System.Windows.Forms.Button BtnCancel;
    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.Label LblBottom;
    private System.Windows.Forms.Label LblTop;
    private System.Windows.Forms.Label LblRight;
    private System.Windows.Forms.Label LblLeft;
    private System.Windows.Forms.TextBox EdtHeightOld;
    private System.Windows.Forms.Label LblHeightOld;
    private System.Windows.Forms.TextBox EdtWidthOld;
    private System.Windows.Forms.Label LblWidthOld;
    private System.Windows.Forms.MenuStrip MenMain;
    private System.Windows.Forms.ToolStripMenuItem MenFile;
    private System.Windows.Forms.ToolStripMenuItem MenOpen;
    private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
    private System.Windows.Forms.OpenFileDialog OpdOpen;
    private System.Windows.Forms.SaveFileDialog SvdSave;
    private System.Windows.Forms.ComboBox CbbBottom;
    private System.Windows.Forms.ComboBox CbbTop;
    private System.Windows.Forms.ComboBox CbbRight;
    private System.Windows.Forms.ComboBox CbbLeft;
    private System.Windows.Forms.ComboBox CbbSelectionType;
    private System.Windows.Forms.Label LblSelectionType;
    private System.Windows.Forms.ToolStripMenuItem MenEdit;
    private System.Windows.Forms.ToolStripMenuItem MenSelectLeftHalf;
    private System.Windows.Forms.ToolStripMenuItem MenSelectRightHalf;
    private System.Windows.Forms.ToolStripMenuItem MenSelectTopLeftQuarter;
    private System.Windows.Forms.ToolStripMenuItem MenSelectTopRightQuarter;
    private System.Windows.Forms.ToolStripMenuItem MenSelectBottomLeftQuarter;
    private System.Windows.Forms.ToolStripMenuItem MenSelectBottomRightQuarter;
    private System.Windows.Forms.ToolStripMenuItem MenSelectAll;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The four edge boxes are editable combo boxes with presets from 0 to 400.
    /// OK and Cancel carry their own DialogResult and are set as the form's accept and cancel
    /// buttons, so Enter or Escape close the form with that result. The save dialog appends the
    /// pvedef extension when the user types a name without one.
    /// </summary>
    private void InitializeComponent()
    {
      this.PnlBackground = new System.Windows.Forms.Panel();
      this.CbbSelectionType = new System.Windows.Forms.ComboBox();
      this.LblSelectionType = new System.Windows.Forms.Label();
      this.CbbBottom = new System.Windows.Forms.ComboBox();
      this.CbbTop = new System.Windows.Forms.ComboBox();
      this.CbbRight = new System.Windows.Forms.ComboBox();
      this.CbbLeft = new System.Windows.Forms.ComboBox();
      this.EdtHeightOld = new System.Windows.Forms.TextBox();
      this.LblHeightOld = new System.Windows.Forms.Label();
      this.EdtWidthOld = new System.Windows.Forms.TextBox();
      this.LblWidthOld = new System.Windows.Forms.Label();
      this.LblBottom = new System.Windows.Forms.Label();
      this.LblTop = new System.Windows.Forms.Label();
      this.LblRight = new System.Windows.Forms.Label();
      this.LblLeft = new System.Windows.Forms.Label();
      this.BtnCancel = new System.Windows.Forms.Button();
      this.BtnOK = new System.Windows.Forms.Button();
      this.MenMain = new System.Windows.Forms.MenuStrip();
      this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
      this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectLeftHalf = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectRightHalf = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectTopLeftQuarter = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectTopRightQuarter = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectBottomLeftQuarter = new System.Windows.Forms.ToolStripMenuItem();
      this.MenSelectBottomRightQuarter = new System.Windows.Forms.ToolStripMenuItem();
      this.OpdOpen = new System.Windows.Forms.OpenFileDialog();
      this.SvdSave = new System.Windows.Forms.SaveFileDialog();
      this.PnlBackground.SuspendLayout();
      this.MenMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnlBackground
      // 
      this.PnlBackground.BackColor = System.Drawing.Color.White;
      this.PnlBackground.Controls.Add(this.CbbSelectionType);
      this.PnlBackground.Controls.Add(this.LblSelectionType);
      this.PnlBackground.Controls.Add(this.CbbBottom);
      this.PnlBackground.Controls.Add(this.CbbTop);
      this.PnlBackground.Controls.Add(this.CbbRight);
      this.PnlBackground.Controls.Add(this.CbbLeft);
      this.PnlBackground.Controls.Add(this.EdtHeightOld);
      this.PnlBackground.Controls.Add(this.LblHeightOld);
      this.PnlBackground.Controls.Add(this.EdtWidthOld);
      this.PnlBackground.Controls.Add(this.LblWidthOld);
      this.PnlBackground.Controls.Add(this.LblBottom);
      this.PnlBackground.Controls.Add(this.LblTop);
      this.PnlBackground.Controls.Add(this.LblRight);
      this.PnlBackground.Controls.Add(this.LblLeft);
      this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
      this.PnlBackground.Location = new System.Drawing.Point(0, 25);
      this.PnlBackground.Name = "PnlBackground";
      this.PnlBackground.Size = new System.Drawing.Size(324, 273);
      this.PnlBackground.TabIndex = 0;
      // 
      // CbbSelectionType
      // 
      this.CbbSelectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CbbSelectionType.FormattingEnabled = true;
      this.CbbSelectionType.Items.AddRange(new object[] {
            "Rectangle",
            "Round rectangle",
            "Ellipse"});
      this.CbbSelectionType.Location = new System.Drawing.Point(155, 240);
      this.CbbSelectionType.Name = "CbbSelectionType";
      this.CbbSelectionType.Size = new System.Drawing.Size(144, 23);
      this.CbbSelectionType.TabIndex = 13;
      // 
      // LblSelectionType
      // 
      this.LblSelectionType.AutoSize = true;
      this.LblSelectionType.Location = new System.Drawing.Point(10, 243);
      this.LblSelectionType.Name = "LblSelectionType";
      this.LblSelectionType.Size = new System.Drawing.Size(83, 15);
      this.LblSelectionType.TabIndex = 12;
      this.LblSelectionType.Text = "Selection type";
      // 
      // CbbBottom
      // 
      this.CbbBottom.FormattingEnabled = true;
      this.CbbBottom.Items.AddRange(new object[] {
            "0",
            "50",
            "100",
            "150",
            "200",
            "400"});
      this.CbbBottom.Location = new System.Drawing.Point(234, 128);
      this.CbbBottom.Name = "CbbBottom";
      this.CbbBottom.Size = new System.Drawing.Size(65, 23);
      this.CbbBottom.TabIndex = 7;
      // 
      // CbbTop
      // 
      this.CbbTop.FormattingEnabled = true;
      this.CbbTop.Items.AddRange(new object[] {
            "0",
            "50",
            "100",
            "150",
            "200",
            "400"});
      this.CbbTop.Location = new System.Drawing.Point(234, 54);
      this.CbbTop.Name = "CbbTop";
      this.CbbTop.Size = new System.Drawing.Size(65, 23);
      this.CbbTop.TabIndex = 3;
      // 
      // CbbRight
      // 
      this.CbbRight.FormattingEnabled = true;
      this.CbbRight.Items.AddRange(new object[] {
            "0",
            "50",
            "100",
            "150",
            "200",
            "400"});
      this.CbbRight.Location = new System.Drawing.Point(234, 91);
      this.CbbRight.Name = "CbbRight";
      this.CbbRight.Size = new System.Drawing.Size(65, 23);
      this.CbbRight.TabIndex = 5;
      // 
      // CbbLeft
      // 
      this.CbbLeft.FormattingEnabled = true;
      this.CbbLeft.Items.AddRange(new object[] {
            "0",
            "50",
            "100",
            "150",
            "200",
            "400"});
      this.CbbLeft.Location = new System.Drawing.Point(234, 17);
      this.CbbLeft.Name = "CbbLeft";
      this.CbbLeft.Size = new System.Drawing.Size(65, 23);
      this.CbbLeft.TabIndex = 1;
      // 
      // EdtHeightOld
      // 
      this.EdtHeightOld.Location = new System.Drawing.Point(234, 203);
      this.EdtHeightOld.MaxLength = 5;
      this.EdtHeightOld.Name = "EdtHeightOld";
      this.EdtHeightOld.ReadOnly = true;
      this.EdtHeightOld.Size = new System.Drawing.Size(65, 21);
      this.EdtHeightOld.TabIndex = 11;
      // 
      // LblHeightOld
      // 
      this.LblHeightOld.AutoSize = true;
      this.LblHeightOld.Location = new System.Drawing.Point(10, 206);
      this.LblHeightOld.Name = "LblHeightOld";
      this.LblHeightOld.Size = new System.Drawing.Size(43, 15);
      this.LblHeightOld.TabIndex = 10;
      this.LblHeightOld.Text = "Height";
      // 
      // EdtWidthOld
      // 
      this.EdtWidthOld.Location = new System.Drawing.Point(234, 167);
      this.EdtWidthOld.MaxLength = 5;
      this.EdtWidthOld.Name = "EdtWidthOld";
      this.EdtWidthOld.ReadOnly = true;
      this.EdtWidthOld.Size = new System.Drawing.Size(65, 21);
      this.EdtWidthOld.TabIndex = 9;
      // 
      // LblWidthOld
      // 
      this.LblWidthOld.AutoSize = true;
      this.LblWidthOld.Location = new System.Drawing.Point(10, 170);
      this.LblWidthOld.Name = "LblWidthOld";
      this.LblWidthOld.Size = new System.Drawing.Size(38, 15);
      this.LblWidthOld.TabIndex = 8;
      this.LblWidthOld.Text = "Width";
      // 
      // LblBottom
      // 
      this.LblBottom.AutoSize = true;
      this.LblBottom.Location = new System.Drawing.Point(10, 131);
      this.LblBottom.Name = "LblBottom";
      this.LblBottom.Size = new System.Drawing.Size(46, 15);
      this.LblBottom.TabIndex = 6;
      this.LblBottom.Text = "Bottom";
      // 
      // LblTop
      // 
      this.LblTop.AutoSize = true;
      this.LblTop.Location = new System.Drawing.Point(10, 57);
      this.LblTop.Name = "LblTop";
      this.LblTop.Size = new System.Drawing.Size(28, 15);
      this.LblTop.TabIndex = 2;
      this.LblTop.Text = "Top";
      // 
      // LblRight
      // 
      this.LblRight.AutoSize = true;
      this.LblRight.Location = new System.Drawing.Point(10, 94);
      this.LblRight.Name = "LblRight";
      this.LblRight.Size = new System.Drawing.Size(36, 15);
      this.LblRight.TabIndex = 4;
      this.LblRight.Text = "Right";
      // 
      // LblLeft
      // 
      this.LblLeft.AutoSize = true;
      this.LblLeft.Location = new System.Drawing.Point(10, 20);
      this.LblLeft.Name = "LblLeft";
      this.LblLeft.Size = new System.Drawing.Size(27, 15);
      this.LblLeft.TabIndex = 0;
      this.LblLeft.Text = "Left";
      // 
      // BtnCancel
      // 
      this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.BtnCancel.Location = new System.Drawing.Point(170, 304);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(110, 26);
      this.BtnCancel.TabIndex = 2;
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.UseVisualStyleBackColor = true;
      // 
      // BtnOK
      // 
      this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.BtnOK.Location = new System.Drawing.Point(54, 304);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(110, 26);
      this.BtnOK.TabIndex = 1;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      // 
      // MenMain
      // 
      this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit});
      this.MenMain.Location = new System.Drawing.Point(0, 0);
      this.MenMain.Name = "MenMain";
      this.MenMain.Size = new System.Drawing.Size(324, 25);
      this.MenMain.TabIndex = 3;
      this.MenMain.Text = "menuStrip1";
      // 
      // MenFile
      // 
      this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenSaveAs});
      this.MenFile.Name = "MenFile";
      this.MenFile.Size = new System.Drawing.Size(39, 21);
      this.MenFile.Text = "File";
      // 
      // MenOpen
      // 
      this.MenOpen.Name = "MenOpen";
      this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.MenOpen.Size = new System.Drawing.Size(164, 22);
      this.MenOpen.Text = "Open";
      this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
      // 
      // MenSaveAs
      // 
      this.MenSaveAs.Name = "MenSaveAs";
      this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.MenSaveAs.Size = new System.Drawing.Size(164, 22);
      this.MenSaveAs.Text = "Save as";
      this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
      // 
      // MenEdit
      // 
      this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenSelectLeftHalf,
            this.MenSelectRightHalf,
            this.MenSelectTopLeftQuarter,
            this.MenSelectTopRightQuarter,
            this.MenSelectBottomLeftQuarter,
            this.MenSelectBottomRightQuarter});
      this.MenEdit.Name = "MenEdit";
      this.MenEdit.Size = new System.Drawing.Size(42, 21);
      this.MenEdit.Text = "Edit";
      // 
      // MenSelectAll
      // 
      this.MenSelectAll.Name = "MenSelectAll";
      this.MenSelectAll.Size = new System.Drawing.Size(235, 22);
      this.MenSelectAll.Text = "Select all";
      this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
      // 
      // MenSelectLeftHalf
      // 
      this.MenSelectLeftHalf.Name = "MenSelectLeftHalf";
      this.MenSelectLeftHalf.Size = new System.Drawing.Size(235, 22);
      this.MenSelectLeftHalf.Text = "Select left half";
      this.MenSelectLeftHalf.Click += new System.EventHandler(this.MenSelectLeftHalf_Click);
      // 
      // MenSelectRightHalf
      // 
      this.MenSelectRightHalf.Name = "MenSelectRightHalf";
      this.MenSelectRightHalf.Size = new System.Drawing.Size(235, 22);
      this.MenSelectRightHalf.Text = "Select right half";
      this.MenSelectRightHalf.Click += new System.EventHandler(this.MenSelectRightHalf_Click);
      // 
      // MenSelectTopLeftQuarter
      // 
      this.MenSelectTopLeftQuarter.Name = "MenSelectTopLeftQuarter";
      this.MenSelectTopLeftQuarter.Size = new System.Drawing.Size(235, 22);
      this.MenSelectTopLeftQuarter.Text = "Select top left quarter";
      this.MenSelectTopLeftQuarter.Click += new System.EventHandler(this.MenSelectTopLeftQuarter_Click);
      // 
      // MenSelectTopRightQuarter
      // 
      this.MenSelectTopRightQuarter.Name = "MenSelectTopRightQuarter";
      this.MenSelectTopRightQuarter.Size = new System.Drawing.Size(235, 22);
      this.MenSelectTopRightQuarter.Text = "Select top right quarter";
      this.MenSelectTopRightQuarter.Click += new System.EventHandler(this.MenSelectTopRightQuarter_Click);
      // 
      // MenSelectBottomLeftQuarter
      // 
      this.MenSelectBottomLeftQuarter.Name = "MenSelectBottomLeftQuarter";
      this.MenSelectBottomLeftQuarter.Size = new System.Drawing.Size(235, 22);
      this.MenSelectBottomLeftQuarter.Text = "Select bottom left quarter";
      this.MenSelectBottomLeftQuarter.Click += new System.EventHandler(this.MenSelectBottomLeftQuarter_Click);
      // 
      // MenSelectBottomRightQuarter
      // 
      this.MenSelectBottomRightQuarter.Name = "MenSelectBottomRightQuarter";
      this.MenSelectBottomRightQuarter.Size = new System.Drawing.Size(235, 22);
      this.MenSelectBottomRightQuarter.Text = "Select bottom right quarter";
      this.MenSelectBottomRightQuarter.Click += new System.EventHandler(this.MenSelectBottomRightQuarter_Click);
      // 
      // OpdOpen
      // 
      this.OpdOpen.Filter = "(*.PVEDEF)|*.pvedef";
      // 
      // SvdSave
      // 
      this.SvdSave.DefaultExt = "pvedef";
      this.SvdSave.Filter = "(*.PVEDEF)|*.pvedef";
      // 
      // FrmSelection
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.BtnCancel;
      this.ClientSize = new System.Drawing.Size(324, 340);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.BtnOK);
      this.Controls.Add(this.PnlBackground);
      this.Controls.Add(this.MenMain);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.MenMain;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmSelection";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Set selection";
      this.PnlBackground.ResumeLayout(false);
      this.PnlBackground.PerformLayout();
      this.MenMain.ResumeLayout(false);
      this.MenMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
