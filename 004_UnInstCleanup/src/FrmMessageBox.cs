/*
 * Shows a modal message dialog and returns which button the user picked. A caller builds it once
 * with a font, language, options and owner form, then calls one of the DoMessageBox overloads.
 * Each overload sets the type and button set, then passes to ProcessMessageBox, which fills the
 * label, lays out the button slots, picks the caption and icon, shows the buttons and blocks in
 * ShowDialog. Each button handler stores its result in m_tResult and closes the dialog with
 * DialogResult.OK. Any other way of closing is reported as cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using UnInstCleanup.Properties;


namespace UnInstCleanup
{
	public partial class FrmMessageBox : Form
	{
		/// <summary>
		/// Reference DPI that the pixel constants below are measured at; CalcDPIValue scales only
		/// when the screen is above it.
		/// </summary>
		private static int MSGBOX_DPI_DEF = 96;


		// --- Enumerations ---

		public enum MessageBoxType
		{
			MBT_ERROR = 0,
			MBT_CONFIRMATION,
			MBT_WARNING,
			MBT_INFORMATION
		};

		public enum MessageBoxButtons
		{
			MBB_OK = 0,
			MBB_OK_CANCEL,
			MBB_YES_NO,
			MBB_YES_NO_CANCEL,
			MBB_YES_YESTOALL_NO,
			MBB_YES_YESTOALL_NO_CANCEL,
			MBB_YES_NO_NOTOALL,
			MBB_YES_YESTOALL_NO_NOTOALL,
			MBB_YES_YESTOALL_NO_NOTOALL_CANCEL
		};

		public enum MessageBoxResult
		{
			MBR_NONE = 0,
			MBR_OK,
			MBR_YES,
			MBR_YESTOALL,
			MBR_NO,
			MBR_NOTOALL,
			MBR_CANCEL
		};


		// --- Managed Variables ---

		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;

		/// <summary>
		/// Passed to ShowDialog, so with CenterParent the dialog is centered on this form.
		/// </summary>
		private Form m_tOwner;

		/// <summary>
		/// Left edges for up to five buttons: slot 0 is the rightmost, and each next slot lies 100
		/// scaled pixels further left. The largest button set uses all five slots.
		/// </summary>
		private int[] m_iaButtonLeftPos = new int[5];


		// --- Language Variables ---

		private string m_sMError;
		private string m_sMWarning;
		private string m_sMInformation;
		private string m_sMConfirmation;


		// --- Class Variables ---

		private MessageBoxType m_tType;
		private MessageBoxResult m_tResult;
		private MessageBoxButtons m_tButtons;

		/// <summary>
		/// Read once in the constructor and used by every CalcDPIValue call.
		/// </summary>
		private int m_iDPIValue;

		/// <summary>
		/// False for a box that only reports (the callers that pass false read no result): it is
		/// shown without blocking and DoMessageBox returns MBR_NONE at once.
		/// </summary>
		private bool m_bModal = true;


		public FrmMessageBox( Font tFont, ClassInit tLanguage, ClassOptions tOptions,
							  Form tOwner )
		{
			InitializeComponent();

			// init the member variables
			m_tLanguage = tLanguage;
			m_tOptions = tOptions;
			m_tOwner = tOwner;
			this.Font = tFont;

			// query the display DPI value
			m_iDPIValue = GetDPIValue();

			// Must come after GetDPIValue: while m_iDPIValue is still 0, CalcDPIValue returns
			// values unscaled.
			CalculateDialogButtons();
			// Runs only here, so captions and button texts stay fixed for the life of this
			// instance; SetDialogCaption later picks from the m_sM strings.
			SetLanguage();

			m_tType = MessageBoxType.MBT_INFORMATION;
			// Defaults that hold until a DoMessageBox overload overwrites the type and buttons.
			m_tResult = MessageBoxResult.MBR_OK;
			m_tButtons = MessageBoxButtons.MBB_OK;
			LblMessage.Text = "Warning: Message not set!!";

			ImgInformation.Visible = true;
		}

		public FrmMessageBox( Font tFont, ClassInit tLanguage, ClassOptions tOptions,
							  Form tOwner, bool bModal ) : this( tFont, tLanguage, tOptions, tOwner )
		{
			m_bModal = bModal;
		}


		// --- Event button handler ---

		private void FrmMessageBox_Shown( object sender, EventArgs e )
		{
			// Only the single-OK layout gets explicit focus; other sets keep the default focus
			// order.
			if( m_tButtons == MessageBoxButtons.MBB_OK )
			{
				BtnOK.Focus();
			}
		}

		private void BtnOK_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_OK );
		}

		private void BtnYes_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_YES );
		}

		private void BtnYesToAll_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_YESTOALL );
		}

		private void BtnNo_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_NO );
		}

		private void BtnNoToAll_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_NOTOALL );
		}

		private void BtnCancel_Click( object sender, EventArgs e )
		{
			FinishMessageBox( MessageBoxResult.MBR_CANCEL );
		}


		private void MenCopy_Click( object sender, EventArgs e )
		{
			// copy the message to the clipboard
			Clipboard.SetText( LblMessage.Text );
		}


		// --- Public used methods ---

		public MessageBoxResult DoMessageBox( string sMessage )
		{
			m_tType = MessageBoxType.MBT_INFORMATION;
			m_tButtons = MessageBoxButtons.MBB_OK;
			// An empty caption makes SetDialogCaption keep the localized type name as the title.
			return ProcessMessageBox( sMessage, "" );
		}


		public MessageBoxResult DoMessageBox( string sMessage, string sCaption )
		{
			m_tType = MessageBoxType.MBT_INFORMATION;
			m_tButtons = MessageBoxButtons.MBB_OK;
			return ProcessMessageBox( sMessage, sCaption );
		}


		public MessageBoxResult DoMessageBox( string sMessage, MessageBoxType tType )
		{
			m_tType = tType;
			m_tButtons = MessageBoxButtons.MBB_OK;
			return ProcessMessageBox( sMessage, "" );
		}


		public MessageBoxResult DoMessageBox( string sMessage, MessageBoxType tType, MessageBoxButtons tButtons )
		{
			m_tType = tType;
			m_tButtons = tButtons;
			return ProcessMessageBox( sMessage, "" );
		}


		public MessageBoxResult DoMessageBox( string sMessage, string sCaption, MessageBoxType tType, MessageBoxButtons tButtons )
		{
			m_tType = tType;
			m_tButtons = tButtons;
			return ProcessMessageBox( sMessage, sCaption );
		}


		private MessageBoxResult ProcessMessageBox( string sMessage, string sCaption )
		{
			// Cleared before each showing; every close with DialogResult.OK goes through
			// FinishMessageBox, which sets it again.
			m_tResult = MessageBoxResult.MBR_NONE;

			LblMessage.Text = sMessage;
			// Recomputed on every call because slot 0 derives from the current form Width, which
			// can change between showings since the form is resizable.
			CalculateDialogButtons();
			SetDialogCaption( sCaption );
			SetDialogButtons();

			if( !m_bModal )
			{
				this.Show( m_tOwner );
				return MessageBoxResult.MBR_NONE;
			}

			DialogResult _tRetval = this.ShowDialog( m_tOwner );
			// A close without a button, such as the title bar close, is not OK and maps to
			// MBR_CANCEL, even when only OK was offered.
			if( _tRetval != DialogResult.OK )
				return MessageBoxResult.MBR_CANCEL;

			return m_tResult;
		}


		// --- Private help methods ---

		private void FinishMessageBox( MessageBoxResult tResult )
		{
			m_tResult = tResult;		// store result
			// Setting OK here is what tells ProcessMessageBox that m_tResult holds a real button
			// choice.
			DialogResult = DialogResult.OK;
			this.Close();
		}


		private void SetDialogCaption( string sCaption )
		{
			// reset all icons
			ImgError.Visible = false;
			// All four icons share location 17,37, so all are hidden first in case an earlier
			// showing left a different one visible.
			ImgInformation.Visible = false;
			ImgConfirmation.Visible = false;
			ImgWarning.Visible = false;

			// set new caption string
			if( m_tType == MessageBoxType.MBT_ERROR )
			{
				this.Text = m_sMError;
				ImgError.Visible = true;
			}
			else if ( m_tType == MessageBoxType.MBT_CONFIRMATION )
			{
				this.Text = m_sMConfirmation;
				ImgConfirmation.Visible = true;
			}
			else if ( m_tType == MessageBoxType.MBT_WARNING )
			{
				this.Text = m_sMWarning;
				ImgWarning.Visible = true;
			}
			else
			{
				// Any type value not matched above falls back to information.
				this.Text = m_sMInformation;
				ImgInformation.Visible = true;
			}

			// set user caption name, if any
			if( sCaption != "" )
			{
				// A non-empty caption replaces the localized title, but the icon still follows the
				// type.
				this.Text = sCaption;
			}
		}

		private void CalculateDialogButtons()
		{
			// Example at 96 DPI with a Width of 590: slots are 467, 367, 267, 167 and 67. At 144
			// DPI the offset is 184 and the step is 150.
			m_iaButtonLeftPos[0] = this.Width - CalcDPIValue( 123 );
			for( int a = 1; a < m_iaButtonLeftPos.Length; a++ )
			{
				m_iaButtonLeftPos[a] = m_iaButtonLeftPos[a-1] - CalcDPIValue( 100 );
			}

			// The label fills the panel, leaving a 10 pixel scaled margin at the right and bottom.
			LblMessage.Width = ( PnlBackground.Width - ( LblMessage.Left + CalcDPIValue( 10 ) ) );
			LblMessage.Height = ( PnlBackground.Height - ( LblMessage.Top + CalcDPIValue( 10 ) ) );
		}

		private void SetDialogButtons()
		{
			for( int a = 1; a < m_iaButtonLeftPos.Length; a++ )
			{
				m_iaButtonLeftPos[a] = m_iaButtonLeftPos[a-1] - CalcDPIValue( 100 );
			}

			// reset all buttons
			BtnOK.Visible = false;
			BtnCancel.Visible = false;
			BtnYes.Visible = false;
			BtnYesToAll.Visible = false;
			BtnNo.Visible = false;
			BtnNoToAll.Visible = false;

			// set dialog buttons to visible, may be another positions
			if( m_tButtons == MessageBoxButtons.MBB_OK )
			{
				// Buttons fill slots from right to left: the last button in each set takes slot 0
				// at the right edge, so the set reads left to right in the order of its enum name.
				SetVisibleButtonPos( BtnOK, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_OK_CANCEL )
			{
				SetVisibleButtonPos( BtnOK, 1 );
				SetVisibleButtonPos( BtnCancel, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_NO )
			{
				SetVisibleButtonPos( BtnYes, 1 );
				SetVisibleButtonPos( BtnNo, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_NO_CANCEL )
			{
				SetVisibleButtonPos( BtnYes, 2 );
				SetVisibleButtonPos( BtnNo, 1 );
				SetVisibleButtonPos( BtnCancel, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_NO_NOTOALL )
			{
				SetVisibleButtonPos( BtnYes, 2 );
				SetVisibleButtonPos( BtnNo, 1 );
				SetVisibleButtonPos( BtnNoToAll, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO )
			{
				SetVisibleButtonPos( BtnYes, 2 );
				SetVisibleButtonPos( BtnYesToAll, 1 );
				SetVisibleButtonPos( BtnNo, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL )
			{
				SetVisibleButtonPos( BtnYes, 3 );
				SetVisibleButtonPos( BtnYesToAll, 2 );
				SetVisibleButtonPos( BtnNo, 1 );
				SetVisibleButtonPos( BtnCancel, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL )
			{
				SetVisibleButtonPos( BtnYes, 3 );
				SetVisibleButtonPos( BtnYesToAll, 2 );
				SetVisibleButtonPos( BtnNo, 1 );
				SetVisibleButtonPos( BtnNoToAll, 0 );
			}
			else if( m_tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL )
			{
				SetVisibleButtonPos( BtnYes, 4 );
				SetVisibleButtonPos( BtnYesToAll, 3 );
				SetVisibleButtonPos( BtnNo, 2 );
				SetVisibleButtonPos( BtnNoToAll, 1 );
				SetVisibleButtonPos( BtnCancel, 0 );
			}
		}

		private void SetVisibleButtonPos( Button tButton, int iButtonIndex )
		{
			tButton.Visible = true;
			// iButtonIndex must be 0 to 4; a higher value throws IndexOutOfRangeException.
			tButton.Left = m_iaButtonLeftPos[iButtonIndex];
		}


		public int GetDPIValue()
		{
			// 96 is the fallback if the query below throws.
			int _iRetval = MSGBOX_DPI_DEF;

			try
			{
				// query the DPI value
				using( Graphics _tGraphics = Graphics.FromHwnd( IntPtr.Zero ) )
					_iRetval = (int) _tGraphics.DpiX;
			}
			catch( Exception )
			{
				_iRetval = MSGBOX_DPI_DEF;
			}

			return _iRetval;
		}

		public int CalcDPIValue( int iOriginValue )
		{
			int _iRetval;

			// outside the DPI check?
			if( m_iDPIValue > MSGBOX_DPI_DEF )
				_iRetval = ( iOriginValue * m_iDPIValue ) / MSGBOX_DPI_DEF;
			else
				_iRetval = iOriginValue;

			return _iRetval;
		}


		// --- Language strings ---

		private void SetLanguage()
		{
			// general names (Error, Warning, Information, Confirmation dialogs)
			m_sMError = m_tLanguage.EntryGetString( "FrmMsgBox.m_sMError", "Error" );
			m_sMWarning = m_tLanguage.EntryGetString( "FrmMsgBox.m_sMWarning", "Warning" );
			m_sMInformation = m_tLanguage.EntryGetString( "FrmMsgBox.m_sMInformation", "Information" );
			m_sMConfirmation = m_tLanguage.EntryGetString( "FrmMsgBox.m_sMConfirmation", "Confirmation" );

			// dialog buttons
			BtnOK.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnOK", "OK" );
			BtnCancel.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnCancel", "Cancel" );
			BtnYes.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnYes", "Yes" );
			BtnNo.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnNo", "No" );
			BtnYesToAll.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnYesToAll", "Yes to all" );
			BtnNoToAll.Text = m_tLanguage.EntryGetString( "FrmMsgBox.BtnNoToAll", "No to all" );

			// context menu
			MenCopy.Text = m_tLanguage.EntryGetString( "FrmMsgBox.MenCopy", "Copy" );
		}
	}
}
