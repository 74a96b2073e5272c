/*
 * Lets the user edit scan options, interface colours and the font, and repaints itself live while
 * doing so. The constructor copies the stored colour set into a working colour object, keeps the
 * seven swatch panels out of its recolouring, paints the dialog, then sets captions and fills the
 * controls. Swatch clicks and the reset button change only the working colours. The font buttons
 * change the form's own font. Nothing reaches the options object until the caller calls
 * StoreOptions, which reads the checkboxes, swatch panels and font back into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Scanner
{
	public class FrmOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set true when a font is picked and false after a font reset; StoreOptions copies it into
		/// the options.
		/// </summary>
		public bool m_bUseFontSettings;
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		/// <summary>
		/// Working colour set used to repaint the dialog; StoreOptions takes its colours from the
		/// swatch panels, not from this object.
		/// </summary>
		private ClassFormColors m_tTempFormColors;
		/// <summary>
		/// Toggle for the reset button: starting true means the first press applies the default
		/// colours, the next the dark ones, and so on alternately.
		/// </summary>
		private bool m_bDefaultColorReset;

		private IContainer components;
		private Panel PnlBackground;
		private Button BtnFontReset;
		private Button BtnFont;
		private Label LblFont;
		private Button BtnCancel;
		private Button BtnOK;
		private FontDialog FodFont;
		private FontDialog FodFont2;
		private OpenFileDialog OpdFile;
		private Label LblColors;
		private ColorDialog CldColor;
		private ToolTip TolTip;
		private Panel PnlColorPanel;
		private Panel PnlColorForm;
		private Panel PnlColorControlFont;
		private Panel PnlColorButton;
		private Panel PnlColorButtonFont;
		private Button BtnColorsReset;
		private Panel PnlColorEdit;
		private Panel PnlColorEditFont;
		private CheckBox ChkClipboardAsText;
		private CheckBox ChkClearListBeforScan;

		/// <summary>
		/// m_tOptions is assigned once from the ref parameter; all later reads and the writes in
		/// StoreOptions go through that field.
		/// </summary>
		public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
		{
			InitializeComponent();
			Font = tFont;
			PnlBackground.Font = tFont;
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_bDefaultColorReset = true;

			m_tTempFormColors = new ClassFormColors();
			m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);
			// The swatch panels are excluded so repainting the dialog does not overwrite the
			// colours they display.
			m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
			m_tTempFormColors.AddExcludedControl(PnlColorEdit);
			m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
			m_tTempFormColors.AddExcludedControl(PnlColorButton);
			m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
			m_tTempFormColors.AddExcludedControl(PnlColorForm);
			m_tTempFormColors.AddExcludedControl(PnlColorPanel);
			// Colours are applied before captions and values are set, so the dialog opens already
			// themed.
			m_tTempFormColors.AssignColorsToForm(this);

			m_bUseFontSettings = m_tOptions.m_bUseFontSettings;
			SetLanguage();
			InitOptions();
		}

		/// <summary>
		/// Shared Click handler for all seven swatch panels; sender is the clicked panel, and the
		/// colour dialog opens on its current colour. Cancelling the dialog changes nothing.
		/// </summary>
		private void PnlColorEditFont_Click(object sender, EventArgs e)
		{
			Panel tPnlColor = (Panel)sender;
			CldColor.Color = tPnlColor.BackColor;

			if (CldColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				tPnlColor.BackColor = CldColor.Color;
				// All seven panels are read back, not just the clicked one, so no mapping from
				// sender to ColorType is needed.
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
				m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
				m_tTempFormColors.AssignColorsToForm(this);
			}
		}

		/// <summary>
		/// Example: the first press loads the default colours and clears the flag; the second loads
		/// the dark colours and sets it again.
		/// </summary>
		private void BtnColorsReset_Click(object sender, EventArgs e)
		{
			if (m_bDefaultColorReset)
			{
				m_bDefaultColorReset = false;
				m_tTempFormColors.ResetDefaultColors();
				m_tTempFormColors.ResetColors();
			}
			else
			{
				m_bDefaultColorReset = true;
				m_tTempFormColors.ResetDefaultColorsDark();
				m_tTempFormColors.ResetColors();
			}

			// After either branch the swatches are refreshed from the working set, so they match
			// what the dialog is painted with.
			m_tTempFormColors.ResetColors();
			PnlColorEditFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);
			m_tTempFormColors.AssignColorsToForm(this);
		}

		/// <summary>
		/// The font dialog starts on the current font because InitOptions and BtnFontReset_Click
		/// keep FodFont.Font in step; cancelling keeps the font.
		/// </summary>
		private void BtnFont_Click(object sender, EventArgs e)
		{
			if (FodFont.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Font = FodFont.Font;
				PnlBackground.Font = Font;
				BtnFont.Text = Font.Name;
				m_bUseFontSettings = true;
			}
		}

		/// <summary>
		/// Falls back to the system icon-title font and syncs FodFont so the next font dialog opens
		/// on it.
		/// </summary>
		private void BtnFontReset_Click(object sender, EventArgs e)
		{
			Font = System.Drawing.SystemFonts.IconTitleFont;
			PnlBackground.Font = Font;
			FodFont.Font = Font;
			BtnFont.Text = Font.Name;
			m_bUseFontSettings = false;
		}

		/// <summary>
		/// Swatch colours come from the stored options rather than the working copy; at
		/// construction the two match because the copy was just made.
		/// </summary>
		public void InitOptions()
		{
			ChkClearListBeforScan.Checked = m_tOptions.m_bClearListBeforeScan;
			ChkClipboardAsText.Checked = m_tOptions.m_bClipboardAsText;
			PnlColorEditFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
			PnlColorEdit.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
			PnlColorButtonFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
			PnlColorButton.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
			PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
			PnlColorForm.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
			PnlColorPanel.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);
			BtnFont.Text = Font.Name;
			FodFont.Font = Font;
		}

		/// <summary>
		/// Only the font name and size are stored; style and unit are not. Swatch colours are read
		/// from the panels, which mirror the working colours.
		/// </summary>
		public void StoreOptions()
		{
			m_tOptions.m_bClearListBeforeScan = ChkClearListBeforScan.Checked;
			m_tOptions.m_bClipboardAsText = ChkClipboardAsText.Checked;
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, PnlColorEditFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, PnlColorEdit.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, PnlColorButton.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, PnlColorControlFont.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, PnlColorForm.BackColor);
			m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, PnlColorPanel.BackColor);
			m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
			m_tOptions.m_sFontName = Font.Name;
			m_tOptions.m_fFontSize = Font.Size;
		}

		/// <summary>
		/// Each key is paired with the designer's English text, passed as the second argument of
		/// each lookup.
		/// </summary>
		private void SetLanguage()
		{
			Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
			ChkClearListBeforScan.Text = m_tLanguage.EntryGetString("FrmOptions.ChkClearListBeforScan", "Clear list before each scanning process");
			ChkClipboardAsText.Text = m_tLanguage.EntryGetString("FrmOptions.ChkClipboardAsText", "Cut/copy/paste as text");
			LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
			LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
			BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");
			TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
			TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
			TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
			TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
			TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
			TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
			TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
			TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
			TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip, so disposing it releases the tooltip as well.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The two bottom buttons carry DialogResult values and are the form's
		/// AcceptButton and CancelButton, so Enter and Esc close the dialog with OK or Cancel. All
		/// swatch panels share one Click handler.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			PnlBackground = new Panel();
			ChkClipboardAsText = new CheckBox();
			PnlColorPanel = new Panel();
			PnlColorForm = new Panel();
			PnlColorControlFont = new Panel();
			PnlColorButton = new Panel();
			PnlColorButtonFont = new Panel();
			BtnColorsReset = new Button();
			PnlColorEdit = new Panel();
			PnlColorEditFont = new Panel();
			LblColors = new Label();
			BtnFontReset = new Button();
			BtnFont = new Button();
			LblFont = new Label();
			BtnCancel = new Button();
			BtnOK = new Button();
			FodFont = new FontDialog();
			FodFont2 = new FontDialog();
			OpdFile = new OpenFileDialog();
			CldColor = new ColorDialog();
			TolTip = new ToolTip(components);
			ChkClearListBeforScan = new CheckBox();
			PnlBackground.SuspendLayout();
			SuspendLayout();

			// PnlBackground
			PnlBackground.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			PnlBackground.BackColor = Color.White;
			PnlBackground.Controls.Add(ChkClearListBeforScan);
			PnlBackground.Controls.Add(ChkClipboardAsText);
			PnlBackground.Controls.Add(PnlColorPanel);
			PnlBackground.Controls.Add(PnlColorForm);
			PnlBackground.Controls.Add(PnlColorControlFont);
			PnlBackground.Controls.Add(PnlColorButton);
			PnlBackground.Controls.Add(PnlColorButtonFont);
			PnlBackground.Controls.Add(BtnColorsReset);
			PnlBackground.Controls.Add(PnlColorEdit);
			PnlBackground.Controls.Add(PnlColorEditFont);
			PnlBackground.Controls.Add(LblColors);
			PnlBackground.Controls.Add(BtnFontReset);
			PnlBackground.Controls.Add(BtnFont);
			PnlBackground.Controls.Add(LblFont);
			PnlBackground.Location = new Point(0, 0);
			PnlBackground.Name = "PnlBackground";
			PnlBackground.Size = new Size(556, 183);
			PnlBackground.TabIndex = 2;

			// ChkClipboardAsText
			ChkClipboardAsText.AutoSize = true;
			ChkClipboardAsText.Location = new Point(15, 62);
			ChkClipboardAsText.Name = "ChkClipboardAsText";
			ChkClipboardAsText.Size = new Size(143, 19);
			ChkClipboardAsText.TabIndex = 1;
			ChkClipboardAsText.Text = "Cut/copy/paste as text";
			ChkClipboardAsText.UseVisualStyleBackColor = true;

			// PnlColorPanel
			PnlColorPanel.BorderStyle = BorderStyle.FixedSingle;
			PnlColorPanel.Cursor = Cursors.Hand;
			PnlColorPanel.Location = new Point(472, 98);
			PnlColorPanel.Name = "PnlColorPanel";
			PnlColorPanel.Size = new Size(38, 24);
			PnlColorPanel.TabIndex = 9;
			PnlColorPanel.Click += new EventHandler(PnlColorEditFont_Click);

			// PnlColorForm
			PnlColorForm.BackColor = SystemColors.Control;
			PnlColorForm.BorderStyle = BorderStyle.FixedSingle;
			PnlColorForm.Cursor = Cursors.Hand;
			PnlColorForm.Location = new Point(428, 98);
			PnlColorForm.Name = "PnlColorForm";
			PnlColorForm.Size = new Size(38, 24);
			PnlColorForm.TabIndex = 8;
			PnlColorForm.Click += new EventHandler(PnlColorEditFont_Click);

			// PnlColorControlFont
			PnlColorControlFont.BackColor = Color.Black;
			PnlColorControlFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorControlFont.Cursor = Cursors.Hand;
			PnlColorControlFont.Location = new Point(384, 98);
			PnlColorControlFont.Name = "PnlColorControlFont";
			PnlColorControlFont.Size = new Size(38, 24);
			PnlColorControlFont.TabIndex = 7;
			PnlColorControlFont.Click += new EventHandler(PnlColorEditFont_Click);

			// PnlColorButton
			PnlColorButton.BackColor = SystemColors.Control;
			PnlColorButton.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButton.Cursor = Cursors.Hand;
			PnlColorButton.Location = new Point(343, 98);
			PnlColorButton.Name = "PnlColorButton";
			PnlColorButton.Size = new Size(35, 24);
			PnlColorButton.TabIndex = 6;
			PnlColorButton.Click += new EventHandler(PnlColorEditFont_Click);

			// PnlColorButtonFont
			PnlColorButtonFont.BackColor = Color.Black;
			PnlColorButtonFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorButtonFont.Cursor = Cursors.Hand;
			PnlColorButtonFont.Location = new Point(299, 98);
			PnlColorButtonFont.Name = "PnlColorButtonFont";
			PnlColorButtonFont.Size = new Size(38, 24);
			PnlColorButtonFont.TabIndex = 5;
			PnlColorButtonFont.Click += new EventHandler(PnlColorEditFont_Click);

			// BtnColorsReset
			BtnColorsReset.Location = new Point(516, 98);
			BtnColorsReset.Name = "BtnColorsReset";
			BtnColorsReset.Size = new Size(27, 26);
			BtnColorsReset.TabIndex = 10;
			BtnColorsReset.Text = "<";
			BtnColorsReset.UseVisualStyleBackColor = true;
			BtnColorsReset.Click += new EventHandler(BtnColorsReset_Click);

			// PnlColorEdit
			PnlColorEdit.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEdit.Cursor = Cursors.Hand;
			PnlColorEdit.Location = new Point(255, 98);
			PnlColorEdit.Name = "PnlColorEdit";
			PnlColorEdit.Size = new Size(38, 24);
			PnlColorEdit.TabIndex = 4;
			PnlColorEdit.Click += new EventHandler(PnlColorEditFont_Click);

			// PnlColorEditFont
			PnlColorEditFont.BackColor = Color.Black;
			PnlColorEditFont.BorderStyle = BorderStyle.FixedSingle;
			PnlColorEditFont.Cursor = Cursors.Hand;
			PnlColorEditFont.Location = new Point(211, 98);
			PnlColorEditFont.Name = "PnlColorEditFont";
			PnlColorEditFont.Size = new Size(38, 24);
			PnlColorEditFont.TabIndex = 3;
			PnlColorEditFont.Click += new EventHandler(PnlColorEditFont_Click);

			// LblColors
			LblColors.AutoSize = true;
			LblColors.Location = new Point(12, 104);
			LblColors.Name = "LblColors";
			LblColors.Size = new Size(42, 15);
			LblColors.TabIndex = 2;
			LblColors.Text = "Colors";

			// BtnFontReset
			BtnFontReset.Location = new Point(418, 142);
			BtnFontReset.Name = "BtnFontReset";
			BtnFontReset.Size = new Size(28, 26);
			BtnFontReset.TabIndex = 13;
			BtnFontReset.Text = "<";
			BtnFontReset.UseVisualStyleBackColor = true;
			BtnFontReset.Click += new EventHandler(BtnFontReset_Click);

			// BtnFont
			BtnFont.Location = new Point(211, 142);
			BtnFont.Name = "BtnFont";
			BtnFont.Size = new Size(191, 26);
			BtnFont.TabIndex = 12;
			BtnFont.Text = "Font";
			BtnFont.UseVisualStyleBackColor = true;
			BtnFont.Click += new EventHandler(BtnFont_Click);

			// LblFont
			LblFont.AutoSize = true;
			LblFont.Location = new Point(12, 146);
			LblFont.Name = "LblFont";
			LblFont.Size = new Size(31, 15);
			LblFont.TabIndex = 11;
			LblFont.Text = "Font";

			// BtnCancel
			BtnCancel.Anchor = AnchorStyles.Bottom;
			BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			BtnCancel.Location = new Point(281, 193);
			BtnCancel.Name = "BtnCancel";
			BtnCancel.Size = new Size(110, 26);
			BtnCancel.TabIndex = 1;
			BtnCancel.Text = "Cancel";
			BtnCancel.UseVisualStyleBackColor = true;

			// BtnOK
			BtnOK.Anchor = AnchorStyles.Bottom;
			BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			BtnOK.Location = new Point(165, 193);
			BtnOK.Name = "BtnOK";
			BtnOK.Size = new Size(110, 26);
			BtnOK.TabIndex = 0;
			BtnOK.Text = "OK";
			BtnOK.UseVisualStyleBackColor = true;

			// FodFont
			FodFont.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);

			// FodFont2
			FodFont2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);

			// OpdFile
			OpdFile.Filter = "(*.EXE)|*.exe|(*.*)|*.*";

			// ChkClearListBeforScan
			ChkClearListBeforScan.AutoSize = true;
			ChkClearListBeforScan.Location = new Point(15, 23);
			ChkClearListBeforScan.Name = "ChkClearListBeforScan";
			ChkClearListBeforScan.Size = new Size(240, 19);
			ChkClearListBeforScan.TabIndex = 0;
			ChkClearListBeforScan.Text = "Clear list before each scanning process";
			ChkClearListBeforScan.UseVisualStyleBackColor = true;

			// FrmOptions
			AcceptButton = BtnOK;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			CancelButton = BtnCancel;
			ClientSize = new Size(556, 230);
			Controls.Add(BtnCancel);
			Controls.Add(BtnOK);
			Controls.Add(PnlBackground);
			Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmOptions";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Options";
			PnlBackground.ResumeLayout(false);
			PnlBackground.PerformLayout();
			ResumeLayout(false);
		}
	}
}
