/*
 * Two tabs share this form: one builds an animated GIF from a list of image files, the other opens
 * an existing GIF, shows its frames as thumbnails and saves chosen frames as separate image files.
 * BtnStart_Click picks the job by tab index. Creation reads each file path from the zero-width
 * Path column of LisImages, loads it through GetBitmap (optionally resized) and feeds it to
 * ClassGifAnimated between StartGIFAnimationFile and FinishGIFAnimationFile. Extraction works on
 * m_tlGifFrames, which LoadGifFrames fills so that frame k, list item k and thumbnail k line up.
 * ClearGifFrames releases that state on reload and on closing, and SetLanguage fills the message
 * texts the start methods show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PicViewer
{
	/// <summary>
	/// Form for creating and extracting animated GIF.
	/// </summary>
	public partial class FrmGifAnimation : Form
	{
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		private ClassDirectory m_tDirectory;

		/// <summary>
		/// Full-size frame bitmaps decoded from the loaded GIF. Index k matches item k in
		/// LisGifFrames and image k in ImlGifFrames. The form owns them, and ClearGifFrames
		/// disposes them.
		/// </summary>
		private List<Bitmap> m_tlGifFrames;

		/// <summary>
		/// Translated texts filled by SetLanguage. The defaults of m_sMSavingFailed and
		/// m_sMSavingDone carry one {0} placeholder for string.Format in StartGifCreation.
		/// </summary>
		private string m_sMAllTypes;
		private string m_sMSavingFailed;
		private string m_sMSavingDone;
		private string m_sMExtractionFailed;
		private string m_sMExtractionDone;

		/// <summary>
		/// Set while the form is maximized, so that the next resize that is not a minimize (the
		/// restore) sizes the list view columns once more and then clears the flag.
		/// </summary>
		private bool m_bWasMaximized;

		/// <summary>
		/// Form constructor.
		/// </summary>
		/// <param name="tFont">Font used for all controls inside the form.</param>
		/// <param name="tLanguage">Object for translations.</param>
		/// <param name="tOptions">Object for options.</param>
		public FrmGifAnimation( Font tFont, ClassInit tLanguage, ClassOptions tOptions )
		{
			// The controls must exist before colors, font and thumbnail size are applied to them
			// below.
			InitializeComponent();

			// save
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_tDirectory = new ClassDirectory( m_tOptions.m_sCharsetInternal );
			m_tOptions.m_tFormColors.AssignColorsToForm( this );

			m_tlGifFrames = new List<Bitmap>();

			// Replaces the font the designer set, so every control that inherits it uses the
			// caller's font.
			Font = tFont;
			m_bWasMaximized = false;

			// thumbnail size
			m_tOptions.ScaleImageList( ref ImlGifFrames, m_tOptions.CalcDPIValue( m_tOptions.m_iThumbnailWidth ), m_tOptions.CalcDPIValue( m_tOptions.m_iThumbnailHeight ) );

			// Runs last because it also builds the open and save dialog filters from m_tOptions
			// and from the translated "All types" text.
			SetLanguage();
		}

		///////////////////////////////////////////////////////////////////////
		// set source images from list view
		///////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Takes the images from the list view into the image list.
		/// </summary>
		/// <param name="tListView">List view with image file paths.</param>
		public void SetSourceImagesFromListView( ListView tListView )
		{
			string sFile;

			// An index of -1 means nothing is selected, and then every item is taken. Otherwise
			// only the selected items are taken.
			bool bAll = m_tOptions.GetSelectedListViewIndex( ref tListView ) == -1;

			for( int i = 0; i < tListView.Items.Count; i++ )
			{
				if( bAll || tListView.Items[i].Selected )
				{
					sFile = tListView.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
					// Files whose extension is not among the input types are skipped without
					// notice.
					if( m_tOptions.IsAllowedExtension( sFile, m_tOptions.m_sInputFileTypes ) )
					{
						AddFileToList( sFile );
					}
				}
			}
		}

		///////////////////////////////////////////////////////////////////////
		// events
		///////////////////////////////////////////////////////////////////////

		// destroy events
		private void FrmGifAnimation_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Frees the frame bitmaps and thumbnails held for the extract tab before the form goes
			// away.
			ClearGifFrames();
		}

		// size events
		private void FrmGifAnimation_Resize( object sender, EventArgs e )
		{
			if( WindowState == FormWindowState.Maximized )
			{
				m_bWasMaximized = true;

				// Resize can be raised while InitializeComponent sets the form size, before the
				// constructor has assigned m_tOptions, so the null checks are needed here.
				if( m_tOptions != null )
					m_tOptions.SizeListViewColumns( ref LisImages );
			}
			else if( WindowState != FormWindowState.Minimized )
			{
				if( m_bWasMaximized )
				{
					m_bWasMaximized = false;
					if ( m_tOptions != null )
						m_tOptions.SizeListViewColumns( ref LisImages );
				}
			}
		}

		// finish size events
		private void FrmGifAnimation_ResizeEnd( object sender, EventArgs e )
		{
			// ResizeEnd follows a drag-resize by the user, not a maximize or a restore; those are
			// handled in FrmGifAnimation_Resize.
			m_tOptions.SizeListViewColumns( ref LisImages );
		}
		#region Create GIF file events

		// change size
		private void ChkChangeSize_Click( object sender, EventArgs e )
		{
			// The size fields appear only while resizing is enabled, and GetBitmap reads them only
			// in that state.
			LblWidth.Visible = ChkChangeSize.Checked;
			CbbWidth.Visible = ChkChangeSize.Checked;
			LblHeight.Visible = ChkChangeSize.Checked;
			CbbHeight.Visible = ChkChangeSize.Checked;
		}

		// preview double click
		private void ImgPreview_DoubleClick( object sender, EventArgs e )
		{
			if( !m_tOptions.m_bUseInternalPreview )
				return;

			List<ClassDirectoryEntry> tlEntries = new List<ClassDirectoryEntry>();
			for( int i = 0; i < LisImages.Items.Count; i++ )
			{
				// The preview gets every listed file, not only the selected ones. It opens at the
				// first selected item, or at the first item when nothing is selected.
				tlEntries.Add( new ClassDirectoryEntry( LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text ) );
			}

			if( tlEntries.Count > 0 )
			{
				int iPosition = m_tOptions.GetSelectedListViewIndex( ref LisImages );
				if( iPosition == -1 )
					iPosition = 0;

				FrmPreview tForm = new FrmPreview( Font, m_tLanguage, m_tOptions, tlEntries, iPosition );

				// preview position
				m_tOptions.m_tPreviewPos.SetToForm( tForm );

				// show modal
				tForm.ShowDialog( this );

				// preview position
				m_tOptions.m_tPreviewPos.GetFromForm( tForm, false );
				// The preview position is read back before disposal, so the next preview reopens
				// where this one was left.
				tForm.Dispose();
			}
		}

		// choose source files
		private void BtnAdd_Click( object sender, EventArgs e )
		{
			if( OpdFile.ShowDialog() == DialogResult.OK )
			{
				for( int i = 0; i < OpdFile.FileNames.Length; i++ )
				{
					// AddFileToList drops files that no longer exist. It does not check for
					// duplicates, so picking a file twice lists it twice and it becomes two
					// frames.
					AddFileToList( OpdFile.FileNames[i] );
				}
			}
		}

		// remove entries
		private void BtnRemove_Click( object sender, EventArgs e )
		{
			m_tOptions.RemoveSelectedListViewItems( ref LisImages );
		}

		// clear entries
		private void BtnClear_Click( object sender, EventArgs e )
		{
			m_tOptions.ClearListView( ref LisImages );
			// The preview box is cleared as well, since it may still show a file that is no longer
			// in the list.
			ImgPreview.Image = null;
		}

		// list view - column click
		private void LisImages_ColumnClick( object sender, ColumnClickEventArgs e )
		{
			ClassItemCompare tSorter = m_tOptions.GetListViewSorter( LisImages );
			if( tSorter != null )
			{
				tSorter.Column.IncludeImageIndex = true;
				tSorter.SortListViewByColumnIndex( LisImages, e.Column );
			}
		}

		// list view - selection changed
		private void LisImages_SelectedIndexChanged( object sender, EventArgs e )
		{
			string sFile = "";

			// The preview is cleared first, so it stays empty when preview is off or when nothing
			// is selected.
			ImgPreview.Image = null;
			if( !ChkPreview.Checked )
				return;

			// get selected items in list view
			int iIndex = m_tOptions.GetSelectedListViewIndex( ref LisImages );
			if( iIndex >= 0 )
			{
				sFile = LisImages.Items[iIndex].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
				m_tOptions.GetPreviewToPictureBox( sFile, ref ImgPreview );
			}
		}

		// list view - key pressed
		private void LisImages_KeyUp( object sender, KeyEventArgs e )
		{
			// select all
			if( e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.A )
			{
				// Ctrl+A selects all items, Ctrl+Shift+A inverts the selection, and Delete alone
				// removes the selected items.
				for( int i = 0; i < LisImages.Items.Count; i++ )
				{
					LisImages.Items[i].Selected = true;
				}
			}

			// invert selection
			else if( e.Control && e.Shift && !e.Alt && e.KeyCode == Keys.A )
			{
				for( int i = 0; i < LisImages.Items.Count; i++ )
				{
					LisImages.Items[i].Selected = !LisImages.Items[i].Selected;
				}
			}

			// remove
			else if( !e.Control && !e.Shift && !e.Alt && e.KeyCode == Keys.Delete )
			{
				BtnRemove_Click( sender, e );
			}
		}

		// choose input file
		private void BtnInputFile_Click( object sender, EventArgs e )
		{
			if( OpdInputGifFile.ShowDialog() == DialogResult.OK )
			{
				EdtInputFile.Text = OpdInputGifFile.FileName;
				// LoadGifFrames clears the earlier frames before it reads, so a failed load leaves
				// the frame list empty or partly filled.
				LoadGifFrames( OpdInputGifFile.FileName );
			}
		}

		// choose output file
		private void BtnOutputFile_Click( object sender, EventArgs e )
		{
			if( SvdOutputFile.ShowDialog() == DialogResult.OK )
			{
				EdtOutputFile.Text = SvdOutputFile.FileName;
			}
		}

		// start
		private void BtnStart_Click( object sender, EventArgs e )
		{
			// Index 0 is the Create tab. Any other index runs extraction.
			if( TabMain.SelectedIndex == 0 )
				StartGifCreation();
			else
				StartGifExtraction();
		}

		#endregion

		///////////////////////////////////////////////////////////////////////
		// get bitmap
		///////////////////////////////////////////////////////////////////////

		// get bitmap
		/// <summary>
		/// Gets a bitmap from a file name.
		/// </summary>
		/// <param name="sFileName">Image file name.</param>
		/// <returns>Bitmap of image.</returns>
		public Bitmap GetBitmap( string sFileName )
		{
			ClassPictureEditMagick tPictureEdit;
			Bitmap tBitmap = null;

			bool bLoaded;
			// The -1 values mean no resizing. If both TryParse calls fail they set 0, and for
			// "400" and "abc" the result is 400 and 0; either way the positive check below skips
			// the resize.
			int iWidth = -1;
			int iHeight = -1;

			if( ChkChangeSize.Checked )
			{
				int.TryParse( CbbWidth.Text, out iWidth );
				int.TryParse( CbbHeight.Text, out iHeight );
			}

			tPictureEdit = new ClassPictureEditMagick();

			// use ImageMagick
			if( m_tOptions.m_bUseImageMagick )
				bLoaded = tPictureEdit.LoadFromFileMagick( sFileName );

			// use System.Drawing
			else
				bLoaded = tPictureEdit.LoadFromFile( sFileName );

			if( !bLoaded )
			{
				// The editor is disposed before returning null. StartGifCreation counts a null
				// result as a failure but keeps going with the other files.
				tPictureEdit.Dispose();
				return null;
			}

			if( iWidth > 0 && iHeight > 0 )
				tPictureEdit.Resize( iWidth, iHeight, true, false );

			// The bitmap is taken before the editor is disposed. StartGifCreation disposes each
			// returned bitmap after adding it.
			tBitmap = tPictureEdit.GetBitmap();
			tPictureEdit.Dispose();

			return tBitmap;
		}

		///////////////////////////////////////////////////////////////////////
		// create gif file
		///////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Adds file names to the image list.
		/// </summary>
		/// <param name="slFileNames">List of image file names.</param>
		public void AddFilesToList( List<string> slFileNames )
		{
			for( int i = 0; i < slFileNames.Count; i++ )
			{
				AddFileToList( slFileNames[i] );
			}
		}

		// add file to listView
		private bool AddFileToList( string sFileName )
		{
			// Returns false for a missing file and adds nothing. The extension is not checked
			// here, unlike SetSourceImagesFromListView.
			if( !File.Exists( sFileName ) )
				return false;

			string sPath;
			string sTip;

			long lSize = m_tDirectory.GetFileSize( sFileName );
			string sDate = new FileInfo( sFileName ).LastWriteTime.ToString( ClassOptions.PICVIEW_DATETIME_FORMAT );

			// add features
			ListViewItem tListItem = LisImages.Items.Add( Path.GetFileName( sFileName ) );
			// sPath collects the tooltip text: name, extension, size, date and directory, joined
			// by PICVIEW_LINEFEED. The subitems themselves are added in column order, and the full
			// path is read back later through PICVIEW_COL_PATH.
			sPath = Path.GetFileName( sFileName );

			// extension
			tListItem.SubItems.Add( Path.GetExtension( sFileName ) );
			sPath += ClassOptions.PICVIEW_LINEFEED + Path.GetExtension( sFileName );

			// size
			tListItem.SubItems.Add( lSize.ToString() );
			sPath += ClassOptions.PICVIEW_LINEFEED + lSize.ToString();

			// date
			tListItem.SubItems.Add( sDate );
			sPath += ClassOptions.PICVIEW_LINEFEED + sDate;

			// path
			tListItem.SubItems.Add( sFileName );
			// The tooltip shows only the directory, while the Path subitem above holds the full
			// file name.
			sPath += ClassOptions.PICVIEW_LINEFEED + Path.GetDirectoryName( sFileName );

			// tool tip
			sTip = sPath;
			tListItem.ToolTipText = sTip;

			return true;
		}

		// create gif file
		private bool StartGifCreation()
		{
			FrmMessageBox tMessageBox = new FrmMessageBox( this.Font, m_tLanguage, m_tOptions, this, true );

			ClassGifAnimated tGifAnimated;
			Bitmap tBitmap;
			string sFileName;
			string sMessage;
			int iDelay;
			int iRepeat;
			bool bResult = true;

			// validate
			if( LisImages.Items.Count <= 0 )
			{
				// With an empty list the Add dialog opens instead, and the method returns false
				// without a message.
				BtnAdd_Click( null, null );
				return false;
			}

			try
			{
				// A delay that does not parse, or is zero or less, becomes 500: "abc" parses to 0
				// and is replaced by 500. A negative repeat count such as the listed -1 becomes 0.
				int.TryParse( CbbFrameDelay.Text, out iDelay );
				if( iDelay <= 0 )
					iDelay = 500;

				int.TryParse( CbbRepeat.Text, out iRepeat );
				if( iRepeat < 0 )
					iRepeat = 0;

				// Cancelling the save dialog returns false before the progress bar appears and
				// without a message.
				if( SvdFile.ShowDialog() != DialogResult.OK )
					return false;

				// progress bar
				PrbProgress.Maximum = LisImages.Items.Count;
				PrbProgress.Value = 0;
				PrbProgress.Visible = true;

				tGifAnimated = new ClassGifAnimated( iDelay, iRepeat );

				// save
				tGifAnimated.StartGIFAnimationFile( SvdFile.FileName );

				// Each image that fails to load is left out, but the GIF is still written from the
				// others and the result is reported as failed.
				for( int i = 0; i < LisImages.Items.Count; i++ )
				{
					sFileName = LisImages.Items[i].SubItems[ClassOptions.PICVIEW_COL_PATH].Text;
					tBitmap = GetBitmap( sFileName );
					if( tBitmap != null )
					{
						tGifAnimated.AddImageToGIFAnimationFile( tBitmap, 0 );
						tBitmap.Dispose();
					}
					else
					{
						bResult = false;
					}

					PrbProgress.Value = i;
					// Lets the form repaint and handle input between frames while this loop runs
					// on the UI thread.
					Application.DoEvents();
				}

				tGifAnimated.FinishGIFAnimationFile();
			}
			catch( Exception )
			{
				// Any exception turns into the generic failure message below, and the exception
				// details are discarded.
				bResult = false;
			}
			PrbProgress.Visible = false;

			if( !bResult )
			{
				sMessage = string.Format( m_sMSavingFailed, SvdFile.FileName );

				// Messages appear only when confirmations are enabled. The return value carries
				// the result either way.
				if( m_tOptions.m_bConfirmation )
					tMessageBox.DoMessageBox( sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR );
			}
			else
			{
				// The size is put inside the placeholder after the name. With the default template
				// and a 12 KB out.gif this gives "File saving done 'out.gif' [12 KB]'."
				sMessage = string.Format( m_sMSavingDone, ( SvdFile.FileName + "' [" + m_tDirectory.GetFileSizeKB( SvdFile.FileName ).ToString() + " KB]" ) );

				if( m_tOptions.m_bConfirmation )
					tMessageBox.DoMessageBox( sMessage, FrmMessageBox.MessageBoxType.MBT_INFORMATION );
			}

			return bResult;
		}

		///////////////////////////////////////////////////////////////////////
		// load gif frames
		///////////////////////////////////////////////////////////////////////

		// load gif frames
		private bool LoadGifFrames( string sFileName )
		{
			// Only the frame-reading methods of this object are used here, so the delay and repeat
			// values passed to it play no part.
			ClassGifAnimated tGifAnimated = new ClassGifAnimated( 500, -1 );
			ClassPicture tPicture = new ClassPicture();

			Image tGifImage = null;
			int iFrameCount;

			bool bResult;

			try
			{
				// Earlier frames, thumbnails and list items are released first, so the indexes of
				// the new frames start again at 0.
				ClearGifFrames();

				tGifImage = Image.FromFile( sFileName );
				iFrameCount = tGifAnimated.GetGifFrameCount( tGifImage );

				// progress
				PrbProgressExtract.Maximum = iFrameCount;
				PrbProgressExtract.Value = 0;
				PrbProgressExtract.Visible = true;

				for( int k = 0; k < iFrameCount; k++ )
				{
					// Each full-size frame is kept for extraction, and a thumbnail is made from
					// it. Setting ImageIndex to k works because the image list was cleared and
					// gets exactly one image per frame.
					m_tlGifFrames.Add( tGifAnimated.GetGifFrameAsBitmap( tGifImage, k ) );

					// add list views
					ListViewItem tListViewItem = LisGifFrames.Items.Add( ( k + 1 ).ToString() );

					tPicture.SetImage( m_tlGifFrames[k] );
					tPicture.GetThumbnail( ImlGifFrames.ImageSize.Width, ImlGifFrames.ImageSize.Height );
					ImlGifFrames.Images.Add( tPicture.GetBitmap() );

					// image index - list view
					tListViewItem.ImageIndex = k;

					// The same ClassPicture object is reused for every frame: SetImage loads it
					// again at the top of each pass, after this dispose.
					tPicture.Dispose();

					PrbProgressExtract.Value = k;
					Application.DoEvents();
				}

				tGifImage.Dispose();

				bResult = true;
			}
			catch( Exception )
			{
				// Frames added before the error stay in the lists, so extraction can still save
				// them.
				if( tGifImage != null )
					tGifImage.Dispose();
				bResult = false;
			}
			PrbProgressExtract.Visible = false;

			return bResult;
		}

		// clear arrays
		private void ClearGifFrames()
		{
			// BeginUpdate and EndUpdate stop the list from redrawing while its items are removed.
			LisGifFrames.BeginUpdate();
			LisGifFrames.Items.Clear();
			LisGifFrames.EndUpdate();
			ImlGifFrames.Images.Clear();

			ImgPreview.Image = null;

			// Each frame bitmap is disposed before it leaves the list, so no undisposed bitmap
			// remains.
			while( m_tlGifFrames.Count > 0 )
			{
				m_tlGifFrames[0].Dispose();
				m_tlGifFrames.RemoveAt( 0 );
			}

			// Forces a collection so that memory from large frame bitmaps is reclaimed right away
			// rather than at some later point.
			GC.Collect();
		}

		///////////////////////////////////////////////////////////////////////
		// extract gif frames
		///////////////////////////////////////////////////////////////////////

		// extract gif frames
		private bool StartGifExtraction()
		{
			FrmMessageBox tMessageBox = new FrmMessageBox( this.Font, m_tLanguage, m_tOptions, this, false );

			// Disposed in the finally block, so this also happens on the early returns inside the
			// try.
			ClassPictureEditMagick tPictureEdit = new ClassPictureEditMagick();

			string sToPath;
			string sToFileExt;
			string sToFileBase;
			string sSaveFileName;
			string sMessage;

			int iCounter = 1;

			bool bFallback = false;

			bool bResult = false;

			try
			{
				// validation
				if( EdtInputFile.Text == "" || m_tlGifFrames.Count == 0 )
				{
					// A missing input path or no loaded frames opens the GIF picker, which also
					// loads the frames. The method then returns false, so Start must be pressed
					// again.
					BtnInputFile_Click( null, null );
					return false;
				}
				if( EdtOutputFile.Text == "" )
				{
					BtnOutputFile_Click( null, null );
					return false;
				}
				// With no frame selected, every frame is saved.
				if( LisGifFrames.SelectedItems == null || LisGifFrames.SelectedItems.Count == 0 )
				{
					// fallback - save all
					bFallback = true;
				}

				PrbProgressExtract.Maximum = m_tlGifFrames.Count;
				PrbProgressExtract.Value = 0;
				PrbProgressExtract.Visible = true;

				bResult = true;

				// The output name is split into folder, base name and extension. Each saved file
				// gets base + NumberToString(counter, item count) + extension, so the chosen
				// extension decides the image format of every file.
				sToPath = m_tDirectory.AddPathSeparator( Path.GetDirectoryName( EdtOutputFile.Text ) );
				sToFileExt = Path.GetExtension( EdtOutputFile.Text );
				sToFileBase = Path.GetFileNameWithoutExtension( EdtOutputFile.Text );

				for( int i = 0; i < LisGifFrames.Items.Count; i++ )
				{
					if( LisGifFrames.Items[i].Selected || bFallback )
					{
						// Guards against the list view holding more items than there are stored
						// frames.
						if( i < m_tlGifFrames.Count )
						{
							tPictureEdit.SetImage( m_tlGifFrames[i] );
							sSaveFileName = sToPath + sToFileBase + m_tOptions.NumberToString( iCounter, LisGifFrames.Items.Count ) + sToFileExt;

							// A failed save marks the run as failed but does not stop it. The
							// counter advances only after a successful save, so selecting items 2
							// and 5 numbers the files 1 and 2.
							if( !tPictureEdit.SaveToFile( sSaveFileName ) )
							{
								bResult = false;
							}
							else
							{
								iCounter++;
							}
						}
					}

					PrbProgressExtract.Value = i;
					Application.DoEvents();
				}
			}
			catch( Exception )
			{
				bResult = false;
			}
			finally
			{
				tPictureEdit.Dispose();
			}
			PrbProgressExtract.Visible = false;

			// messages
			if( !bResult )
			{
				// The extraction messages have no placeholder and name no file.
				sMessage = m_sMExtractionFailed;

				if( m_tOptions.m_bConfirmation )
					tMessageBox.DoMessageBox( sMessage, FrmMessageBox.MessageBoxType.MBT_ERROR );
			}
			else
			{
				sMessage = m_sMExtractionDone;

				if( m_tOptions.m_bConfirmation )
					tMessageBox.DoMessageBox( sMessage, FrmMessageBox.MessageBoxType.MBT_INFORMATION );
			}

			return bResult;
		}

		///////////////////////////////////////////////////////////////////////
		// set translation
		///////////////////////////////////////////////////////////////////////

		private void SetLanguage()
		{
			// form
			Text = m_tLanguage.EntryGetString( "FrmGifAnimation.Caption", "Animated GIF" );

			// tab create
			TabCreate.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.TabCreate", "Create" );
			ChkChangeSize.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.ChkChangeSize", "Change size" );
			LblWidth.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblWidth", "Width" );
			LblHeight.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblHeight", "Height" );
			LblFrameDelay.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblFrameDelay", "Frame delay" );
			LblRepeat.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblRepeat", "Repeat" );
			LblImages.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblImages", "Pictures" );

			// preview
			ChkPreview.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.ChkPreview", "Preview" );

			// list view headers
			LisImages.Columns[0].Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LisImages0", "Name" );
			LisImages.Columns[1].Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LisImages1", "Type" );
			LisImages.Columns[2].Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LisImages2", "Size" );
			LisImages.Columns[3].Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LisImages3", "Date" );
			LisImages.Columns[4].Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LisImages4", "Path" );

			// buttons
			BtnAdd.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.BtnAdd", "Add" );
			BtnRemove.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.BtnRemove", "Remove" );
			BtnClear.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.BtnClear", "Clear" );

			// tab extract
			TabExtract.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.TabExtract", "Extract frames" );

			// controls
			LblInputFile.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblInputFile", "Input GIF file" );
			LblContainedImaged.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblContainedImaged", "Contained pictures" );
			LblOutputFile.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.LblOutputFile", "Output file" );

			// commands
			BtnStart.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.BtnStart", "Start" );
			BtnCancel.Text = m_tLanguage.EntryGetString( "FrmGifAnimation.BtnCancel", "Cancel" );

			// messages
			m_sMAllTypes = m_tLanguage.EntryGetString( "FrmGifAnimation.m_sMAllTypes", "All types" );
			// Translations of these two texts must keep a {0} and must not add {1}, since
			// string.Format would throw on a placeholder index with no argument.
			m_sMSavingFailed = m_tLanguage.EntryGetString( "FrmGifAnimation.m_sMSavingFailed", "Failed to save file '{0}'!" );
			m_sMSavingDone = m_tLanguage.EntryGetString( "FrmGifAnimation.m_sMSavingDone", "File saving done '{0}'." );
			m_sMExtractionFailed = m_tLanguage.EntryGetString( "FrmGifAnimation.m_sMExtractionFailed", "Failed to extract." );
			m_sMExtractionDone = m_tLanguage.EntryGetString( "FrmGifAnimation.m_sMExtractionDone", "Extraction done." );

			// file dialogs
			OpdFile.Filter = m_tOptions.ExtensionsToFileDialogFilter( m_tOptions.m_sInputFileTypes, ClassOptions.PICVIEW_INPUT_FILETYPES, m_sMAllTypes );
			// Both filters use m_sMAllTypes, so the message texts above must already be set. The
			// save filter lists the output file types, which fixes the formats extraction can
			// write.
			SvdOutputFile.Filter = m_tOptions.ExtensionsToFileDialogFilter( m_tOptions.m_sOutputFileTypes, ClassOptions.PICVIEW_INPUT_FILETYPES, m_sMAllTypes );
		}
	}
}
