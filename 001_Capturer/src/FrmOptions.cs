/*
 * Runs an options dialog that loads program settings into check boxes, a text box, seven color
 * swatch panels and a font button, and writes them back through StoreOptions. The constructor must
 * run InitializeComponent before anything else, then prepares a working color set used only for
 * live preview, then sets texts and control values. Swatch clicks and the reset button change that
 * working set and repaint the form, while the saved options change only when StoreOptions copies
 * the swatch BackColors, check states, interval and font into m_tOptions.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Capturer
{
    public partial class FrmOptions : Form
    {
        #region PRIVATES

        /// <summary>
        /// True when a font picked in this dialog should be used. BtnFont_Click sets it,
        /// BtnFontReset_Click clears it, and StoreOptions copies it to the options.
        /// </summary>
        public bool m_bUseFontSettings;

        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// Working color set repainted onto this form for preview. m_tOptions.m_tFormColors is
        /// written only in StoreOptions.
        /// </summary>
        private ClassFormColors m_tTempFormColors;
        /// <summary>
        /// Picks what the next reset click loads: true gives the default colors, false the dark
        /// ones. Each click flips it.
        /// </summary>
        private bool m_bDefaultColorReset;

        #endregion

        #region CONSTRUCTOR

        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            // Must come first, because the designer sets Font and the constructor then overrides
            // it with tFont.
            InitializeComponent();
            Font = tFont;
            PnlBackground.Font = tFont;

            // LANGUAGE
            m_tLanguage = tLanguage;

            // OPTIONS
            m_tOptions = tOptions;

            // COLORS
            m_bDefaultColorReset = true;
            m_tTempFormColors = new ClassFormColors();
            // Fills the working set from the saved colors, so previews start from the current
            // scheme.
            m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);
            // The seven swatch panels show chosen colors in their BackColor. They are registered
            // as excluded before the first AssignColorsToForm call.
            m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
            m_tTempFormColors.AddExcludedControl(PnlColorEdit);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
            m_tTempFormColors.AddExcludedControl(PnlColorButton);
            m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
            m_tTempFormColors.AddExcludedControl(PnlColorForm);
            m_tTempFormColors.AddExcludedControl(PnlColorPanel);
            m_tTempFormColors.AssignColorsToForm(this);

            // Starts from the saved flag, so an untouched font keeps its stored setting when
            // StoreOptions runs.
            m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

            // Sets captions and tooltips first. InitOptions then sets BtnFont.Text to the font
            // name, replacing the designer's "Font" text.
            SetLanguage();

            // INIT OPTIONS
            InitOptions();
        }
        #endregion

        #region EVENTS

        private void BtnHideIntervalReset_Click(object sender, EventArgs e)
        {
            // Only changes the text box. The value reaches the options when StoreOptions parses
            // it.
            EdtHideInterval.Text = ClassCapturer.CAPT_HIDE_INTERVAL_DEF.ToString();
        }

        /// <summary>
        /// All seven swatch panels are wired to this handler, so sender tells which one was
        /// clicked. The dialog opens on that panel's current color. On OK every swatch is read back
        /// into the working set, not just the clicked one, so the set always mirrors the panels
        /// before the form is repainted.
        /// </summary>
        private void PnlColorEditFont_Click(object sender, EventArgs e)
        {
            Panel tPanel = (Panel)sender;
            CldColor.Color = tPanel.BackColor;
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                tPanel.BackColor = CldColor.Color;

                m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont,
                    PnlColorEditFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit,
                    PnlColorEdit.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont,
                    PnlColorButtonFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button,
                    PnlColorButton.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont,
                    PnlColorControlFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form,
                    PnlColorForm.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel,
                    PnlColorPanel.BackColor);
                m_tTempFormColors.AssignColorsToForm(this);
            }
        }

        /// <summary>
        /// Alternates between two schemes. The flag starts true, so the first click loads the
        /// defaults and sets it false, and the second loads the dark colors and sets it true. The
        /// swatches are then refreshed from the working set, so a later StoreOptions saves the
        /// reset scheme.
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
        /// Applies the chosen font to the form and background panel at once. Only its name and size
        /// are stored later.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            if (FodFont.ShowDialog() == DialogResult.OK)
            {
                Font = FodFont.Font;
                PnlBackground.Font = Font;
                BtnFont.Text = Font.Name;

                m_bUseFontSettings = true;
            }
        }

        /// <summary>
        /// Falls back to the system icon title font. FodFont is synced so the next dialog opens on
        /// it, and the flag is cleared, though StoreOptions still writes this font's name and size.
        /// </summary>
        private void BtnFontReset_Click(object sender, EventArgs e)
        {
            Font = SystemFonts.IconTitleFont;
            PnlBackground.Font = Font;
            FodFont.Font = Font;
            BtnFont.Text = Font.Name;

            m_bUseFontSettings = false;
        }
        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Loads controls from m_tOptions. Swatch colors come from the saved set, which matches the
        /// working set at construction. The font button and dialog follow the form's current Font.
        /// </summary>
        public void InitOptions()
        {
            ChkWindowListRestoreMinimized.Checked = m_tOptions.m_bWindowListRestoreMinimized;
            ChkWindowListUseSettings.Checked = m_tOptions.m_bWindowListUseSettings;
            ChkCloseRectangleWindowOnPopup.Checked = m_tOptions.m_bCloseRectangleWindowOnPopUp;
            ChkShowRectangleWindowOnDoubleClick.Checked = m_tOptions.m_bShowRectangleWindowOnDoubleClick;
            ChkClipboardAsText.Checked = m_tOptions.m_bClipboardAsText;
            EdtHideInterval.Text = m_tOptions.m_iHideInterval.ToString();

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
        /// Copies every control value into m_tOptions. Nothing here reads the dialog result, so the
        /// caller decides whether to store.
        /// </summary>
        public void StoreOptions()
        {
            m_tOptions.m_bWindowListRestoreMinimized = ChkWindowListRestoreMinimized.Checked;
            m_tOptions.m_bWindowListUseSettings = ChkWindowListUseSettings.Checked;
            m_tOptions.m_bCloseRectangleWindowOnPopUp = ChkCloseRectangleWindowOnPopup.Checked;
            m_tOptions.m_bShowRectangleWindowOnDoubleClick = ChkShowRectangleWindowOnDoubleClick.Checked;
            m_tOptions.m_bClipboardAsText = ChkClipboardAsText.Checked;
            // On failed parsing TryParse leaves 0, which the check below replaces with the
            // default. For example "abc" or "5" gives CAPT_HIDE_INTERVAL_DEF, while "250" stays
            // 250.
            Int32.TryParse(EdtHideInterval.Text, out m_tOptions.m_iHideInterval);
            if (m_tOptions.m_iHideInterval < 10)
            {
                m_tOptions.m_iHideInterval = ClassCapturer.CAPT_HIDE_INTERVAL_DEF;
            }

            // Colors are taken from the swatch panels, which swatch clicks and resets keep equal
            // to the working set.
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont,
                PnlColorEditFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit,
                PnlColorEdit.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont,
                PnlColorButtonFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button,
                PnlColorButton.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont,
                PnlColorControlFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form,
                PnlColorForm.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel,
                PnlColorPanel.BackColor);

            // Name and size are stored whatever the flag says. The flag tells later readers
            // whether to apply them.
            m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
            m_tOptions.m_sFontName = Font.Name;
            m_tOptions.m_fFontSize = Font.Size;
        }

        /// <summary>
        /// Each text is looked up by key, with the second argument as the fallback text.
        /// </summary>
        private void SetLanguage()
        {
            Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
            ChkWindowListRestoreMinimized.Text = m_tLanguage.EntryGetString("FrmOptions.ChkWindowListRestoreMinimized", "Restore minimized windows on creating window list");
            ChkWindowListUseSettings.Text = m_tLanguage.EntryGetString("FrmOptions.ChkWindowListUseSettings", "Use current settings on creating window list");
            ChkCloseRectangleWindowOnPopup.Text = m_tLanguage.EntryGetString("FrmOptions.ChkCloseRectangleWindowOnPopup", "Close rectangle selection window on popup command");
            ChkShowRectangleWindowOnDoubleClick.Text = m_tLanguage.EntryGetString("FrmOptions.ChkShowRectangleWindowOnDoubleClick", "Show rectangle selection window on image double-click");
            ChkClipboardAsText.Text = m_tLanguage.EntryGetString("FrmOptions.ChkClipboardAsText", "Cut/copy/paste as text");
            LblHideInterval.Text = m_tLanguage.EntryGetString("FrmOptions.LblHideInterval", "Delay for hide/restore [msec]");
            LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
            LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");
            BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

            // Tooltips for the icon-only "<" buttons and the swatches, which have no captions of
            // their own.
            TolTip.SetToolTip(BtnHideIntervalReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(BtnFontReset, m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));
            TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
            TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
            TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
            TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
            TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
            TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
            TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
            TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
        }
        #endregion
    }
}
