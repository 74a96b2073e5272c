/*
 * Provides a two-tab dialog that writes a list of image files into one multipage TIF and splits a
 * loaded TIF back into separate image files. On the create tab, file paths collect in LisImages.
 * StartCreateTifMultipage loads each one through GetBitmap, optionally resized, and appends it to
 * the output file. On the extract tab, LoadTifPages fills m_tlGifFrames with one bitmap per page
 * and shows a thumbnail for each. StartTifExtraction later saves the selected frames from that
 * list. BtnStart picks between the two jobs by the active tab. ClearTifPages releases the frames
 * before every reload and when the form closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PicViewer
{
    public class FrmTifMultipage : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Panel PnlBackground;
        /// <summary>
        /// Source of the localized texts; SetLanguage looks up every entry as the form Name plus a
        /// key, falling back to the designer text.
        /// </summary>
        private ClassInit             m_tLanguage;
        private ClassOptions          m_tOptions;
        /// <summary>
        /// Helper for file sizes and path separators, built with the charset from the options.
        /// </summary>
        private ClassDirectory        m_tDirectory;
		/// <summary>
		/// Full-size page bitmaps of the loaded TIF, kept in the same order as the LisTifPages
		/// items. The form owns them and only ClearTifPages disposes them.
		/// </summary>
		private List<Bitmap>          m_tlGifFrames;
		private string		       m_sMAllTypes;
		/// <summary>
		/// The saving messages carry a {0} placeholder for the target file name; the extraction
		/// messages have none.
		/// </summary>
		private string		       m_sMSavingFailed;
		private string		       m_sMSavingDone;
		private string		       m_sMExtractionFailed;
		private string		       m_sMExtractionDone;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button			BtnCancel;
		private System.Windows.Forms.Button			BtnStart;
		private System.Windows.Forms.SaveFileDialog	SvdFile;
		private System.Windows.Forms.OpenFileDialog	OpdFile;
private System.Windows.Forms.TabControl TabMain;
private System.Windows.Forms.TabPage TabCreate;
private System.Windows.Forms.ProgressBar PrbProgress;
private System.Windows.Forms.Button BtnClear;
private System.Windows.Forms.Button BtnRemove;
private System.Windows.Forms.Button BtnAdd;
private System.Windows.Forms.ListView LisImages;
private System.Windows.Forms.ColumnHeader ColName;
private System.Windows.Forms.ColumnHeader ColType;
private System.Windows.Forms.ColumnHeader ColSize;
private System.Windows.Forms.ColumnHeader ColDate;
private System.Windows.Forms.ColumnHeader ColPath;
private System.Windows.Forms.Label LblImages;
private System.Windows.Forms.Label LblHeight;
private System.Windows.Forms.ComboBox CbbHeight;
private System.Windows.Forms.Label LblWidth;
private System.Windows.Forms.ComboBox CbbWidth;
private System.Windows.Forms.CheckBox ChkChangeSize;
private System.Windows.Forms.TabPage TabExtract;
        /// <summary>
        /// Set while the form is maximized so that restoring it also triggers a column resize.
        /// </summary>
        private bool m_bWasMaximized;
private System.Windows.Forms.ProgressBar PrbProgressExtract;
private System.Windows.Forms.ListView LisTifPages;
private System.Windows.Forms.Label LblContainedImages;
private System.Windows.Forms.Button BtnOutputFile;
private System.Windows.Forms.TextBox EdtOutputFile;
private System.Windows.Forms.Label LblOutputFile;
private System.Windows.Forms.Button BtnInputFile;
private System.Windows.Forms.TextBox EdtInputFile;
private System.Windows.Forms.Label LblInputFile;
private System.Windows.Forms.SaveFileDialog SvdOutputFile;
private System.Windows.Forms.OpenFileDialog OpdInputGifFile;
		private System.Windows.Forms.ImageList ImlTifPages;
        private System.Windows.Forms.CheckBox ChkPreview;
        private System.Windows.Forms.PictureBox ImgPreview;

		/// <summary>
		/// InitializeComponent must run first so the controls exist for colors, font and texts.
		/// SetLanguage comes last because it reads m_tOptions and builds the file filters.
		/// </summary>
		public FrmTifMultipage(Font tFont,ClassInit tLanguage, ClassOptions tOptions)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_tLanguage  = tLanguage;
			m_tOptions   = tOptions;
			m_tDirectory = new ClassDirectory(m_tOptions.m_sCharsetInternal);
			
			m_tOptions.m_tFormColors.AssignColorsToForm(this);
			
			Font = tFont;
			m_tlGifFrames = new List<Bitmap>();
			m_bWasMaximized=false;
			// Scales the thumbnail list to the DPI-adjusted thumbnail size. LoadTifPages reads
			// this size back from ImlTifPages.ImageSize when it renders page thumbnails.
			m_tOptions.ScaleImageList(ref ImlTifPages, m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailWidth), m_tOptions.CalcDPIValue(m_tOptions.m_iThumbnailHeight));

			SetLanguage();
		}

		public void SetSourceImagesFromListView(ListView tListView)
		{
			string sImage;
			// An index of -1 is read as "nothing selected", and in that case every item of the
			// source list is taken.
			bool bAllItemsSelected = (m_tOptions.GetSelectedListViewIndex(ref tListView)==-1);

			for(int i=0 ; i<tListView.Items.Count ; i++)
				if(bAllItemsSelected || tListView.Items[i].Selected)
				{
					sImage = tListView.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
					// Paths whose extension is not among the configured input types are skipped
					// silently.
					if(m_tOptions.IsAllowedExtension(sImage, m_tOptions.m_sInputFileTypes))
						AddFileToList(sImage);
				}
		}

private void FrmTifMultipage_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
{
// Disposes the page bitmaps and thumbnails so their memory is released when the dialog closes.
ClearTifPages();
}

/// <summary>
/// Resizes columns on entering maximize and on returning from it to normal; drag resizes are
/// handled in ResizeEnd. A minimize leaves the flag set, so a later restore still resizes.
/// </summary>
private void FrmTifMultipage_Resize(object sender, System.EventArgs e)
{
	if (WindowState == FormWindowState.Maximized)
	{
		m_bWasMaximized = true;
		if (m_tOptions!=null)
			m_tOptions.SizeListViewColumns(ref LisImages);
	}
	else
		if (WindowState != FormWindowState.Minimized && m_bWasMaximized)
			{
				m_bWasMaximized = false;
				if (m_tOptions!=null)
					m_tOptions.SizeListViewColumns(ref LisImages);
			}

}

private void FrmTifMultipage_ResizeEnd(object sender, System.EventArgs e)
{
	m_tOptions.SizeListViewColumns(ref LisImages);
}

private void ChkChangeSize_Click(object sender, System.EventArgs e)
{
	LblWidth.Visible  = ChkChangeSize.Checked;
	CbbWidth.Visible  = ChkChangeSize.Checked;
	LblHeight.Visible = ChkChangeSize.Checked;
	CbbHeight.Visible = ChkChangeSize.Checked;
}

private void ImgPreview_DoubleClick(object sender, System.EventArgs e)
{
	// The preview window opens only when the internal preview is enabled in the options.
	if(!m_tOptions.m_bUseInternalPreview)
		return;
	// Every listed file goes to the preview, not only the selected one, so the user can page
	// through all of them.
	List<ClassDirectoryEntry> tFileList = new List<ClassDirectoryEntry>();
	for (int i=0; i<LisImages.Items.Count ; i++)
		tFileList.Add(new ClassDirectoryEntry(LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text));
	if(tFileList.Count>0)
	{
			int iSelIndex = m_tOptions.GetSelectedListViewIndex(ref LisImages);
			// With nothing selected, the preview starts at the first file.
			if(iSelIndex== -1)
				iSelIndex = 0;
			FrmPreview frm = new FrmPreview(this.Font, m_tLanguage, m_tOptions, tFileList, iSelIndex);
			// The preview window's position is restored before it is shown and stored again after
			// it closes.
			m_tOptions.m_tPreviewPos.SetToForm(frm);
			frm.ShowDialog((IWin32Window)this);
			m_tOptions.m_tPreviewPos.GetFromForm(frm, false);
	}
}

private void BtnAdd_Click(object sender, System.EventArgs e)
{
	if(OpdFile.ShowDialog() == DialogResult.OK)
		for (int i=0; i<OpdFile.FileNames.Length ; i++)
			AddFileToList(OpdFile.FileNames[i]);
}

private void BtnRemove_Click(object sender, System.EventArgs e)
{
	m_tOptions.RemoveSelectedListViewItems(ref LisImages);
}

private void BtnClear_Click(object sender, System.EventArgs e)
{
	m_tOptions.ClearListView(ref LisImages);
	// Clearing the list also empties the preview box, because no selection change will reset it.
	ImgPreview.Image = null;
}

private void LisImages_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
{
ClassItemCompare tSorter;

	tSorter = m_tOptions.GetListViewSorter(LisImages);
	if(tSorter!=null)
	{
		tSorter.Column.IncludeImageIndex = true;	// ..also sort the images either ascending nor descending
		tSorter.SortListViewByColumnIndex(LisImages, e.Column);
	}
}

private void LisImages_SelectedIndexChanged(object sender, System.EventArgs e)
{
string sFileName = "";
	
	// The preview is reset on every selection change, so it stays empty while preview is unchecked
	// or nothing is selected.
	ImgPreview.Image = null;
	if(!ChkPreview.Checked)
		return;

int iSelected = m_tOptions.GetSelectedListViewIndex(ref LisImages);
	if(iSelected>=0)
	{
		sFileName = LisImages.Items[iSelected].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
		m_tOptions.GetPreviewToPictureBox(sFileName, ref ImgPreview);
	}
}

private void LisImages_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
{
	// Each shortcut tests all three modifiers exactly, so Ctrl+Shift+A inverts the selection and
	// never also selects all.
	if(e.Control==true && e.Shift==false && e.Alt==false && e.KeyCode == Keys.A)	// Strg+A
	{
		for(int i=0 ; i<LisImages.Items.Count ; i++)
			LisImages.Items[i].Selected = true;
		return;
	}
	if(e.Control==true && e.Shift==true && e.Alt==false && e.KeyCode == Keys.A)		// Strg+Shift+A
	{
		for(int i=0 ; i<LisImages.Items.Count ; i++)
			LisImages.Items[i].Selected = !(LisImages.Items[i].Selected);
		return;
	}
	if(e.Control==false && e.Shift==false && e.Alt==false && e.KeyCode == Keys.Delete)				// Delete
		BtnRemove_Click(sender, e);
}

private void BtnInputFile_Click(object sender, System.EventArgs e)
{
	if(OpdInputGifFile.ShowDialog()==DialogResult.OK)
	{
		EdtInputFile.Text = OpdInputGifFile.FileName;
		// A new input file at once replaces the previously loaded pages.
		LoadTifPages(OpdInputGifFile.FileName);
	}
}

private void BtnOutputFile_Click(object sender, System.EventArgs e)
{
	if(SvdOutputFile.ShowDialog()==DialogResult.OK)
		EdtOutputFile.Text = SvdOutputFile.FileName;
}

private void BtnStart_Click(object sender, System.EventArgs e)
{
	// Tab index 0 is the create tab; any other tab runs the extraction.
	if(TabMain.SelectedIndex==0)
		StartCreateTifMultipage();
	else
		StartTifExtraction();
}

/// <summary>
/// Returns a new bitmap owned by the caller, or null if loading fails. Width and height start at
/// -1, and a failed TryParse sets them to 0, so the image is resized only when both texts parse to
/// positive numbers. For example, "800" and "abc" give 800 and 0, so the image keeps its size. The
/// loader is ImageMagick or the plain loader, depending on the options.
/// </summary>
public Bitmap GetBitmap(string sFileName)
{
ClassPictureEditMagick	pict;
Bitmap					bitmap = null;
bool					bSuccess;
int						iWidth=-1, iHeight=-1;

	if(ChkChangeSize.Checked)
	{
		int.TryParse(CbbWidth.Text, out iWidth);
		int.TryParse(CbbHeight.Text, out iHeight);
	}

	pict = new ClassPictureEditMagick();
	if(m_tOptions.m_bUseImageMagick)
		bSuccess = pict.LoadFromFileMagick(sFileName);
	else
		bSuccess = pict.LoadFromFile(sFileName);
	if(!bSuccess)
	{
		pict.Dispose();
		return null;
	}

	if(iWidth>0 && iHeight>0)
		pict.Resize(iWidth, iHeight, true, false);

	bitmap = pict.GetBitmap();
	pict.Dispose();

	return bitmap;
}

public void AddFilesToList(List<string> slFileNames)
{
	for (int i=0; i<slFileNames.Count ; i++)
		AddFileToList(slFileNames[i]);
}

/// <summary>
/// Returns false, adding nothing, when the file does not exist. Sub-items are added in column order
/// Name, Type, Size, Date, Path, and other methods read the full path back through
/// PICVIEW_COL_PATH. The Path column has width 0, so it stays hidden. The tooltip lists name,
/// extension, size, date and directory, separated by PICVIEW_LINEFEED.
/// </summary>
private bool AddFileToList(string sFileName)
{
ListViewItem ii;
string       sTag;
string       sSize;
string       sDate;

	if(!File.Exists(sFileName))
		return false;
	sSize= m_tDirectory.GetFileSize(sFileName).ToString();
	sDate= new FileInfo(sFileName).LastWriteTime.ToString(ClassOptions.PICVIEW_DATETIME_FORMAT);
	ii = LisImages.Items.Add(Path.GetFileName(sFileName));

	sTag = Path.GetFileName(sFileName);
	ii.SubItems.Add(Path.GetExtension(sFileName));
	sTag += ClassOptions.PICVIEW_LINEFEED + Path.GetExtension(sFileName);
	ii.SubItems.Add(sSize);
	sTag += ClassOptions.PICVIEW_LINEFEED + sSize;
	ii.SubItems.Add(sDate);
	sTag += ClassOptions.PICVIEW_LINEFEED + sDate;
	ii.SubItems.Add(sFileName);
	sTag += ClassOptions.PICVIEW_LINEFEED + Path.GetDirectoryName(sFileName);
	ii.ToolTipText = sTag;

	return true;
}

private bool StartCreateTifMultipage()
{
FrmMessageBox  frm = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this, true);
ClassTifMultipage tif;
Bitmap     bitmap;
string      sName, sMessage;
bool        bSuccess;

	bSuccess = true;
	// With an empty list, the Add dialog opens instead, and the call reports failure without
	// showing a message.
	if(LisImages.Items.Count<=0)
	{
		BtnAdd_Click(null, null);
		return false;
	}

	// Any exception during writing only marks the run as failed, and the failure message is then
	// shown.
	try
	{
		if(SvdFile.ShowDialog()!=DialogResult.OK)
			return false;
		
		
		PrbProgress.Maximum = LisImages.Items.Count;
		PrbProgress.Value = 0;
		PrbProgress.Visible = true;
		
		tif = new ClassTifMultipage();
		// The TIF must be started before any page is added and finished after the last one.
		tif.StartMultipageTifFile(SvdFile.FileName);
		
		for(int i=0 ; i<LisImages.Items.Count ; i++)
		{
			sName  = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
			bitmap = GetBitmap(sName);
			if(bitmap!=null)
			{
				tif.AddImageToMultipageTif(bitmap);
				// Each source bitmap is disposed right after it is appended, so at most one full
				// image is in memory at a time.
				bitmap.Dispose();
			}
			else
				bSuccess = false;
			PrbProgress.Value = i;
			// Lets the form repaint the progress bar during the loop.
			System.Windows.Forms.Application.DoEvents();
		}
		tif.FinishMultipageTifFile();
    }
	catch(System.Exception)
	{
		bSuccess = false;
	}
	PrbProgress.Visible = false;

	if(!bSuccess)
	{
		sMessage = string.Format(m_sMSavingFailed, SvdFile.FileName);
		if(m_tOptions.m_bConfirmation)
			frm.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR);
	}
	else
	{
		// The file size in KB is appended to the name that goes into the {0} placeholder.
		sMessage = string.Format(m_sMSavingDone, SvdFile.FileName+"' ["+ m_tDirectory.GetFileSizeKB(SvdFile.FileName).ToString() +" KB]");
		if(m_tOptions.m_bConfirmation)
			frm.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
	}
	return bSuccess;
}

private bool LoadTifPages(string sFileName)
{
ClassTifMultipage	tTif   = new ClassTifMultipage();
ClassPicture        tPict  = new ClassPicture();
Image				tImage = null;
int					iPages;
bool				bResult;

    try
    {
		// Old frames and thumbnails are released before the new file is opened.
		ClearTifPages();
		tImage = Image.FromFile(sFileName);
		iPages = tTif.GetTifPageCount(tImage);
		PrbProgressExtract.Maximum = iPages;
		PrbProgressExtract.Value = 0;
		PrbProgressExtract.Visible = true;
		for(int i=0 ; i<iPages ; i++)
		{
			// Items, thumbnails and frames are added in one step per page, so index i refers to
			// the same page in all three. Item texts number the pages from 1.
			m_tlGifFrames.Add(tTif.GetTifPageAsBitmap(tImage, i));

			ListViewItem ii = LisTifPages.Items.Add((i+1).ToString());		// hack: ListIndex considered as ImageIndex		
			tPict.SetImage(m_tlGifFrames[i]);
			tPict.GetThumbnail(ImlTifPages.ImageSize.Width, ImlTifPages.ImageSize.Height);
			ImlTifPages.Images.Add(tPict.GetBitmap());
			ii.ImageIndex = i;
			tPict.Dispose();
			PrbProgressExtract.Value = i;
			System.Windows.Forms.Application.DoEvents();
		}
		tImage.Dispose();
		bResult = true;
    }
    catch(System.Exception)
    {
		// On failure the source image is still released. Pages added before the error stay in the
		// list.
		if(tImage!=null)
			tImage.Dispose();
		bResult = false;
    }
	PrbProgressExtract.Visible = false;

	return bResult;
}

private void ClearTifPages()
{
	LisTifPages.BeginUpdate();
	LisTifPages.Items.Clear();
	LisTifPages.EndUpdate();
	ImlTifPages.Images.Clear();
	// The i--,i++ step cancels out, so i stays 0 and each pass disposes and removes the first
	// frame until the list is empty.
	for (int i=0 ; i<m_tlGifFrames.Count ; i--,i++)
	{
		m_tlGifFrames[i].Dispose();
		m_tlGifFrames.RemoveAt(0);
	}
    // Forces a collection so that the memory of the released bitmaps is reclaimed at once.
    System.GC.Collect();
}

private bool StartTifExtraction()
{
FrmMessageBox	frm = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this, false);
ClassPictureEditMagick	pict = new ClassPictureEditMagick();
string			sTarget, sPath, sExt, sName, sMessage;
int				iPageOffset = 1;
bool			bSuccess  = false;
bool			bAll      = false;

	try
	{
		// With no input file or no loaded frames, the input dialog opens instead. The early
		// returns still dispose pict in finally but show no message.
		if(EdtInputFile.Text == "" || m_tlGifFrames.Count==0)
		{
			BtnInputFile_Click(null, null);
			return false;
		}
		if(EdtOutputFile.Text == "")
		{
			BtnOutputFile_Click(null, null);
			return false;
		}
		// With no page selected, every page is extracted.
		if(LisTifPages.SelectedItems == null || LisTifPages.SelectedItems.Count==0)
			bAll=true;

        PrbProgressExtract.Maximum = m_tlGifFrames.Count;
        PrbProgressExtract.Value = 0;
        PrbProgressExtract.Visible = true;
		bSuccess = true;

		// Output names are built as directory, base name, page number and extension of the chosen
		// output file. For example, output c:\x\p.png with pages 2 and 5 selected writes the
		// number for 1 and then for 2. The number only grows after a save succeeds, so failed
		// pages use up no number.
		sPath = Path.GetDirectoryName(EdtOutputFile.Text);
		sPath = m_tDirectory.AddPathSeparator(sPath);
		sExt  = Path.GetExtension(EdtOutputFile.Text);
		sName = Path.GetFileNameWithoutExtension(EdtOutputFile.Text);

		for(int i=0 ; i<LisTifPages.Items.Count ; i++)
		{
			if(LisTifPages.Items[i].Selected || bAll)
			{
				// Guards against list items that have no matching frame.
				if(i<m_tlGifFrames.Count)
				{
					 pict.SetImage(m_tlGifFrames[i]);
					 sTarget = sPath+sName +m_tOptions.NumberToString(iPageOffset, LisTifPages.Items.Count) +sExt;
					 if(!pict.SaveToFile(sTarget))
						bSuccess = false;
					 else
						iPageOffset++;
				}
			}
			PrbProgressExtract.Value = i;
			System.Windows.Forms.Application.DoEvents();
		}
	}
	catch(System.Exception)
	{
		bSuccess = false;
	}
	finally
	{
		// Runs on every path out of the try, including the early returns.
		pict.Dispose();
	}
	PrbProgressExtract.Visible = false;

	if(!bSuccess)
	{
		sMessage = m_sMExtractionFailed;
		if(m_tOptions.m_bConfirmation)
			frm.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR);
	}
	else
	{
		sMessage = m_sMExtractionDone;
		if(m_tOptions.m_bConfirmation)
			frm.DoMessageBox(sMessage, FrmMessageBox.MessageBoxType.MBT_INFORMATION);
	}
	return bSuccess;
}

/// Sets the language dependent texts of the dialog components 
private void SetLanguage()
{
	this.Text						= m_tLanguage.EntryGetString(Name +".Caption", Text);
	TabCreate.Text					= m_tLanguage.EntryGetString(Name +".TabCreate", TabCreate.Text);
	ChkChangeSize.Text				= m_tLanguage.EntryGetString(Name +".ChkChangeSize", "Change size");
	LblWidth.Text					= m_tLanguage.EntryGetString(Name +".LblWidth", LblWidth.Text);
	LblHeight.Text					= m_tLanguage.EntryGetString(Name +".LblHeight", LblHeight.Text);
	LblImages.Text					= m_tLanguage.EntryGetString(Name +".LblImages", LblImages.Text);
	ChkPreview.Text					= m_tLanguage.EntryGetString(Name +".ChkPreview", ChkPreview.Text);
	LisImages.Columns[0].Text		= m_tLanguage.EntryGetString(Name +".LisImages0", LisImages.Columns[0].Text);
	LisImages.Columns[1].Text		= m_tLanguage.EntryGetString(Name +".LisImages1", LisImages.Columns[1].Text);
	LisImages.Columns[2].Text		= m_tLanguage.EntryGetString(Name +".LisImages2", LisImages.Columns[2].Text);
	LisImages.Columns[3].Text		= m_tLanguage.EntryGetString(Name +".LisImages3", LisImages.Columns[3].Text);
	LisImages.Columns[4].Text		= m_tLanguage.EntryGetString(Name +".LisImages4", LisImages.Columns[4].Text);
	BtnAdd.Text						= m_tLanguage.EntryGetString(Name +".BtnAdd", BtnAdd.Text);
	BtnRemove.Text					= m_tLanguage.EntryGetString(Name +".BtnRemove", BtnRemove.Text);
	BtnClear.Text					= m_tLanguage.EntryGetString(Name +".BtnClear", BtnClear.Text);
	TabExtract.Text					= m_tLanguage.EntryGetString(Name +".TabExtract", TabExtract.Text);
	LblInputFile.Text				= m_tLanguage.EntryGetString(Name +".LblInputFile", LblInputFile.Text);
	LblContainedImages.Text			= m_tLanguage.EntryGetString(Name +".LblContainedImaged", LblContainedImages.Text);
	LblOutputFile.Text				= m_tLanguage.EntryGetString(Name +".LblOutputFile", LblOutputFile.Text);
	BtnStart.Text					= m_tLanguage.EntryGetString(Name +".BtnStart", BtnStart.Text);
	BtnCancel.Text					= m_tLanguage.EntryGetString(Name +".BtnCancel", BtnCancel.Text);
	m_sMAllTypes					= m_tLanguage.EntryGetString(Name +".m_sMAllTypes", "All types");
	m_sMSavingFailed				= m_tLanguage.EntryGetString(Name +".m_sMSavingFailed", "Failed to save file '{0}'!");
	m_sMSavingDone					= m_tLanguage.EntryGetString(Name +".m_sMSavingDone", "File saving done '{0}'.");
	m_sMExtractionFailed			= m_tLanguage.EntryGetString(Name +".m_sMExtractionFailed", "Failed to extract.");
	m_sMExtractionDone				= m_tLanguage.EntryGetString(Name +".m_sMExtractionDone", "Extraction done.");
	// Must follow the m_sMAllTypes assignment, because the filters include that text as the "all
	// types" entry.
	OpdFile.Filter					= m_tOptions.ExtensionsToFileDialogFilter(m_tOptions.m_sInputFileTypes, ClassOptions.PICVIEW_INPUT_FILETYPES, m_sMAllTypes);
	SvdOutputFile.Filter			= m_tOptions.ExtensionsToFileDialogFilter(m_tOptions.m_sOutputFileTypes, ClassOptions.PICVIEW_INPUT_FILETYPES, m_sMAllTypes);	
}

/// <summary>
/// components holds ImlTifPages, so its thumbnails are released here as well.
/// </summary>
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		if(components != null)
			components.Dispose();
	}
	base.Dispose( disposing );
}

/// <summary>
/// Designer layout. The width and height combo boxes and their labels start hidden until
/// ChkChangeSize is checked. BtnCancel is the form's CancelButton, so Escape closes the dialog.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.PnlBackground = new System.Windows.Forms.Panel();
this.TabMain = new System.Windows.Forms.TabControl();
this.TabCreate = new System.Windows.Forms.TabPage();
this.ChkPreview = new System.Windows.Forms.CheckBox();
this.ImgPreview = new System.Windows.Forms.PictureBox();
this.PrbProgress = new System.Windows.Forms.ProgressBar();
this.BtnClear = new System.Windows.Forms.Button();
this.BtnRemove = new System.Windows.Forms.Button();
this.BtnAdd = new System.Windows.Forms.Button();
this.LisImages = new System.Windows.Forms.ListView();
this.ColName = new System.Windows.Forms.ColumnHeader();
this.ColType = new System.Windows.Forms.ColumnHeader();
this.ColSize = new System.Windows.Forms.ColumnHeader();
this.ColDate = new System.Windows.Forms.ColumnHeader();
this.ColPath = new System.Windows.Forms.ColumnHeader();
this.LblImages = new System.Windows.Forms.Label();
this.LblHeight = new System.Windows.Forms.Label();
this.CbbHeight = new System.Windows.Forms.ComboBox();
this.LblWidth = new System.Windows.Forms.Label();
this.CbbWidth = new System.Windows.Forms.ComboBox();
this.ChkChangeSize = new System.Windows.Forms.CheckBox();
this.TabExtract = new System.Windows.Forms.TabPage();
this.PrbProgressExtract = new System.Windows.Forms.ProgressBar();
this.LisTifPages = new System.Windows.Forms.ListView();
this.ImlTifPages = new System.Windows.Forms.ImageList(this.components);
this.LblContainedImages = new System.Windows.Forms.Label();
this.BtnOutputFile = new System.Windows.Forms.Button();
this.EdtOutputFile = new System.Windows.Forms.TextBox();
this.LblOutputFile = new System.Windows.Forms.Label();
this.BtnInputFile = new System.Windows.Forms.Button();
this.EdtInputFile = new System.Windows.Forms.TextBox();
this.LblInputFile = new System.Windows.Forms.Label();
this.BtnCancel = new System.Windows.Forms.Button();
this.BtnStart = new System.Windows.Forms.Button();
this.SvdFile = new System.Windows.Forms.SaveFileDialog();
this.OpdFile = new System.Windows.Forms.OpenFileDialog();
this.SvdOutputFile = new System.Windows.Forms.SaveFileDialog();
this.OpdInputGifFile = new System.Windows.Forms.OpenFileDialog();
this.PnlBackground.SuspendLayout();
this.TabMain.SuspendLayout();
this.TabCreate.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).BeginInit();
this.TabExtract.SuspendLayout();
this.SuspendLayout();
//
// PnlBackground
//
this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
this.PnlBackground.Controls.Add(this.TabMain);
this.PnlBackground.Location = new System.Drawing.Point(1, 2);
this.PnlBackground.Name = "PnlBackground";
this.PnlBackground.Size = new System.Drawing.Size(627, 337);
this.PnlBackground.TabIndex = 0;
//
// TabMain
//
this.TabMain.Controls.Add(this.TabCreate);
this.TabMain.Controls.Add(this.TabExtract);
this.TabMain.Dock = System.Windows.Forms.DockStyle.Fill;
this.TabMain.Location = new System.Drawing.Point(0, 0);
this.TabMain.Name = "TabMain";
this.TabMain.SelectedIndex = 0;
this.TabMain.Size = new System.Drawing.Size(627, 337);
this.TabMain.TabIndex = 0;
//
// TabCreate
//
this.TabCreate.Controls.Add(this.ChkPreview);
this.TabCreate.Controls.Add(this.ImgPreview);
this.TabCreate.Controls.Add(this.PrbProgress);
this.TabCreate.Controls.Add(this.BtnClear);
this.TabCreate.Controls.Add(this.BtnRemove);
this.TabCreate.Controls.Add(this.BtnAdd);
this.TabCreate.Controls.Add(this.LisImages);
this.TabCreate.Controls.Add(this.LblImages);
this.TabCreate.Controls.Add(this.LblHeight);
this.TabCreate.Controls.Add(this.CbbHeight);
this.TabCreate.Controls.Add(this.LblWidth);
this.TabCreate.Controls.Add(this.CbbWidth);
this.TabCreate.Controls.Add(this.ChkChangeSize);
this.TabCreate.Location = new System.Drawing.Point(4, 24);
this.TabCreate.Name = "TabCreate";
this.TabCreate.Padding = new System.Windows.Forms.Padding(3);
this.TabCreate.Size = new System.Drawing.Size(619, 309);
this.TabCreate.TabIndex = 0;
this.TabCreate.Text = "Create";
this.TabCreate.UseVisualStyleBackColor = true;
//
// ChkPreview
//
this.ChkPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.ChkPreview.AutoSize = true;
this.ChkPreview.Checked = true;
this.ChkPreview.CheckState = System.Windows.Forms.CheckState.Checked;
this.ChkPreview.Location = new System.Drawing.Point(466, 133);
this.ChkPreview.Name = "ChkPreview";
this.ChkPreview.Size = new System.Drawing.Size(69, 19);
this.ChkPreview.TabIndex = 7;
this.ChkPreview.Text = "Preview";
this.ChkPreview.UseVisualStyleBackColor = true;
//
// ImgPreview
//
this.ImgPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.ImgPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.ImgPreview.Location = new System.Drawing.Point(466, 6);
this.ImgPreview.Name = "ImgPreview";
this.ImgPreview.Size = new System.Drawing.Size(138, 117);
this.ImgPreview.TabIndex = 17;
this.ImgPreview.TabStop = false;
this.ImgPreview.DoubleClick += new System.EventHandler(this.ImgPreview_DoubleClick);
//
// PrbProgress
//
this.PrbProgress.Location = new System.Drawing.Point(157, 129);
this.PrbProgress.Name = "PrbProgress";
this.PrbProgress.Size = new System.Drawing.Size(264, 23);
this.PrbProgress.TabIndex = 6;
this.PrbProgress.Visible = false;
//
// BtnClear
//
this.BtnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.BtnClear.Location = new System.Drawing.Point(494, 228);
this.BtnClear.Name = "BtnClear";
this.BtnClear.Size = new System.Drawing.Size(110, 26);
this.BtnClear.TabIndex = 11;
this.BtnClear.Text = "Clear";
this.BtnClear.UseVisualStyleBackColor = true;
this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
//
// BtnRemove
//
this.BtnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.BtnRemove.Location = new System.Drawing.Point(494, 196);
this.BtnRemove.Name = "BtnRemove";
this.BtnRemove.Size = new System.Drawing.Size(110, 26);
this.BtnRemove.TabIndex = 10;
this.BtnRemove.Text = "Remove";
this.BtnRemove.UseVisualStyleBackColor = true;
this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
//
// BtnAdd
//
this.BtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.BtnAdd.Location = new System.Drawing.Point(494, 164);
this.BtnAdd.Name = "BtnAdd";
this.BtnAdd.Size = new System.Drawing.Size(110, 26);
this.BtnAdd.TabIndex = 9;
this.BtnAdd.Text = "Add";
this.BtnAdd.UseVisualStyleBackColor = true;
this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
//
// LisImages
//
this.LisImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.LisImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.ColName,
this.ColType,
this.ColSize,
this.ColDate,
this.ColPath});
this.LisImages.Location = new System.Drawing.Point(13, 164);
this.LisImages.Name = "LisImages";
this.LisImages.ShowItemToolTips = true;
this.LisImages.Size = new System.Drawing.Size(475, 139);
this.LisImages.TabIndex = 8;
this.LisImages.UseCompatibleStateImageBehavior = false;
this.LisImages.View = System.Windows.Forms.View.Details;
this.LisImages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisImages_ColumnClick);
this.LisImages.SelectedIndexChanged += new System.EventHandler(this.LisImages_SelectedIndexChanged);
this.LisImages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisImages_KeyUp);
//
// ColName
//
this.ColName.Text = "Name";
this.ColName.Width = 160;
//
// ColType
//
this.ColType.Text = "Type";
//
// ColSize
//
this.ColSize.Text = "Size";
this.ColSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
this.ColSize.Width = 80;
//
// ColDate
//
this.ColDate.Text = "Date";
this.ColDate.Width = 140;
//
// ColPath
//
this.ColPath.Text = "Path";
this.ColPath.Width = 0;
//
// LblImages
//
this.LblImages.AutoSize = true;
this.LblImages.Location = new System.Drawing.Point(10, 137);
this.LblImages.Name = "LblImages";
this.LblImages.Size = new System.Drawing.Size(51, 15);
this.LblImages.TabIndex = 5;
this.LblImages.Text = "Pictures";
//
// LblHeight
//
this.LblHeight.AutoSize = true;
this.LblHeight.Location = new System.Drawing.Point(243, 51);
this.LblHeight.Name = "LblHeight";
this.LblHeight.Size = new System.Drawing.Size(43, 15);
this.LblHeight.TabIndex = 3;
this.LblHeight.Text = "Height";
this.LblHeight.Visible = false;
//
// CbbHeight
//
this.CbbHeight.FormattingEnabled = true;
this.CbbHeight.Items.AddRange(new object[] {
"240",
"480",
"600",
"720",
"768",
"1538"});
this.CbbHeight.Location = new System.Drawing.Point(361, 48);
this.CbbHeight.MaxLength = 4;
this.CbbHeight.Name = "CbbHeight";
this.CbbHeight.Size = new System.Drawing.Size(60, 23);
this.CbbHeight.TabIndex = 4;
this.CbbHeight.Text = "300";
this.CbbHeight.Visible = false;
//
// LblWidth
//
this.LblWidth.AutoSize = true;
this.LblWidth.Location = new System.Drawing.Point(10, 51);
this.LblWidth.Name = "LblWidth";
this.LblWidth.Size = new System.Drawing.Size(38, 15);
this.LblWidth.TabIndex = 1;
this.LblWidth.Text = "Width";
this.LblWidth.Visible = false;
//
// CbbWidth
//
this.CbbWidth.FormattingEnabled = true;
this.CbbWidth.Items.AddRange(new object[] {
"320",
"640",
"800",
"1024",
"1280",
"2048"});
this.CbbWidth.Location = new System.Drawing.Point(157, 48);
this.CbbWidth.MaxLength = 4;
this.CbbWidth.Name = "CbbWidth";
this.CbbWidth.Size = new System.Drawing.Size(60, 23);
this.CbbWidth.TabIndex = 2;
this.CbbWidth.Text = "400";
this.CbbWidth.Visible = false;
//
// ChkChangeSize
//
this.ChkChangeSize.AutoSize = true;
this.ChkChangeSize.Location = new System.Drawing.Point(13, 12);
this.ChkChangeSize.Name = "ChkChangeSize";
this.ChkChangeSize.Size = new System.Drawing.Size(132, 19);
this.ChkChangeSize.TabIndex = 0;
this.ChkChangeSize.Text = "Change image size";
this.ChkChangeSize.UseVisualStyleBackColor = true;
this.ChkChangeSize.Click += new System.EventHandler(this.ChkChangeSize_Click);
//
// TabExtract
//
this.TabExtract.Controls.Add(this.PrbProgressExtract);
this.TabExtract.Controls.Add(this.LisTifPages);
this.TabExtract.Controls.Add(this.LblContainedImages);
this.TabExtract.Controls.Add(this.BtnOutputFile);
this.TabExtract.Controls.Add(this.EdtOutputFile);
this.TabExtract.Controls.Add(this.LblOutputFile);
this.TabExtract.Controls.Add(this.BtnInputFile);
this.TabExtract.Controls.Add(this.EdtInputFile);
this.TabExtract.Controls.Add(this.LblInputFile);
this.TabExtract.Location = new System.Drawing.Point(4, 24);
this.TabExtract.Name = "TabExtract";
this.TabExtract.Padding = new System.Windows.Forms.Padding(3);
this.TabExtract.Size = new System.Drawing.Size(619, 309);
this.TabExtract.TabIndex = 1;
this.TabExtract.Text = "Extract pages";
this.TabExtract.UseVisualStyleBackColor = true;
//
// PrbProgressExtract
//
this.PrbProgressExtract.Location = new System.Drawing.Point(245, 81);
this.PrbProgressExtract.Name = "PrbProgressExtract";
this.PrbProgressExtract.Size = new System.Drawing.Size(324, 23);
this.PrbProgressExtract.TabIndex = 4;
this.PrbProgressExtract.Visible = false;
//
// LisTifPages
//
this.LisTifPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.LisTifPages.HideSelection = false;
this.LisTifPages.LargeImageList = this.ImlTifPages;
this.LisTifPages.Location = new System.Drawing.Point(15, 117);
this.LisTifPages.Name = "LisTifPages";
this.LisTifPages.Size = new System.Drawing.Size(592, 107);
this.LisTifPages.TabIndex = 5;
this.LisTifPages.UseCompatibleStateImageBehavior = false;
//
// ImlTifPages
//
this.ImlTifPages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
this.ImlTifPages.ImageSize = new System.Drawing.Size(100, 66);
this.ImlTifPages.TransparentColor = System.Drawing.Color.Transparent;
//
// LblContainedImages
//
this.LblContainedImages.AutoSize = true;
this.LblContainedImages.Location = new System.Drawing.Point(12, 89);
this.LblContainedImages.Name = "LblContainedImages";
this.LblContainedImages.Size = new System.Drawing.Size(109, 15);
this.LblContainedImages.TabIndex = 3;
this.LblContainedImages.Text = "Contained pictures";
//
// BtnOutputFile
//
this.BtnOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.BtnOutputFile.Location = new System.Drawing.Point(575, 266);
this.BtnOutputFile.Name = "BtnOutputFile";
this.BtnOutputFile.Size = new System.Drawing.Size(32, 26);
this.BtnOutputFile.TabIndex = 8;
this.BtnOutputFile.Text = "...";
this.BtnOutputFile.UseVisualStyleBackColor = true;
this.BtnOutputFile.Click += new System.EventHandler(this.BtnOutputFile_Click);
//
// EdtOutputFile
//
this.EdtOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.EdtOutputFile.Location = new System.Drawing.Point(15, 266);
this.EdtOutputFile.Name = "EdtOutputFile";
this.EdtOutputFile.Size = new System.Drawing.Size(554, 21);
this.EdtOutputFile.TabIndex = 7;
//
// LblOutputFile
//
this.LblOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
this.LblOutputFile.AutoSize = true;
this.LblOutputFile.Location = new System.Drawing.Point(12, 237);
this.LblOutputFile.Name = "LblOutputFile";
this.LblOutputFile.Size = new System.Drawing.Size(62, 15);
this.LblOutputFile.TabIndex = 6;
this.LblOutputFile.Text = "Output file";
//
// BtnInputFile
//
this.BtnInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.BtnInputFile.Location = new System.Drawing.Point(575, 47);
this.BtnInputFile.Name = "BtnInputFile";
this.BtnInputFile.Size = new System.Drawing.Size(32, 26);
this.BtnInputFile.TabIndex = 2;
this.BtnInputFile.Text = "...";
this.BtnInputFile.UseVisualStyleBackColor = true;
this.BtnInputFile.Click += new System.EventHandler(this.BtnInputFile_Click);
//
// EdtInputFile
//
this.EdtInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.EdtInputFile.Location = new System.Drawing.Point(15, 47);
this.EdtInputFile.Name = "EdtInputFile";
this.EdtInputFile.Size = new System.Drawing.Size(554, 21);
this.EdtInputFile.TabIndex = 1;
//
// LblInputFile
//
this.LblInputFile.AutoSize = true;
this.LblInputFile.Location = new System.Drawing.Point(12, 17);
this.LblInputFile.Name = "LblInputFile";
this.LblInputFile.Size = new System.Drawing.Size(73, 15);
this.LblInputFile.TabIndex = 0;
this.LblInputFile.Text = "Input TIF file";
//
// BtnCancel
//
this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.BtnCancel.Location = new System.Drawing.Point(316, 343);
this.BtnCancel.Name = "BtnCancel";
this.BtnCancel.Size = new System.Drawing.Size(110, 26);
this.BtnCancel.TabIndex = 2;
this.BtnCancel.Text = "Cancel";
this.BtnCancel.UseVisualStyleBackColor = true;
//
// BtnStart
//
this.BtnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
this.BtnStart.Location = new System.Drawing.Point(200, 343);
this.BtnStart.Name = "BtnStart";
this.BtnStart.Size = new System.Drawing.Size(110, 26);
this.BtnStart.TabIndex = 1;
this.BtnStart.Text = "Start";
this.BtnStart.UseVisualStyleBackColor = true;
this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
//
// SvdFile
//
this.SvdFile.DefaultExt = "tif";
this.SvdFile.Filter = "(*.TIF)|*.tif";
//
// OpdFile
//
this.OpdFile.Multiselect = true;
//
// OpdInputGifFile
//
this.OpdInputGifFile.Filter = "(*.TIF)|*.tif";
//
// FrmTifMultipage
//
this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.CancelButton = this.BtnCancel;
this.ClientSize = new System.Drawing.Size(627, 381);
this.Controls.Add(this.BtnCancel);
this.Controls.Add(this.BtnStart);
this.Controls.Add(this.PnlBackground);
this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.MinimizeBox = false;
this.MinimumSize = new System.Drawing.Size(600, 400);
this.Name = "FrmTifMultipage";
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Multipage tif";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTifMultipage_FormClosing);
this.ResizeEnd += new System.EventHandler(this.FrmTifMultipage_ResizeEnd);
this.Resize += new System.EventHandler(this.FrmTifMultipage_Resize);
this.PnlBackground.ResumeLayout(false);
this.TabMain.ResumeLayout(false);
this.TabCreate.ResumeLayout(false);
this.TabCreate.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.ImgPreview)).EndInit();
this.TabExtract.ResumeLayout(false);
this.TabExtract.PerformLayout();
this.ResumeLayout(false);

}

    }
}
