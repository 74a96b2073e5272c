/*
 * Shows a help dialog with a rich text box holding a localized description of the program and its
 * menus, and an OK button that closes it with DialogResult.OK. The constructor builds the designer
 * controls, applies the shared form colors and the caller's font, recomputes the text box height,
 * and only then fills in the texts, so SetLanguage always finds existing controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Capturer
{
  public class FrmHelp : System.Windows.Forms.Form
  {
    private ClassInit m_tLanguage;
    private ClassOptions m_tOptions;

    private System.Windows.Forms.Button BtnOK;
    private System.Windows.Forms.RichTextBox MemHelp;

    private System.ComponentModel.Container components = null;


    public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
    {
      InitializeComponent();
      m_tLanguage = tLanguage;
      m_tOptions = tOptions;

      m_tOptions.m_tFormColors.AssignColorsToForm(this);
      this.Font = tFont;

      // The designer height of 346 is recomputed with the options' CalcDPIValue instead of being
      // kept as the fixed designer value.
      MemHelp.Height = m_tOptions.CalcDPIValue(346);

      SetLanguage();
    }


    /// <summary>
    /// Each text is looked up by a key starting with "FrmHelp." in the given language object, with
    /// the built-in English text as the second argument; the help text breaks its lines with CR LF
    /// pairs.
    /// </summary>
    private void SetLanguage()
    {
      this.Text = m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
      MemHelp.Text = m_tLanguage.EntryGetString("FrmHelp.MemHelp", "Alternate Capturer" + '\r' + '\n' + '\r' + '\n' + "This is a simple tool to capture contents of the currently opened windows" + '\r' + '\n' + "or the screen itself as images.The captured images can be either saved" + '\r' + '\n' + "to file or copied to clipboard.There are some options to be set, how" + '\r' + '\n' + "the images shall be captured(without border, as custom rectangle).The" + '\r' + '\n' + "capturing may also be repeated by a custom time interval." + '\r' + '\n' + '\r' + '\n' + "Menu commands:" + '\r' + '\n' + "File" + '\r' + '\n' + "->Capture - Captures the currently selected window inside the list." + '\r' + '\n' + "->Save as - Saves the currently captured image to file." + '\r' + '\n' + "->Exit - Closes the program." + '\r' + '\n' + "Edit" + '\r' + '\n' + "->Copy - Copies currently captured image to clipboard." + '\r' + '\n' + "View" + '\r' + '\n' + "->Language - Switches the language.");
      BtnOK.Text = m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      this.BtnOK = new System.Windows.Forms.Button();
      this.MemHelp = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // BtnOK
      // 
      this.BtnOK.Anchor = AnchorStyles.Bottom;
      this.BtnOK.DialogResult = DialogResult.OK;
      this.BtnOK.Location = new System.Drawing.Point(256, 351);
      this.BtnOK.Name = "BtnOK";
      this.BtnOK.Size = new System.Drawing.Size(110, 26);
      this.BtnOK.TabIndex = 0;
      this.BtnOK.Text = "OK";
      this.BtnOK.UseVisualStyleBackColor = true;
      // 
      // MemHelp
      // 
      this.MemHelp.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
      this.MemHelp.BackColor = System.Drawing.Color.White;
      this.MemHelp.Location = new System.Drawing.Point(-1, 0);
      this.MemHelp.Name = "MemHelp";
      this.MemHelp.Size = new System.Drawing.Size(623, 346);
      this.MemHelp.TabIndex = 1;
      this.MemHelp.Text = "";
      // 
      // FrmHelp
      // 
      this.AcceptButton = this.BtnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(622, 382);
      this.Controls.Add(this.MemHelp);
      this.Controls.Add(this.BtnOK);
      this.Font = new Font("Microsoft Sans Serif", 9F);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmHelp";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Help";
      this.ResumeLayout(false);
    }
  }
}
