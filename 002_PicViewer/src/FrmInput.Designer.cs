using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
  public class FrmInput : Form
  {
    public ClassOptions m_tOptions;
    public ClassInit m_tLanguage;

    private System.ComponentModel.IContainer components;
    private Panel PnlBackground;
    private Button BtnCancel;
    private Button BtnOK;
    private TextBox EdtInput;
    private Label LblInput;
    private Label LblValue;
    private TextBox EdtValue;

    public FrmInput(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
    {
      InitializeComponent();
      Font = tFont;

      m_tLanguage = tLanguage;

      m_tOptions = tOptions;
      m_tOptions.m_tFormColors.AssignColorsToForm(this);

      SetLanguage();
    }

    public void SetInputText(string sInputText)
    {
      EdtInput.Text = sInputText;
    }

    public void SetInputMessage(string sInputMessage)
    {
      LblInput.Text = sInputMessage;
    }

    public string GetInputText()
    {
      return EdtInput.Text;
    }

    public void EnableValue()
    {
      LblValue.Visible = true;
      EdtValue.Visible = true;
    }

    public void SetValueText(string sValueText)
    {
      EdtValue.Text = sValueText;
    }

    public void SetValueMessage(string sValueMessage)
    {
      LblValue.Text = sValueMessage;
    }

    public string GetValueText()
    {
      return EdtValue.Text;
    }

    private void SetLanguage()
    {
      Text = m_tLanguage.EntryGetString("FrmInput.Caption", "Input dialog");

      LblValue.Text = m_tLanguage.EntryGetString("FrmInput.LblValue", "Value");

      BtnOK.Text = m_tLanguage.EntryGetString("FrmInput.BtnOK", "OK");
      BtnCancel.Text = m_tLanguage.EntryGetString("FrmInput.BtnCancel", "Cancel");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      PnlBackground = new System.Windows.Forms.Panel();
      EdtValue = new System.Windows.Forms.TextBox();
      LblValue = new System.Windows.Forms.Label();
      LblInput = new System.Windows.Forms.Label();
      EdtInput = new System.Windows.Forms.TextBox();
      BtnCancel = new System.Windows.Forms.Button();
      BtnOK = new System.Windows.Forms.Button();
      PnlBackground.SuspendLayout();
      SuspendLayout();
      // 
      // PnlBackground
      // 
      PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
      PnlBackground.BackColor = System.Drawing.Color.White;
      PnlBackground.Controls.Add(EdtValue);
      PnlBackground.Controls.Add(LblValue);
      PnlBackground.Controls.Add(LblInput);
      PnlBackground.Controls.Add(EdtInput);
      PnlBackground.Location = new System.Drawing.Point(0, 0);
      PnlBackground.Name = "PnlBackground";
      PnlBackground.Size = new System.Drawing.Size(466, 128);
      PnlBackground.TabIndex = 0;
      // 
      // EdtValue
      // 
      EdtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
      EdtValue.Location = new System.Drawing.Point(120, 93);
      EdtValue.Name = "EdtValue";
      EdtValue.Size = new System.Drawing.Size(334, 21);
      EdtValue.TabIndex = 3;
      EdtValue.Visible = false;
      // 
      // LblValue
      // 
      LblValue.AutoSize = true;
      LblValue.Location = new System.Drawing.Point(12, 99);
      LblValue.Name = "LblValue";
      LblValue.Size = new System.Drawing.Size(38, 15);
      LblValue.TabIndex = 2;
      LblValue.Text = "Value";
      LblValue.Visible = false;
      // 
      // LblInput
      // 
      LblInput.AutoSize = true;
      LblInput.Location = new System.Drawing.Point(12, 22);
      LblInput.Name = "LblInput";
      LblInput.Size = new System.Drawing.Size(16, 15);
      LblInput.TabIndex = 0;
      LblInput.Text = "...";
      // 
      // EdtInput
      // 
      EdtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
      EdtInput.Location = new System.Drawing.Point(12, 56);
      EdtInput.Name = "EdtInput";
      EdtInput.Size = new System.Drawing.Size(442, 21);
      EdtInput.TabIndex = 1;
      // 
      // BtnCancel
      // 
      BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom; 
      BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      BtnCancel.Location = new System.Drawing.Point(236, 134); 
      BtnCancel.Name = "BtnCancel";
      BtnCancel.Size = new System.Drawing.Size(110, 26);
      BtnCancel.TabIndex = 2;
      BtnCancel.Text = "Cancel";
      BtnCancel.UseVisualStyleBackColor = true;
      // 
      // BtnOK
      // 
      BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      BtnOK.Location = new System.Drawing.Point(120, 134);
      BtnOK.Name = "BtnOK";
      BtnOK.Size = new System.Drawing.Size(110, 26);
      BtnOK.TabIndex = 1;
      BtnOK.Text = "OK";
      BtnOK.UseVisualStyleBackColor = true;
      // 
      // FrmInput
      // 
      AcceptButton = BtnOK;
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      CancelButton = BtnCancel;
      ClientSize = new System.Drawing.Size(466, 166);
      Controls.Add(BtnCancel);
      Controls.Add(BtnOK);
      Controls.Add(PnlBackground);
      DoubleBuffered = true;
      Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new System.Drawing.Size(482, 205);
      Name = "FrmInput";
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = "Input form";
      PnlBackground.ResumeLayout(false);
      PnlBackground.PerformLayout();
      ResumeLayout(false);

    }
  }
}
