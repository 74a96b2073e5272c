/*
 * Help dialog that shows an English help text, or the entry stored for it in the language table,
 * in a rich text box above an OK button. The constructor builds the controls, applies the shared
 * form colors, the font and a DPI-scaled height for the text box, then fills all captions and the
 * help body through SetLanguage. Closing needs no code here: in the designer the OK button carries
 * DialogResult.OK and is the form's AcceptButton, so clicking it or pressing Enter ends a
 * ShowDialog call with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PicViewer
{
    public partial class FrmHelp : Form {
        /// <summary>
        /// Language table queried by dotted key in SetLanguage; it is only read while the
        /// constructor runs.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// Options provide the color scheme and the DPI helper; they are only used in the
        /// constructor.
        /// </summary>
        private ClassOptions m_tOptions;

        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions) {
            // Must run first, because BtnOK and MemHelp are null until it creates them and every
            // following line uses them.
            this.InitializeComponent();
            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;

            // The form is handed over after InitializeComponent so that its child controls already
            // exist when the color object receives it.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);
            // The caller's font replaces the 9 point font set in the designer.
            this.Font = tFont;

            // At 96 DPI the designer's 346 pixel height leaves room for the 26 pixel button at y
            // 351 inside the 382 pixel client area; CalcDPIValue is given that same 96-DPI value
            // so the text box height follows the screen DPI, and its four-side anchor then lets it
            // grow with the form.
            this.MemHelp.Height = this.m_tOptions.CalcDPIValue(346);

            this.SetLanguage();
        }

        /// <summary>
        /// Every caption is looked up under a key of the form "FrmHelp.&lt;name&gt;", with the
        /// designer's English text as the second argument, so the keys must match the language
        /// table exactly; the order of the lookups does not matter.
        /// </summary>
        private void SetLanguage() {
            this.Text = this.m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
            // The help body is one concatenated string with "\r\n" line breaks, stored under the
            // single key "FrmHelp.MemHelp"; lines starting with spaces continue the menu entry
            // above them. It is assigned as plain Text, so it shows no formatting, and changing it
            // here leaves any text stored under that key unchanged.
            this.MemHelp.Text =
                this.m_tLanguage.EntryGetString("FrmHelp.MemHelp"
                , "Alternate Pic View\r\n"
                    +"\r\n"
                    +"Alternate Pic View is a tool for viewing and manipulating pictures.\r\n"
                    +"It allows you to browse through folder structures and view slideshows\r\n"
                    +"of your pictures.The program has several drawing tools for manipulating\r\n"
                    +"pictures like line, arrow, rectangle and ellipse and several options to\r\n"
                    +"define a selection in pictures like rectangle, ellipse and freehand.\r\n"
                    +"There are two colors you may select: Foreground, which is used for the\r\n"
                    +"outlines of shapes and background, that is used for the filling of the shapes.\r\n"
                    +"Both line and fill style can also be further customized by using the\r\n"
                    +"'Drawing options'.Some adjustments of the program itself can be done\r\n"
                    +"by using the general 'Options.'\r\n"
                    +"\r\n"
                    +"Menu commands:\r\n"
                    +"\r\n"
                    +"File\r\n"
                    +"-> New - Creates a new blank picture.\r\n"
                    +"-> Open - Opens a picture.\r\n"
                    +"-> ReOpen - Opens a previously opened picture again.\r\n"
                    +"-> Save - Saves a picture.\r\n"
                    +"-> Save as - Saves a picture in a specific location and/ or format.\r\n"
                    +"-> Save selection - Saves the content of the current selection to file.\r\n"
                    +"-> Create backup -Creates a backup of the currently opened picture.\r\n"
                    +"-> Scan picture - Reads picture from a scanner device.\r\n"
                    +"-> Screenshot - Creates a picture from the current screen content.\r\n"
                    +"-> Close - Closes current picture.\r\n"
                    +"-> Close all -Closes all opened pictures.\r\n"
                    +"-> Print - Shows a print preview of the current picture.\r\n"
                    +"-> Recent - Shows a list of previously opened picture files.\r\n"
                    +"-> Recent folders - Shows a list of previously browsed folders.\r\n"
                    +"-> Properties - Displays some file information about the current picture.\r\n"
                    +"-> Quit - Closes the program.\r\n"
                    +"\r\n"
                    +"Edit\r\n"
                    +"-> Cut - Cuts the current picture content or selection to clipboard.\r\n"
                    +"-> Copy - Copies the current picture content or selection to clipboard.\r\n"
                    +"-> Paste - Pastes the clipboard content into current picture.\r\n"
                    +"-> Paste above -Pastes the clipboard content above current picture.\r\n"
                    +"-> Paste below -Pastes the clipboard content below current picture.\r\n"
                    +"-> Paste left -Pastes the clipboard content to the left of current picture.\r\n"
                    +"-> Paste right - Pastes the clipboard content to the right of current picture.\r\n"
                    +"-> Paste to selection -Pastes the clipboard content into current selection.\r\n"
                    +"-> Undo - Reverts a change on current picture.\r\n"
                    +"-> Redo - Repeats a change on current picture.\r\n"
                    +"-> Crop to selection -Crops current picture to selection dimension.\r\n"
                    +"-> Set selection - Shows a dialog to set a selection via coordinates.\r\n"
                    +"-> Search pictures -Shows a dialog to search for pictures in a specific folder.\r\n"
                    +"\r\n"
                    +"View\r\n"
                    +"-> Origin size - Zooms current picture to its origin size.\r\n"
                    +"-> Fit to windows - Zooms current picture that it fits into the current window.\r\n"
                    +"-> Zoom in -Zooms into current picture.\r\n"
                    +"-> Zoom out -Zooms out of current picture.\r\n"
                    +"-> Center picture - Centers the current picture.\r\n"
                    +"-> Previous picture - Opens the previous picture of current folder.\r\n"
                    +"-> Next picture - Opens the next picture of current folder.\r\n"
                    +"-> Fullscreen - Shows current picture on the entire screen.\r\n"
                    +"-> Slideshow - Shows all pictures of current folder as slideshow.\r\n"
                    +"-> Editing mode - Show / hide editing buttons.\r\n"
                    +"-> Tabfolders - Show / hide tabfolders.\r\n"
                    +"-> Folder - Shows or hides the folder control.\r\n"
                    +"-> Folder position - Allows you to position the folder control(at the left, at the top,\r\n"
                    +"   at the bottom or at the right).\r\n"
                    +"-> Synchronize folder - Synchronizes the folder content to the folder of the\r\n"
                    +"   current picture.\r\n"
                    +"-> Refresh folder - Reloads the folder content.\r\n"
                    +"-> Drawing options - Shows a dialog, in which you can define the drawing options like\r\n"
                    +"   pen size, type and color, brush color and type or flood fill tolerance.\r\n"
                    +"-> Options - Shows a dialog, in which program settings can be adjusted like\r\n"
                    +"   Font, colors, picture file extensions for input and output, slideshow interval\r\n"
                    +"   JPEG quality, thumbnail size, default size for new pictures.\r\n"
                    +"-> Language - For switching the language of the program interface.\r\n"
                    +"\r\n"
                    +"Effect\r\n"
                    +"-> Change size - Changes the pixel dimensions of the current picture.\r\n"
                    +"-> Extend - Extend or crop the current picture by adding or removing space at\r\n"
                    +"  its left, top, right or bottom\r\n"
                    +"-> Split - Splits the current picture either by a number of parts, specific part\r\n"
                    +"   sizes or the current selection.The splitting can either lead to new pictures\r\n"
                    +"   that will be added to the program window or directly to single new picture\r\n"
                    +"   files.\r\n"
                    +"-> Rotate left - Rotates current picture by 90 degrees clockwise.\r\n"
                    +"-> Rotate right - Rotates current picture by 90 degrees anti-clockwise.\r\n"
                    +"-> Rotate - Rotates current picture by a specific angle.\r\n"
                    +"-> Mirror - Flips current picture or current selection horizontally.\r\n"
                    +"-> Flip - Flips current picture or current selection vertically.\r\n"
                    +"-> Invert alpha - Applies effect to current picture or current selection.\r\n"
                    +"-> Sharpen - Applies effect to current picture or current selection.\r\n"
                    +"-> Blur - Applies effect to current picture or current selection.\r\n"
                    +"-> Contrast/brightness - Applies effect to current picture or current selection.\r\n"
                    +"-> Scale colors - Applies a correction of red, green and/or blue intensity to current\r\n"
                    +"   picture or current selection.\r\n"
                    +"-> Pixelize - Applies effect to current picture or current selection.\r\n"
                    +"-> Relief - Applies effect to current picture or current selection.\r\n"
                    +"-> Negative - Applies effect to current picture or current selection.\r\n"
                    +"-> Grayscale - Applies effect to current picture or current selection.\r\n"
                    +"-> Swap colors - Applies a red/green/blue shift to current picture or current selection.\r\n"
                    +"-> Random - Applies a random noise to current picture or current selection.\r\n"
                    +"-> Sepia - Applies effect to current picture or current selection.\r\n"
                    +"-> Solarize - Applies effect to current picture or current selection.\r\n"
                    +"-> Normalize - Applies effect to current picture or current selection.\r\n"
                    +"-> Replace color - Replaces foreground color in current picture or current selection\r\n"
                    +"  with the background color.Refer also to the drawing options for adjusting the\r\n"
                    +"  tolerance.\r\n"
                    +"\r\n"
                    +"Window\r\n"
                    +"Options to tile or cascade the current windows, as well as 'allow multiple' and\r\n"
                    +"'only one program window'.\r\n"
                    +"\r\n"
                    +"Tools\r\n"
                    +"Some additional tools like animated gif and multipage tif creation.\r\n"
                    +"\r\n"
                    +"Help\r\n"
                    +"This help, program information.");
            // The button caption is set last; it keeps the DialogResult and AcceptButton role
            // given in the designer whatever its text.
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
        }
    }
}
