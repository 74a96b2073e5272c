/*
 * Fills the window's visible texts from a language table m_tLanguage: menu items, toolbar and tool
 * buttons, popup entries, list column headers, and message strings. It also releases the form's
 * components on disposal. SetLanguage can load a language file first. It then looks up each text
 * by a key of the form "FrmMain." plus the control or field name, and passes the English wording
 * as the second argument. Message texts go into string fields rather than onto controls. The final
 * block copies texts that were already resolved onto buttons and popup items that share a wording,
 * so it depends on running after the lookups above it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ImageMagick;

namespace PicViewer
{
    public partial class FrmPicViewer : Form
    {

        #region Language strings

        /// <summary>
        /// Every text is reassigned on each call, so the method can switch the language of controls
        /// that already exist. The controls must have been created before it runs, because a null
        /// control here would throw NullReferenceException. When the file is missing, the texts
        /// come from whatever m_tLanguage held before the call.
        /// </summary>
        private void SetLanguage(string sLanguageFile)
        {
            // Read language resource strings from sLanguageFile.
            if (File.Exists(sLanguageFile))
            {
                // Only an existing file is read. For a missing path nothing is loaded and no error
                // is raised, and every lookup below runs against the table's current contents.
                m_tLanguage.LoadFromFile(sLanguageFile, true);
            }

            // Menu File
            MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
            // Keys are the literal "FrmMain." prefix plus the control name, e.g. MenNew looks up
            // "FrmMain.MenNew". A language file must use exactly these keys, prefix included, to
            // label these controls.
            MenNew.Text = m_tLanguage.EntryGetString("FrmMain.MenNew", "New");
            // MenOpen is also copied to BtnOpen and PopFolderOpen in the last block, so this one
            // key labels the menu item, the toolbar button and the folder popup entry.
            MenOpen.Text = m_tLanguage.EntryGetString("FrmMain.MenOpen", "Open");
            MenReOpen.Text = m_tLanguage.EntryGetString("FrmMain.MenReOpen", "ReOpen");
            MenSave.Text = m_tLanguage.EntryGetString("FrmMain.MenSave", "Save");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveAs", "Save as ...");
            MenSaveSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveSelection", "Save selection");
            MenCreateBackup.Text = m_tLanguage.EntryGetString("FrmMain.MenCreateBackup", "Create backup");
            MenScanImage.Text = m_tLanguage.EntryGetString("FrmMain.MenScanImage", "Scan picture");
            MenScreenshot.Text = m_tLanguage.EntryGetString("FrmMain.MenScreenshot", "Screenshot");
            // MenClose and MenCloseAllOthers also supply the tab popup texts PopTabClose and
            // PopTabCloseAllOthers at the end. MenCloseAll has no copy.
            MenClose.Text = m_tLanguage.EntryGetString("FrmMain.MenClose", "Close");
            MenCloseAll.Text = m_tLanguage.EntryGetString("FrmMain.MenCloseAll", "Close all");
            MenCloseAllOthers.Text = m_tLanguage.EntryGetString("FrmMain.MenCloseAllOthers", "Close all others");
            MenPrint.Text = m_tLanguage.EntryGetString("FrmMain.MenPrint", "Print");
            MenRecent.Text = m_tLanguage.EntryGetString("FrmMain.MenRecent", "Recent");
            MenRecentFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenRecentFolder", "Recent folder");
            MenClear.Text = m_tLanguage.EntryGetString("FrmMain.MenClear", "Clear");
            MenDeactivate.Text = m_tLanguage.EntryGetString("FrmMain.MenDeactivate", "Deactivate");
            MenProperties.Text = m_tLanguage.EntryGetString("FrmMain.MenProperties", "Properties");
            // The key names MenExit while the English text is "Quit". Key and wording are
            // independent, so translators match the key, not the shown text.
            MenExit.Text = m_tLanguage.EntryGetString("FrmMain.MenExit", "Quit");
            // Menu Edit
            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenCut.Text = m_tLanguage.EntryGetString("FrmMain.MenCut", "Cut");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmMain.MenCopy", "Copy");
            MenPaste.Text = m_tLanguage.EntryGetString("FrmMain.MenPaste", "Paste");
            MenPasteToPicture.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteToPicture", "Paste to picture");
            MenPasteToNew.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteToNew", "Paste to new picture");
            MenPasteAbove.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteAbove", "Paste above");
            MenPasteBelow.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteBelow", "Paste below");
            MenPasteLeft.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteLeft", "Paste left");
            MenPasteRight.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteRight", "Paste right");
            MenPasteToSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenPasteToSelection", "Paste to selection");
            // Undo and Redo are copied to BtnUndo and BtnRedo at the end, so these two keys drive
            // both the menu and the toolbar.
            MenUndo.Text = m_tLanguage.EntryGetString("FrmMain.MenUndo", "Undo");
            MenRedo.Text = m_tLanguage.EntryGetString("FrmMain.MenRedo", "Redo");
            MenCrop.Text = m_tLanguage.EntryGetString("FrmMain.MenCrop", "Crop to selection");
            MenSetSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenSetSelection", "Set selection");
            MenSearchImages.Text = m_tLanguage.EntryGetString("FrmMain.MenSearchImages", "Search pictures");
            MenEditExternal.Text = m_tLanguage.EntryGetString("FrmMain.MenEditExternal", "Edit with external editor");
            // Menu View
            MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
            // The zoom items are reused by toolbar buttons further down. MenZoomFitWindow feeds
            // BtnZoomFitToWindow even though the two names differ.
            MenZoomOrigin.Text = m_tLanguage.EntryGetString("FrmMain.MenZoomOrigin", "Origin size");
            MenZoomFitWindow.Text = m_tLanguage.EntryGetString("FrmMain.MenZoomFitWindow", "Fit to window");
            MenZoomCenterImage.Text = m_tLanguage.EntryGetString("FrmMain.MenZoomCenterImage", "Center picture");
            MenZoomIn.Text = m_tLanguage.EntryGetString("FrmMain.MenZoomIn", "Zoom in");
            MenZoomOut.Text = m_tLanguage.EntryGetString("FrmMain.MenZoomOut", "Zoom out");
            // Previous and next picture, like MenFullScreen below, are copied to the matching Btn
            // controls in the last block.
            MenPreviousImage.Text = m_tLanguage.EntryGetString("FrmMain.MenPreviousImage", "Previous picture");
            MenNextImage.Text = m_tLanguage.EntryGetString("FrmMain.MenNextImage", "Next picture");
            MenFullScreen.Text = m_tLanguage.EntryGetString("FrmMain.MenFullScreen", "Fullscreen");
            MenSlideshow.Text = m_tLanguage.EntryGetString("FrmMain.MenSlideshow", "Slideshow");
            MenEditingMode.Text = m_tLanguage.EntryGetString("FrmMain.MenEditingMode", "Editing mode");
            MenTabFolders.Text = m_tLanguage.EntryGetString("FrmMain.MenTabFolders", "Tabfolders");
            // MenViewFolder, shown in English as "Folder", is copied to BtnViewFolder at the end.
            MenViewFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenViewFolder", "Folder");
            MenFolderPosition.Text = m_tLanguage.EntryGetString("FrmMain.MenFolderPosition", "Folder position");
            MenFolderPositionLeft.Text = m_tLanguage.EntryGetString("FrmMain.MenFolderPositionLeft", "Left");
            MenFolderPositionRight.Text = m_tLanguage.EntryGetString("FrmMain.MenFolderPositionRight", "Right");
            MenFolderPositionTop.Text = m_tLanguage.EntryGetString("FrmMain.MenFolderPositionTop", "Top");
            MenFolderPositionBottom.Text = m_tLanguage.EntryGetString("FrmMain.MenFolderPositionBottom", "Bottom");
            MenSynchronizeFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenSynchronizeFolder", "Synchronize folder");
            // MenRefreshFolder is the only source of BtnFolderRefresh's text. No
            // "FrmMain.BtnFolderRefresh" key is looked up anywhere in this method.
            MenRefreshFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenRefreshFolder", "Refresh folder");
            MenDrawingOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenDrawingOptions", "Drawing options");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
            // Menu Effect
            MenEffect.Text = m_tLanguage.EntryGetString("FrmMain.MenEffect", "Effect");
            // Effect menu, one lookup per item. The rotate left and rotate right texts are reused
            // later by BtnRotateLeft and BtnRotateRight.
            MenEffectChangeSize.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectChangeSize", "Change size");
            MenEffectExtend.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectExtend", "Extend");
            MenEffectSplit.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectSplit", "Split");
            MenEffectRotateLeft.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectRotateLeft", "Rotate left");
            MenEffectRotateRight.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectRotateRight", "Rotate right");
            MenEffectRotate.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectRotate", "Rotate");
            MenEffectMirror.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectMirror", "Mirror");
            MenEffectFlip.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectFlip", "Flip");
            MenEffectSharpen.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectSharpen", "Sharpen");
            MenEffectBlur.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectBlur", "Blur");
            MenEffectContrastBrightness.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectContrastBrightness", "Contrast/brightness");
            MenEffectScaleColors.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectScaleColors", "Scale colors");
            MenEffectPixelize.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectPixelize", "Pixelize");
            MenEffectNegative.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectNegative", "Negative");
            MenEffectGrayscale.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectGrayscale", "Grayscale");
            MenEffectSwapColors.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectSwapColors", "Swap colors");
            MenEffectSepia.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectSepia", "Sepia");
            MenEffectSolarize.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectSolarize", "Solarize");
            MenEffectNormalize.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectNormalize", "Normalize");
            MenEffectReplaceColor.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectReplaceColor", "Replace color");
            MenEffectColorMatrix.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectColorMatrix", "Color matrix");
            MenEffectArt.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectArt", "Art");
            MenEffectRelief.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectRelief", "Relief");
            MenEffectRandom.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectRandom", "Random");
            MenEffectInvertAlpha.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectInvertAlpha", "Invert alpha");
            MenEffectBitonal.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectBitonal", "Bitonal");
            MenEffectMedian.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectMedian", "Median");
            MenEffectOilpainting.Text = m_tLanguage.EntryGetString("FrmMain.MenEffectOilpainting", "Oil painting");
            // Menu Tools
            MenTools.Text = m_tLanguage.EntryGetString("FrmMain.MenTools", "Tools");
            // The animated GIF, multipage TIF and image converter texts are shared with the folder
            // popup items PopFolderGIFAnimation, PopFolderTIFMultipage and
            // PopFolderImageConverter.
            MenToolGIFAnimation.Text = m_tLanguage.EntryGetString("FrmMain.MenToolGIFAnimation", "Animated GIF");
            MenToolTIFMultipage.Text = m_tLanguage.EntryGetString("FrmMain.MenToolTIFMultipage", "Multipage TIF");
            MenToolCapturer.Text = m_tLanguage.EntryGetString("FrmMain.MenToolCapturer", "Capturer");
            MenToolIconExtractor.Text = m_tLanguage.EntryGetString("FrmMain.MenToolIconExtractor", "Icon extractor");
            MenToolImageConverter.Text = m_tLanguage.EntryGetString("FrmMain.MenToolImageConverter", "Image converter");
            MenToolFontExport.Text = m_tLanguage.EntryGetString("FrmMain.MenToolFontExport", "Font export");
            MenToolScanner.Text = m_tLanguage.EntryGetString("FrmMain.MenToolScanner", "Scanner");
            // Menu Window
            MenWindow.Text = m_tLanguage.EntryGetString("FrmMain.MenWindow", "Window");
            MenTile.Text = m_tLanguage.EntryGetString("FrmMain.MenTile", "Tile horizontal");
            MenTileVertical.Text = m_tLanguage.EntryGetString("FrmMain.MenTileVertical", "Tile vertical");
            MenCascade.Text = m_tLanguage.EntryGetString("FrmMain.MenCascade", "Cascade");
            MenArrangeIcons.Text = m_tLanguage.EntryGetString("FrmMain.MenArrangeIcons", "Arrange icons");
            MenNext.Text = m_tLanguage.EntryGetString("FrmMain.MenNext", "Next window");
            MenPrevious.Text = m_tLanguage.EntryGetString("FrmMain.MenPrevious", "Previous window");
            // MenAllowMultiple is copied to BtnAllowMultiple at the end. MenOneInstance has no
            // copy.
            MenAllowMultiple.Text = m_tLanguage.EntryGetString("FrmMain.MenAllowMultiple", "Allow multiple");
            MenOneInstance.Text = m_tLanguage.EntryGetString("FrmMain.MenOneInstance", "Only one program window");
            // Menu Help
            MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
            // The help menu title comes from "FrmMain.MenHelp" with "?" as its English text.
            // MenUsage is the item whose English text is "Help".
            MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
            MenLicense.Text = m_tLanguage.EntryGetString("FrmMain.MenLicense", "License");
            MenReadMe.Text = m_tLanguage.EntryGetString("FrmMain.MenReadMe", "Changes");
            MenCheckUpdate.Text = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate", "Check for update");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");
            // Buttons
            BtnNextFrame.Text = m_tLanguage.EntryGetString("FrmMain.BtnNextFrame", "Next frame");
            // Drawing tools and selection tools each have their own key even when the wording
            // overlaps. For example, BtnEditEllipse ("Ellipse") and BtnEditSelectionEllipse
            // ("Ellipse selection") can be translated separately.
            BtnPreviousFrame.Text = m_tLanguage.EntryGetString("FrmMain.BtnPreviousFrame", "Previous frame");
            BtnEditLine.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditLine", "Line");
            BtnEditArrow.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditArrow", "Arrow");
            BtnEditEllipse.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditEllipse", "Ellipse");
            BtnEditRectangle.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditRectangle", "Rectangle");
            BtnEditRoundRectangle.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditRoundRectangle", "Round rectangle");
            BtnEditPolygon.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditPolygon", "Polygon");
            BtnEditStar.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditStar", "Star");
            BtnEditSpeechBubble.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSpeechBubble", "Speech bubble");
            BtnEditHeart.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditHeart", "Heart");
            BtnEditFreehand.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditFreehand", "Freehand");
            BtnEditFreehandFilled.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditFreehandFilled", "Freehand filled");
            BtnEditFloodFill.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditFloodFill", "Flood fill");
            BtnEditTextOut.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditTextOut", "Text out");
            BtnEditColorSelect.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditColorSelect", "Color select");
            BtnEditSelectionRectangle.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionRectangle", "Rectangle selection");
            BtnEditSelectionRoundRectangle.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionRoundRectangle", "Round rectangle selection");
            BtnEditSelectionEllipse.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionEllipse", "Ellipse selection");
            BtnEditSelectionPolygon.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionPolygon", "Polygon selection");
            BtnEditSelectionStar.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionStar", "Star selection");
            BtnEditSelectionHeart.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionHeart", "Heart selection");
            BtnEditSelectionFreehand.Text = m_tLanguage.EntryGetString("FrmMain.BtnEditSelectionFreehand", "Freehand selection");
            BtnForegroundColor.Text = m_tLanguage.EntryGetString("FrmMain.BtnForegroundColor", "Foreground color");
            BtnBackgroundColor.Text = m_tLanguage.EntryGetString("FrmMain.BtnBackgroundColor", "Background color");
            // BtnSwapColors and MenEffectSwapColors share the English wording "Swap colors" but
            // use separate keys, so a language file may give them different texts.
            BtnSwapColors.Text = m_tLanguage.EntryGetString("FrmMain.BtnSwapColors", "Swap colors");
            BtnFolderUp.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderUp", "Folder up");
            // BtnFolderSelect, BtnFolderAddFile, BtnFolderRemoveFile and BtnFolderClearList are
            // sources for folder popup items in the last block, so these keys also label that
            // popup menu.
            BtnFolderSelect.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderSelect", "Select folder");
            BtnFolderAddFile.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderAddFile", "Add picture");
            BtnFolderRemoveFile.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderRemoveFile", "Remove picture");
            BtnFolderClearList.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderClearList", "Clear list");
            BtnFolderOpenFileList.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderOpenFileList", "Open picture list");
            BtnFolderSaveFileList.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderSaveFileList", "Save picture list");
            BtnFolderThumbnails.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderThumbnails", "Thumbnails");
            BtnFolderStopThumbnails.Text = m_tLanguage.EntryGetString("FrmMain.BtnFolderStopThumbnails", "Stop");
            // These popup entries have their own keys. The remaining folder and tab popup items
            // receive copied texts at the end.
            PopFolderOpenExternal.Text = m_tLanguage.EntryGetString("FrmMain.PopFolderOpenExternal", "Open external");
            PopFolderCompare.Text = m_tLanguage.EntryGetString("FrmMain.PopFolderCompare", "Compare");
            PopFolderRename.Text = m_tLanguage.EntryGetString("FrmMain.PopFolderRename", "Rename");
            PopFolderDelete.Text = m_tLanguage.EntryGetString("FrmMain.PopFolderDelete", "Delete");
            PopFolderShred.Text = m_tLanguage.EntryGetString("FrmMain.PopFolderShred", "Shred");
            PopTabCopyName.Text = m_tLanguage.EntryGetString("FrmMain.PopTabCopyName", "Copy name");
            // LisImages
            LisImages.Columns[0].Text = m_tLanguage.EntryGetString("FrmMain.LisImages0", "Name");
            // Column headers are addressed by index 0 through 4, so LisImages must have at least
            // five columns when this runs, or the indexer throws ArgumentOutOfRangeException. Each
            // key carries its index, e.g. column 3 uses "FrmMain.LisImages3".
            LisImages.Columns[1].Text = m_tLanguage.EntryGetString("FrmMain.LisImages1", "Type");
            LisImages.Columns[2].Text = m_tLanguage.EntryGetString("FrmMain.LisImages2", "Size");
            LisImages.Columns[3].Text = m_tLanguage.EntryGetString("FrmMain.LisImages3", "Date");
            LisImages.Columns[4].Text = m_tLanguage.EntryGetString("FrmMain.LisImages4", "Path");
            // Message box
            m_sMAllTypes = m_tLanguage.EntryGetString("FrmMain.m_sMAllTypes", "All types");
            // Message texts are stored in string fields, not on controls, so a language change
            // affects only texts read from these fields after this point.
            m_sMFailedToSplitImage = m_tLanguage.EntryGetString("FrmMain.m_sMFailedToSplitImage", "Failed to split picture!");
            // Texts with {0} or {1} are composite format strings. A translated entry should keep
            // the same placeholders as the English text, e.g. "Failed to save file '{0}'." keeps
            // one {0}.
            m_sMSavingFailed = m_tLanguage.EntryGetString("FrmMain.m_sMSavingFailed", "Failed to save file '{0}'.");
            m_sMDeleteConfirm = m_tLanguage.EntryGetString("FrmMain.m_sMDeleteConfirm", "Sure to delete file '{0}'?");
            m_sMShredConfirm = m_tLanguage.EntryGetString("FrmMain.m_sMShredConfirm", "Sure to shred file '{0}'?");
            // m_sMImagesEqual and m_sMImagesNotEqual each contain two placeholders, {0} and {1},
            // so their translations need both.
            m_sMImagesEqual = m_tLanguage.EntryGetString("FrmMain.m_sMImagesEqual", "Pictures are equal: '{0}', '{1}'.");
            m_sMImagesNotEqual = m_tLanguage.EntryGetString("FrmMain.m_sMImagesNotEqual", "Pictures are not equal: '{0}', '{1}'!");

            // Extra
            MenRecentFolderClear.Text = MenClear.Text;
            // From here on, texts are copied rather than looked up, so this block must stay after
            // the assignments it reads. A copy moved above its source would pick up the source's
            // previous text. The recent-folder clear and deactivate items reuse MenClear and
            // MenDeactivate.
            MenRecentFolderDeactivate.Text = MenDeactivate.Text;
            // Toolbar buttons mirror their menu counterparts without keys of their own. For
            // example, whatever "FrmMain.MenNew" resolved to above also appears on BtnNew.
            BtnNew.Text = MenNew.Text;
            BtnOpen.Text = MenOpen.Text;
            BtnSave.Text = MenSave.Text;
            BtnPrint.Text = MenPrint.Text;
            BtnProperties.Text = MenProperties.Text;
            BtnZoomIn.Text = MenZoomIn.Text;
            BtnZoomOut.Text = MenZoomOut.Text;
            BtnZoomFitToWindow.Text = MenZoomFitWindow.Text;
            BtnFullScreen.Text = MenFullScreen.Text;
            BtnPreviousImage.Text = MenPreviousImage.Text;
            BtnNextImage.Text = MenNextImage.Text;
            BtnViewFolder.Text = MenViewFolder.Text;
            BtnAllowMultiple.Text = MenAllowMultiple.Text;
            BtnOptions.Text = MenOptions.Text;
            BtnUndo.Text = MenUndo.Text;
            BtnRedo.Text = MenRedo.Text;
            BtnRotateLeft.Text = MenEffectRotateLeft.Text;
            BtnRotateRight.Text = MenEffectRotateRight.Text;
            BtnDrawingOptions.Text = MenDrawingOptions.Text;
            BtnFolderRefresh.Text = MenRefreshFolder.Text;
            // The tab popup close items take their texts from the File menu. PopTabCopyName is the
            // only tab popup item with its own key, set earlier.
            PopTabClose.Text = MenClose.Text;
            PopTabCloseAllOthers.Text = MenCloseAllOthers.Text;
            PopFolderOpen.Text = MenOpen.Text;
            // This copy reads a button text rather than a menu text, so it depends on
            // BtnFolderSelect having been set in the button block. The same holds for the next
            // three PopFolder lines.
            PopFolderSelect.Text = BtnFolderSelect.Text;
            PopFolderAdd.Text = BtnFolderAddFile.Text;
            PopFolderRemove.Text = BtnFolderRemoveFile.Text;
            PopFolderClear.Text = BtnFolderClearList.Text;
            // The folder popup tool entries reuse the Tools menu texts, so the converter, GIF and
            // TIF wording stays identical in both menus.
            PopFolderImageConverter.Text = MenToolImageConverter.Text;
            PopFolderGIFAnimation.Text = MenToolGIFAnimation.Text;
            PopFolderTIFMultipage.Text = MenToolTIFMultipage.Text;
        }

        #endregion

        /// <summary>
        /// With disposing true, the components container is disposed first and then the base Form
        /// cleans up. With disposing false, only the base call runs, so the container is left alone
        /// on that path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may be null, and the check skips its disposal then instead of throwing
            // NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths and last, after the container has been released.
            base.Dispose(disposing);
        }

    } // End of class FrmPicViewer
} // End of namespace PicViewer
