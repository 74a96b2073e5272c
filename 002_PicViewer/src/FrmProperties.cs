/*
 * Shows a read-only summary for one image window from a list of windows: file name, type, size,
 * date, path, pixel size, zoom, undo count, optional file hash, color count and embedded image
 * properties. The constructor finds the starting window's position in the list and then calls
 * SetLanguage before DisplayData, because DisplayData builds the caption from the title that
 * SetLanguage stores. The previous and next buttons only move m_iCurrentIndex and call DisplayData
 * again, which reloads m_tCurrentChild and m_sFileName from the list. The hash, undo and color
 * handlers then read that shared state.
 */
using ImageInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PicViewer {

	public partial class FrmProperties : Form {
		private ClassInit m_tLanguage;
		private ClassOptions m_tOptions;
		private List<Form> m_tlChildren;
		private FrmChild m_tCurrentChild;
		private string m_sFileName;
		/// <summary>
		/// Localized caption without the position counter, so DisplayData can append a fresh " [n /
		/// total]" each time.
		/// </summary>
		private string m_sMTitle;
		/// <summary>
		/// Position in m_tlChildren of the window being shown; it is kept between 0 and Count - 1
		/// by the navigation buttons.
		/// </summary>
		private int m_iCurrentIndex;

		public FrmProperties(Font tFont, ClassInit tLanguage, ClassOptions tOptions, List<Form> tlChildren, Form tCurrentChild) {
			InitializeComponent();

			Font = tFont;

			m_tLanguage = tLanguage;

			m_tOptions = tOptions;
			m_tOptions.m_tFormColors.AssignColorsToForm(this);

			m_tlChildren = tlChildren;
			m_tCurrentChild = tCurrentChild as FrmChild;

			// Stays 0 if the given window is not in the list, so the first window is shown. For
			// example, with three windows where the current one is the third, the index becomes 2
			// and the caption reads "Properties [3 / 3]".
			m_iCurrentIndex = 0;
			for (int i = 0; i < m_tlChildren.Count; i++) {
				if (m_tlChildren[i] == m_tCurrentChild) {
					m_iCurrentIndex = i;
					break;
				}
			}
			if (m_iCurrentIndex < m_tlChildren.Count) {
				m_tCurrentChild = (FrmChild) m_tlChildren[m_iCurrentIndex];
			}

			m_sFileName = m_tCurrentChild.m_sFileName;

			CbbHash.SelectedIndex = 0;

			SetLanguage();
			DisplayData();
		}

		private void FrmProperties_Shown(object sender, EventArgs e) {
			// Stretches the info box so it ends 10 pixels, scaled by CalcDPIValue, above the Clear
			// undo button.
			EdtInfo.Height = BtnUndoBufferClear.Top - EdtInfo.Top - m_tOptions.CalcDPIValue(10);
		}

		private void BtnPath_Click(object sender, EventArgs e) {
			try {
				// Opens the folder that contains the shown path; any failure is ignored.
				m_tOptions.StartProcess(Path.GetDirectoryName(EdtPath.Text));
			} catch (Exception) { }
		}

		/// <summary>
		/// Also called directly by DisplayData with null arguments, so the hash follows the new
		/// file. The "-" entry matches no branch and leaves the box empty.
		/// </summary>
		private void CbbHash_SelectedIndexChanged(object sender, EventArgs e) {
			string Hash;
			ClassHash HashClass = new ClassHash();

			Hash = CbbHash.Text;
			EdtHash.Text = "";

			if (Hash == "MD5") {
				EdtHash.Text = HashClass.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_MD5);
			} else if (Hash == "SHA-1") {
				EdtHash.Text = HashClass.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA1);
			} else if (Hash == "SHA-2 (256)") {
				EdtHash.Text = HashClass.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_256);
			} else if (Hash == "SHA-2 (384)") {
				EdtHash.Text = HashClass.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_384);
			} else if (Hash == "SHA-2 (512)") {
				EdtHash.Text = HashClass.GetHashStringFromFile(m_sFileName, ClassHash.HASH_TYPE.HTP_SHA2_512);
			}
		}

		private void BtnColors_Click(object sender, EventArgs e) {
			if (m_tCurrentChild != null) {
				// Counts the colors of the preview image on demand. DisplayData clears the result
				// so a count from another window is not left showing.
				ClassPictureEffect PictureEffect = new ClassPictureEffect(ImgPreview.Image);

				EdtColors.Text = PictureEffect.GetColorCount().ToString();
			}
		}

		private void BtnUndoBufferClear_Click(object sender, EventArgs e) {
			m_tCurrentChild.m_tPictureUndo.ClearBuffer();
			// Refreshes the dialog so the undo count shows the emptied buffer.
			DisplayData();
		}

		private void BtnCopy_Click(object sender, EventArgs e) {
			string Name = "";

			// Builds "label: value" lines using the localized label texts. The info block starts
			// on its own line, and the hash line is added only when a hash was computed.
			Name  = LblFileName.Text + ": " + EdtFileName.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblType.Text + ": " + EdtType.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblSize.Text + ": " + EdtSize.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblDate.Text + ": " + EdtDate.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblPath.Text + ": " + EdtPath.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblWidth.Text + ": " + EdtWidth.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblHeight.Text + ": " + EdtHeight.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblZoom.Text + ": " + EdtZoom.Text + ClassOptions.PICVIEW_LINEFEED;
			Name += LblInfo.Text + ": " + ClassOptions.PICVIEW_LINEFEED + EdtInfo.Text;
			if (EdtHash.Text != "") {
				Name += ClassOptions.PICVIEW_LINEFEED + CbbHash.Text + ": " + EdtHash.Text;
			}

			Clipboard.SetText(Name);
		}

		private void BtnPrevious_Click(object sender, EventArgs e) {
			if (m_iCurrentIndex > 0) {
				m_iCurrentIndex--;
				DisplayData();
			}
		}

		private void BtnNext_Click(object sender, EventArgs e) {
			if (m_iCurrentIndex < m_tlChildren.Count - 1) {
				m_iCurrentIndex++;
				DisplayData();
			}
		}

		private void DisplayData() {
			long lByte = 0;
			long Size = 0;

			// Guards the list access below, for example when the list is empty.
			if ((m_iCurrentIndex >= m_tlChildren.Count) || (m_iCurrentIndex < 0)) {
				return;
			}

			m_tCurrentChild = (FrmChild) m_tlChildren[m_iCurrentIndex];
			m_sFileName = m_tCurrentChild.m_sFileName;

			if ((m_sFileName != null) && (File.Exists(m_sFileName))) {
				EdtFileName.Text = Path.GetFileName(m_sFileName);
				EdtType.Text = Path.GetExtension(m_sFileName);
				if (File.Exists(m_sFileName)) {
					lByte = new FileInfo(m_sFileName).Length;
					// Integer division truncates, so 1536 bytes are shown as "1 KB (1536 bytes)".
					Size = lByte / 1024;
					EdtSize.Text = Size.ToString() + " KB (" + lByte.ToString() + " bytes)";
					EdtDate.Text = File.GetLastWriteTime(m_sFileName).ToString("yyyy-MM-dd HH:mm:ss");
				}
				EdtPath.Text = m_sFileName;

				DisplayImageInfo();
			} else {
				EdtFileName.Text = "";
				EdtType.Text = "";
				EdtSize.Text = "";
				EdtDate.Text = "";
				EdtPath.Text = "";
				EdtInfo.Text = "";
			}

			EdtColors.Text = "";

			ImgPreview.Image = m_tCurrentChild.GetImage();
			EdtWidth.Text = (m_tCurrentChild.m_iWidth).ToString();
			EdtHeight.Text = (m_tCurrentChild.m_iHeight).ToString();
			// The cast truncates, so a zoom value of 0.755 is shown as "75%".
			EdtZoom.Text = ((int) (m_tCurrentChild.GetZoomValue() * 100)).ToString() + "%";
			LblUndoCountValue.Text = (m_tCurrentChild.m_tPictureUndo.GetBufferSize()).ToString();

			CbbHash_SelectedIndexChanged(null, null);

			Text = m_sMTitle + " [" + (m_iCurrentIndex + 1).ToString() + " / " + m_tlChildren.Count.ToString() + "]";
		}

		private void DisplayImageInfo() {
			// Lists the embedded properties only for extensions allowed by
			// PICVIEW_OUTPUT_FILETYPES. Any error while reading them leaves the box empty.
			string Ext = Path.GetExtension(m_sFileName).ToLower();

			EdtInfo.Text = "";
			try {
				if (!m_tOptions.IsAllowedExtension(m_sFileName, ClassOptions.PICVIEW_OUTPUT_FILETYPES)) {
					return;
				}

				Info ImageProperties = new Info(m_sFileName);
				foreach (string Key in ImageProperties.PropertyItems.Keys) {
					EdtInfo.AppendText(Key + ": " + ImageProperties.PropertyItems[Key].ToString() + ClassOptions.PICVIEW_LINEFEED);
				}
			} catch (Exception) {
				EdtInfo.Text = "";
				return;
			}
		}

		private void SetLanguage() {
			Text = m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
			// Saved before DisplayData adds the counter to Text, so the counter never builds up on
			// itself.
			m_sMTitle = Text;
			LblFileName.Text = m_tLanguage.EntryGetString("FrmProperties.LblFileName", "Filename");
			LblType.Text = m_tLanguage.EntryGetString("FrmProperties.LblType", "Type");
			LblSize.Text = m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size");
			LblDate.Text = m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date");
			LblPath.Text = m_tLanguage.EntryGetString("FrmProperties.LblPath", "Path");
			LblWidth.Text = m_tLanguage.EntryGetString("FrmProperties.LblWidth", "Width");
			LblHeight.Text = m_tLanguage.EntryGetString("FrmProperties.LblHeight", "Height");
			LblZoom.Text = m_tLanguage.EntryGetString("FrmProperties.LblZoom", "Zoom");
			LblColors.Text = m_tLanguage.EntryGetString("FrmProperties.LblColors", "Colors");
			LblInfo.Text = m_tLanguage.EntryGetString("FrmProperties.LblInfo", "Info");
			LblUndoCount.Text = m_tLanguage.EntryGetString("FrmProperties.LblUndoCount", "Undo count");
			BtnUndoBufferClear.Text = m_tLanguage.EntryGetString("FrmProperties.BtnUndoBufferClear", "Clear undo");
			BtnCopy.Text = m_tLanguage.EntryGetString("FrmProperties.BtnCopy", "Copy");
			BtnOK.Text = m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
		}
	}
}
