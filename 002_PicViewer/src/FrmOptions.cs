/*
 * Shows a three-tab modal options dialog that copies a ClassOptions object into its controls and
 * writes them back. The constructor builds the controls, applies the given font, and copies the
 * stored form colours into a private ClassFormColors used for live preview. It then translates all
 * texts through SetLanguage and only after that fills the controls with InitOptions, so the
 * translated combo items exist before indexes are selected. Reset buttons and colour swatches
 * change only controls or the preview copy. Nothing reaches m_tOptions until StoreOptions runs; it
 * parses the combo texts and replaces empty or out-of-range values with defaults from
 * ClassOptions, ClassTable, ClassPictureUndo or ClassPictureEffect.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    /// <summary>
    /// BtnOK and BtnCancel carry DialogResult OK and Cancel and are also the AcceptButton and
    /// CancelButton, so Enter or Escape closes the dialog. No close handler stores values; that is
    /// left to StoreOptions.
    /// </summary>
    public class FrmOptions : Form
    {
        /// <summary>
        /// Copied from m_tOptions in the constructor, set true when a font is picked in
        /// BtnFont_Click and false by BtnFontReset_Click. StoreOptions writes it back together with
        /// the current font name and size.
        /// </summary>
        public bool m_bUseFontSettings;
        /// <summary>
        /// Source of every caption, combo item and tooltip text set in SetLanguage.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Options object the dialog reads in InitOptions and writes in StoreOptions; the dialog
        /// never replaces it with another instance.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Preview copy of the stored form colours. Swatch clicks and the colour reset change only
        /// this copy and repaint the dialog with it, while StoreOptions takes the saved colours
        /// from the swatch panels.
        /// </summary>
        private ClassFormColors m_tTempFormColors;
        /// <summary>
        /// Chooses which palette the next BtnColorsReset click loads: true loads the light
        /// defaults, false the dark ones. It starts true, so the first click gives light colours,
        /// the second dark, the third light again.
        /// </summary>
        private bool m_bDefaultColorReset;
        private IContainer components = null;
        private Panel PnlBackground;
        private Button BtnCancel;
        private Button BtnOK;
        private FontDialog FodFont;
        private OpenFileDialog OpdFile;
        private ColorDialog CldColor;
        private ToolTip TolTip;
        private TabControl TabMain;
        private TabPage TabProgramSettings;
        private Panel PnlColorPanel;
        private Panel PnlColorForm;
        private Panel PnlColorControlFont;
        private Panel PnlColorButton;
        private Panel PnlColorButtonFont;
        private Button BtnColorsReset;
        private Panel PnlColorEdit;
        private Panel PnlColorEditFont;
        private Label LblColors;
        private Button BtnFontReset;
        private Button BtnFont;
        private Label LblFont;
        private TabPage TabImageSettings;
        private Button BtnThumbnailSizeReset;
        private ComboBox CbbThumbnailHeight;
        private ComboBox CbbThumbnailWidth;
        private Label LblThumbnailSize;
        private ComboBox CbbASCIICharacters;
        private Label LblASCIICharacters;
        private Button BtnImageTransparentColorReset;
        private CheckBox ChkImageUseTransparency;
        private Panel PnlImageTransparentColor;
        private Label LblImageTransparentColor;
        private CheckBox ChkClipboardAsText;
        private Label LblCSVSeparator;
        private TextBox EdtCSVSeparator;
        private Button BtnCSVSeparatorReset;
        private Button BtnWindowColorReset;
        private Panel PnlWindowColor;
        private Label LblWindowColor;
        private Button BtnFullscreenColorReset;
        private Panel PnlFullscreenColor;
        private Label LblFullScreenColor;
        private Button BtnSlideshowIntervalReset;
        private ComboBox CbbSlideshowInterval;
        private Label LblSlideShowInterval;
        private Button BtnUndoMaximumReset;
        private ComboBox CbbUndoMaximum;
        private Label LblUndoMaximum;
        private Button BtnJPEGQualityReset;
        private ComboBox CbbJPEGQuality;
        private Label LblJPEGQuality;
        private Button BtnNewImageSizeReset;
        private ComboBox CbbNewImageSizeHeight;
        private ComboBox CbbNewImageSizeWidth;
        private Label LblNewImageSize;
        private CheckBox ChkConfirmation;
        private CheckBox ChkUndoCompressed;
        private CheckBox ChkThumbnailsLoadRaw;
        private CheckBox ChkUseImageProperties;
        private CheckBox ChkRotateByImageProperties;
        private TabPage TabFileSettings;
        private CheckBox ChkUseInternalPreview;
        private Button BtnExternalEditor;
        private TextBox EdtExternalEditor;
        private Label LblExternalEditor;
        private CheckBox ChkSyncToFolder;
        private CheckBox ChkScrollToLast;
        private CheckBox ChkUseImageMagick;
        private CheckBox ChkBackupBeforeSaving;
        private Button BtnOutputFileTypesReset;
        private TextBox EdtOutputFileTypes;
        private Button BtnInputFileTypesReset;
        private TextBox EdtInputFileTypes;
        private Label LblOutputFileTypes;
        private Label LblInputFileTypes;
        private ComboBox CbbDefaultEditingTool;
        private Label LblDefaultEditingTool;
        private Button BtnDefaultEditingToolReset;
        private Button BtnASCIICharactersReset;
        private CheckBox ChkEditOverlapNonSelection;
        private Label LblEditingOverlap;
        private CheckBox ChkEditOverlapSelection;
        private ComboBox CbbImageDefaultExtension;
        private Button BtnImageDefaultExtensionReset;
        private Label LblImageDefaultExtension;
        private ComboBox CbbFileSortOrder;
        private CheckBox ChkFileSortOrderRemember;
        private TextBox EdtCSVQuoteMark;
        private CheckBox ChkIgnoreChangesOnShutdown;

        // INIT

        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            // Designer

            InitializeComponent();

            // Font

            this.Font = tFont;
            // The background panel gets the same font, so the tab pages and controls placed on it
            // inherit it as well.
            PnlBackground.Font = tFont;

            // Parameters

            m_tLanguage = tLanguage;
            // Kept as the target of InitOptions and StoreOptions; because the constructor ends
            // with InitOptions, the controls show these values as soon as the form exists.
            m_tOptions = tOptions;

            // Init color table

            m_bDefaultColorReset = true;

            // The preview colours start as a copy, so recolouring the dialog while it is open
            // leaves m_tOptions.m_tFormColors untouched until StoreOptions.
            m_tTempFormColors = new ClassFormColors();
            m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);

            // The swatch panels show picked colours in their BackColor, so they are handed to
            // AddExcludedControl before the first AssignColorsToForm restyles the form's controls.
            m_tTempFormColors.AddExcludedControl(PnlFullscreenColor);
            m_tTempFormColors.AddExcludedControl(PnlWindowColor);
            m_tTempFormColors.AddExcludedControl(PnlColorEditFont);
            m_tTempFormColors.AddExcludedControl(PnlColorEdit);
            m_tTempFormColors.AddExcludedControl(PnlColorButtonFont);
            m_tTempFormColors.AddExcludedControl(PnlColorButton);
            m_tTempFormColors.AddExcludedControl(PnlColorControlFont);
            m_tTempFormColors.AddExcludedControl(PnlColorForm);
            m_tTempFormColors.AddExcludedControl(PnlColorPanel);
            m_tTempFormColors.AddExcludedControl(PnlImageTransparentColor);
            
            // Paints the dialog in the stored theme before any text or value is set.
            m_tTempFormColors.AssignColorsToForm(this);

            // Init use font settings

            m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

            // Set language

            SetLanguage();

            // Init GUI

            if (!m_tOptions.CheckForImageMagick(false))
                ChkUseImageMagick.Enabled = false;

            // Runs after SetLanguage: SetLanguage overwrites combo items by position, and
            // InitOptions then selects by index, so the selected texts are already translated.
            // InitOptions still sets ChkUseImageMagick.Checked from the stored flag even when the
            // box was disabled just above.
            InitOptions();
        }

        // EVENTS
        
        private void BtnUndoMaximumReset_Click(object sender, EventArgs e)
        {
            // The default is written as text, just as a typed value would be; StoreOptions parses
            // it again on save.
            CbbUndoMaximum.Text = ClassPictureUndo.CPCU_UNDO_MAX.ToString();
        }

        private void BtnCSVSeparatorReset_Click(object sender, EventArgs e)
        {
            // Separator and quote mark are reset together by the same button.
            EdtCSVSeparator.Text = ClassTable.TAB_CSVSEPARATOR;
            EdtCSVQuoteMark.Text = ClassTable.TAB_CSVQUOTEMARK;
        }

        private void PnlFullscreenColor_Click(object sender, EventArgs e)
        {
            // Seeds the colour dialog with the current swatch colour; on Cancel the panel keeps
            // it. Only the panel changes here, and StoreOptions reads m_tFullScreenColor back from
            // it.
            CldColor.Color = (PnlFullscreenColor.BackColor);
            if(CldColor.ShowDialog() == DialogResult.OK)
                PnlFullscreenColor.BackColor = (CldColor.Color);
        }

        private void BtnFullscreenColorReset_Click(object sender, EventArgs e)
        {
            // Reset touches only the swatch; the value is saved later by StoreOptions.
            PnlFullscreenColor.BackColor = ClassOptions.PICVIEW_FULLSCREEN_COLOR_DEF;
        }

        private void PnlWindowColor_Click(object sender, EventArgs e)
        {
            // Same pattern as the fullscreen swatch: the panel's BackColor is the only holder of
            // the picked window colour until StoreOptions.
            CldColor.Color = (PnlWindowColor.BackColor);
            if (CldColor.ShowDialog() == DialogResult.OK)
                PnlWindowColor.BackColor = (CldColor.Color);
        }

        private void BtnWindowColorReset_Click(object sender, EventArgs e)
        {
            PnlWindowColor.BackColor = ClassOptions.PICVIEW_WINDOW_COLOR_DEF;
        }

        private void BtnSlideshowIntervalReset_Click(object sender, EventArgs e)
        {
            // Written as text, so it passes the same at-least-100 check in StoreOptions as a typed
            // value.
            CbbSlideshowInterval.Text = ClassOptions.PICVIEW_SLIDESHOW_INTERVAL_DEF.ToString();
        }

        private void PnlColorEditFont_Click(object sender, EventArgs e)
        {
            // Shared Click handler for all seven form-colour swatches (edit font, edit, button
            // font, button, control font, form, panel), wired in InitializeComponent; sender tells
            // which panel to recolour.
            Panel tSender = (Panel)sender;
            CldColor.Color = (tSender.BackColor);
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                tSender.BackColor = (CldColor.Color);

                // Update backcolors

                m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont,      PnlColorEditFont.BackColor);
                // All seven swatches are copied, not only the sender, so the preview copy always
                // matches every panel; AssignColorsToForm then repaints the dialog at once so the
                // choice is visible before saving.
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit,          PnlColorEdit.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont,    PnlColorButtonFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button,        PnlColorButton.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont,   PnlColorControlFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form,          PnlColorForm.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel,         PnlColorPanel.BackColor);

                m_tTempFormColors.AssignColorsToForm(this);
            }
        }

        private void BtnColorsReset_Click(object sender, EventArgs e)
        {
            // Toggle between dark + light mode

            if (m_bDefaultColorReset)
            {
                // Light branch, taken on the first press: loads the light defaults and puts
                // PICVIEW_WINDOW_COLOR_DEF into the window colour swatch; the flag now sends the
                // next press to the dark branch.
                m_bDefaultColorReset = false;

                m_tTempFormColors.ResetDefaultColors();
                m_tTempFormColors.ResetColors();

                // Window color

                PnlWindowColor.BackColor = ClassOptions.PICVIEW_WINDOW_COLOR_DEF;
            }
            else
            {
                // Dark branch: after loading the dark defaults, the window swatch takes the new
                // Form colour, so the picture window matches the dialog background.
                m_bDefaultColorReset = true;

                m_tTempFormColors.ResetDefaultColorsDark();
                m_tTempFormColors.ResetColors();

                // Window color

                PnlWindowColor.BackColor = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
            }

            m_tTempFormColors.ResetColors();

            // Swatches are refreshed from the preview copy so that StoreOptions, which reads the
            // swatches, saves the palette just loaded.
            PnlColorEditFont.BackColor      = m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            PnlColorEdit.BackColor          = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
            PnlColorButtonFont.BackColor    = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            PnlColorButton.BackColor        = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
            PnlColorControlFont.BackColor   = m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            PnlColorForm.BackColor          = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
            PnlColorPanel.BackColor         = m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);

            // Repaints the dialog with the new palette; the excluded swatches keep the colours set
            // just above.
            m_tTempFormColors.AssignColorsToForm(this);
        }

        private void BtnFont_Click(object sender, EventArgs e)
        {
            // A picked font is applied to the form and the background panel at once; StoreOptions
            // reads this.Font, so the dialog's own font is the value saved.
            if (FodFont.ShowDialog() == DialogResult.OK)
            {
                // Update font

                this.Font = FodFont.Font;
                PnlBackground.Font = this.Font;

                // The button caption shows the chosen family name, as InitOptions does for the
                // starting font.
                BtnFont.Text = this.Font.Name;
                
                // Use user defined font

                m_bUseFontSettings = true;
            }
        }

        private void BtnFontReset_Click(object sender, EventArgs e)
        {
            // Set default font

            this.Font = SystemFonts.IconTitleFont;
            // PnlBackground follows the form font. FodFont is set too, so the next font dialog
            // opens on the system icon font rather than on the last pick.
            PnlBackground.Font = this.Font;
            FodFont.Font = this.Font;

            BtnFont.Text = this.Font.Name;

            // Use default font

            m_bUseFontSettings = false;
        }

        private void BtnThumbnailSizeReset_Click(object sender, EventArgs e)
        {
            // Width and height are reset together as text; StoreOptions parses both and checks
            // them for values above zero.
            CbbThumbnailWidth.Text = ClassOptions.PICVIEW_THUMB_WIDTH.ToString();
            CbbThumbnailHeight.Text = ClassOptions.PICVIEW_THUMB_HEIGHT.ToString();
        }

        private void BtnNewImageSizeReset_Click(object sender, EventArgs e)
        {
            // Reset as text, like the thumbnail size; StoreOptions applies the same above-zero
            // rule.
            CbbNewImageSizeWidth.Text = ClassOptions.PICVIEW_NEW_WIDTH.ToString();
            CbbNewImageSizeHeight.Text = ClassOptions.PICVIEW_NEW_HEIGHT.ToString();
        }

        private void BtnJPEGQualityReset_Click(object sender, EventArgs e)
        {
            // The default goes in as text and must pass the 1..100 check in StoreOptions like a
            // typed value.
            CbbJPEGQuality.Text = ClassOptions.PICVIEW_JPEG_QUALITY_DEF.ToString();
        }

        private void PnlImageTransparentColor_Click(object sender, EventArgs e)
        {
            // The transparent colour lives only in this panel's BackColor until StoreOptions
            // copies it to m_tImageTransparentColor.
            CldColor.Color = (PnlImageTransparentColor.BackColor);
            if (CldColor.ShowDialog() == DialogResult.OK)
                PnlImageTransparentColor.BackColor = (CldColor.Color);
        }

        private void BtnImageTransparentColorReset_Click(object sender, EventArgs e)
        {
            // Reset restores the default colour and also clears the transparency check box, so
            // both settings return to their defaults together.
            PnlImageTransparentColor.BackColor = ClassPicture.CPC_TRANSPARENT_COLOR_DEF;
            ChkImageUseTransparency.Checked = false;
        }

        private void BtnASCIICharactersReset_Click(object sender, EventArgs e)
        {
            // Puts the default character set back as text; StoreOptions also falls back to it when
            // the box is empty.
            CbbASCIICharacters.Text = ClassPictureEffect.CPCE_ASCII_CHARARCTERS_DEF;
        }

        private void BtnDefaultEditingToolReset_Click(object sender, EventArgs e)
        {
            // The editing-tool box is a DropDownList, so only SelectedIndex sets it; the default
            // must lie within the 22 items that SetLanguage fills.
            CbbDefaultEditingTool.SelectedIndex = ClassOptions.PICVIEW_EDITING_TOOL_DEF;
        }

        private void ChkUseImageMagick_Click(object sender, EventArgs e)
        {
            BtnInputFileTypesReset_Click(sender, e);
            BtnOutputFileTypesReset_Click(sender, e);
        }

        private void BtnInputFileTypesReset_Click(object sender, EventArgs e)
        {
            // The default depends on the ImageMagick check box: unchecked gives
            // PICVIEW_INPUT_FILETYPES, checked gives PICVIEW_INPUT_FILETYPES2.
            if(!ChkUseImageMagick.Checked)
                EdtInputFileTypes.Text = ClassOptions.PICVIEW_INPUT_FILETYPES;
            else
                EdtInputFileTypes.Text = ClassOptions.PICVIEW_INPUT_FILETYPES2;
        }

        private void BtnOutputFileTypesReset_Click(object sender, EventArgs e)
        {
            // Same choice as for input types: PICVIEW_OUTPUT_FILETYPES without ImageMagick,
            // PICVIEW_OUTPUT_FILETYPES2 with it.
            if (!ChkUseImageMagick.Checked)
                EdtOutputFileTypes.Text = ClassOptions.PICVIEW_OUTPUT_FILETYPES;
            else
                EdtOutputFileTypes.Text = ClassOptions.PICVIEW_OUTPUT_FILETYPES2;
        }

        private void BtnExternalEditor_Click(object sender, EventArgs e)
        {
            // Starts the file dialog on the current editor path; on Cancel the text box keeps its
            // value.
            OpdFile.FileName = EdtExternalEditor.Text;
            if (OpdFile.ShowDialog() == DialogResult.OK)
                EdtExternalEditor.Text = OpdFile.FileName;
        }

        private void BtnImageDefaultExtensionReset_Click(object sender, EventArgs e)
        {
            // The extension is reset as text and saved by StoreOptions exactly as it stands.
            CbbImageDefaultExtension.Text = ClassOptions.PICVIEW_IMAGE_DEFAULT_EXT;
        }

        // METHODS

        public void InitOptions()
        {
            // Program settings

            ChkClipboardAsText.Checked = m_tOptions.m_bClipboardAsText;
            // InitOptions copies every stored value into its control. Calling it again overwrites
            // every control, but not m_tTempFormColors.
            ChkConfirmation.Checked = m_tOptions.m_bConfirmation;
            ChkIgnoreChangesOnShutdown.Checked = m_tOptions.m_bIgnoreChangesOnShutdown;
            // Clearing the selection first makes the following Text the only source of the shown
            // value, so a stored number missing from the list, e.g. 7, still appears as typed
            // text.
            CbbUndoMaximum.SelectedIndex = -1;
            CbbUndoMaximum.Text = m_tOptions.m_iUndoMaximum.ToString();
            ChkUndoCompressed.Checked = m_tOptions.m_bUndoCompressed;
            EdtCSVSeparator.Text = m_tOptions.m_sCSVSeparator;
            EdtCSVQuoteMark.Text = m_tOptions.m_sCSVQuoteMark;
            // Fullscreen and window colours go straight into their swatch panels, which are the
            // values StoreOptions later reads.
            PnlFullscreenColor.BackColor = m_tOptions.m_tFullScreenColor;
            PnlWindowColor.BackColor = m_tOptions.m_tWindowColor;
            CbbSlideshowInterval.SelectedIndex = -1;
            CbbSlideshowInterval.Text = m_tOptions.m_iSlideshowInterval.ToString();
            // Swatches take the stored colours, not the preview copy; both hold the same values
            // right after the constructor.
            PnlColorEditFont.BackColor =    m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            PnlColorEdit.BackColor =        m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
            PnlColorButtonFont.BackColor =  m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            PnlColorButton.BackColor =      m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
            PnlColorControlFont.BackColor = m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            PnlColorForm.BackColor =        m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
            PnlColorPanel.BackColor =       m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);

            // At this point this.Font is the font passed to the constructor, so the button caption
            // and the font dialog start from it.
            BtnFont.Text = this.Font.Name;
            FodFont.Font = this.Font;

            // Image settings

            CbbThumbnailWidth.SelectedIndex = -1;
            // Both dimensions use the clear-then-set pattern, so stored sizes outside the
            // drop-down list still show.
            CbbThumbnailWidth.Text = m_tOptions.m_iThumbnailWidth.ToString();
            CbbThumbnailHeight.SelectedIndex = -1;
            CbbThumbnailHeight.Text = m_tOptions.m_iThumbnailHeight.ToString();

            ChkThumbnailsLoadRaw.Checked = m_tOptions.m_bThumbnailLoadRAW;
            ChkRotateByImageProperties.Checked = m_tOptions.m_bImageRotateByProperties;
            ChkUseImageProperties.Checked = m_tOptions.m_bImageUseProperties;

            CbbNewImageSizeWidth.SelectedIndex = -1;
            CbbNewImageSizeWidth.Text = m_tOptions.m_iNewWidth.ToString();
            CbbNewImageSizeHeight.SelectedIndex = -1;
            CbbNewImageSizeHeight.Text = m_tOptions.m_iNewHeight.ToString();

            CbbJPEGQuality.SelectedIndex = -1;
            CbbJPEGQuality.Text = m_tOptions.m_iJPEGQuality.ToString();

            PnlImageTransparentColor.BackColor = m_tOptions.m_tImageTransparentColor;
            ChkImageUseTransparency.Checked = m_tOptions.m_bImageUseTransparency;

            CbbASCIICharacters.SelectedIndex = -1;
            CbbASCIICharacters.Text = m_tOptions.m_sEffectASCIICharacters;

            // The index picks one of the 22 tool items filled in SetLanguage. -1 leaves none
            // selected, and WinForms rejects values outside -1..21 with
            // ArgumentOutOfRangeException.
            CbbDefaultEditingTool.SelectedIndex = m_tOptions.m_iEditingTool;
            ChkEditOverlapSelection.Checked = m_tOptions.m_bEditSelectionAllowOverlap;
            ChkEditOverlapNonSelection.Checked = m_tOptions.m_bEditMouseCoordAllowOverlap;

            // File settings

            ChkScrollToLast.Checked = m_tOptions.m_bScrollToLast;
            ChkSyncToFolder.Checked = m_tOptions.m_bSyncToFolder;
            ChkFileSortOrderRemember.Checked = m_tOptions.m_bFileSortOrderRemember;
            // Stored indexes outside 0..Items.Count-1 fall back to the default. With the 11 items,
            // a stored 11 or -1 selects PICVIEW_FILESORTORDER_DEF.
            if(m_tOptions.m_iFileSortOrder >= 0 && m_tOptions.m_iFileSortOrder < CbbFileSortOrder.Items.Count)
                CbbFileSortOrder.SelectedIndex = m_tOptions.m_iFileSortOrder;
            else
                CbbFileSortOrder.SelectedIndex = ClassOptions.PICVIEW_FILESORTORDER_DEF;

            // The type lists are shown exactly as stored, not re-derived from the ImageMagick
            // flag.
            ChkUseImageMagick.Checked = m_tOptions.m_bUseImageMagick;
            EdtInputFileTypes.Text = m_tOptions.m_sInputFileTypes;
            EdtOutputFileTypes.Text = m_tOptions.m_sOutputFileTypes;

            EdtExternalEditor.Text = m_tOptions.m_sExternalEditor;
            ChkBackupBeforeSaving.Checked = m_tOptions.m_bCreateBackupBeforeSaving;
            ChkUseInternalPreview.Checked = m_tOptions.m_bUseInternalPreview;

            CbbImageDefaultExtension.SelectedIndex = -1;
            // The extension box is editable, so any stored text, even one not in the list, is
            // shown.
            CbbImageDefaultExtension.Text = m_tOptions.m_sImageDefaultExtension;
        }

        /// <summary>
        /// Copies every control back into m_tOptions. Nothing in this form calls it; BtnOK only
        /// sets DialogResult.OK. The owner must call it after the dialog returns OK, and a Cancel
        /// is honoured simply by not calling it.
        /// </summary>
        public void StoreOptions()
        {
            // Store program settings

            m_tOptions.m_bClipboardAsText = ChkClipboardAsText.Checked;
            m_tOptions.m_bConfirmation = ChkConfirmation.Checked;
            m_tOptions.m_bIgnoreChangesOnShutdown = ChkIgnoreChangesOnShutdown.Checked;
            
            // TryParse writes 0 on failure, so empty or non-numeric text gives 0, which stays
            // because only negatives are replaced; -3 becomes CPCU_UNDO_MAX. MaxLength 3 limits
            // typed input to three characters.
            int.TryParse(CbbUndoMaximum.Text, out m_tOptions.m_iUndoMaximum);
            if(m_tOptions.m_iUndoMaximum < 0)
                m_tOptions.m_iUndoMaximum = ClassPictureUndo.CPCU_UNDO_MAX;

            m_tOptions.m_bUndoCompressed =  ChkUndoCompressed.Checked;
            m_tOptions.m_sCSVSeparator =    EdtCSVSeparator.Text;
            // Only an empty separator is replaced; the quote mark below may be saved empty.
            if(m_tOptions.m_sCSVSeparator == "")
                m_tOptions.m_sCSVSeparator = ClassTable.TAB_CSVSEPARATOR;
            m_tOptions.m_sCSVQuoteMark = EdtCSVQuoteMark.Text;
            m_tOptions.m_tFullScreenColor = PnlFullscreenColor.BackColor;
            m_tOptions.m_tWindowColor = PnlWindowColor.BackColor;

            // Values under 100, including the 0 that a failed parse leaves, become the default: 50
            // or "abc" is replaced, 150 is kept.
            int.TryParse(CbbSlideshowInterval.Text, out m_tOptions.m_iSlideshowInterval);
            if(m_tOptions.m_iSlideshowInterval < 100) // 100 min default
                m_tOptions.m_iSlideshowInterval = ClassOptions.PICVIEW_SLIDESHOW_INTERVAL_DEF;

            // Form colors

            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont,   PnlColorEditFont.BackColor);
            // Form colours come from the swatch panels, which the swatch and reset handlers keep
            // equal to m_tTempFormColors.
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit,       PnlColorEdit.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, PnlColorButtonFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button,     PnlColorButton.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont,PnlColorControlFont.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form,       PnlColorForm.BackColor);
            m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel,      PnlColorPanel.BackColor);

            // Use font settings

            m_tOptions.m_bUseFontSettings = m_bUseFontSettings;
            // Name and size are saved even when m_bUseFontSettings is false. In that case they
            // describe the system icon font after a reset, or the constructor font otherwise.
            m_tOptions.m_sFontName = this.Font.Name;
            m_tOptions.m_fFontSize = this.Font.Size;

            // Store image settings

            int.TryParse(CbbThumbnailWidth.Text, out m_tOptions.m_iThumbnailWidth);
            // Zero, negative or unparsable widths (TryParse leaves 0) fall back to
            // PICVIEW_THUMB_WIDTH; the height below follows the same rule.
            if(m_tOptions.m_iThumbnailWidth <= 0)
                m_tOptions.m_iThumbnailWidth = ClassOptions.PICVIEW_THUMB_WIDTH;
            
            int.TryParse(CbbThumbnailHeight.Text, out m_tOptions.m_iThumbnailHeight);
            if (m_tOptions.m_iThumbnailHeight <= 0)
                m_tOptions.m_iThumbnailHeight = ClassOptions.PICVIEW_THUMB_HEIGHT;

            m_tOptions.m_bThumbnailLoadRAW = ChkThumbnailsLoadRaw.Checked;
            m_tOptions.m_bImageRotateByProperties = ChkRotateByImageProperties.Checked;
            m_tOptions.m_bImageUseProperties = ChkUseImageProperties.Checked;

            // New picture sizes use the same rule: anything not above zero becomes
            // PICVIEW_NEW_WIDTH or PICVIEW_NEW_HEIGHT.
            int.TryParse(CbbNewImageSizeWidth.Text, out m_tOptions.m_iNewWidth);
            if (m_tOptions.m_iNewWidth <= 0)
                m_tOptions.m_iNewWidth = ClassOptions.PICVIEW_NEW_WIDTH;

            int.TryParse(CbbNewImageSizeHeight.Text, out m_tOptions.m_iNewHeight);
            if (m_tOptions.m_iNewHeight <= 0)
                m_tOptions.m_iNewHeight = ClassOptions.PICVIEW_NEW_HEIGHT;

            int.TryParse(CbbJPEGQuality.Text, out m_tOptions.m_iJPEGQuality);
            // Valid range is 1..100: 0, 101 or non-numeric text fall back to
            // PICVIEW_JPEG_QUALITY_DEF, while 95 is kept.
            if(m_tOptions.m_iJPEGQuality <= 0 || m_tOptions.m_iJPEGQuality > 100)
                m_tOptions.m_iJPEGQuality = ClassOptions.PICVIEW_JPEG_QUALITY_DEF;

            m_tOptions.m_tImageTransparentColor = PnlImageTransparentColor.BackColor;
            m_tOptions.m_bImageUseTransparency = ChkImageUseTransparency.Checked;

            // Empty text falls back to the default character set; any other string is saved as
            // typed, up to the box's MaxLength of 255.
            m_tOptions.m_sEffectASCIICharacters = CbbASCIICharacters.Text;
            if (m_tOptions.m_sEffectASCIICharacters == "")
                m_tOptions.m_sEffectASCIICharacters = ClassPictureEffect.CPCE_ASCII_CHARARCTERS_DEF;

            // DropDownList index, so the stored value is a position in the tool list, 0..21, or -1
            // if nothing is selected.
            m_tOptions.m_iEditingTool = CbbDefaultEditingTool.SelectedIndex;
            m_tOptions.m_bEditSelectionAllowOverlap = ChkEditOverlapSelection.Checked;
            m_tOptions.m_bEditMouseCoordAllowOverlap = ChkEditOverlapNonSelection.Checked;

            // Store file settings

            m_tOptions.m_bScrollToLast = ChkScrollToLast.Checked;
            m_tOptions.m_bSyncToFolder = ChkSyncToFolder.Checked;
            m_tOptions.m_bFileSortOrderRemember = ChkFileSortOrderRemember.Checked;
            // Stored as a position in the 11-item list; InitOptions checks the range when reading
            // it back.
            m_tOptions.m_iFileSortOrder = CbbFileSortOrder.SelectedIndex;

            m_tOptions.m_bUseImageMagick = ChkUseImageMagick.Checked;
            m_tOptions.m_sInputFileTypes = EdtInputFileTypes.Text;
            // An empty input list is replaced by PICVIEW_INPUT_FILETYPES; the output list below
            // uses PICVIEW_OUTPUT_FILETYPES the same way.
            if (m_tOptions.m_sInputFileTypes == "")
                m_tOptions.m_sInputFileTypes = ClassOptions.PICVIEW_INPUT_FILETYPES;

            m_tOptions.m_sOutputFileTypes = EdtOutputFileTypes.Text;
            if (m_tOptions.m_sOutputFileTypes == "")
                m_tOptions.m_sOutputFileTypes = ClassOptions.PICVIEW_OUTPUT_FILETYPES;

            // Editor path and default extension are saved as typed, with no check that the file
            // exists or that the text is non-empty.
            m_tOptions.m_sExternalEditor = EdtExternalEditor.Text;
            m_tOptions.m_bCreateBackupBeforeSaving = ChkBackupBeforeSaving.Checked;
            m_tOptions.m_bUseInternalPreview = ChkUseInternalPreview.Checked;

            m_tOptions.m_sImageDefaultExtension = CbbImageDefaultExtension.Text;
        }

        /// <summary>
        /// Replaces every caption, combo item and tooltip with text from m_tLanguage, passing a key
        /// and the English text the designer also uses. Combo items are overwritten by position, so
        /// each list must already hold at least as many items as the indexes written here: 22 tools
        /// and 11 sort orders.
        /// </summary>
        private void SetLanguage()
        {
            // Form

            this.Text = m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");

            // TAB: Program settings

            TabProgramSettings.Text = m_tLanguage.EntryGetString("FrmOptions.TabProgramSettings", "Program settings");
            ChkClipboardAsText.Text = m_tLanguage.EntryGetString("FrmOptions.ChkClipboardAsText", "Cut/copy/paste as text");
            ChkConfirmation.Text = m_tLanguage.EntryGetString("FrmOptions.ChkConfirmation", "Show confirmations");
            ChkIgnoreChangesOnShutdown.Text = m_tLanguage.EntryGetString("FrmOptions.ChkIgnoreChangesOnShutdown", "Ignore changes on shutdown");
            LblUndoMaximum.Text = m_tLanguage.EntryGetString("FrmOptions.LblUndoMaximum", "Maximum undo");
            LblCSVSeparator.Text = m_tLanguage.EntryGetString("FrmOptions.LblCSVSeparator", "CSV separator");
            ChkUndoCompressed.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUndoCompressed", "Compress undo");
            LblFullScreenColor.Text = m_tLanguage.EntryGetString("FrmOptions.LblFullScreenColor", "Fullscreen color");
            LblSlideShowInterval.Text = m_tLanguage.EntryGetString("FrmOptions.LblSlideShowInterval", "Slideshow interval");
            LblWindowColor.Text = m_tLanguage.EntryGetString("FrmOptions.LblWindowColor", "Window color");
            LblColors.Text = m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
            LblFont.Text = m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");

            // TAB: Image settings

            TabImageSettings.Text = m_tLanguage.EntryGetString("FrmOptions.TabImageSettings", "Picture settings");
            LblThumbnailSize.Text = m_tLanguage.EntryGetString("FrmOptions.LblThumbnailSize", "Thumbnail size");
            ChkThumbnailsLoadRaw.Text = m_tLanguage.EntryGetString("FrmOptions.ChkThumbnailsLoadRaw", "Raw mode");
            ChkRotateByImageProperties.Text = m_tLanguage.EntryGetString("FrmOptions.ChkRotateByImageProperties", "Rotate by image properties");
            ChkUseImageProperties.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUseImageProperties", "Use image properties");
            LblNewImageSize.Text = m_tLanguage.EntryGetString("FrmOptions.LblNewImageSize", "Default picture size");
            LblJPEGQuality.Text = m_tLanguage.EntryGetString("FrmOptions.LblJPEGQuality", "JPEG quality");
            LblImageTransparentColor.Text = m_tLanguage.EntryGetString("FrmOptions.LblImageTransparentColor", "Transparent color");
            ChkImageUseTransparency.Text = m_tLanguage.EntryGetString("FrmOptions.ChkImageUseTransparency", "Use transparency");
            LblASCIICharacters.Text = m_tLanguage.EntryGetString("FrmOptions.LblASCIICharacters", "ASCII characters");
            LblDefaultEditingTool.Text = m_tLanguage.EntryGetString("FrmOptions.LblDefaultEditingTool", "Default editing tool");
            // Item positions are the stored m_iEditingTool values, so this order must stay in step
            // with the designer list and with PICVIEW_EDITING_TOOL_DEF.
            CbbDefaultEditingTool.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool0", "Line");
            CbbDefaultEditingTool.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool1", "Arrow");
            CbbDefaultEditingTool.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool2", "Ellipse");
            CbbDefaultEditingTool.Items[3] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool3", "Rectangle");
            CbbDefaultEditingTool.Items[4] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool4", "Round rectangle");
            CbbDefaultEditingTool.Items[5] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool5", "Polygon");
            CbbDefaultEditingTool.Items[6] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool6", "Star");
            CbbDefaultEditingTool.Items[7] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool7", "Speech bubble");
            CbbDefaultEditingTool.Items[8] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool8", "Heart");
            CbbDefaultEditingTool.Items[9] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool9", "Freehand");
            CbbDefaultEditingTool.Items[10] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool10", "Freehand filled");
            CbbDefaultEditingTool.Items[11] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool11", "Flood fill");
            CbbDefaultEditingTool.Items[12] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool12", "Textout");
            CbbDefaultEditingTool.Items[13] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool13", "Color select");
            CbbDefaultEditingTool.Items[14] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool14", "Rectangle selection");
            CbbDefaultEditingTool.Items[15] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool15", "Round rectangle selection");
            CbbDefaultEditingTool.Items[16] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool16", "Ellipse selection");
            CbbDefaultEditingTool.Items[17] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool17", "Polygon selection");
            CbbDefaultEditingTool.Items[18] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool18", "Star selection");
            CbbDefaultEditingTool.Items[19] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool19", "Heart selection");
            CbbDefaultEditingTool.Items[20] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool20", "Freehand selection");
            CbbDefaultEditingTool.Items[21] = m_tLanguage.EntryGetString("FrmOptions.CbbDefaultEditingTool21", "None");
            LblEditingOverlap.Text = m_tLanguage.EntryGetString("FrmOptions.LblEditingOverlap", "Coords can overlap for");
            ChkEditOverlapSelection.Text = m_tLanguage.EntryGetString("FrmOptions.ChkEditOverlapSelection", "Selection tools");
            ChkEditOverlapNonSelection.Text = m_tLanguage.EntryGetString("FrmOptions.ChkEditOverlapNonSelection", "Other tools");

            // TAB: File settings

            TabFileSettings.Text = m_tLanguage.EntryGetString("FrmOptions.TabFileSettings", "File settings");
            ChkScrollToLast.Text = m_tLanguage.EntryGetString("FrmOptions.ChkScrollToLast", "Scroll to last");
            ChkSyncToFolder.Text = m_tLanguage.EntryGetString("FrmOptions.ChkSyncToFolder", "Synchronize to folder");
            ChkFileSortOrderRemember.Text = m_tLanguage.EntryGetString("FrmOptions.ChkFileSortOrderRemember", "Remember sort order");

            // Positions here are the stored m_iFileSortOrder values, so the order must match the
            // designer list and PICVIEW_FILESORTORDER_DEF.
            CbbFileSortOrder.Items[0] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder0", "None");
            CbbFileSortOrder.Items[1] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder1", "Name (ascending)");
            CbbFileSortOrder.Items[2] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder2", "Name (descending)");
            CbbFileSortOrder.Items[3] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder3", "Type (ascending)");
            CbbFileSortOrder.Items[4] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder4", "Type (descending)");
            CbbFileSortOrder.Items[5] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder5", "Size (ascending)");
            CbbFileSortOrder.Items[6] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder6", "Size (descending)");
            CbbFileSortOrder.Items[7] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder7", "Date (ascending)");
            CbbFileSortOrder.Items[8] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder8", "Date (descending)");
            CbbFileSortOrder.Items[9] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder9", "Path (ascending)");
            CbbFileSortOrder.Items[10] = m_tLanguage.EntryGetString("FrmOptions.CbbFileSortOrder10", "Path (descending)");

            ChkUseImageMagick.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUseImageMagick", "Use Image Magick");
            LblInputFileTypes.Text = m_tLanguage.EntryGetString("FrmOptions.LblInputFileTypes", "Input file types");
            LblOutputFileTypes.Text = m_tLanguage.EntryGetString("FrmOptions.LblOutputFileTypes", "Output file types");

            LblExternalEditor.Text = m_tLanguage.EntryGetString("FrmOptions.LblExternalEditor", "External editor");
            ChkBackupBeforeSaving.Text = m_tLanguage.EntryGetString("FrmOptions.ChkBackupBeforeSaving", "Create backup before saving");
            ChkUseInternalPreview.Text = m_tLanguage.EntryGetString("FrmOptions.ChkUseInternalPreview", "Use internal preview");
            LblImageDefaultExtension.Text = m_tLanguage.EntryGetString("FrmOptions.LblImageDefaultExtension", "Default image extension");

            // GUI
            
            BtnOK.Text = m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            BtnCancel.Text = m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

            // One "Reset" text, looked up under the BtnFontReset key, is shared by every reset
            // button tooltip.
            string sToolTipReset = m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset");
            TolTip.SetToolTip(BtnCSVSeparatorReset,     sToolTipReset);
            TolTip.SetToolTip(BtnUndoMaximumReset,      sToolTipReset);
            TolTip.SetToolTip(BtnSlideshowIntervalReset,sToolTipReset);
            TolTip.SetToolTip(BtnFullscreenColorReset,  sToolTipReset);
            TolTip.SetToolTip(BtnWindowColorReset,      sToolTipReset);
            // The colour swatches have no captions, so each gets its own tooltip naming the colour
            // it sets.
            TolTip.SetToolTip(PnlColorEditFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
            TolTip.SetToolTip(PnlColorEdit, m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
            TolTip.SetToolTip(PnlColorButtonFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
            TolTip.SetToolTip(PnlColorButton, m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
            TolTip.SetToolTip(PnlColorControlFont, m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
            TolTip.SetToolTip(PnlColorForm, m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
            TolTip.SetToolTip(PnlColorPanel, m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));
            TolTip.SetToolTip(BtnColorsReset, m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
            TolTip.SetToolTip(BtnFontReset, sToolTipReset);
            TolTip.SetToolTip(BtnThumbnailSizeReset, sToolTipReset);
            TolTip.SetToolTip(BtnNewImageSizeReset, sToolTipReset);
            TolTip.SetToolTip(BtnJPEGQualityReset, sToolTipReset);
            TolTip.SetToolTip(BtnImageTransparentColorReset, sToolTipReset);
            TolTip.SetToolTip(BtnASCIICharactersReset, sToolTipReset);
            TolTip.SetToolTip(BtnDefaultEditingToolReset, sToolTipReset);
            TolTip.SetToolTip(BtnInputFileTypesReset, sToolTipReset);
            TolTip.SetToolTip(BtnOutputFileTypesReset, sToolTipReset);
            TolTip.SetToolTip(BtnImageDefaultExtensionReset, sToolTipReset);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created with it in InitializeComponent; child controls
            // are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.TabMain = new System.Windows.Forms.TabControl();
            this.TabProgramSettings = new System.Windows.Forms.TabPage();
            this.EdtCSVQuoteMark = new System.Windows.Forms.TextBox();

            this.ChkUndoCompressed = new System.Windows.Forms.CheckBox();
            this.ChkConfirmation = new System.Windows.Forms.CheckBox();
            this.BtnSlideshowIntervalReset = new System.Windows.Forms.Button();
            this.CbbSlideshowInterval = new System.Windows.Forms.ComboBox();
            this.LblSlideShowInterval = new System.Windows.Forms.Label();
            this.BtnUndoMaximumReset = new System.Windows.Forms.Button();
            this.CbbUndoMaximum = new System.Windows.Forms.ComboBox();
            this.LblUndoMaximum = new System.Windows.Forms.Label();
            this.BtnCSVSeparatorReset = new System.Windows.Forms.Button();
            this.BtnWindowColorReset = new System.Windows.Forms.Button();
            this.PnlWindowColor = new System.Windows.Forms.Panel();
            this.LblWindowColor = new System.Windows.Forms.Label();
            this.BtnFullscreenColorReset = new System.Windows.Forms.Button();
            this.PnlFullscreenColor = new System.Windows.Forms.Panel();
            this.LblFullScreenColor = new System.Windows.Forms.Label();
            this.EdtCSVSeparator = new System.Windows.Forms.TextBox();
            this.LblCSVSeparator = new System.Windows.Forms.Label();
            this.ChkClipboardAsText = new System.Windows.Forms.CheckBox();
            this.PnlColorPanel = new System.Windows.Forms.Panel();
            this.PnlColorForm = new System.Windows.Forms.Panel();
            this.PnlColorControlFont = new System.Windows.Forms.Panel();
            this.PnlColorButton = new System.Windows.Forms.Panel();
            this.PnlColorButtonFont = new System.Windows.Forms.Panel();
            this.BtnColorsReset = new System.Windows.Forms.Button();
            this.PnlColorEdit = new System.Windows.Forms.Panel();
            this.PnlColorEditFont = new System.Windows.Forms.Panel();
            this.LblColors = new System.Windows.Forms.Label();
            this.BtnFontReset = new System.Windows.Forms.Button();
            this.BtnFont = new System.Windows.Forms.Button();
            this.LblFont = new System.Windows.Forms.Label();
            this.TabImageSettings = new System.Windows.Forms.TabPage();
            this.ChkEditOverlapNonSelection = new System.Windows.Forms.CheckBox();
            this.LblEditingOverlap = new System.Windows.Forms.Label();
            this.ChkEditOverlapSelection = new System.Windows.Forms.CheckBox();
            this.BtnDefaultEditingToolReset = new System.Windows.Forms.Button();
            this.BtnASCIICharactersReset = new System.Windows.Forms.Button();
            this.CbbDefaultEditingTool = new System.Windows.Forms.ComboBox();
            this.LblDefaultEditingTool = new System.Windows.Forms.Label();
            this.ChkUseImageProperties = new System.Windows.Forms.CheckBox();
            this.ChkRotateByImageProperties = new System.Windows.Forms.CheckBox();
            this.ChkThumbnailsLoadRaw = new System.Windows.Forms.CheckBox();
            this.BtnJPEGQualityReset = new System.Windows.Forms.Button();
            this.CbbJPEGQuality = new System.Windows.Forms.ComboBox();
            this.LblJPEGQuality = new System.Windows.Forms.Label();
            this.BtnNewImageSizeReset = new System.Windows.Forms.Button();
            this.CbbNewImageSizeHeight = new System.Windows.Forms.ComboBox();
            this.CbbNewImageSizeWidth = new System.Windows.Forms.ComboBox();
            this.LblNewImageSize = new System.Windows.Forms.Label();
            this.BtnThumbnailSizeReset = new System.Windows.Forms.Button();
            this.CbbThumbnailHeight = new System.Windows.Forms.ComboBox();
            this.CbbThumbnailWidth = new System.Windows.Forms.ComboBox();
            this.LblThumbnailSize = new System.Windows.Forms.Label();
            this.CbbASCIICharacters = new System.Windows.Forms.ComboBox();
            this.LblASCIICharacters = new System.Windows.Forms.Label();
            this.BtnImageTransparentColorReset = new System.Windows.Forms.Button();
            this.ChkImageUseTransparency = new System.Windows.Forms.CheckBox();
            this.PnlImageTransparentColor = new System.Windows.Forms.Panel();
            this.LblImageTransparentColor = new System.Windows.Forms.Label();
            this.TabFileSettings = new System.Windows.Forms.TabPage();
            this.CbbFileSortOrder = new System.Windows.Forms.ComboBox();
            this.ChkFileSortOrderRemember = new System.Windows.Forms.CheckBox();
            this.CbbImageDefaultExtension = new System.Windows.Forms.ComboBox();
            this.BtnImageDefaultExtensionReset = new System.Windows.Forms.Button();
            this.LblImageDefaultExtension = new System.Windows.Forms.Label();
            this.ChkUseInternalPreview = new System.Windows.Forms.CheckBox();
            this.BtnExternalEditor = new System.Windows.Forms.Button();
            this.EdtExternalEditor = new System.Windows.Forms.TextBox();
            this.LblExternalEditor = new System.Windows.Forms.Label();
            this.ChkSyncToFolder = new System.Windows.Forms.CheckBox();
            this.ChkScrollToLast = new System.Windows.Forms.CheckBox();
            this.ChkUseImageMagick = new System.Windows.Forms.CheckBox();
            this.ChkBackupBeforeSaving = new System.Windows.Forms.CheckBox();
            this.BtnOutputFileTypesReset = new System.Windows.Forms.Button();
            this.EdtOutputFileTypes = new System.Windows.Forms.TextBox();
            this.BtnInputFileTypesReset = new System.Windows.Forms.Button();
            this.EdtInputFileTypes = new System.Windows.Forms.TextBox();
            this.LblOutputFileTypes = new System.Windows.Forms.Label();
            this.LblInputFileTypes = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.FodFont = new System.Windows.Forms.FontDialog();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.TolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ChkIgnoreChangesOnShutdown = new System.Windows.Forms.CheckBox();
            this.PnlBackground.SuspendLayout();
            this.TabMain.SuspendLayout();
            this.TabProgramSettings.SuspendLayout();
            this.TabImageSettings.SuspendLayout();
            this.TabFileSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.Color.White;
            this.PnlBackground.Controls.Add(this.TabMain);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(696, 386);
            this.PnlBackground.TabIndex = 2;
            // 
            // TabMain
            // 
            this.TabMain.Controls.Add(this.TabProgramSettings);
            this.TabMain.Controls.Add(this.TabImageSettings);
            this.TabMain.Controls.Add(this.TabFileSettings);
            this.TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMain.Location = new System.Drawing.Point(0, 0);
            this.TabMain.Name = "TabMain";
            this.TabMain.SelectedIndex = 0;
            this.TabMain.Size = new System.Drawing.Size(696, 386);
            this.TabMain.TabIndex = 0;
            // 
            // TabProgramSettings
            // 
            this.TabProgramSettings.Controls.Add(this.ChkIgnoreChangesOnShutdown);
            this.TabProgramSettings.Controls.Add(this.EdtCSVQuoteMark);
            this.TabProgramSettings.Controls.Add(this.ChkUndoCompressed);
            this.TabProgramSettings.Controls.Add(this.ChkConfirmation);
            this.TabProgramSettings.Controls.Add(this.BtnSlideshowIntervalReset);
            this.TabProgramSettings.Controls.Add(this.CbbSlideshowInterval);
            this.TabProgramSettings.Controls.Add(this.LblSlideShowInterval);
            this.TabProgramSettings.Controls.Add(this.BtnUndoMaximumReset);
            this.TabProgramSettings.Controls.Add(this.CbbUndoMaximum);
            this.TabProgramSettings.Controls.Add(this.LblUndoMaximum);
            this.TabProgramSettings.Controls.Add(this.BtnCSVSeparatorReset);
            this.TabProgramSettings.Controls.Add(this.BtnWindowColorReset);
            this.TabProgramSettings.Controls.Add(this.PnlWindowColor);
            this.TabProgramSettings.Controls.Add(this.LblWindowColor);
            this.TabProgramSettings.Controls.Add(this.BtnFullscreenColorReset);
            this.TabProgramSettings.Controls.Add(this.PnlFullscreenColor);
            this.TabProgramSettings.Controls.Add(this.LblFullScreenColor);
            this.TabProgramSettings.Controls.Add(this.EdtCSVSeparator);
            this.TabProgramSettings.Controls.Add(this.LblCSVSeparator);
            this.TabProgramSettings.Controls.Add(this.ChkClipboardAsText);
            this.TabProgramSettings.Controls.Add(this.PnlColorPanel);
            this.TabProgramSettings.Controls.Add(this.PnlColorForm);
            this.TabProgramSettings.Controls.Add(this.PnlColorControlFont);
            this.TabProgramSettings.Controls.Add(this.PnlColorButton);
            this.TabProgramSettings.Controls.Add(this.PnlColorButtonFont);
            this.TabProgramSettings.Controls.Add(this.BtnColorsReset);
            this.TabProgramSettings.Controls.Add(this.PnlColorEdit);
            this.TabProgramSettings.Controls.Add(this.PnlColorEditFont);
            this.TabProgramSettings.Controls.Add(this.LblColors);
            this.TabProgramSettings.Controls.Add(this.BtnFontReset);
            this.TabProgramSettings.Controls.Add(this.BtnFont);
            this.TabProgramSettings.Controls.Add(this.LblFont);
            this.TabProgramSettings.Location = new System.Drawing.Point(4, 24);
            this.TabProgramSettings.Name = "TabProgramSettings";
            this.TabProgramSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabProgramSettings.Size = new System.Drawing.Size(688, 358);
            this.TabProgramSettings.TabIndex = 0;
            this.TabProgramSettings.Text = "Program settings";
            this.TabProgramSettings.UseVisualStyleBackColor = true;
            // 
            // EdtCSVQuoteMark
            //
            this.EdtCSVQuoteMark.Location = new System.Drawing.Point(305, 123);
            this.EdtCSVQuoteMark.Name = "EdtCSVQuoteMark";
            this.EdtCSVQuoteMark.Size = new System.Drawing.Size(38, 21);
            this.EdtCSVQuoteMark.TabIndex = 9;
            // 
            // ChkUndoCompressed
            // 
            this.ChkUndoCompressed.AutoSize = true;
            this.ChkUndoCompressed.Location = new System.Drawing.Point(418, 87);
            this.ChkUndoCompressed.Name = "ChkUndoCompressed";
            this.ChkUndoCompressed.Size = new System.Drawing.Size(113, 19);
            this.ChkUndoCompressed.TabIndex = 6;
            this.ChkUndoCompressed.Text = "Compress undo";
            this.ChkUndoCompressed.UseVisualStyleBackColor = true;
            // 
            // ChkConfirmation
            // 
            this.ChkConfirmation.AutoSize = true;
            this.ChkConfirmation.Location = new System.Drawing.Point(13, 50);
            this.ChkConfirmation.Name = "ChkConfirmation";
            this.ChkConfirmation.Size = new System.Drawing.Size(134, 19);
            this.ChkConfirmation.TabIndex = 1;
            this.ChkConfirmation.Text = "Show confirmations";
            this.ChkConfirmation.UseVisualStyleBackColor = true;
            // 
            // BtnSlideshowIntervalReset
            // 
            this.BtnSlideshowIntervalReset.Location = new System.Drawing.Point(349, 236);
            this.BtnSlideshowIntervalReset.Name = "BtnSlideshowIntervalReset";
            this.BtnSlideshowIntervalReset.Size = new System.Drawing.Size(27, 26);
            this.BtnSlideshowIntervalReset.TabIndex = 19;
            this.BtnSlideshowIntervalReset.Text = "<";
            this.BtnSlideshowIntervalReset.UseVisualStyleBackColor = true;
            this.BtnSlideshowIntervalReset.Click += new System.EventHandler(this.BtnSlideshowIntervalReset_Click);
            // 
            // CbbSlideshowInterval
            // 
            this.CbbSlideshowInterval.FormattingEnabled = true;
            this.CbbSlideshowInterval.AutoCompleteCustomSource.AddRange(new string[] {
            "1000",
            "2000",
            "3000",
            "4000",
            "5000",
            "6000",
            "12000",
            "15000",
            "20000",
            "30000"});
            this.CbbSlideshowInterval.Items.AddRange(new object[] {
            "120",
            "100",
            "80",
            "60"});
            this.CbbSlideshowInterval.Location = new System.Drawing.Point(261, 236);
            this.CbbSlideshowInterval.MaxLength = 6;
            this.CbbSlideshowInterval.Name = "CbbSlideshowInterval";
            this.CbbSlideshowInterval.Size = new System.Drawing.Size(80, 23);
            this.CbbSlideshowInterval.TabIndex = 18;
            // 
            // LblSlideShowInterval
            // 
            this.LblSlideShowInterval.AutoSize = true;
            this.LblSlideShowInterval.Location = new System.Drawing.Point(10, 239);
            this.LblSlideShowInterval.Name = "LblSlideShowInterval";
            this.LblSlideShowInterval.Size = new System.Drawing.Size(106, 15);
            this.LblSlideShowInterval.TabIndex = 17;
            this.LblSlideShowInterval.Text = "Slideshow interval";
            // 
            // BtnUndoMaximumReset
            // 
            this.BtnUndoMaximumReset.Location = new System.Drawing.Point(338, 85);
            this.BtnUndoMaximumReset.Name = "BtnUndoMaximumReset";
            this.BtnUndoMaximumReset.Size = new System.Drawing.Size(27, 26);
            this.BtnUndoMaximumReset.TabIndex = 5;
            this.BtnUndoMaximumReset.Text = "<";
            this.BtnUndoMaximumReset.UseVisualStyleBackColor = true;
            this.BtnUndoMaximumReset.Click += new System.EventHandler(this.BtnUndoMaximumReset_Click);
            // 
            // CbbUndoMaximum
            // 
            this.CbbUndoMaximum.FormattingEnabled = true;
            this.CbbUndoMaximum.AutoCompleteCustomSource.AddRange(new string[] {
            "1000",
            "2000",
            "3000",
            "4000",
            "5000",
            "6000",
            "12000",
            "15000",
            "20000",
            "30000"});
            this.CbbUndoMaximum.Items.AddRange(new object[] {
            "1",
            "3",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50"});
            this.CbbUndoMaximum.Location = new System.Drawing.Point(261, 85);
            this.CbbUndoMaximum.MaxLength = 3;
            this.CbbUndoMaximum.Name = "CbbUndoMaximum";
            this.CbbUndoMaximum.Size = new System.Drawing.Size(71, 23);
            this.CbbUndoMaximum.TabIndex = 4;
            // 
            // LblUndoMaximum
            // 
            this.LblUndoMaximum.AutoSize = true;
            this.LblUndoMaximum.Location = new System.Drawing.Point(10, 88);
            this.LblUndoMaximum.Name = "LblUndoMaximum";
            this.LblUndoMaximum.Size = new System.Drawing.Size(94, 15);
            this.LblUndoMaximum.TabIndex = 3;
            this.LblUndoMaximum.Text = "Maximum undo";
            // 
            // BtnCSVSeparatorReset
            // 
            this.BtnCSVSeparatorReset.Location = new System.Drawing.Point(349, 123);
            this.BtnCSVSeparatorReset.Name = "BtnCSVSeparatorReset";
            this.BtnCSVSeparatorReset.Size = new System.Drawing.Size(27, 26);
            this.BtnCSVSeparatorReset.TabIndex = 10;
            this.BtnCSVSeparatorReset.Text = "<";
            this.BtnCSVSeparatorReset.UseVisualStyleBackColor = true;
            this.BtnCSVSeparatorReset.Click += new System.EventHandler(this.BtnCSVSeparatorReset_Click);
            // 
            // BtnWindowColorReset
            // 
            this.BtnWindowColorReset.Location = new System.Drawing.Point(305, 194);
            this.BtnWindowColorReset.Name = "BtnWindowColorReset";
            this.BtnWindowColorReset.Size = new System.Drawing.Size(27, 26);
            this.BtnWindowColorReset.TabIndex = 16;
            this.BtnWindowColorReset.Text = "<";
            this.BtnWindowColorReset.UseVisualStyleBackColor = true;
            this.BtnWindowColorReset.Click += new System.EventHandler(this.BtnWindowColorReset_Click);
            // 
            // PnlWindowColor
            // 
            this.PnlWindowColor.BackColor = System.Drawing.Color.LightSteelBlue;
            this.PnlWindowColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlWindowColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlWindowColor.Location = new System.Drawing.Point(261, 194);
            this.PnlWindowColor.Name = "PnlWindowColor";
            this.PnlWindowColor.Size = new System.Drawing.Size(38, 24);
            this.PnlWindowColor.TabIndex = 15;
            this.PnlWindowColor.Click += new System.EventHandler(this.PnlWindowColor_Click);
            // 
            // LblWindowColor
            // 
            this.LblWindowColor.AutoSize = true;
            this.LblWindowColor.Location = new System.Drawing.Point(10, 200);
            this.LblWindowColor.Name = "LblWindowColor";
            this.LblWindowColor.Size = new System.Drawing.Size(81, 15);
            this.LblWindowColor.TabIndex = 14;
            this.LblWindowColor.Text = "Window color";
            // 
            // BtnFullscreenColorReset
            // 
            this.BtnFullscreenColorReset.Location = new System.Drawing.Point(305, 159);
            this.BtnFullscreenColorReset.Name = "BtnFullscreenColorReset";
            this.BtnFullscreenColorReset.Size = new System.Drawing.Size(27, 26);
            this.BtnFullscreenColorReset.TabIndex = 13;
            this.BtnFullscreenColorReset.Text = "<";
            this.BtnFullscreenColorReset.UseVisualStyleBackColor = true;
            this.BtnFullscreenColorReset.Click += new System.EventHandler(this.BtnFullscreenColorReset_Click);
            // 
            // PnlFullscreenColor
            // 
            this.PnlFullscreenColor.BackColor = System.Drawing.Color.Black;
            this.PnlFullscreenColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlFullscreenColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlFullscreenColor.Location = new System.Drawing.Point(261, 159);
            this.PnlFullscreenColor.Name = "PnlFullscreenColor";
            this.PnlFullscreenColor.Size = new System.Drawing.Size(38, 24);
            this.PnlFullscreenColor.TabIndex = 12;
            this.PnlFullscreenColor.Click += new System.EventHandler(this.PnlFullscreenColor_Click);
            // 
            // LblFullScreenColor
            // 
            this.LblFullScreenColor.AutoSize = true;
            this.LblFullScreenColor.Location = new System.Drawing.Point(10, 164);
            this.LblFullScreenColor.Name = "LblFullScreenColor";
            this.LblFullScreenColor.Size = new System.Drawing.Size(97, 15);
            this.LblFullScreenColor.TabIndex = 11;
            this.LblFullScreenColor.Text = "Full screen color";
            // 
            // EdtCSVSeparator
            // 
            this.EdtCSVSeparator.Location = new System.Drawing.Point(261, 123);
            this.EdtCSVSeparator.Name = "EdtCSVSeparator";
            this.EdtCSVSeparator.Size = new System.Drawing.Size(38, 21);
            this.EdtCSVSeparator.TabIndex = 8;
            // 
            // LblCSVSeparator
            // 
            this.LblCSVSeparator.AutoSize = true;
            this.LblCSVSeparator.Location = new System.Drawing.Point(10, 126);
            this.LblCSVSeparator.Name = "LblCSVSeparator";
            this.LblCSVSeparator.Size = new System.Drawing.Size(85, 15);
            this.LblCSVSeparator.TabIndex = 7;
            this.LblCSVSeparator.Text = "CSV separator";
            // 
            // ChkClipboardAsText
            // 
            this.ChkClipboardAsText.AutoSize = true;
            this.ChkClipboardAsText.Location = new System.Drawing.Point(13, 12);
            this.ChkClipboardAsText.Name = "ChkClipboardAsText";
            this.ChkClipboardAsText.Size = new System.Drawing.Size(143, 19);
            this.ChkClipboardAsText.TabIndex = 0;
            this.ChkClipboardAsText.Text = "Cut/copy/paste as text";
            this.ChkClipboardAsText.UseVisualStyleBackColor = true;
            // 
            // PnlColorPanel
            // 
            this.PnlColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorPanel.Location = new System.Drawing.Point(522, 272);
            this.PnlColorPanel.Name = "PnlColorPanel";
            this.PnlColorPanel.Size = new System.Drawing.Size(38, 24);
            this.PnlColorPanel.TabIndex = 27;
            this.PnlColorPanel.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorForm
            // 
            this.PnlColorForm.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorForm.Location = new System.Drawing.Point(478, 272);
            this.PnlColorForm.Name = "PnlColorForm";
            this.PnlColorForm.Size = new System.Drawing.Size(38, 24);
            this.PnlColorForm.TabIndex = 26;
            this.PnlColorForm.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorControlFont
            // 
            this.PnlColorControlFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorControlFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorControlFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorControlFont.Location = new System.Drawing.Point(434, 272);
            this.PnlColorControlFont.Name = "PnlColorControlFont";
            this.PnlColorControlFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorControlFont.TabIndex = 25;
            this.PnlColorControlFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButton
            // 
            this.PnlColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.PnlColorButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButton.Location = new System.Drawing.Point(393, 272);
            this.PnlColorButton.Name = "PnlColorButton";
            this.PnlColorButton.Size = new System.Drawing.Size(35, 24);
            this.PnlColorButton.TabIndex = 24;
            this.PnlColorButton.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorButtonFont
            // 
            this.PnlColorButtonFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorButtonFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorButtonFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorButtonFont.Location = new System.Drawing.Point(349, 272);
            this.PnlColorButtonFont.Name = "PnlColorButtonFont";
            this.PnlColorButtonFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorButtonFont.TabIndex = 23;
            this.PnlColorButtonFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // BtnColorsReset
            // 
            this.BtnColorsReset.Location = new System.Drawing.Point(566, 272);
            this.BtnColorsReset.Name = "BtnColorsReset";
            this.BtnColorsReset.Size = new System.Drawing.Size(27, 26);
            this.BtnColorsReset.TabIndex = 28;
            this.BtnColorsReset.Text = "<";
            this.BtnColorsReset.UseVisualStyleBackColor = true;
            this.BtnColorsReset.Click += new System.EventHandler(this.BtnColorsReset_Click);
            // 
            // PnlColorEdit
            // 
            this.PnlColorEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEdit.Location = new System.Drawing.Point(305, 272);
            this.PnlColorEdit.Name = "PnlColorEdit";
            this.PnlColorEdit.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEdit.TabIndex = 22;
            this.PnlColorEdit.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // PnlColorEditFont
            // 
            this.PnlColorEditFont.BackColor = System.Drawing.Color.Black;
            this.PnlColorEditFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlColorEditFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlColorEditFont.Location = new System.Drawing.Point(261, 272);
            this.PnlColorEditFont.Name = "PnlColorEditFont";
            this.PnlColorEditFont.Size = new System.Drawing.Size(38, 24);
            this.PnlColorEditFont.TabIndex = 21;
            this.PnlColorEditFont.Click += new System.EventHandler(this.PnlColorEditFont_Click);
            // 
            // LblColors
            // 
            this.LblColors.AutoSize = true;
            this.LblColors.Location = new System.Drawing.Point(10, 272);
            this.LblColors.Name = "LblColors";
            this.LblColors.Size = new System.Drawing.Size(42, 15);
            this.LblColors.TabIndex = 20;
            this.LblColors.Text = "Colors";
            // 
            // BtnFontReset
            // 
            this.BtnFontReset.Location = new System.Drawing.Point(458, 313);
            this.BtnFontReset.Name = "BtnFontReset";
            this.BtnFontReset.Size = new System.Drawing.Size(28, 26);
            this.BtnFontReset.TabIndex = 31;
            this.BtnFontReset.Text = "<";
            this.BtnFontReset.UseVisualStyleBackColor = true;
            this.BtnFontReset.Click += new System.EventHandler(this.BtnFontReset_Click);
            // 
            // BtnFont
            // 
            this.BtnFont.Location = new System.Drawing.Point(261, 313);
            this.BtnFont.Name = "BtnFont";
            this.BtnFont.Size = new System.Drawing.Size(191, 26);
            this.BtnFont.TabIndex = 30;
            this.BtnFont.Text = "Font";
            this.BtnFont.UseVisualStyleBackColor = true;
            this.BtnFont.Click += new System.EventHandler(this.BtnFont_Click);
            // 
            // LblFont
            // 
            this.LblFont.AutoSize = true;
            this.LblFont.Location = new System.Drawing.Point(10, 314);
            this.LblFont.Name = "LblFont";
            this.LblFont.Size = new System.Drawing.Size(31, 15);
            this.LblFont.TabIndex = 29;
            this.LblFont.Text = "Font";
            // 
            // TabImageSettings
            // 
            this.TabImageSettings.Controls.Add(this.ChkEditOverlapNonSelection);
            this.TabImageSettings.Controls.Add(this.LblEditingOverlap);
            this.TabImageSettings.Controls.Add(this.ChkEditOverlapSelection);
            this.TabImageSettings.Controls.Add(this.BtnDefaultEditingToolReset);
            this.TabImageSettings.Controls.Add(this.BtnASCIICharactersReset);
            this.TabImageSettings.Controls.Add(this.CbbDefaultEditingTool);
            this.TabImageSettings.Controls.Add(this.LblDefaultEditingTool);
            this.TabImageSettings.Controls.Add(this.ChkUseImageProperties);
            this.TabImageSettings.Controls.Add(this.ChkRotateByImageProperties);
            this.TabImageSettings.Controls.Add(this.ChkThumbnailsLoadRaw);
            this.TabImageSettings.Controls.Add(this.BtnJPEGQualityReset);
            this.TabImageSettings.Controls.Add(this.CbbJPEGQuality);
            this.TabImageSettings.Controls.Add(this.LblJPEGQuality);
            this.TabImageSettings.Controls.Add(this.BtnNewImageSizeReset);
            this.TabImageSettings.Controls.Add(this.CbbNewImageSizeHeight);
            this.TabImageSettings.Controls.Add(this.CbbNewImageSizeWidth);
            this.TabImageSettings.Controls.Add(this.LblNewImageSize);
            this.TabImageSettings.Controls.Add(this.BtnThumbnailSizeReset);
            this.TabImageSettings.Controls.Add(this.CbbThumbnailHeight);
            this.TabImageSettings.Controls.Add(this.CbbThumbnailWidth);
            this.TabImageSettings.Controls.Add(this.LblThumbnailSize);
            this.TabImageSettings.Controls.Add(this.CbbASCIICharacters);
            this.TabImageSettings.Controls.Add(this.LblASCIICharacters);
            this.TabImageSettings.Controls.Add(this.BtnImageTransparentColorReset);
            this.TabImageSettings.Controls.Add(this.ChkImageUseTransparency);
            this.TabImageSettings.Controls.Add(this.PnlImageTransparentColor);
            this.TabImageSettings.Controls.Add(this.LblImageTransparentColor);
            this.TabImageSettings.Location = new System.Drawing.Point(4, 24);
            this.TabImageSettings.Name = "TabImageSettings";
            this.TabImageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabImageSettings.Size = new System.Drawing.Size(688, 358);
            this.TabImageSettings.TabIndex = 1;
            this.TabImageSettings.Tag = "";
            this.TabImageSettings.Text = "Picture settings";
            this.TabImageSettings.UseVisualStyleBackColor = true;
            // 
            // ChkEditOverlapNonSelection
            // 
            this.ChkEditOverlapNonSelection.AutoSize = true;
            this.ChkEditOverlapNonSelection.Location = new System.Drawing.Point(462, 313);
            this.ChkEditOverlapNonSelection.Name = "ChkEditOverlapNonSelection";
            this.ChkEditOverlapNonSelection.Size = new System.Drawing.Size(85, 19);
            this.ChkEditOverlapNonSelection.TabIndex = 26;
            this.ChkEditOverlapNonSelection.Tag = "F";
            this.ChkEditOverlapNonSelection.Text = "Other tools";
            this.ChkEditOverlapNonSelection.UseVisualStyleBackColor = true;
            // 
            // LblEditingOverlap
            // 
            this.LblEditingOverlap.AutoSize = true;
            this.LblEditingOverlap.Location = new System.Drawing.Point(10, 314);
            this.LblEditingOverlap.Name = "LblEditingOverlap";
            this.LblEditingOverlap.Size = new System.Drawing.Size(129, 15);
            this.LblEditingOverlap.TabIndex = 24;
            this.LblEditingOverlap.Text = "Coords can overlap for";
            // 
            // ChkEditOverlapSelection
            // 
            this.ChkEditOverlapSelection.AutoSize = true;
            this.ChkEditOverlapSelection.Location = new System.Drawing.Point(262, 313);
            this.ChkEditOverlapSelection.Name = "ChkEditOverlapSelection";
            this.ChkEditOverlapSelection.Size = new System.Drawing.Size(106, 19);
            this.ChkEditOverlapSelection.TabIndex = 25;
            this.ChkEditOverlapSelection.Tag = "F";
            this.ChkEditOverlapSelection.Text = "Selection tools";
            this.ChkEditOverlapSelection.UseVisualStyleBackColor = true;
            // 
            // BtnDefaultEditingToolReset
            // 
            this.BtnDefaultEditingToolReset.Location = new System.Drawing.Point(553, 273);
            this.BtnDefaultEditingToolReset.Name = "BtnDefaultEditingToolReset";
            this.BtnDefaultEditingToolReset.Size = new System.Drawing.Size(27, 26);
            this.BtnDefaultEditingToolReset.TabIndex = 23;
            this.BtnDefaultEditingToolReset.Text = "<";
            this.BtnDefaultEditingToolReset.UseVisualStyleBackColor = true;
            this.BtnDefaultEditingToolReset.Click += new System.EventHandler(this.BtnDefaultEditingToolReset_Click);
            // 
            // BtnASCIICharactersReset
            // 
            this.BtnASCIICharactersReset.Location = new System.Drawing.Point(646, 236);
            this.BtnASCIICharactersReset.Name = "BtnASCIICharactersReset";
            this.BtnASCIICharactersReset.Size = new System.Drawing.Size(27, 26);
            this.BtnASCIICharactersReset.TabIndex = 20;
            this.BtnASCIICharactersReset.Text = "<";
            this.BtnASCIICharactersReset.UseVisualStyleBackColor = true;
            this.BtnASCIICharactersReset.Click += new System.EventHandler(this.BtnASCIICharactersReset_Click);
            // 
            // CbbDefaultEditingTool
            // 
            this.CbbDefaultEditingTool.AutoCompleteCustomSource.AddRange(new string[] {
            "Line",
            "Arrow",
            "Ellipse",
            "Rectangle",
            "Round rectangle",
            "Freehand",
            "Freehand filled",
            "Flood fill",
            "Text out",
            "Color select",
            "Rectangle selection",
            "Round rectangle selection",
            "Ellipse selection",
            "Freehand selection",
            "None"});
            this.CbbDefaultEditingTool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbDefaultEditingTool.FormattingEnabled = true;
            this.CbbDefaultEditingTool.Items.AddRange(new object[] {
            "Line",
            "Arrow",
            "Ellipse",
            "Rectangle",
            "Round rectangle",
            "Polygon",
            "Star",
            "Speech bubble",
            "Heart",
            "Freehand",
            "Freehand filled",
            "Flood fill",
            "Text out",
            "Color select",
            "Rectangle selection",
            "Round rectangle selection",
            "Ellipse selection",
            "Polygon selection",
            "Star selection",
            "Heart selection",
            "Freehand selection",
            "None"});
            this.CbbDefaultEditingTool.Location = new System.Drawing.Point(262, 273);
            this.CbbDefaultEditingTool.MaxLength = 5;
            this.CbbDefaultEditingTool.Name = "CbbDefaultEditingTool";
            this.CbbDefaultEditingTool.Size = new System.Drawing.Size(285, 23);
            this.CbbDefaultEditingTool.TabIndex = 22;
            // 
            // LblDefaultEditingTool
            // 
            this.LblDefaultEditingTool.AutoSize = true;
            this.LblDefaultEditingTool.Location = new System.Drawing.Point(10, 276);
            this.LblDefaultEditingTool.Name = "LblDefaultEditingTool";
            this.LblDefaultEditingTool.Size = new System.Drawing.Size(109, 15);
            this.LblDefaultEditingTool.TabIndex = 21;
            this.LblDefaultEditingTool.Text = "Default editing tool";
            // 
            // ChkUseImageProperties
            // 
            this.ChkUseImageProperties.AutoSize = true;
            this.ChkUseImageProperties.Location = new System.Drawing.Point(13, 88);
            this.ChkUseImageProperties.Name = "ChkUseImageProperties";
            this.ChkUseImageProperties.Size = new System.Drawing.Size(144, 19);
            this.ChkUseImageProperties.TabIndex = 6;
            this.ChkUseImageProperties.Text = "Use image properties";
            this.ChkUseImageProperties.UseVisualStyleBackColor = true;
            // 
            // ChkRotateByImageProperties
            // 
            this.ChkRotateByImageProperties.AutoSize = true;
            this.ChkRotateByImageProperties.Location = new System.Drawing.Point(13, 50);
            this.ChkRotateByImageProperties.Name = "ChkRotateByImageProperties";
            this.ChkRotateByImageProperties.Size = new System.Drawing.Size(173, 19);
            this.ChkRotateByImageProperties.TabIndex = 5;
            this.ChkRotateByImageProperties.Text = "Rotate by image properties";
            this.ChkRotateByImageProperties.UseVisualStyleBackColor = true;
            // 
            // ChkThumbnailsLoadRaw
            // 
            this.ChkThumbnailsLoadRaw.AutoSize = true;
            this.ChkThumbnailsLoadRaw.Location = new System.Drawing.Point(462, 12);
            this.ChkThumbnailsLoadRaw.Name = "ChkThumbnailsLoadRaw";
            this.ChkThumbnailsLoadRaw.Size = new System.Drawing.Size(148, 19);
            this.ChkThumbnailsLoadRaw.TabIndex = 4;
            this.ChkThumbnailsLoadRaw.Text = "Load RAW thumbnails";
            this.ChkThumbnailsLoadRaw.UseVisualStyleBackColor = true;
            // 
            // BtnJPEGQualityReset
            // 
            this.BtnJPEGQualityReset.Location = new System.Drawing.Point(339, 159);
            this.BtnJPEGQualityReset.Name = "BtnJPEGQualityReset";
            this.BtnJPEGQualityReset.Size = new System.Drawing.Size(27, 26);
            this.BtnJPEGQualityReset.TabIndex = 13;
            this.BtnJPEGQualityReset.Text = "<";
            this.BtnJPEGQualityReset.UseVisualStyleBackColor = true;
            this.BtnJPEGQualityReset.Click += new System.EventHandler(this.BtnJPEGQualityReset_Click);
            // 
            // CbbJPEGQuality
            // 
            this.CbbJPEGQuality.FormattingEnabled = true;
            this.CbbJPEGQuality.Items.AddRange(new object[] {
            "100",
            "95",
            "90",
            "85",
            "80",
            "70",
            "60",
            "50",
            "40",
            "30",
            "20"});
            this.CbbJPEGQuality.Location = new System.Drawing.Point(262, 159);
            this.CbbJPEGQuality.MaxLength = 3;
            this.CbbJPEGQuality.Name = "CbbJPEGQuality";
            this.CbbJPEGQuality.Size = new System.Drawing.Size(70, 23);
            this.CbbJPEGQuality.TabIndex = 12;
            // 
            // LblJPEGQuality
            // 
            this.LblJPEGQuality.AutoSize = true;
            this.LblJPEGQuality.Location = new System.Drawing.Point(11, 162);
            this.LblJPEGQuality.Name = "LblJPEGQuality";
            this.LblJPEGQuality.Size = new System.Drawing.Size(76, 15);
            this.LblJPEGQuality.TabIndex = 11;
            this.LblJPEGQuality.Text = "JPEG quality";
            // 
            // BtnNewImageSizeReset
            // 
            this.BtnNewImageSizeReset.Location = new System.Drawing.Point(416, 121);
            this.BtnNewImageSizeReset.Name = "BtnNewImageSizeReset";
            this.BtnNewImageSizeReset.Size = new System.Drawing.Size(27, 26);
            this.BtnNewImageSizeReset.TabIndex = 10;
            this.BtnNewImageSizeReset.Text = "<";
            this.BtnNewImageSizeReset.UseVisualStyleBackColor = true;
            this.BtnNewImageSizeReset.Click += new System.EventHandler(this.BtnNewImageSizeReset_Click);
            // 
            // CbbNewImageSizeHeight
            // 
            this.CbbNewImageSizeHeight.FormattingEnabled = true;
            this.CbbNewImageSizeHeight.Items.AddRange(new object[] {
            "240",
            "480",
            "600",
            "720",
            "768",
            "1538"});
            this.CbbNewImageSizeHeight.Location = new System.Drawing.Point(339, 121);
            this.CbbNewImageSizeHeight.MaxLength = 5;
            this.CbbNewImageSizeHeight.Name = "CbbNewImageSizeHeight";
            this.CbbNewImageSizeHeight.Size = new System.Drawing.Size(70, 23);
            this.CbbNewImageSizeHeight.TabIndex = 9;
            // 
            // CbbNewImageSizeWidth
            // 
            this.CbbNewImageSizeWidth.FormattingEnabled = true;
            this.CbbNewImageSizeWidth.Items.AddRange(new object[] {
            "320",
            "640",
            "800",
            "1024",
            "1280",
            "2048"});
            this.CbbNewImageSizeWidth.Location = new System.Drawing.Point(262, 121);
            this.CbbNewImageSizeWidth.MaxLength = 5;
            this.CbbNewImageSizeWidth.Name = "CbbNewImageSizeWidth";
            this.CbbNewImageSizeWidth.Size = new System.Drawing.Size(70, 23);
            this.CbbNewImageSizeWidth.TabIndex = 8;
            // 
            // LblNewImageSize
            // 
            this.LblNewImageSize.AutoSize = true;
            this.LblNewImageSize.Location = new System.Drawing.Point(10, 124);
            this.LblNewImageSize.Name = "LblNewImageSize";
            this.LblNewImageSize.Size = new System.Drawing.Size(111, 15);
            this.LblNewImageSize.TabIndex = 7;
            this.LblNewImageSize.Text = "Default picture size";
            // 
            // BtnThumbnailSizeReset
            // 
            this.BtnThumbnailSizeReset.Location = new System.Drawing.Point(416, 9);
            this.BtnThumbnailSizeReset.Name = "BtnThumbnailSizeReset";
            this.BtnThumbnailSizeReset.Size = new System.Drawing.Size(27, 26);
            this.BtnThumbnailSizeReset.TabIndex = 3;
            this.BtnThumbnailSizeReset.Text = "<";
            this.BtnThumbnailSizeReset.UseVisualStyleBackColor = true;
            this.BtnThumbnailSizeReset.Click += new System.EventHandler(this.BtnThumbnailSizeReset_Click);
            // 
            // CbbThumbnailHeight
            // 
            this.CbbThumbnailHeight.FormattingEnabled = true;
            this.CbbThumbnailHeight.Items.AddRange(new object[] {
            "80",
            "60",
            "40",
            "20"});
            this.CbbThumbnailHeight.Location = new System.Drawing.Point(339, 9);
            this.CbbThumbnailHeight.MaxLength = 3;
            this.CbbThumbnailHeight.Name = "CbbThumbnailHeight";
            this.CbbThumbnailHeight.Size = new System.Drawing.Size(70, 23);
            this.CbbThumbnailHeight.TabIndex = 2;
            // 
            // CbbThumbnailWidth
            // 
            this.CbbThumbnailWidth.FormattingEnabled = true;
            this.CbbThumbnailWidth.Items.AddRange(new object[] {
            "120",
            "100",
            "80",
            "60"});
            this.CbbThumbnailWidth.Location = new System.Drawing.Point(262, 9);
            this.CbbThumbnailWidth.MaxLength = 3;
            this.CbbThumbnailWidth.Name = "CbbThumbnailWidth";
            this.CbbThumbnailWidth.Size = new System.Drawing.Size(70, 23);
            this.CbbThumbnailWidth.TabIndex = 1;
            // 
            // LblThumbnailSize
            // 
            this.LblThumbnailSize.AutoSize = true;
            this.LblThumbnailSize.Location = new System.Drawing.Point(10, 12);
            this.LblThumbnailSize.Name = "LblThumbnailSize";
            this.LblThumbnailSize.Size = new System.Drawing.Size(91, 15);
            this.LblThumbnailSize.TabIndex = 0;
            this.LblThumbnailSize.Text = "Thumbnail size";
            // 
            // CbbASCIICharacters
            // 
            this.CbbASCIICharacters.FormattingEnabled = true;
            this.CbbASCIICharacters.Items.AddRange(new object[] {
            "@#$%&8BMW*mwqpdbkhaoQ0OZXYUJCLtfjzxnuvcr[]{}1()|/?Il!i><+_~-;,. ",
            "@#$&8BW*mqpdkhaQ0OXYUCLtjzxuvc[]{1()/?I!i>+_~;,. ",
            "@#%&BM*mqpbkao0OXYJCtfzxuvr[{}()/?l!><_~;, ",
            "@$&8M*mqdkaQOXUCtjxuc[{1)/I!>+~;. ",
            "@#8&o:*. ",
            "@8o* ",
            "# "});
            this.CbbASCIICharacters.Location = new System.Drawing.Point(262, 236);
            this.CbbASCIICharacters.MaxLength = 255;
            this.CbbASCIICharacters.Name = "CbbASCIICharacters";
            this.CbbASCIICharacters.Size = new System.Drawing.Size(378, 23);
            this.CbbASCIICharacters.TabIndex = 19;
            // 
            // LblASCIICharacters
            // 
            this.LblASCIICharacters.AutoSize = true;
            this.LblASCIICharacters.Location = new System.Drawing.Point(10, 239);
            this.LblASCIICharacters.Name = "LblASCIICharacters";
            this.LblASCIICharacters.Size = new System.Drawing.Size(96, 15);
            this.LblASCIICharacters.TabIndex = 18;
            this.LblASCIICharacters.Text = "ASCII characters";
            // 
            // BtnImageTransparentColorReset
            // 
            this.BtnImageTransparentColorReset.Location = new System.Drawing.Point(306, 195);
            this.BtnImageTransparentColorReset.Name = "BtnImageTransparentColorReset";
            this.BtnImageTransparentColorReset.Size = new System.Drawing.Size(27, 26);
            this.BtnImageTransparentColorReset.TabIndex = 16;
            this.BtnImageTransparentColorReset.Text = "<";
            this.BtnImageTransparentColorReset.UseVisualStyleBackColor = true;
            this.BtnImageTransparentColorReset.Click += new System.EventHandler(this.BtnImageTransparentColorReset_Click);
            // 
            // ChkImageUseTransparency
            // 
            this.ChkImageUseTransparency.AutoSize = true;
            this.ChkImageUseTransparency.Location = new System.Drawing.Point(350, 199);
            this.ChkImageUseTransparency.Name = "ChkImageUseTransparency";
            this.ChkImageUseTransparency.Size = new System.Drawing.Size(121, 19);
            this.ChkImageUseTransparency.TabIndex = 17;
            this.ChkImageUseTransparency.Text = "Use transparency";
            this.ChkImageUseTransparency.UseVisualStyleBackColor = true;
            // 
            // PnlImageTransparentColor
            // 
            this.PnlImageTransparentColor.BackColor = System.Drawing.Color.Black;
            this.PnlImageTransparentColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlImageTransparentColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlImageTransparentColor.Location = new System.Drawing.Point(262, 195);
            this.PnlImageTransparentColor.Name = "PnlImageTransparentColor";
            this.PnlImageTransparentColor.Size = new System.Drawing.Size(38, 24);
            this.PnlImageTransparentColor.TabIndex = 15;
            this.PnlImageTransparentColor.Click += new System.EventHandler(this.PnlImageTransparentColor_Click);
            // 
            // LblImageTransparentColor
            // 
            this.LblImageTransparentColor.AutoSize = true;
            this.LblImageTransparentColor.Location = new System.Drawing.Point(10, 200);
            this.LblImageTransparentColor.Name = "LblImageTransparentColor";
            this.LblImageTransparentColor.Size = new System.Drawing.Size(103, 15);
            this.LblImageTransparentColor.TabIndex = 14;
            this.LblImageTransparentColor.Text = "Transparent color";
            // 
            // TabFileSettings
            // 
            this.TabFileSettings.Controls.Add(this.CbbFileSortOrder);
            this.TabFileSettings.Controls.Add(this.ChkFileSortOrderRemember);
            this.TabFileSettings.Controls.Add(this.CbbImageDefaultExtension);
            this.TabFileSettings.Controls.Add(this.BtnImageDefaultExtensionReset);
            this.TabFileSettings.Controls.Add(this.LblImageDefaultExtension);
            this.TabFileSettings.Controls.Add(this.ChkUseInternalPreview);
            this.TabFileSettings.Controls.Add(this.BtnExternalEditor);
            this.TabFileSettings.Controls.Add(this.EdtExternalEditor);
            this.TabFileSettings.Controls.Add(this.LblExternalEditor);
            this.TabFileSettings.Controls.Add(this.ChkSyncToFolder);
            this.TabFileSettings.Controls.Add(this.ChkScrollToLast);
            this.TabFileSettings.Controls.Add(this.ChkUseImageMagick);
            this.TabFileSettings.Controls.Add(this.ChkBackupBeforeSaving);
            this.TabFileSettings.Controls.Add(this.BtnOutputFileTypesReset);
            this.TabFileSettings.Controls.Add(this.EdtOutputFileTypes);
            this.TabFileSettings.Controls.Add(this.BtnInputFileTypesReset);
            this.TabFileSettings.Controls.Add(this.EdtInputFileTypes);
            this.TabFileSettings.Controls.Add(this.LblOutputFileTypes);
            this.TabFileSettings.Controls.Add(this.LblInputFileTypes);
            this.TabFileSettings.Location = new System.Drawing.Point(4, 24);
            this.TabFileSettings.Name = "TabFileSettings";
            this.TabFileSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabFileSettings.Size = new System.Drawing.Size(688, 358);
            this.TabFileSettings.TabIndex = 2;
            this.TabFileSettings.Text = "File settings";
            this.TabFileSettings.UseVisualStyleBackColor = true;
            // 
            // CbbFileSortOrder
            // 
            this.CbbFileSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbFileSortOrder.FormattingEnabled = true;
            this.CbbFileSortOrder.Items.AddRange(new object[] {
            "None",
            "Name (ascending)",
            "Name (descending)",
            "Type (ascending)",
            "Type (descending)",
            "Size (ascending)",
            "Size (descending)",
            "Date (ascending)",
            "Date (descending)",
            "Path (ascending)",
            "Path (descendng)"});
            this.CbbFileSortOrder.Location = new System.Drawing.Point(347, 74);
            this.CbbFileSortOrder.Name = "CbbFileSortOrder";
            this.CbbFileSortOrder.Size = new System.Drawing.Size(295, 23);
            this.CbbFileSortOrder.TabIndex = 18;
            // 
            // ChkFileSortOrderRemember
            // 
            this.ChkFileSortOrderRemember.AutoSize = true;
            this.ChkFileSortOrderRemember.Location = new System.Drawing.Point(13, 78);
            this.ChkFileSortOrderRemember.Name = "ChkFileSortOrderRemember";
            this.ChkFileSortOrderRemember.Size = new System.Drawing.Size(144, 19);
            this.ChkFileSortOrderRemember.TabIndex = 17;
            this.ChkFileSortOrderRemember.Text = "Remember sort order";
            this.ChkFileSortOrderRemember.UseVisualStyleBackColor = true;
            // 
            // CbbImageDefaultExtension
            //
            this.CbbImageDefaultExtension.FormattingEnabled = true;
            this.CbbImageDefaultExtension.AutoCompleteCustomSource.AddRange(new string[] {
            "1000",
            "2000",
            "3000",
            "4000",
            "5000",
            "6000",
            "12000",
            "15000",
            "20000",
            "30000"});
            this.CbbImageDefaultExtension.Items.AddRange(new object[] {
            ".jpg",
            ".gif",
            ".tif",
            ".png",
            ".bmp"});
            this.CbbImageDefaultExtension.Location = new System.Drawing.Point(261, 319);
            this.CbbImageDefaultExtension.MaxLength = 6;
            this.CbbImageDefaultExtension.Name = "CbbImageDefaultExtension";
            this.CbbImageDefaultExtension.Size = new System.Drawing.Size(80, 23);
            this.CbbImageDefaultExtension.TabIndex = 15;
            //
            // BtnImageDefaultExtensionReset
            //
            this.BtnImageDefaultExtensionReset.Location = new System.Drawing.Point(347, 319);
            this.BtnImageDefaultExtensionReset.Name = "BtnImageDefaultExtensionReset";
            this.BtnImageDefaultExtensionReset.Size = new System.Drawing.Size(27, 26);
            this.BtnImageDefaultExtensionReset.TabIndex = 16;
            this.BtnImageDefaultExtensionReset.Text = "<";
            this.BtnImageDefaultExtensionReset.UseVisualStyleBackColor = true;
            this.BtnImageDefaultExtensionReset.Click += new System.EventHandler(this.BtnImageDefaultExtensionReset_Click);
            // 
            // LblImageDefaultExtension
            //
            this.LblImageDefaultExtension.AutoSize = true;
            this.LblImageDefaultExtension.Location = new System.Drawing.Point(10, 322);
            this.LblImageDefaultExtension.Name = "LblImageDefaultExtension";
            this.LblImageDefaultExtension.Size = new System.Drawing.Size(140, 15);
            this.LblImageDefaultExtension.TabIndex = 14;
            this.LblImageDefaultExtension.Text = "Default image extension";
            // 
            // ChkUseInternalPreview
            // 
            this.ChkUseInternalPreview.AutoSize = true;
            this.ChkUseInternalPreview.Location = new System.Drawing.Point(13, 288);
            this.ChkUseInternalPreview.Name = "ChkUseInternalPreview";
            this.ChkUseInternalPreview.Size = new System.Drawing.Size(112, 19);
            this.ChkUseInternalPreview.TabIndex = 13;
            this.ChkUseInternalPreview.Text = "Internal preview";
            this.ChkUseInternalPreview.UseVisualStyleBackColor = true;
            // 
            // BtnExternalEditor
            // 
            this.BtnExternalEditor.Location = new System.Drawing.Point(648, 218);
            this.BtnExternalEditor.Name = "BtnExternalEditor";
            this.BtnExternalEditor.Size = new System.Drawing.Size(27, 26);
            this.BtnExternalEditor.TabIndex = 11;
            this.BtnExternalEditor.Text = "...";
            this.BtnExternalEditor.UseVisualStyleBackColor = true;
            this.BtnExternalEditor.Click += new System.EventHandler(this.BtnExternalEditor_Click);
            // 
            // EdtExternalEditor
            // 
            this.EdtExternalEditor.Location = new System.Drawing.Point(213, 218);
            this.EdtExternalEditor.Name = "EdtExternalEditor";
            this.EdtExternalEditor.Size = new System.Drawing.Size(429, 21);
            this.EdtExternalEditor.TabIndex = 10;
            // 
            // LblExternalEditor
            // 
            this.LblExternalEditor.AutoSize = true;
            this.LblExternalEditor.Location = new System.Drawing.Point(10, 221);
            this.LblExternalEditor.Name = "LblExternalEditor";
            this.LblExternalEditor.Size = new System.Drawing.Size(86, 15);
            this.LblExternalEditor.TabIndex = 9;
            this.LblExternalEditor.Text = "External editor";
            // 
            // ChkSyncToFolder
            // 
            this.ChkSyncToFolder.AutoSize = true;
            this.ChkSyncToFolder.Location = new System.Drawing.Point(13, 44);
            this.ChkSyncToFolder.Name = "ChkSyncToFolder";
            this.ChkSyncToFolder.Size = new System.Drawing.Size(189, 19);
            this.ChkSyncToFolder.TabIndex = 1;
            this.ChkSyncToFolder.Text = "Synchronize to folder, if visible";
            this.ChkSyncToFolder.UseVisualStyleBackColor = true;
            // 
            // ChkScrollToLast
            // 
            this.ChkScrollToLast.AutoSize = true;
            this.ChkScrollToLast.Location = new System.Drawing.Point(13, 12);
            this.ChkScrollToLast.Name = "ChkScrollToLast";
            this.ChkScrollToLast.Size = new System.Drawing.Size(92, 19);
            this.ChkScrollToLast.TabIndex = 0;
            this.ChkScrollToLast.Text = "Scroll to last";
            this.ChkScrollToLast.UseVisualStyleBackColor = true;
            // 
            // ChkUseImageMagick
            // 
            this.ChkUseImageMagick.AutoSize = true;
            this.ChkUseImageMagick.Location = new System.Drawing.Point(13, 115);
            this.ChkUseImageMagick.Name = "ChkUseImageMagick";
            this.ChkUseImageMagick.Size = new System.Drawing.Size(126, 19);
            this.ChkUseImageMagick.TabIndex = 2;
            this.ChkUseImageMagick.Text = "Use ImageMagick";
            this.ChkUseImageMagick.UseVisualStyleBackColor = true;
            this.ChkUseImageMagick.Click += new System.EventHandler(this.ChkUseImageMagick_Click);
            // 
            // ChkBackupBeforeSaving
            // 
            this.ChkBackupBeforeSaving.AutoSize = true;
            this.ChkBackupBeforeSaving.Location = new System.Drawing.Point(13, 256);
            this.ChkBackupBeforeSaving.Name = "ChkBackupBeforeSaving";
            this.ChkBackupBeforeSaving.Size = new System.Drawing.Size(181, 19);
            this.ChkBackupBeforeSaving.TabIndex = 12;
            this.ChkBackupBeforeSaving.Text = "Create backup before saving";
            this.ChkBackupBeforeSaving.UseVisualStyleBackColor = true;
            // 
            // BtnOutputFileTypesReset
            // 
            this.BtnOutputFileTypesReset.Location = new System.Drawing.Point(648, 182);
            this.BtnOutputFileTypesReset.Name = "BtnOutputFileTypesReset";
            this.BtnOutputFileTypesReset.Size = new System.Drawing.Size(27, 26);
            this.BtnOutputFileTypesReset.TabIndex = 8;
            this.BtnOutputFileTypesReset.Text = "<";
            this.BtnOutputFileTypesReset.UseVisualStyleBackColor = true;
            this.BtnOutputFileTypesReset.Click += new System.EventHandler(this.BtnOutputFileTypesReset_Click);
            // 
            // EdtOutputFileTypes
            // 
            this.EdtOutputFileTypes.Location = new System.Drawing.Point(213, 182);
            this.EdtOutputFileTypes.Name = "EdtOutputFileTypes";
            this.EdtOutputFileTypes.Size = new System.Drawing.Size(429, 21);
            this.EdtOutputFileTypes.TabIndex = 7;
            // 
            // BtnInputFileTypesReset
            // 
            this.BtnInputFileTypesReset.Location = new System.Drawing.Point(648, 147);
            this.BtnInputFileTypesReset.Name = "BtnInputFileTypesReset";
            this.BtnInputFileTypesReset.Size = new System.Drawing.Size(27, 26);
            this.BtnInputFileTypesReset.TabIndex = 5;
            this.BtnInputFileTypesReset.Text = "<";
            this.BtnInputFileTypesReset.UseVisualStyleBackColor = true;
            this.BtnInputFileTypesReset.Click += new System.EventHandler(this.BtnInputFileTypesReset_Click);
            // 
            // EdtInputFileTypes
            // 
            this.EdtInputFileTypes.Location = new System.Drawing.Point(213, 147);
            this.EdtInputFileTypes.Name = "EdtInputFileTypes";
            this.EdtInputFileTypes.Size = new System.Drawing.Size(429, 21);
            this.EdtInputFileTypes.TabIndex = 4;
            // 
            // LblOutputFileTypes
            // 
            this.LblOutputFileTypes.AutoSize = true;
            this.LblOutputFileTypes.Location = new System.Drawing.Point(10, 185);
            this.LblOutputFileTypes.Name = "LblOutputFileTypes";
            this.LblOutputFileTypes.Size = new System.Drawing.Size(90, 15);
            this.LblOutputFileTypes.TabIndex = 6;
            this.LblOutputFileTypes.Text = "Ouput file types";
            // 
            // LblInputFileTypes
            // 
            this.LblInputFileTypes.AutoSize = true;
            this.LblInputFileTypes.Location = new System.Drawing.Point(10, 150);
            this.LblInputFileTypes.Name = "LblInputFileTypes";
            this.LblInputFileTypes.Size = new System.Drawing.Size(84, 15);
            this.LblInputFileTypes.TabIndex = 3;
            this.LblInputFileTypes.Text = "Input file types";
            // 
            // BtnCancel
            //
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(351, 392);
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
            this.BtnOK.Location = new System.Drawing.Point(235, 392);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FodFont
            // 
            this.FodFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // OpdFile
            // 
            this.OpdFile.Filter = "(*.EXE)|*.exe|(*.*)|*.*";
            //
            // ChkIgnoreChangesOnShutdown
            //
            this.ChkIgnoreChangesOnShutdown.AutoSize = true;
            this.ChkIgnoreChangesOnShutdown.Location = new System.Drawing.Point(347, 50);
            this.ChkIgnoreChangesOnShutdown.Name = "ChkIgnoreChangesOnShutdown";
            this.ChkIgnoreChangesOnShutdown.Size = new System.Drawing.Size(184, 19);
            this.ChkIgnoreChangesOnShutdown.TabIndex = 2;
            this.ChkIgnoreChangesOnShutdown.Text = "Ignore changes on shutdown";
            this.ChkIgnoreChangesOnShutdown.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            //
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(696, 427);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.TabMain.ResumeLayout(false);
            this.TabProgramSettings.ResumeLayout(false);
            this.TabProgramSettings.PerformLayout();
            this.TabImageSettings.ResumeLayout(false);
            this.TabImageSettings.PerformLayout();
            this.TabFileSettings.ResumeLayout(false);
            this.TabFileSettings.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
